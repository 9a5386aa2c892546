using System;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace VeldaBex.Concert.Core.ProxySetting
{
    /// <summary>
    /// This interface provide all method to operate proxy setting (e.g. set, get to send request with proxy)
    /// </summary>
    public interface IProxySettingProvider
    {
        /// <summary>
        /// Gets proxy setting from provider
        /// </summary>
        /// <returns>If has proxy settings, returns an instance, else returns null</returns>
        ProxySetting GetProxySetting();

        /// <summary>
        /// Saves proxy setting
        /// </summary>
        /// <param name="setting">Proxy setting</param>
        /// <returns>Returns true if successfully save the setting, false if not.</returns>
        bool SaveProxy(ProxySetting setting);

        /// <summary>
        /// Creates webrequest with proxy if had proxy settings
        /// </summary>
        /// <param name="requestUrlString">RequestUrl string</param>
        /// <returns>Returns the created webrequest</returns>
        WebRequest CreateProxyWebRequest(string requestUrlString);

        /// <summary>
        /// Creates webclient with proxy if had proxy settings
        /// </summary>
        /// <returns>Returns the created web client</returns>
        WebClient CreateProxyWebClient();

        /// <summary>
        /// Creates webrequest with proxy if had proxy settings
        /// </summary>
        /// <param name="requestUri">RequestUrl uri</param>
        /// <returns>Returns the created web request</returns>
        WebRequest CreateProxyWebRequest(Uri requestUri);

        /// <summary>
        /// Sets proxy for webclient
        /// </summary>
        /// <param name="client">Webclient to be set</param>
        void SetProxy(WebClient client);

        /// <summary>
        /// Sets proxy for webrequest
        /// </summary>
        /// <param name="request">Webrequest to be set</param>
        void SetProxy(WebRequest request);

        /// <summary>
        /// Set proxy for basichttpbinding
        /// </summary>
        /// <param name="binding"></param>
        /// <param name="credential"></param>
        void SetProxy(BasicHttpBinding binding, out ClientCredentials credential);

        /// <summary>
        /// Get proxy settings
        /// </summary>
        ProxySetting ProxySetting { get; }
    }
}
