/*
 * Obtains an OAuth2 access token by working through the provider's authorization page over HTTP,
 * without a browser. GetAccessToken posts the username and password to the authorize endpoint and
 * looks for access_token in the URI the response came from. If the token is not there, it keeps
 * the login session cookies and reads the body; when that body is the consent page, it passes the
 * cookie to GrantAccess, which posts the consent form and reads the token the same way. Both
 * methods return an empty string when no token is found, and UserMe fetches user info with a token
 * and returns the raw JSON text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;
using ServiceStack.Text;

namespace VeldaBex.Concert.Fenvitor.EvriTo
{
    public class FenvitorOAuth2
    {
        /// <summary>
        /// Root that UserMe appends its path to; GetAccessToken and GrantAccess do not use it.
        /// </summary>
        private string baseUrl = "https://openapi.360.cn";
        /// <summary>
        /// Oauth的基地址
        /// </summary>
        private string authorizeUrl = "https://openapi.360.cn/oauth2/authorize";

        /// <summary>
        /// Captures the word characters after access_token= in a URI, ignoring case; for a URI
        /// ending in #access_token=abc123&amp;expires_in=3600 the value group is abc123, because
        /// &amp; is not a word character and stops the match.
        /// </summary>
        private static readonly Regex RegexToken =
            new Regex(@"access_token=(?<value>[\w]*)",
                      RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// 获取Accesstoken
        /// </summary>
        public string GetAccessToken(string apiKey, string username, string password)
        {
            // Stays empty unless a token is found, so an empty string is the only failure signal
            // returned; HTTP and I/O exceptions are not caught here and reach the caller.
            string accessToken = string.Empty;
            // Collects the session cookies from the first response so that GrantAccess can present
            // the same login session.
            string cookie = string.Empty;
            HttpWebResponse httpWebResponse = null; 
            try
            {
                // Posts the credentials as an OAuth2 implicit-grant request (response_type token),
                // with username and password URL-encoded before they are handed to the helper.
                httpWebResponse = HttpWebUtility.CreatePostResponse(authorizeUrl, new[]
			                                                             {
			                                                                 new KeyValuePair<string, object>("client_id", apiKey),
			                                                                 new KeyValuePair<string, object>("response_type", "token"),
			                                                                 new KeyValuePair<string, object>("redirect_uri", "oob"),
			                                                                 new KeyValuePair<string, object>("scope", "basic"),
			                                                                 new KeyValuePair<string, object>("display", "default"),
			                                                                 new KeyValuePair<string, object>("type", "qihoo"),
			                                                                 new KeyValuePair<string, object>("username", HttpUtility.UrlEncode(username)),
			                                                                 new KeyValuePair<string, object>("password", HttpUtility.UrlEncode(password)),
			                                                             }
			                                                       );


                // ResponseUri is the address that finally answered, so a token placed in a
                // redirect target is read from here rather than from the body.
                var itemUri = httpWebResponse.ResponseUri.ToString();

                var match = RegexToken.Match(itemUri);

                // When the URI already carries a token, the cookie and body handling below are
                // skipped entirely.
                if (match != null && !string.IsNullOrEmpty(match.Groups["value"].Value))
                    accessToken = match.Groups["value"].Value;
                else
                {
                    // The Set-Cookie header is URL-decoded before splitting; with no header there
                    // is no session to continue, so an empty token is returned, and the finally
                    // block still closes the response.
                    var cookies = HttpUtility.UrlDecode(httpWebResponse.Headers["Set-Cookie"]);
                    if (string.IsNullOrEmpty(cookies))
                        return string.Empty;
                    // Splitting on both commas and semicolons breaks several cookies and their
                    // attributes into single pieces, e.g. 'Q=uA; path=/' gives 'Q=uA' and '
                    // path=/'.
                    var cookieArr = cookies.Split(new char[] { ',', ';' });
                    foreach (var item in cookieArr)
                    {
                        // Only pieces starting exactly with these two prefixes are kept; for
                        // pieces Q=uA and T=sB the result is Q=uA;T=sB, with the separator added
                        // only when something is already collected.
                        if (item.StartsWith("Q=u"))
                        {
                            cookie += item;
                        }
                        if (item.StartsWith("T=s"))
                        {
                            if (!string.IsNullOrEmpty(cookie))
                                cookie += ";";
                            cookie += item;
                        }
                    }
                    //处理返回内容
                    Stream stream = null;
                    // stream first holds the raw body and temStream disposes that at the end;
                    // stream may then be replaced by a decompressing wrapper.
                    using (var temStream = stream = httpWebResponse.GetResponseStream())
                    {
                        // ContentEncoding chooses the decompressor: gzip wins when both names
                        // appear, and any other value reads the body as is.
                        if (httpWebResponse.ContentEncoding.ToLower().Contains("gzip"))
                        {
                            stream = new GZipStream(stream, CompressionMode.Decompress);
                        }
                        else if (httpWebResponse.ContentEncoding.ToLower().Contains("deflate"))
                        {
                            stream = new DeflateStream(stream, CompressionMode.Decompress);
                        }
                        if (stream != null)
                        {
                            // The body is read as UTF-8 whatever charset the response declares.
                            using (var reader = new StreamReader(stream, Encoding.UTF8))
                            {
                                string response = reader.ReadToEnd();
                                // A body that is an HTML page containing the authorization wording
                                // is taken as the consent form, and only then is the second post
                                // made with the collected cookie; any other body falls through and
                                // yields an empty token.
                                if (response.Contains("<html>") && response.Contains("授权"))
                                {
                                    // GrantAccess returns an empty string when it finds no
                                    // token.
                                    accessToken = GrantAccess(apiKey, cookie);
                                    return accessToken;
                                }
                            }
                        }
                    }
                }
            }
            finally
            { 
                //处理使用过的资源 
                if (httpWebResponse != null)
                {
                    // Closing here covers every exit, including the early returns and exceptions
                    // thrown while reading the body.
                    httpWebResponse.Close();
                }
            }
            return accessToken;
        }


        /// <summary>
        /// 授权
        /// </summary>
        private string GrantAccess(string apiKey, string cookie)
        {
            // Posts the consent form with the session cookie and returns the token from the
            // redirect URI, or otherwise an empty string.
            string accessToken = string.Empty; 
            HttpWebResponse httpWebResponse = null;
            try
            {
                // Repeats the first request's fields plus the consent-form fields with isAuthorize
                // switched on, and passes the session cookie from GetAccessToken so the consent is
                // tied to that login.
                httpWebResponse = HttpWebUtility.CreatePostResponse(authorizeUrl, new[]
			                                                             {
			                                                                 new KeyValuePair<string, object>("client_id", apiKey),
			                                                                 new KeyValuePair<string, object>("response_type", "token"),
			                                                                 new KeyValuePair<string, object>("redirect_uri", "oob"),
			                                                                 new KeyValuePair<string, object>("state", string.Empty),
			                                                                 new KeyValuePair<string, object>("scope", "basic"),
			                                                                 new KeyValuePair<string, object>("display", "default"),
			                                                                 new KeyValuePair<string, object>("mid", string.Empty),
			                                                                 new KeyValuePair<string, object>("version", string.Empty),
			                                                                 new KeyValuePair<string, object>("DChannel", string.Empty),
			                                                                 new KeyValuePair<string, object>("isAuthorize", "on"),
			                                                                 new KeyValuePair<string, object>("authorize", "%09")
			                                                             }, cookie
			                                                       );


                // As in GetAccessToken, a granted request is recognised only by a token in the
                // final response URI.
                var itemUri = httpWebResponse.ResponseUri.ToString();

                var match = RegexToken.Match(itemUri);

                if (match != null && !string.IsNullOrEmpty(match.Groups["value"].Value))
                {
                    accessToken = match.Groups["value"].Value;
                }
                else
                {
                    //处理返回内容
                    Stream stream = null;
                    // The body is decompressed and read to the end but not inspected; every path
                    // through this branch ends with an empty token.
                    using (var temStream = stream = httpWebResponse.GetResponseStream())
                    {
                        if (httpWebResponse.ContentEncoding.ToLower().Contains("gzip"))
                        {
                            stream = new GZipStream(stream, CompressionMode.Decompress);
                        }
                        else if (httpWebResponse.ContentEncoding.ToLower().Contains("deflate"))
                        {
                            stream = new DeflateStream(stream, CompressionMode.Decompress);
                        }
                        if (stream != null)
                        {
                            using (var reader = new StreamReader(stream, Encoding.UTF8))
                            {
                                string response = reader.ReadToEnd();
                                // No token is obtained when consent does not redirect, so an empty
                                // string is returned.
                                return string.Empty;
                            }
                        }
                    }
                }
            }
            finally
            { 
                //处理使用过的资源 
                if (httpWebResponse != null)
                {
                    // Closed in finally so the connection is released even when reading throws.
                    httpWebResponse.Close();
                }
            }
            return accessToken;
        }

        /// <summary>
        /// 获取当前user信息
        /// https://openapi.360.cn/user/me.json
        /// </summary>
        private string UserMe(string accessToken)
        {
            try
            {
                // Sends the token as a query argument on a GET to the user info path.
                var response = HttpWebUtility.CreateGetResponse(baseUrl + "/user/me.json", new[]
		                                                                                {
		                                                                                    new KeyValuePair<string, object>("access_token", accessToken)
		                                                                                });

                // The raw JSON text is returned unparsed.
                Stream stream = response.GetResponseStream();
                var reader = new StreamReader(stream);
                return reader.ReadToEnd();
            }
            catch (WebException e)
            {
                // An HTTP error status surfaces as a WebException; its response body is returned
                // in place of the exception, so the caller gets the server's error text as an
                // ordinary string.
                var errorResponse = e.Response;
                var strem = errorResponse.GetResponseStream();
                var reader = new StreamReader(strem);
                return reader.ReadToEnd();
            }
        }
    }

}
