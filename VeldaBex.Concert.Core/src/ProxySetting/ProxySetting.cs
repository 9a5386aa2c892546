/*
 * Proxy configuration of address, port, optional credentials and an on/off flag; every constructor
 * funnels into the five-argument one, and only Error can change afterwards.
 */
using System;

namespace VeldaBex.Concert.Core.ProxySetting
{
    public class ProxySetting
    {
        /// <summary>
        /// get empty proxy setting
        /// </summary>
        public static readonly ProxySetting EmptyProxySetting;

        /// <summary>
        /// The shared empty instance has an empty URL, port 80, no credentials and the proxy
        /// disabled.
        /// </summary>
        static ProxySetting()
        {
            EmptyProxySetting = new ProxySetting(string.Empty, false);
        }

        public ProxySetting(string proxyUrl, bool enableProxy)
            : this(proxyUrl, 80, null, null, enableProxy)
        {
        }

        public ProxySetting(string proxyUrl, int port, bool enableProxy)
            : this(proxyUrl, port, null, null, enableProxy)
        {
        }

        public ProxySetting(string proxyUrl, int port, string userName, string password, bool enableProxy)
        {
            this.ProxyUrl = proxyUrl;
            this.ProxyPort = port;
            this.UserName = userName;
            this.Password = password;
            this.EnableProxy = enableProxy;
        }

        public string ProxyUrl { get; private set; }

        public int ProxyPort { get; private set; }

        public string UserName { get; private set; }

        public string Password { get; private set; }

        public ErrorInformation Error { get; set; }

        public bool EnableProxy { get; private set; }

        /// <summary>
        /// True only when both user name and password are non-empty; a name without a password
        /// gives false.
        /// </summary>
        public bool EnableCredential
        {
            get { return !string.IsNullOrEmpty(this.UserName) && !string.IsNullOrEmpty(this.Password); }
        }

        /// <summary>
        /// Joins address and port with a colon, e.g. ProxyUrl "host" and port 8080 give
        /// "host:8080"; no scheme is added.
        /// </summary>
        public string GetProxyFullUrl()
        {
            return string.Format("{0}:{1}", ProxyUrl, ProxyPort);
        }

        public override string ToString()
        {
            string proxyString = string.Empty;
            // A null or empty URL returns an empty string before any credential check.
            if (string.IsNullOrEmpty(this.ProxyUrl))
            {
                return string.Empty;
            }

            // A password without a user name throws ArgumentException; a user name without a
            // password is allowed.
            if (string.IsNullOrEmpty(this.UserName) && !string.IsNullOrEmpty(this.Password))
            {
                throw new ArgumentException("User name is required when you input password");
            }

            // Null credentials print as empty, e.g. url=host;port=80;userName=;password=.
            proxyString = string.Format("url={0};port={1};userName={2};password={3}", this.ProxyUrl, this.ProxyPort, this.UserName ?? string.Empty, this.Password ?? string.Empty);

            return proxyString;
        }
    }
}
