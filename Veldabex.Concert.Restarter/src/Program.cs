using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using VeldaBex.Concert;

namespace Veldabex.Concert.Restarter
{
    /// <summary>
    /// Started without arguments from the launcher's folder by the launcher's Updater or by the
    /// main window's upgrade, both of which exit right after. It waits until the launcher has let
    /// go of its single-instance lock, then starts the launcher again.
    /// </summary>
    internal static class Program
    {
        private const string LauncherFileName = "VeldaBex.Concert.Launch.exe";

        [STAThread]
        private static void Main()
        {
            while (!ApplicationMutex.CreateMutex())
            {
                Thread.Sleep(200);
            }
            ApplicationMutex.RemoveMutex();
            Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LauncherFileName));
        }
    }
}
