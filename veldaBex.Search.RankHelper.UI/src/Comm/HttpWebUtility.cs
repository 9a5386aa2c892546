/*
 * Sends HTTP GET requests with a fixed set of headers and returns the response body as text,
 * turning certain responses into OnlineRequestException. SendHttpRequest is the main path: it
 * calls CreateGetResponse, which adds the scheme and query string and sends a request built by
 * CreateGetRequest. It then checks the final response URI against the requested URL, unpacks gzip
 * or deflate bodies, reads them as UTF-8 and passes the text to CheckResponseResult. Calls share
 * no state; every request gets its own settings.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.IO.Compression;
using System.Collections.Generic;
using System.Diagnostics;

namespace veldaBex.Search.RankHelper.UI.Comm
{
    public class HttpWebUtility
    {
        private const string DefaultUserAgent = "Mozilla/5.0 (compatible; MSIE 7.0; Windows NT 6.0)";
        private const string DefaultAccept = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
        private const string DefaultContentType = "text/html";
        /// <summary>
        /// In milliseconds, so 60 seconds, used as HttpWebRequest.Timeout.
        /// </summary>
        private const int DefaultSyncTimeout = 60000;
        private const bool DefaultAllowAutoRedirect = false;
        /// <summary>
        /// Applied to the request's ServicePoint, which is shared by requests to the same host, so
        /// it caps concurrent connections per host.
        /// </summary>
        private const int DefaultConnectionLimit = 200;
        private string userId;
        private string requestedCookie;

        readonly Version defaultProtocolVersion = HttpVersion.Version10;

        public HttpWebUtility() 
        { 
        }

        /// <summary>
        /// Each request has no cookie container, no proxy and no keep-alive, and redirects are not
        /// followed, so a 3xx response comes back to the caller as is. Accept-Encoding advertises
        /// gzip and deflate, which is why SendHttpRequest must decompress.
        /// </summary>
        public HttpWebRequest CreateGetRequest(string url)
        {
            var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.Accept = DefaultAccept;
            httpWebRequest.ContentType = DefaultContentType;
            httpWebRequest.CookieContainer = null;
            httpWebRequest.KeepAlive = false;
            httpWebRequest.AllowAutoRedirect = false;
            httpWebRequest.ProtocolVersion = defaultProtocolVersion;
            httpWebRequest.Timeout = DefaultSyncTimeout;
            httpWebRequest.ServicePoint.ConnectionLimit = DefaultConnectionLimit;
            httpWebRequest.Proxy = null;
            httpWebRequest.UserAgent = DefaultUserAgent;
            httpWebRequest.Headers.Add(HttpRequestHeader.AcceptLanguage, "\tzh-cn,zh;q=0.8,en-us;q=0.5,en;q=0.3");
            httpWebRequest.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip,deflate");
            httpWebRequest.Method = "Get";

            return httpWebRequest;
        }

        public string CreateRequestUrl(string url, IDictionary<string, string> parameters)
        {
            if (!url.StartsWith("http:") && !url.StartsWith("https:"))
                url = string.Format("http://{0}", url);

            if (parameters != null && parameters.Count > 0)
            {
                if (url.Contains("?"))
                    url = string.Format("{0}&{1}", url, JoinParameterItems(parameters));
                else
                    url = string.Format("{0}?{1}", url, JoinParameterItems(parameters));
            }

            return url;
        }

        public HttpWebResponse CreateGetResponse(string url, IDictionary<string, string> parameters)
        {
            HttpWebRequest httpWebRequest = null;

            HttpWebResponse httpWebResponse = null;

            // Same URL building as CreateRequestUrl. Keep the two in step, because SendHttpRequest
            // compares the response URI against the url with only the scheme added.
            if (!url.StartsWith("http:") && !url.StartsWith("https:"))
                url = string.Format("http://{0}", url);

            if (parameters != null && parameters.Count > 0)
            {
                if (url.Contains("?"))
                    url = string.Format("{0}&{1}", url, JoinParameterItems(parameters));
                else
                    url = string.Format("{0}?{1}", url, JoinParameterItems(parameters));
            }
            httpWebRequest = this.CreateGetRequest(url);
            // Failures such as timeouts or error status codes surface here as a WebException,
            // which is not caught in this class.
            httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            // Only the header collection of the returned response is changed, so callers never see
            // the server's cookies.
            httpWebResponse.Headers.Remove("Set-Cookie");
            return httpWebResponse;
        }

        /// <summary>
        /// On success the body text is returned; any exception propagates, and the response is
        /// closed in the finally block either way.
        /// </summary>
        public string SendHttpRequest(string url, IDictionary<string, string> parameters)
        {
            string result = string.Empty;

            HttpWebResponse webResponse = null;

            try
            {
                webResponse = this.CreateGetResponse(url, parameters);

                if (!webResponse.ResponseUri.ToString().ToLower().StartsWith(this.CreateRequestUrl(url, null).ToLower()))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("Message:无效的Token凭据");
                    Exception ex = new Exception(sb.ToString());
                    throw new OnlineRequestException("urn:network:003", ex.Message, ex, TraceEventType.Error);
                }

                using (Stream responseStream = webResponse.GetResponseStream())
                {
                    Stream stream = responseStream;
                    // Only one layer of decoding is applied; any other encoding is read as raw
                    // bytes. Disposing the reader also disposes the wrapper and the underlying
                    // response stream.
                    if (webResponse.ContentEncoding.ToLower().Contains("gzip"))
                        stream = new GZipStream(stream, CompressionMode.Decompress);
                    else if (webResponse.ContentEncoding.ToLower().Contains("deflate"))
                        stream = new DeflateStream(stream, CompressionMode.Decompress);

                    if (stream != null)
                    {
                        // The body is always decoded as UTF-8, whatever charset the Content-Type
                        // header declares.
                        using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                        {
                            result = reader.ReadToEnd();
                            this.CheckResponseResult(result);
                        }
                    }
                }
            }
            finally
            {
                if (webResponse != null)
                    webResponse.Close();
            }

            return result;
        }

        /// <summary>
        /// Two body patterns throw. A page naming the listed hosts together with "redirecturl", or
        /// containing the escaped request address, gives urn:network:003 with the body added to the
        /// message. A page containing both phrases of the second check gives urn:network:004.
        /// Anything else returns normally.
        /// </summary>
        protected void CheckResponseResult(string result)
        {
            if ((result.Contains("redirecturl") && result.Contains("cas.baidu.com") && result.Contains("fengchao.baidu.com")) || result.Contains("http:\\/\\/fengchao.baidu.com\\/nirvana\\/request.ajax?userid="))
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Message:无效的Token凭据");
                sb.AppendLine(string.Format("Result:{0}", result));
                Exception ex = new Exception(sb.ToString());
                throw new OnlineRequestException("urn:network:003", ex.Message, ex, TraceEventType.Error);
            }

            if (result.Contains("休息一下吧") && result.Contains("访问过于频繁"))
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(string.Format("Result:{0}", result));
                Exception ex = new Exception(sb.ToString());
                throw new OnlineRequestException("urn:network:004", ex.Message, ex, TraceEventType.Error);
            }
        }

        /// <summary>
        /// Keys and values are written as given, without URL encoding, in the dictionary's
        /// enumeration order. Example: {a:1, b:2} gives "a=1&amp;b=2", and an empty dictionary
        /// gives "".
        /// </summary>
        public string JoinParameterItems(IDictionary<string, string> parameters)
        {
            var builder = new StringBuilder();
            foreach (var parameter in parameters)
            {
                if (builder.Length != 0)
                    builder.Append("&");
                builder.AppendFormat("{0}={1}", parameter.Key, parameter.Value);
            }
            return builder.ToString();
        }
    }
}
