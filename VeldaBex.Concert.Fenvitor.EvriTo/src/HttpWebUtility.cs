/*
 * Sends form-encoded POST and query-string GET requests and turns their responses into objects.
 * The POST overloads differ in argument order and defaults but all reach the six-parameter
 * CreatePostResponse. That method sets headers and writes a body built by JoinParameterItems.
 * CreateGetResponse appends the same joined text to the URL instead. Callers read the returned
 * response with GetReponseString, which decompresses and decodes it, then pass the text to
 * DeserializeJSONObject. The static apiKey, the cached appId and the process-wide certificate
 * callback are shared by every call.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace VeldaBex.Concert.Fenvitor.EvriTo
{
    internal static class HttpWebUtility
    {
        #region Constants and Fields

        private const string DefaultUserAgent = "Mozilla/5.0 (compatible; MSIE 7.0; Windows NT 6.0)";


        private const string DefaultAccept = "text/*";


        private const string DefaultContentType = "text/html";


        /// <summary>
        /// 60,000 milliseconds, which is one minute, used as each request's Timeout.
        /// </summary>
        private const int DefaultSyncTimeout = 1000 * 60;

        private const bool DefaultAllowAutoRedirect = true;


        /// <summary>
        /// Applied to the service point of each request's host, which limits concurrent connections
        /// to that host.
        /// </summary>
        private const int DefaultConnectionLimit = 200;

        /// <summary>
        /// Sent as the "apiKey" header on every POST when non-empty. GET requests do not send it.
        /// </summary>
        private static string apiKey = "YOUR_API_KEY";
        /// <summary>
        /// Cache for the AppId property. It stays empty until configuration supplies a value.
        /// </summary>
        private static string appId = string.Empty;


        #endregion


        #region Public Methods

        /// <summary>
        /// Convenience overload taking the access key first. It sends no cookie.
        /// </summary>
        public static HttpWebResponse CreatePostResponse(string accessKey, string url,
            IEnumerable<KeyValuePair<string, object>> parameters, bool useJsonResponseFormat = true,
            string requestedAppId = null)
        {
            return CreatePostResponse(url, parameters, string.Empty, accessKey, useJsonResponseFormat, requestedAppId);
        }


        /// <summary>
        /// Builds, sends and returns a POST request. The caller owns the returned response and
        /// should pass it to GetReponseString, which disposes its stream.
        /// </summary>
        public static HttpWebResponse CreatePostResponse(string url,
            IEnumerable<KeyValuePair<string, object>> parameters, string requestedCookie, string accessKey = null,
            bool useJsonResponseFormat = true, string requestedAppId = null)
        {
            // This replaces a static, process-wide callback, so it affects every HttpWebRequest in
            // the process, not only this one.
            ServicePointManager.ServerCertificateValidationCallback =
                new RemoteCertificateValidationCallback(CheckValidationResult);

            var request = (HttpWebRequest) WebRequest.Create(url);
            request.Accept = DefaultAccept;

            request.ContentType = DefaultContentType;
            request.CookieContainer = null;

            // With keep-alive off and HTTP/1.0, each call uses its own connection and is not
            // reused afterwards.
            request.KeepAlive = false;
            request.AllowAutoRedirect = DefaultAllowAutoRedirect;
            request.ProtocolVersion = HttpVersion.Version10;

            request.Timeout = DefaultSyncTimeout;
            request.ServicePoint.ConnectionLimit = DefaultConnectionLimit;
            request.UserAgent = DefaultUserAgent;
            request.Headers.Add(HttpRequestHeader.AcceptLanguage, "zh-cn");
            // The server may reply compressed, and GetReponseString undoes gzip or deflate
            // accordingly.
            request.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip,deflate");
            request.Method = "Post";
            // This assignment overrides the earlier ContentType, so the body is declared as
            // form-urlencoded, matching the key=value&key=value text from JoinParameterItems.
            request.ContentType = "application/x-www-form-urlencoded";

            if (!string.IsNullOrEmpty(apiKey))
            {
                request.Headers.Add("apiKey", apiKey);
            }

            if (!string.IsNullOrEmpty(accessKey))
            {
                request.Headers.Add("AccessToken", accessKey);
            }

            // A per-call app ID takes precedence. Otherwise the configured AppId is used, and the
            // header is omitted when both are empty.
            if (!string.IsNullOrEmpty(requestedAppId))
            {
                request.Headers.Add("AppId", requestedAppId);
            }
            else if (!string.IsNullOrEmpty(AppId))
            {
                request.Headers.Add("AppId", AppId);
            }

            // A fresh random 64-bit value on every request, taken from GenerateIntID.
            request.Headers.Add("serveToken", GenerateIntID().ToString());
            request.Headers.Add("x-requested-with", "XMLHttpRequest");

            if (!string.IsNullOrEmpty(requestedCookie))
            {
                // Headers.Add(string) parses "name:value", so this adds a Cookie header carrying
                // the given text.
                request.Headers.Add("Cookie:" + requestedCookie);
            }

            // When JSON format is requested the body starts with "format=json" and is never empty.
            // With JSON off and no parameters, no request stream is opened.
            string item = JoinParameterItems(parameters, useJsonResponseFormat);
            if (item.Length > 0)
            {
                var bytes = Encoding.UTF8.GetBytes(item);
                // ContentLength counts UTF-8 bytes, not characters. For example, "a=é" is 3
                // characters but 4 bytes.
                request.ContentLength = bytes.Length;

                Stream stream = request.GetRequestStream();
                try
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Dispose();
                    }
                }
            }

            // GetResponse throws a WebException for failed connections and for error status codes,
            // so callers see those as exceptions rather than as a response.
            return (HttpWebResponse) request.GetResponse();
        }


        /// <summary>
        /// Overload that sends neither an access token nor a cookie.
        /// </summary>
        public static HttpWebResponse CreatePostResponse(string url,
            IEnumerable<KeyValuePair<string, object>> parameters, bool useJsonResponseFormat = true)
        {
            return CreatePostResponse(url, parameters, string.Empty, string.Empty, useJsonResponseFormat, null);
        }


        /// <summary>
        /// GET variant: no format=json, no apiKey, AppId, AccessToken or serveToken headers, and no
        /// compression request.
        /// </summary>
        public static HttpWebResponse CreateGetResponse(string url, IEnumerable<KeyValuePair<string, object>> queryParams)
        {
            ServicePointManager.ServerCertificateValidationCallback =
                new RemoteCertificateValidationCallback(CheckValidationResult);

            var query = JoinParameterItems(queryParams, false);
            if (query.Length > 0)
            {
                url += (url.Contains("?") ? "&" : "?") + query;
            }

            var request = (HttpWebRequest) WebRequest.Create(url);
            request.Accept = DefaultAccept;
            request.ContentType = DefaultContentType;
            request.CookieContainer = null;
            request.KeepAlive = false;
            request.AllowAutoRedirect = DefaultAllowAutoRedirect;
            request.ProtocolVersion = HttpVersion.Version10;
            request.Timeout = DefaultSyncTimeout;
            request.ServicePoint.ConnectionLimit = DefaultConnectionLimit;
            request.UserAgent = DefaultUserAgent;
            request.Method = "GET";

            return (HttpWebResponse) request.GetResponse();
        }


        /// <summary>
        /// Joins parameters as key=value pairs separated by '&amp;', with format=json first when
        /// requested. Keys and values are written without URL encoding. For example, {a=1, b=x}
        /// with JSON on gives "format=json&amp;a=1&amp;b=x", and with JSON off gives "a=1&amp;b=x".
        /// Null parameters with JSON off give "".
        /// </summary>
        public static string JoinParameterItems(IEnumerable<KeyValuePair<string, object>> parameters,
            bool useJasonResponseFormat)
        {
            var queryList = new StringBuilder();
            if (useJasonResponseFormat)
            {
                queryList.Append("format=json");
            }
                
            if (parameters != null)
            {
                foreach (var item in parameters)
                {
                    // Putting the separator before every item except the first avoids a leading
                    // '&'.
                    if (queryList.Length != 0)
                    {
                        queryList.Append("&");
                    }
                    // Convert.ToString turns a null value into "", which gives "key=".
                    queryList.AppendFormat("{0}={1}", item.Key, Convert.ToString(item.Value));
                }
            }
        
            return queryList.ToString();
        }


        [SuppressMessage("Microsoft.Globalization", "CA1307:SpecifyStringComparison", MessageId = "System.String.EndsWith(System.String)")]
        public static string GetReponseString(HttpWebResponse response)
        {
            var result = string.Empty;
            Stream responseStream = null;

            // The raw stream is kept in its own variable so the finally block disposes it even
            // after it is wrapped.
            Stream stream = responseStream = response.GetResponseStream();
            try
            {
                // A response without a Content-Encoding header matches neither branch and is read
                // as is.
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
                    // Disposing the reader also disposes the decompression wrapper it reads from.
                    var reader = new StreamReader(responseStream, Encoding.UTF8);
                    try
                    {
                        result = reader.ReadToEnd();
                    }
                    finally
                    {
                        if (reader != null)
                        {
                            reader.Dispose();
                        }
                    }
                }
            }
            finally
            {
                if (stream != null)
                {
                    stream.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// Deserializes JSON text with ServiceStack.Text. Null, empty or "[]" input returns
        /// default(T) without parsing.
        /// </summary>
        public static T DeserializeJSONObject<T>(string response)
        {
            if (string.IsNullOrEmpty(response))
            {
                return default(T);
            }

            // An empty JSON array is treated as no data, so callers get null for reference types
            // rather than an empty object.
            if (response.Equals("[]", StringComparison.InvariantCultureIgnoreCase))
            {
                return default(T);
            }

            try
            {
                return ServiceStack.Text.JsonSerializer.DeserializeFromString<T>(response);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Accepts a server certificate only when the platform reported no SSL policy errors.
        /// </summary>
        public static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain,
            SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None;
        }

      
        /// <summary>
        /// Uses the first 8 of the 16 bytes of a new GUID as a 64-bit value. The result may be
        /// negative.
        /// </summary>
        public static long GenerateIntID()
        {
            byte[] buffer = Guid.NewGuid().ToByteArray();
            return BitConverter.ToInt64(buffer, 0);
        }

        #endregion

        /// <summary>
        /// Returns the cached app ID, reading the "AppId" app setting when the cache is empty.
        /// Errors while reading configuration are ignored. A missing setting leaves the cache
        /// empty, so the setting is read again on the next call.
        /// </summary>
        private static string AppId
        {
            get
            {
                if (!string.IsNullOrEmpty(appId))
                {
                    return appId;
                }

                try
                {
                    appId = ConfigurationManager.AppSettings["AppId"];
                }
                catch
                {
                }

                return appId;
            }
        }
    }
}
