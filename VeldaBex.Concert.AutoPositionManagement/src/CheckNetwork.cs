/*
 * Checks whether the machine can reach the internet, using one lazily created shared instance.
 * CheckLocalNetwork first asks the Windows WinINet API whether any connection exists. Only if it
 * does, it resolves a fixed public host and returns whether a TCP connect to its port 80 succeeds.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace VeldaBex.Concert.AutoPositionManagement
{
    internal class CheckNetwork
    {

        // 单例
        private CheckNetwork()
        {
        }
        /// <summary>
        /// Marked volatile so that threads reading it outside the lock see a fully built object
        /// once it is assigned.
        /// </summary>
        private static volatile CheckNetwork instance = null;
        private static object lockHelper = new object();
        public static CheckNetwork Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock after creation, and the
                // inner test stops two racing threads from each building an instance.
                if (instance == null)
                {
                    lock (lockHelper)
                    {
                        if (instance == null)
                        {
                            instance = new CheckNetwork();
                        }
                    }
                }
                return instance;
            }
        }

        // 功能
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(int Description, int ReservedValue);
        public bool CheckLocalNetwork()
        {
            int Desc = 0;

            if (InternetGetConnectedState(Desc, 0))
            {
                //局域网已连接
                try
                {
                    String hostName = "www.baidu.com";
                    int port = 80;

                    IPHostEntry entry = Dns.GetHostEntry(hostName);//获取域名的IP地址数组
                    using (Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                    {
                    // Only the first resolved address is tried; a failed connect raises a
                    // SocketException, which the catch below turns into false.
                    IPEndPoint ip_ep = new IPEndPoint(entry.AddressList[0], port); //域名对应的若干IP中的第一个，
                    s.Connect(ip_ep);

                    if (s.Connected)
                    {
                        return true;
                    }
                    }
                }
                catch (SocketException)
                {
                    return false;
                }
            }

            return false;
        }
    }
}
