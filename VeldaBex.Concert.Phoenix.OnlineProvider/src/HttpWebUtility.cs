/*
 * Sends form-encoded POST requests to a web back end using a session cookie and user id supplied
 * at construction. SendHttpRequest calls CreatePostResponse, which builds the request via
 * CreatePostRequest, writes the body from JoinParameterItems, and returns the response. The body
 * is then decompressed by hand, read as UTF-8, and passed to CheckResponseResult. Redirects away
 * from the requested URL, login pages and rate-limit pages are each raised as
 * OnlineRequestException with a network error code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.IO.Compression;
using Newtonsoft.Json;

namespace VeldaBex.Concert.Phoenix.OnlineProvider
{
    public class HttpWebUtility
    {
        #region

        private const string DefaultUserAgent = "Mozilla/5.0 (compatible; MSIE 7.0; Windows NT 6.0)";
        private const string DefaultAccept = "text/*";
        private const string DefaultContentType = "text/html";
        /// <summary>
        /// Request timeout in milliseconds, i.e. 30 seconds.
        /// </summary>
        private const int DefaultSyncTimeout = 30000;
        private const bool DefaultAllowAutoRedirect = true;
        /// <summary>
        /// Applied to the request's ServicePoint, which is shared by requests to the same host, so
        /// it also affects other requests to that host.
        /// </summary>
        private const int DefaultConnectionLimit = 200;

        /// <summary>
        /// The {0} placeholder receives userId, and the result is sent as the Referer header.
        /// </summary>
        private const string RefererUrlFormat = "http://fengchao.baidu.com/nirvana/main.html?userid={0}";

        private string userId;
        /// <summary>
        /// Sent verbatim as the raw Cookie header value.
        /// </summary>
        private string requestedCookie;

        #endregion

        /// <summary>
        /// Every request built here uses HTTP/1.0.
        /// </summary>
        private readonly Version defaultProtocolVersion = HttpVersion.Version10;

        public HttpWebUtility(string httpUserID, string httpCookie)
        {
            userId = httpUserID;
            requestedCookie = httpCookie;
        }

        public HttpWebRequest CreatePostRequest(string url)
        {
            var httpRequest = (HttpWebRequest)WebRequest.Create(url);
            httpRequest.Accept = DefaultAccept;
            httpRequest.ContentType = DefaultContentType;
            // With no container, cookies come only from the raw header added below, and cookies
            // set by the response are not kept.
            httpRequest.CookieContainer = null;
            httpRequest.KeepAlive = false;
            httpRequest.AllowAutoRedirect = DefaultAllowAutoRedirect;
            httpRequest.ProtocolVersion = defaultProtocolVersion;
            httpRequest.Timeout = DefaultSyncTimeout;
            httpRequest.ServicePoint.ConnectionLimit = DefaultConnectionLimit;
            httpRequest.UserAgent = DefaultUserAgent;
            httpRequest.Headers.Add(HttpRequestHeader.AcceptLanguage, "zh-cn");
            // Automatic decompression is not enabled, so SendHttpRequest must unwrap gzip or
            // deflate bodies itself.
            httpRequest.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip,deflate");
            httpRequest.Method = "Post";
            // Overrides the ContentType set a few lines above; this later value is the one sent.
            httpRequest.ContentType = @"application/x-www-form-urlencoded";
            httpRequest.Headers.Add("x-requested-with", "XMLHttpRequest");
            httpRequest.Referer = string.Format(RefererUrlFormat, userId);
            // Uses the single "name:value" form of Headers.Add.
            httpRequest.Headers.Add("Cookie:" + requestedCookie);

            return httpRequest;
        }

        public HttpWebResponse CreatePostResponse(string url, IDictionary<string, string> parameters)
        {
            HttpWebRequest httpRequest = null;
            httpRequest = CreatePostRequest(url);

            // An empty dictionary sends no body and sets no ContentLength. A null dictionary
            // throws here.
            if (parameters.Count > 0)
            {
                //POST请求提交参数数据
                string data = JoinParameterItems(parameters);
                // Keys and values are not URL-encoded, and ASCII encoding turns any non-ASCII
                // character into '?'. ContentLength has to be set before GetRequestStream is
                // called.
                var requestDataBytes = (new ASCIIEncoding()).GetBytes(data);
                httpRequest.ContentLength = requestDataBytes.Length;

                using (Stream requestStream = httpRequest.GetRequestStream())
                {
                    requestStream.Write(requestDataBytes, 0, requestDataBytes.Length);
                }
            }

            // GetResponse throws WebException for error status codes, so those bypass the checks
            // in SendHttpRequest.
            return (HttpWebResponse)httpRequest.GetResponse();
        }

        public string SendHttpRequest(string url, IDictionary<string, string> parameters)
        {
            string result = string.Empty;
            HttpWebResponse response = null;
            try
            {
                response = CreatePostResponse(url, parameters);

                // Because redirects are followed automatically, a final URI that does not start
                // with the requested URL (compared case-insensitively) means the server sent the
                // request elsewhere. That case is reported as access denied.
                if (!response.ResponseUri.ToString().ToLower().StartsWith(url.ToLower()))
                {
                    var errMsg = new StringBuilder();
                    errMsg.AppendLine("Message:无效的Token凭据");
                    var ex = new Exception(errMsg.ToString());
                    throw new OnlineRequestException(OnlineRequestErrorCode.Network.AccessDenied, ex.Message, ex, TraceEventType.Error);
                }

                Stream responseStream = null;
                using (responseStream = response.GetResponseStream())
                {
                    // Encoding is matched by substring, with gzip checked before deflate.
                    if (response.ContentEncoding.ToLower().Contains("gzip"))
                    {
                        responseStream = new GZipStream(responseStream, CompressionMode.Decompress);
                    }
                    else if (response.ContentEncoding.ToLower().Contains("deflate"))
                    {
                        responseStream = new DeflateStream(responseStream, CompressionMode.Decompress);
                    }

                    if (responseStream != null)
                    {
                        // UTF-8 is assumed regardless of any charset the response declares.
                        using (var stringReader = new StreamReader(responseStream, Encoding.UTF8))
                        {
                            result = stringReader.ReadToEnd();
                            // The body is checked before it is returned, so a login or rate-limit
                            // page surfaces as an exception instead of a result.
                            this.CheckResponseResult(result);
                        }
                    }
                }
            }
            finally
            {
                if (response != null)
                {
                    // Runs on success and on every thrown exception, so the response is always
                    // closed.
                    response.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Returns silently unless the body matches a known failure page.
        /// </summary>
        protected void CheckResponseResult(string result)
        {

            // && binds tighter than ||. Access is therefore denied when all three markers appear
            // together, or when the escaped request URL alone appears (the "\/" is the
            // JSON-escaped slash).
            if (result.Contains("redirecturl") && result.Contains("cas.baidu.com") && result.Contains("fengchao.baidu.com") ||
                result.Contains(@"http:\/\/fengchao.baidu.com\/nirvana\/request.ajax?userid="))
            {
                var errMsg = new StringBuilder();
                errMsg.AppendLine("Message:无效的Token凭据");
                errMsg.AppendLine(string.Format("Result:{0}", result));
                var ex = new Exception(errMsg.ToString());
                throw new OnlineRequestException(OnlineRequestErrorCode.Network.AccessDenied, ex.Message, ex, TraceEventType.Error);
            }
            else if (result.Contains("休息一下吧") && result.Contains("访问过于频繁"))
            {
                var errMsg = new StringBuilder();
                errMsg.AppendLine(string.Format("Result:{0}", result));
                var ex = new Exception(errMsg.ToString());
                throw new OnlineRequestException(OnlineRequestErrorCode.Network.VisitBusy, ex.Message, ex, TraceEventType.Error);
            }
        }

        /// <summary>
        /// Pairs follow the dictionary's enumeration order, e.g. {a:1, b:2} gives "a=1&amp;b=2". An
        /// empty dictionary gives "".
        /// </summary>
        public string JoinParameterItems(IDictionary<string, string> parameters)
        {
            var sb = new StringBuilder();
            foreach (var kp in parameters)
            {
                if (sb.Length != 0)
                {
                    sb.Append("&");
                }

                sb.AppendFormat("{0}={1}", kp.Key, kp.Value);
            }

            return sb.ToString();
        }
    }
}
