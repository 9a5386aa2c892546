/*
 * Queries a remote ranking tool over HTTP POST, using the access key held by the base service. The
 * constructor builds the endpoint once from the API root. GetRank posts a region and query text
 * and maps the reply into a NativeRealTimeRank. IsActivationCodeExpire posts a fixed probe query
 * and reads any error text to decide whether the key has expired.
 */
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;
using System;
using System.Net;
using System.IO.Compression;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using ServiceStack.Text;

namespace VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy
{
    public class RankServiceProxy : BaseService
    {
        string getRankUrl;
        public RankServiceProxy(String accessKey, string apiUrl)
            : base(accessKey, apiUrl)
        {
            Uri uri = new Uri(apiUrl, UriKind.Absolute);

            getRankUrl = uri.AbsoluteUri + "1.0/tool/realTimeQueryResult";
        }

        public NativeRealTimeRank GetRank(string keyword, string area)
        {
            var parameters = new List<KeyValuePair<string, object>>();
            parameters.Add(new KeyValuePair<string, object>("region", area));
            parameters.Add(new KeyValuePair<string, object>("queryInfo", keyword));
            using (HttpWebResponse response = HttpWebUtility.CreatePostResponse(AccessKey, getRankUrl, parameters, true, null))
            {
                return ProcessSingleObjectResponse<NativeRealTimeRank>(response);
            }
        }

        public bool IsActivationCodeExpire()
        {
            var parameters = new List<KeyValuePair<string, object>>();
            parameters.Add(new KeyValuePair<string, object>("region", "北京"));
            parameters.Add(new KeyValuePair<string, object>("queryInfo", "您好"));
            using (HttpWebResponse response = HttpWebUtility.CreatePostResponse(AccessKey, getRankUrl, parameters, true, null))
            {
                string strResult = string.Empty;
                // Only reading and classifying the reply is inside the try; a failure while
                // posting the request reaches the caller.
                try
                {
                    strResult = ProcessResponse(response);
                    // A non-error reply means the key still works. Only an error containing
                    // "80202" counts as expiry; other errors and read failures end as false.
                    if (!IsErrorResponse(strResult))
                    {
                        return false;
                    }
                    else if (strResult.Contains("80202"))
                    {
                        return true;
                    }
                }
                catch (Exception)
                {

                    return false;
                }
            }

            return false;
        }

       
    }
}
