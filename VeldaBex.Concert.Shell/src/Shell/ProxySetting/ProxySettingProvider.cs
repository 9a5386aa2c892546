/*
 * Reads, caches and stores the proxy configuration and applies it to outgoing WebRequest,
 * WebClient and WCF BasicHttpBinding connections. Settings live in ProxySettings under two keys:
 * one string holding the address, port and optional credentials, and a separate enabled flag. The
 * ProxySetting property loads them lazily through GetProxySetting, and SaveProxy replaces the
 * cached value, so each SetProxy call after a save uses the new values.
 */
using System;
using System.Net;
using System.ServiceModel;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.StringManagement.Framework;
using VeldaBex.Concert.Core.ProxySetting;
using System.ServiceModel.Description;
namespace VeldaBex.Concert.Shell.ProxySetting
{
    public class ProxySettingProvider : IProxySettingProvider
    {
        const string PROXY_SETTING_KEY = "ProxyAll";
        const string PROXY_ENABLE_KEY = "EnableProxy";
        private Concert.Core.ProxySetting.ProxySetting proxySetting;
        public Concert.Core.ProxySetting.ProxySetting GetProxySetting()
        {
            try
            {
                string setting = ProxySettings.Get(PROXY_SETTING_KEY);
                bool enableProxy;
                if (!bool.TryParse(ProxySettings.Get(PROXY_ENABLE_KEY), out enableProxy))
                {
                    enableProxy = false;
                }

                // When no string is stored, the method returns the shared EmptyProxySetting rather
                // than null.
                if (string.IsNullOrEmpty(setting))
                {
                    return VeldaBex.Concert.Core.ProxySetting.ProxySetting.EmptyProxySetting;
                }
                string[] strings = setting.Split(';');
                if (strings.Length == 2)
                {
                    string proxyAddress = strings[0].Split('=')[1];
                    return new Concert.Core.ProxySetting.ProxySetting(proxyAddress, int.Parse(strings[1].Split('=')[1]), enableProxy);
                }
                else if (strings.Length == 4)
                {
                    string proxyAddress = strings[0].Split('=')[1];
                    return new VeldaBex.Concert.Core.ProxySetting.ProxySetting(proxyAddress, int.Parse(strings[1].Split('=')[1]), strings[2].Split('=')[1], strings[3].Split('=')[1], enableProxy);
                }
                // Any segment count other than two or four gives null, which the ProxySetting
                // property does not keep, so the next access reads the store again.
                return null;
            }
            catch (Exception ex)
            {
                // A read or parse failure is recorded on the shared EmptyProxySetting, whose
                // Error.HasError the dialog checks before saving.
                Concert.Core.ProxySetting.ProxySetting.EmptyProxySetting.Error = new Concert.Core.ProxySetting.ErrorInformation(true, ex);
                return Concert.Core.ProxySetting.ProxySetting.EmptyProxySetting;
            }
        }

        /// <summary>
        /// Writes setting.ToString() under the key that GetProxySetting splits, so that string has
        /// to keep the semicolon and key=value layout.
        /// </summary>
        public bool SaveProxy(Concert.Core.ProxySetting.ProxySetting setting)
        {
            ProxySettings.Set(PROXY_SETTING_KEY, setting.ToString());
            ProxySettings.Set(PROXY_ENABLE_KEY, setting.EnableProxy.ToString());
            proxySetting = setting;
            return true;
        }



        public WebRequest CreateProxyWebRequest(string requestUrlString)
        {
            WebRequest request = WebRequest.Create(requestUrlString);
            SetProxy(request);
            return request;
        }

        public WebRequest CreateProxyWebRequest(Uri requestUri)
        {
            WebRequest request = WebRequest.Create(requestUri);
            SetProxy(request);
            return request;
        }

        /// <summary>
        /// When the proxy is disabled or no setting exists, the request is left untouched. Local
        /// addresses bypass the proxy, and credentials are attached only when the setting enables
        /// them.
        /// </summary>
        public void SetProxy(WebRequest request)
        {
            if (ProxySetting != null && ProxySetting.EnableProxy)
            {
                WebProxy proxy = new WebProxy();
                proxy.Address = new Uri(ProxySetting.GetProxyFullUrl());
                proxy.BypassProxyOnLocal = true;
                if (ProxySetting.EnableCredential)
                {
                    ICredentials credentials = new NetworkCredential(ProxySetting.UserName, ProxySetting.Password);
                    proxy.Credentials = credentials;
                }
                request.Proxy = proxy;
            }
        }

        /// <summary>
        /// UseDefaultWebProxy is turned off so that WCF uses ProxyAddress instead of the system
        /// proxy. The proxy credentials are returned in credential, which is null unless
        /// credentials are enabled, and the caller has to apply them to its client.
        /// </summary>
        public void SetProxy(BasicHttpBinding binding, out ClientCredentials credential)
        {
            credential = null;
            if (ProxySetting != null && ProxySetting.EnableProxy)
            {
                binding.ProxyAddress = new Uri(ProxySetting.GetProxyFullUrl());
                binding.BypassProxyOnLocal = true;
                binding.UseDefaultWebProxy = false;

                if (ProxySetting.EnableCredential)
                {
                    credential = new ClientCredentials();
                    credential.UserName.UserName = ProxySetting.UserName;
                    credential.UserName.Password = ProxySetting.Password;

                }
            }
        }

        public Concert.Core.ProxySetting.ProxySetting ProxySetting
        {
            get
            {
                if (proxySetting == null)
                {
                    proxySetting = GetProxySetting();
                }
                return proxySetting;

            }
        }

        public WebClient  CreateProxyWebClient()
        {
            WebClient web = new WebClient();
            SetProxy(web);
            return web;
        }

        /// <summary>
        /// Applies the same rules as SetProxy for a WebRequest, setting the client's Proxy
        /// property.
        /// </summary>
        public void SetProxy(WebClient client)
        {
            if (ProxySetting != null && ProxySetting.EnableProxy)
            {
                WebProxy proxy = new WebProxy();
                proxy.Address = new Uri(ProxySetting.GetProxyFullUrl());
                proxy.BypassProxyOnLocal = true;
                if (ProxySetting.EnableCredential)
                {
                    ICredentials credentials = new NetworkCredential(ProxySetting.UserName, ProxySetting.Password);
                    proxy.Credentials = credentials;
                }
                    client.Proxy = proxy;
            }
        }
    }
}
