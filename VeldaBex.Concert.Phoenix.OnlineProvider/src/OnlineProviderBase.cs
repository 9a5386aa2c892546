/*
 * Base class for clients of a remote ajax endpoint that authenticate with a browser cookie. The
 * constructor pulls a token and a user id out of the cookie and keeps all three for later
 * requests. GetMaterial serializes its parameters to JSON, posts them with path, user id and token
 * as form fields, and runs the request through DoRetryFunction, which retries network and timeout
 * failures with growing pauses. CheckResponseResult rejects empty or HTML replies, and
 * HandleException logs an exception and rethrows it as an OnlineRequestException whose code names
 * the kind of failure.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;

namespace VeldaBex.Concert.Phoenix.OnlineProvider
{
    public class OnlineProviderBase
    {
        protected const string AjaxRequestBaseUrl = "https://fengchao.baidu.com/nirvana/request.ajax";
        protected const string AjaxResponseUrl = "https://fengchao.baidu.com/nirvana/request.ajax";
        /// <summary>
        /// Number of retries after the first attempt, so a function may run up to four times.
        /// </summary>
        private const int TimeoutRetryTimes = 3;

        /// <summary>
        /// Captures the word characters after the cookie key, stopping at the next non-word
        /// character such as ';'; an empty value still counts as a match.
        /// </summary>
        protected static readonly Regex RegexToken =
            new Regex("__cas__st__3=(?<value>[\\w]*)", RegexOptions.Compiled | RegexOptions.IgnoreCase);

        protected static readonly Regex RegexUserId =
            new Regex("__cas__id__3=(?<value>[\\w]*)", RegexOptions.Compiled | RegexOptions.IgnoreCase);

        protected string userId;
        protected string requestedCookie;
        protected string userToken;

        public OnlineProviderBase( string httpCookie)
        {
            // A null or empty cookie fails before any parsing, with a different code from a cookie
            // that lacks either key.
            if (string.IsNullOrEmpty(httpCookie))
            {
                throw new OnlineRequestException("urn:argument:001", "Cookie不能为空");
            }
            Match match = RegexToken.Match(httpCookie);
            Match matchUserId = RegexUserId.Match(httpCookie);
            if (!match.Success || !matchUserId.Success)
            {
                throw new OnlineRequestException("urn:argument:002", "Cookie格式不正确");
            }
            userToken = match.Groups["value"].Value;
            userId = matchUserId.Groups["value"].Value;

            requestedCookie = httpCookie;
        }

        /// <summary>
        /// 获取物料
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        protected virtual string GetMaterial(GetMaterialParameter parameters)
        {
            var requestURl = string.Format("{0}?{1}", AjaxRequestBaseUrl, "path=GET/material");
            // Null properties are left out of the JSON, so unset optional fields are not sent.
            string postParam = JsonConvert.SerializeObject(parameters,
                new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore });
            Dictionary<string, string> postData = new Dictionary<string, string>();
            postData.Add("path", "GET/material");
            postData.Add("userid", userId);
            postData.Add("token", userToken);
            postData.Add("params", postParam);
            var webUtility = new HttpWebUtility(userId, requestedCookie);
            // Each retry repeats the same call with the same URL and form data.
            return DoRetryFunction(() => webUtility.SendHttpRequest(requestURl, postData));
        }

        /// <summary>
        /// 检查返回结果是否正确
        /// </summary>
        /// <param name="result"></param>
        protected virtual void CheckResponseResult(string result)
        {
            if (string.IsNullOrEmpty(result))
            {
                throw new OnlineRequestException("urn:network:005", "返回结果为空", TraceEventType.Error);
            }
            // Any reply containing the literal lowercase <html> tag is treated as a failed
            // request, and the whole reply goes into the exception message.
            if (result.Contains("<html>"))
            {
                var content = new StringBuilder();
                content.AppendLine("Message:获取失败");
                content.AppendLine(string.Format("Result:{0}", result));
                throw new OnlineRequestException("urn:argument:002", content.ToString(), TraceEventType.Error);
            }

        }

        #region Exception + Retry

        public void HandleException(Exception exception)
        {
            try
            {
                // Logs first, then rethrows the same exception so the catch clauses below can map
                // it by type; an OnlineRequestException passes through unchanged, and the final
                // Exception clause takes whatever the earlier clauses did not match.
                Logger.Instance.WriteLog(exception);
                throw exception;
            }
            catch (OnlineRequestException)
            {
                throw;
            }
            catch (TimeoutException timeoutEx)
            {
                throw new OnlineRequestException("urn:network:002", timeoutEx.Message, timeoutEx, TraceEventType.Error);
            }
            catch (IOException ioEx)
            {
                throw new OnlineRequestException("urn:network:001", ioEx.Message, ioEx, TraceEventType.Error);
            }
            catch (WebException webEx)
            {
                // For example, a WebException with status Timeout becomes urn:network:002, the
                // same code that a TimeoutException gets.
                WebExceptionStatus status = webEx.Status;
                switch (status)
                {
                    case WebExceptionStatus.ConnectFailure:
                    case WebExceptionStatus.NameResolutionFailure:
                        throw new OnlineRequestException("urn:network:006", webEx.Message, webEx, TraceEventType.Error);
                    case WebExceptionStatus.Timeout:
                        throw new OnlineRequestException("urn:network:002", webEx.Message, webEx, TraceEventType.Error);
                    default:
                        throw new OnlineRequestException("urn:network:001", webEx.Message, webEx, TraceEventType.Error);
                }
            }
            catch (Exception ex)
            {
                throw new OnlineRequestException("urn:network:007", ex.Message, ex, TraceEventType.Error);
            }
        }

        /// <summary>
        /// Runs the function and retries only on WebException or TimeoutException; any other
        /// exception propagates at once.
        /// </summary>
        protected T DoRetryFunction<T>(Func<T> function)
        {
            int retryTimes = 0;
            while (retryTimes <= TimeoutRetryTimes)
            {
                try
                {
                    return function.Invoke();
                }
                catch (Exception exp)
                {
                    if (exp is WebException || exp is TimeoutException)
                    {
                        if (retryTimes < TimeoutRetryTimes)
                        {
                            retryTimes++;
                            // Waits 1, 2, then 3 seconds before retries one to three; when the
                            // fourth attempt fails, that exception is thrown.
                            Thread.Sleep(retryTimes * 1000);
                        }
                        else
                        {
                            throw exp;
                        }
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            // Not reached in practice: each pass returns, throws, or increments retryTimes only
            // while it is below three, so the loop condition stays true.
            return default(T);
        }

        #endregion
    }
}
