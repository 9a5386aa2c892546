/*
 * Common base for the service proxies: it holds the access key and API root and turns an
 * HttpWebResponse into a typed result. Each Process*Response method reads the body through
 * ProcessResponse, which also stores the quota headers in ResHeader, tests the body with
 * IsErrorResponse and deserializes it with HttpWebUtility. On an error body or any exception it
 * logs, lets ProcessErrorResponse fill Failures from the body, and returns default(T) or an empty
 * collection. ResHeader and Failures belong to the instance and are overwritten by each call, so
 * read them right after the call they describe.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Linq;
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;


namespace VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy
{
    public abstract class BaseService
    {
        /// <summary>
        /// Code given to the single Failure that is recorded when the error body itself cannot be
        /// parsed.
        /// </summary>
        private const int GeneralFailureErrorCode = 10002;
        public const string DATATIMEFORMAT = "yyyy-MM-dd";
        private Logger log;
        public BaseService()
        {
            log = Logger.Instance;
        }

        public BaseService(string accessKey, string apiUrl)
        {
            AccessKey = accessKey;
            ApiUrl = apiUrl;
            log = Logger.Instance;
        }
        public string AccessKey { get; set; }

        /// <summary>
        /// Replaced on every ProcessResponse call, so it reflects only the latest response.
        /// </summary>
        public Header ResHeader { get; private set; }

        /// <summary>
        /// Null until a first response is processed; after that it is empty on success or filled
        /// from the error body.
        /// </summary>
        public ICollection<Failure> Failures { get; private set; }

        protected String ApiUrl { get; private set; }


        /// <summary>
        /// An exception while reading or deserializing is logged and then handled like an error
        /// body; if reading failed, result is still the empty string when passed on.
        /// </summary>
        protected T ProcessSingleObjectResponse<T>(HttpWebResponse response)
        {
            String result = String.Empty;
            try
            {
                result = ProcessResponse(response);
                if (!IsErrorResponse(result))
                {
                    return HttpWebUtility.DeserializeJSONObject<T>(result);
                }
            }
            catch (Exception ex)
            {
                log.WriteLog(ex);
            }
            ProcessErrorResponse(result, response);

            return default(T);
        }


        /// <summary>
        /// The body is read as a JSON object whose values are of type T, and
        /// NativeSingleValueResponse supplies the single value from that dictionary.
        /// </summary>
        protected T ProcessSingleValueResponse<T>(HttpWebResponse response)
        {

            string result = String.Empty;
            try
            {
                result = ProcessResponse(response);
                if (!IsErrorResponse(result))
                {
                    var data = HttpWebUtility.DeserializeJSONObject<Dictionary<string, T>>(result);
                    return new NativeSingleValueResponse<T>(data).Value;
                }
            }
            catch (Exception ex)
            {
                log.WriteLog(ex);
            }
            ProcessErrorResponse(result, response);

            return default(T);

        }

        protected ICollection<T> ProcessMultiValueResponse<T>(HttpWebResponse response)
        {
            var result = String.Empty;
            try
            {
                result = ProcessResponse(response);
                if (!IsErrorResponse(result))
                {
                    var data = HttpWebUtility.DeserializeJSONObject<Dictionary<string, List<T>>>(result);
                    return new NativeMultiValuesResponse<T>(data).Values;
                }
            }
            catch (Exception ex)
            {
                log.WriteLog(ex);
            }
            ProcessErrorResponse(result, response);

            // Returns an empty array rather than null, so callers can enumerate the result without
            // a null check.
            return new T[] {};

        }

        public bool IsErrorResponse(string response)
        {
            // A body counts as an error only when the words code and message both appear after its
            // first character, ignoring case.
            if (response.IndexOf("code", 0, StringComparison.InvariantCultureIgnoreCase) > 0 &&
                response.IndexOf("message", 0, StringComparison.InvariantCultureIgnoreCase) > 0)
            {
                return true;
            }
            // Clearing Failures here means a successful call resets any failures left by an
            // earlier call.
            Failures = NoFailure;
            return false;
        }

        protected string ProcessResponse(HttpWebResponse response)
        {
            // The quota headers are captured before the body is read, so ResHeader is set even if
            // reading then fails.
            ResHeader = new Header()
                        {
                            QuotaCost = GetHeaderIntValue("quotaCost", response),
                            QuotaRemain = GetHeaderIntValue("quotaRemain", response),
                            ResultCode = GetHeaderIntValue("resultCode", response)
                        };
            //对response的处理，暂定为把response原文返回
            return HttpWebUtility.GetReponseString(response);
        }

        protected int GetHeaderIntValue(string headerKey, HttpWebResponse response)
        {
            int result = 0;
            if (response.Headers != null)
            {
                var v = response.Headers[headerKey];
                // A missing or non-numeric header gives 0, because TryParse sets its output to 0
                // on failure.
                int.TryParse(v, out result);
            }
            return result;
        }

        private Failure[] NoFailure = new Failure[0];

        protected void ProcessErrorResponse(string result, HttpWebResponse response)
        {
            // These header values are read again only for the log entries below.
            var quotaCost = GetHeaderIntValue("quotaCost", response);
            var resultCode = GetHeaderIntValue("resultCode", response);
            var quotaRemain =GetHeaderIntValue("quotaRemain", response);
            try
            {
                var response1 = HttpWebUtility.DeserializeJSONObject<NativeFailuresResponse>(result);

                if (response1 != null && response1.failures.Count() > 0)
                {
                    // Each native failure becomes a Failure, and each is logged with the request
                    // URI and the quota headers.
                    Failures = new List<Failure>(response1.failures.Select(f => new Failure() { Code = f.code, Description = f.description, Message = f.message }));
          
                    foreach (Failure item in Failures)
                    {
                        log.WriteLog("APILog", "ResponseUri:" + response.ResponseUri.ToString() +"\r\nresultCode: " + resultCode.ToString() + "\r\nquotaCost: " + quotaCost.ToString() + "\r\nquotaRemain: " + quotaRemain.ToString() + "\r\nErrorCode: " + item.Code.ToString() + "\r\nErrorMessage: " + item.Message, System.Diagnostics.EventLogEntryType.Error);
                    }
                    // Failure code 80102 clears the shared static ServiceFactory.AccessKey, so
                    // anything reading it afterwards gets an empty key.
                    if (Failures.Where(a=>a.Code==80102).Count()>0)
                    {
                        ServiceFactory.AccessKey = string.Empty;
                    }
                }
                else
                {
                    // A body that parses to nothing or lists no failures leaves Failures empty
                    // even though the call is returning an error result.
                    Failures = NoFailure;
                }
            }
            catch (Exception exception)
            {
                // When the body is not a failures document and deserialization throws, one general
                // failure with code 10002 and the exception message is recorded instead.
                Failures = new[] { new Failure() { Code = GeneralFailureErrorCode, Message = exception.Message,Description=string.Empty } };
                log.WriteLog("APILog", exception.Message, System.Diagnostics.EventLogEntryType.Error);
            }
        }
    }
}
