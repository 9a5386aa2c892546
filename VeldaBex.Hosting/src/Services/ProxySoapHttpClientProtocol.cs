using System;
using System.Net;
using System.Web.Services.Protocols;

namespace VeldaBex.Hosting.Services
{
    /// <summary>
    /// Defines an abstract WCF service proxy.
    /// It is used for all consumers who use the original Web Service proxy generated code.
    /// </summary>
    public abstract class ProxySoapHttpClientProtocol : SoapHttpClientProtocol
    {
        /// <summary>
        /// Traces the request.
        /// </summary>
        /// <param name="request">The request.</param>
        protected abstract void TraceRequest(WebRequest request);

        /// <summary>
        /// Traces the response.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="response">The response.</param>
        protected abstract void TraceResponse(WebRequest request, WebResponse response);

        /// <summary>
        /// Traces the response exception.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="exception">The exception.</param>
        protected abstract void TraceResponseException(WebRequest request, Exception exception);


        /// <summary>
        /// Initialize a new instance of ProxySoapHttpClientProtocol.
        /// </summary>
        public ProxySoapHttpClientProtocol()
        {
            // Picks up the shared proxy from Proxy.config. When none is configured this value is
            // null.
            this.Proxy = ProxyHelper.Proxy;
        }

        #region Override Methods
        /// <summary>
        /// Each call is traced before and after the base request. On failure the exception is
        /// traced and then rethrown with its original stack.
        /// </summary>
        protected override WebResponse GetWebResponse(WebRequest request)
        {
            try
            {
                this.TraceRequest(request);
                WebResponse response = base.GetWebResponse(request);
                this.TraceResponse(request, response);
                return response;
            }
            catch (Exception ex)
            {
                this.TraceResponseException(request, ex);
                throw;
            }
        }
        #endregion
    }
}
