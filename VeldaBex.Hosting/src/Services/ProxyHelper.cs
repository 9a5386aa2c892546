/*
 * Reads optional proxy settings once, in the static constructor, and shares the resulting WebProxy
 * with every caller: ProxySoapHttpClientProtocol's constructor copies Proxy, and
 * UpdateHttpWebRequest puts it on one request. HasProxy reports whether a usable address was
 * found; when it is false, Proxy stays null.
 */
using System;
using System.Linq;
using System.Net;
using System.Configuration;
using VeldaBex.Configuration;

namespace VeldaBex.Hosting.Services
{
    /// <summary>
    /// Provides the methods to deal with service proxy.
    /// </summary>
    public static class ProxyHelper
    {
        static bool hasProxy;
        static WebProxy proxy;

        static ProxyHelper()
        {
            // A null configuration leaves HasProxy false and Proxy null, and InitializeProxy is
            // skipped.
            System.Configuration.Configuration config = Helper.GetConfiguration("Proxy.config");
            hasProxy = (config != null);
            if (hasProxy)
            {
                InitializeProxy(config);
            }
        }

        /// <summary>
        /// Gets a value indicate whether has proxy..
        /// </summary>
        /// <value>
        ///     <c>true</c> if has proxy; otherwise, <c>false</c>.
        /// </value>
        public static bool HasProxy
        {
            get
            {
                return hasProxy;
            }
        }

        /// <summary>
        /// Gets the proxy.
        /// </summary>
        /// <value>The proxy.</value>
        public static WebProxy Proxy
        {
            get
            {
                return proxy;
            }
        }

        /// <summary>
        /// A null argument also fails the type test, so it gets the same ArgumentException rather
        /// than ArgumentNullException.
        /// </summary>
        public static void EnsureIsProxySoapHttpClientProtocol(object service)
        {
            if (!(service is ProxySoapHttpClientProtocol))
            {
                throw new ArgumentException("The service instance is not derived from ProxySoapHttpClientProtocol.");
            }
        }

        /// <summary>
        /// Initializes the proxy using the specified config.
        /// </summary>
        /// <param name="config">The config.</param>
        private static void InitializeProxy(System.Configuration.Configuration config)
        {
            // Any missing piece clears hasProxy and returns before a proxy is built: no settings
            // at all, no address key, or an empty address.
            if (hasProxy)
            {
                var settings = config.AppSettings.Settings;
                if (settings.Count == 0)
                {
                    hasProxy = false;
                    return;
                }

                string[] keys = settings.AllKeys;
                if (!keys.Contains("address"))
                {
                    hasProxy = false;
                    return;
                }

                string address = settings["address"].Value;
                if (string.IsNullOrEmpty(address))
                {
                    hasProxy = false;
                    return;
                }

                // A missing port keeps 80, and an unparsable one, which TryParse sets to 0, is put
                // back to 80; "8080" gives 8080 and "abc" gives 80.
                int port = 80;
                if (keys.Contains("port") && !int.TryParse(settings["port"].Value, out port))
                {
                    port = 80;
                }

                proxy = new WebProxy(address, port);
                NetworkCredential credential = new NetworkCredential();
                // Absent userName, password or domain keys become empty strings, so a credential
                // is attached even when no login is configured.
                credential.UserName = keys.Contains("userName") ? settings["userName"].Value : "";
                credential.Password = keys.Contains("password") ? settings["password"].Value : "";
                credential.Domain = keys.Contains("domain") ? settings["domain"].Value : "";
                proxy.Credentials = credential;
            }
        }

        /// <summary>
        /// Overwrites whatever proxy the request had with the shared one, which is null when none
        /// is configured; a request given a null proxy connects directly.
        /// </summary>
        public static void UpdateHttpWebRequest(WebRequest request)
        {
            request.Proxy = proxy;
        }
    }
}
