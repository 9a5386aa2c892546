// Stand-in for the vendor back end and the licence registration server (see VendorBackEnd.cs).
using System;
using System.Threading;

namespace Stubs.VendorServices
{
    internal static class Program
    {
        /// <summary>
        /// VendorServices.exe [port] (default 18077): serves until Enter is pressed; with no input
        /// (stdin closed) it serves until the process is ended.
        /// </summary>
        private static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18077;
            using (new VendorBackEnd(port))
            {
                Console.WriteLine("Vendor services on http://127.0.0.1:" + port + "/ (users, advertisers, register)");
                if (Console.In.ReadLine() == null)
                {
                    Thread.Sleep(Timeout.Infinite);
                }
            }
        }
    }
}
