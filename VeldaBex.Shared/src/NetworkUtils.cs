/*
 * Checks network reachability and lists the local IP addresses. All the Ping overloads lead into
 * the four-argument overload. It rejects empty targets, checks the Windows connection state
 * through wininet, raises the timeout to at least MinTimeout, and only then sends one ICMP echo
 * through InternalPingIPOrDomainName. Failures come back as IPStatus values rather than
 * exceptions, and the boolean result is just whether that status equals Success.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;

namespace VeldaBex.Shared
{
    /// <summary>
    /// 网络工具类
    /// <see cref="MSDN"/>
    ///     <seealso href="http://msdn.microsoft.com/en-us/library/system.net.networkinformation.ping(v=VS.110).aspx"/>
    /// </summary>
    public static class NetworkUtils
    {
        /// <summary>
        /// Floor for the ping timeout in milliseconds; smaller requested values are raised to this.
        /// </summary>
        public const int MinTimeout = 36;

        /// <summary>
        /// Timeout in milliseconds used by the overloads that take none.
        /// </summary>
        public const int DefaultTimeout = 120;

        /// <summary>
        /// Windows API that reports whether the machine has a connection; both arguments are passed
        /// as 0.
        /// </summary>
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(int Description, int ReservedValue); 

        /// <summary>
        /// 判断本机的外网是否连接可用
        /// </summary>
        /// <returns>返回状态true-已经连接到Internet</returns>
        public static bool IsConnectInternet()
        {
            return InternetGetConnectedState(0, 0); 
        }

        /// <summary>
        /// Ping IP或者DNS名字
        /// </summary>
        /// <param name="ipOrDName">IP或者DNS名字</param>
        /// <returns>返回是否成功【默认超时时间DefaultTimeout】</returns>
        public static bool PingIpOrDomainName(string ipOrDName)
        {
            return PingIpOrDomainName(ipOrDName, DefaultTimeout);
        }

        /// <summary>
        /// Ping IP或者DNS名字
        /// </summary>
        /// <param name="ipOrDName">IP或者DNS名字</param>
        /// <param name="timeoutMilliseconds">超时时间</param>
        /// <returns>Ping是否成功</returns>
        public static bool PingIpOrDomainName(string ipOrDName, int timeoutMilliseconds)
        { 
            IPStatus result;
            return PingIpOrDomainName(ipOrDName, timeoutMilliseconds, out result);
        }

        /// <summary>
        /// Ping IP或者DNS名字
        /// </summary>
        /// <param name="ipOrDName">IP或者DNS名字</param>
        /// <param name="result">Ping结果</param>
        /// <returns>Ping是否成功</returns>
        public static bool PingIpOrDomainName(string ipOrDName, out IPStatus result)
        {
            return PingIpOrDomainName(ipOrDName, DefaultTimeout, out result);
        }

        /// <summary>
        /// Ping IP或者DNS名字
        /// </summary>
        /// <param name="ipOrDName">IP或者DNS名字</param>
        /// <param name="timeoutMilliseconds">超时时间(建议最少36毫秒以上)</param>
        /// <param name="result">Ping结果</param>
        /// <returns>Ping是否成功</returns>
        public static bool PingIpOrDomainName(string ipOrDName, int timeoutMilliseconds, out IPStatus result)
        {
            // The first two branches send no echo at all. A null or empty target yields
            // BadDestination and no reported connection yields HardwareError, so a false return
            // can happen without any network traffic.
            if (string.IsNullOrEmpty(ipOrDName))
            {
                result = IPStatus.BadDestination;
            }
            else if (!IsConnectInternet())
            {
                result = IPStatus.HardwareError;
            }
            else
            {
                // The target is trimmed and the timeout is clamped upward: a request of 10 ms
                // becomes 36, while 500 ms stays 500.
                InternalPingIPOrDomainName(ipOrDName.Trim(), Math.Max(timeoutMilliseconds, MinTimeout), out result);
            }

            return result == IPStatus.Success;
        }

        /// <summary>
        /// Ping DNS name or IP 
        /// </summary>
        /// <param name="ipOrDName">IP或者DNS名字</param>
        /// <param name="timeoutMilliseconds">Timeout value</param>
        /// <param name="result">返回结果</param>
        /// <returns>Ping返回的结果是不是成功</returns>
        private static bool InternalPingIPOrDomainName(string ipOrDName, int timeoutMilliseconds, out IPStatus result)
        {
            // Any exception from creating or sending the ping, for example a name that cannot be
            // resolved, is caught and becomes IPStatus.Unknown.
            try
            {
                Ping ping = new Ping();
                PingOptions pingOptions = new PingOptions();
                // Sends an empty payload with the don't-fragment flag set.
                pingOptions.DontFragment = true;
                string data = "";
                byte[] buffer = Encoding.UTF8.GetBytes(data);

                PingReply pingReply = ping.Send(ipOrDName, timeoutMilliseconds, buffer, pingOptions);
                result = pingReply.Status;
            }
            catch (Exception)
            {
                result = IPStatus.Unknown;
            }

            return result == IPStatus.Success;
        }

        /// <summary>
        /// 获取本地IP地址，并返回供Excalibur调用
        /// </summary>
        /// <returns>以逗号分隔的本地IP地址</returns>
        public static string GetLocalIPAddress()
        {
            StringBuilder sb = new StringBuilder();
            // Resolves the local host name and joins every returned address in list order. Commas
            // go only between entries, so three addresses give two commas and an empty list gives
            // an empty string.
            string hostName = Dns.GetHostName();
            IPAddress[] addresses = Dns.GetHostByName(hostName).AddressList;
            for (int i = 0; i < addresses.Length; i++)
            {
                sb.Append(addresses[i]);
                if (i < addresses.Length - 1)
                {
                    sb.Append(",");
                }
            }
            return sb.ToString();
        }
    }
}
