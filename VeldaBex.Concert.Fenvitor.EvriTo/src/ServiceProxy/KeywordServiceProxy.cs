/*
 * Wraps the keyword endpoints of a remote API. Each public method turns its inputs into name/value
 * pairs, posts them with the access key through HttpWebUtility.CreatePostResponse to a URL fixed
 * in the constructor, and hands the response to a base-class parser or to this class's own id-list
 * parser. Batch add and batch update first serialize the keywords into hand-built JSON strings,
 * while single update and id-list update send flat fields. Optional fields go out only when they
 * carry a value, so a null, empty or negative value means that field is left unchanged. Every
 * public method disposes its response before returning.
 */
using System;
using System.Net;
using System.Text;
using System.Collections.Generic;
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;
using System.Linq;
using System.Web;

namespace VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy
{
    public class KeywordServiceProxy : BaseService
    {
        #region Properties

        /// <summary>
        /// Endpoint URLs are built once in the constructor from the API base. All use version 1.0
        /// except batch add and batch update, which use 2.0.
        /// </summary>
        private string getIdListByGroupIdRequestUrl;
        private string addKeywordRequestUrl;
        private string updateKeywordRequestUrl;
        private string updateByIdListRequestUrl;
        private string deleteByIdListRequestUrl;
        private string getInfoByIdRequestUrl;
        private string getInfoByIdListRequestUrl;
        private string getStatusByIdListRequestUrl;
        private string updateKeywordsRequestUrl;

        #endregion

        #region Constructor

        public KeywordServiceProxy(string accessKey, string apiUrl)
            : base(accessKey, apiUrl)
        {
            // UriKind.Absolute makes a relative or malformed apiUrl throw here. A base of only
            // scheme and host has an AbsoluteUri ending in '/', so the paths below join cleanly. A
            // base with a path must end in '/' itself, or the version segment is glued onto its
            // last segment.
            Uri uri = new Uri(apiUrl, UriKind.Absolute);
            this.getIdListByGroupIdRequestUrl = uri.AbsoluteUri + "1.0/keyword/getIdListByGroupId";
            this.addKeywordRequestUrl = uri.AbsoluteUri + "2.0/keyword/add";
            this.updateKeywordRequestUrl = uri.AbsoluteUri + "1.0/keyword/update";
            this.updateByIdListRequestUrl = uri.AbsoluteUri + "1.0/keyword/updateByIdList";
            this.deleteByIdListRequestUrl = uri.AbsoluteUri + "1.0/keyword/deleteByIdList";
            this.getInfoByIdRequestUrl = uri.AbsoluteUri + "1.0/keyword/getInfoById";
            this.getInfoByIdListRequestUrl = uri.AbsoluteUri + "1.0/keyword/getInfoByIdList";
            this.getStatusByIdListRequestUrl = uri.AbsoluteUri + "1.0/keyword/getStatusByIdList";
            this.updateKeywordsRequestUrl = uri.AbsoluteUri + "2.0/keyword/update";
        }

        #endregion

        #region Methods

        /// <summary>
		/// 根据推广组的Id查询推广关键字的Id列表
		/// </summary>
		/// <param name="adGroupId"></param>
		/// <returns></returns>
        public ICollection<long> GetIdListByGroupId(long adGroupId, string keywordStatus, string matchType)
        {
            // groupId is always sent. status and matchType are added only when non-empty, so
            // passing null for either leaves that filter off the request.
            List<KeyValuePair<string, object>> arguments = new List<KeyValuePair<string, object>>();
            arguments.Add(new KeyValuePair<string, object>("groupId", adGroupId));
            if (!string.IsNullOrEmpty(keywordStatus))
            {
                arguments.Add(new KeyValuePair<string, object>("status", keywordStatus));
            }
            if (!string.IsNullOrEmpty(matchType))
            {
                arguments.Add(new KeyValuePair<string, object>("matchType", matchType));
            }
            using (HttpWebResponse response = HttpWebUtility.CreatePostResponse(this.AccessKey, getIdListByGroupIdRequestUrl, arguments))
            {
                // This calls the base class's generic parser, not the local overload that Add
                // uses, so there is no fallback to a list of failed ids here.
                return ProcessMultiValueResponse<long>(response);
            }
        }

        /// <summary>
		/// 可用于创建新的推广关键字。
		/// </summary>
        /// <param name="keywords">
        /// </param>
		/// <returns>
        /// 分组的每一项为您最后添加成功的推广的Id。Id返回的顺序为您在调用这个接口时添加的顺序。
        /// </returns>
        public ICollection<long> Add(IEnumerable<NativeKeyword> keywords)
        {
            List<KeyValuePair<string, object>> arguments = new List<KeyValuePair<string, object>>();
            // All keywords go out as one JSON array string under the single field "keywords";
            // BuildAddKeywordsArguments gives its shape.
            arguments.Add(new KeyValuePair<string, object>("keywords", KeywordServiceProxy.BuildAddKeywordsArguments(keywords)));
            using (HttpWebResponse response = HttpWebUtility.CreatePostResponse(this.AccessKey, addKeywordRequestUrl, arguments))
            {
                // This is the non-generic overload defined below. On success it returns the new
                // ids; on an error payload it returns the keywordIdList that payload carries, or
                // an empty array.
                return this.ProcessMultiValueResponse(response);
            }
        }

        /// <summary>
        /// 更新某个推广关键字
        /// </summary>
        /// <returns></returns>
        public bool Update(NativeKeyword keyword)
        {
            // Only fields that are set are collected. If none are, nothing would change, so the
            // method reports success without sending a request.
            List<KeyValuePair<string, object>> arguments = KeywordServiceProxy.BuildCommonArguments(keyword);
            if (arguments.Count == 0) return true;
            // The id is appended after the changed fields, so every request that is actually sent
            // carries it.
            arguments.Add(new KeyValuePair<string, object>("id", keyword.id));
            using (HttpWebResponse response = HttpWebUtility.CreatePostResponse(this.AccessKey, updateKeywordRequestUrl, arguments))
            {
                // Success means the endpoint echoed back the same id; any other value gives false.
                return ProcessSingleValueResponse<long>(response) == keyword.id;
            }
        }

        public NativeKeywordUpdateResponse UpdateKeywords(IEnumerable<NativeKeyword> keywords)
        {
            List<KeyValuePair<string, object>> arguments = new List<KeyValuePair<string, object>>();
            // Keywords with nothing to change are dropped while building. An empty result means no
            // keyword needs a request.
            var jsonkeywords = KeywordServiceProxy.BuildUpdateKeywordsArguments(keywords);
            if(string.IsNullOrEmpty(jsonkeywords))
            {
                // No request is made. affectedRecords is the number of keywords passed, e.g. 3
                // keywords with nothing to change report 3, and 0 for an empty input. The failure
                // list is empty.
                return new NativeKeywordUpdateResponse() { affectedRecords = keywords.Count(), failKeywordIds = new long[]{} };
            }
            arguments.Add(new KeyValuePair<string, object>("keywords", jsonkeywords));
            using (HttpWebResponse response = HttpWebUtility.CreatePostResponse(this.AccessKey, updateKeywordsRequestUrl, arguments))
            {
                // The reply is parsed as one NativeKeywordUpdateResponse carrying the affected
                // count and the ids that failed.
                return this.ProcessSingleObjectResponse<NativeKeywordUpdateResponse>(response);
            }
        }

        /// <summary>
        /// 批量修改多个推广关键字的状态，匹配方式，价格或者落地页。
        /// </summary>
        /// <param name="ids">要修改的推广关键字的ID，用Id域传递，以逗号隔开。一次最多100个ID 用逗号隔开，例如 "001,002,003"</param>
        /// <param name="status">推广关键字的状态。“pause”表示暂停，“active”表示正常。</param>
        /// <param name="price">新价格。单位精确到分，例如“4.23”。若不修改价格，则无此参数。</param>
        /// <param name="destinationUrl">修改后的目标网址。这里应使用原始的网址，请不要进行任何编码操作。若无需修改推广关键字的目标网址，则无此参数。</param>
        /// <param name="matchType">匹配方式。“exact”表示精确，“phrase”表示短语，“broad”表示广泛。</param>
        /// <returns>修改成功的关键字数目</returns>
        public int UpdateByIdList(IEnumerable<long> ids, string status, double price, string destinationUrl, string matchType)
        {
            // idList is always sent. Each other field is added only when it carries a value.
            List<KeyValuePair<string, object>> arguments = new List<KeyValuePair<string, object>>();
            //Id列表
            arguments.Add(new KeyValuePair<string, object>("idList", BaseNative.ToJsonArrayString(ids)));
            if (!string.IsNullOrEmpty(status))
            {
                arguments.Add(new KeyValuePair<string, object>("status", status));
            }
            // A negative price is the marker for leaving the price alone. For example, -1 omits
            // the field, while 0 is sent and sets the price to zero.
            if (price >= 0)
            {
                arguments.Add(new KeyValuePair<string, object>("price", price));
            }
            if (!string.IsNullOrEmpty(destinationUrl))
            {
                // The raw URL is URL-encoded here, so an already-encoded URL passed in would be
                // encoded a second time.
                arguments.Add(new KeyValuePair<string, object>("url", System.Web.HttpUtility.UrlEncode(destinationUrl)));
            }
            if (!string.IsNullOrEmpty(matchType))
            {
                arguments.Add(new KeyValuePair<string, object>("matchType", matchType));
            }
            using (HttpWebResponse response = HttpWebUtility.CreatePostResponse(this.AccessKey, updateByIdListRequestUrl, arguments))
            {
                return ProcessSingleValueResponse<int>(response);
            }
        }

        /// <summary>
        /// 删除指定的推广关键字。一次最多100个Id，以逗号隔开
        /// </summary>
        /// <param name="ids">要删除的推广关键字的ID 用逗号隔开，例如 "001,002,003"。一次最多100个Id。</param>
        /// <returns>成功删除的推广关键字数</returns>
        public int DeleteByIdList(IEnumerable<long> ids)
        {
            using (HttpWebResponse response = HttpWebUtility.CreatePostResponse(this.AccessKey, deleteByIdListRequestUrl, new KeyValuePair<string, object>[] { new KeyValuePair<string, object>("idList", BaseNative.ToJsonArrayString(ids)) }))
            {
                return ProcessSingleValueResponse<int>(response);
            }
        }

        /// <summary>
        /// 根据推广关键字ID查询推广关键字信息
        /// </summary>
        /// <param name="id">要查询的推广关键字ID</param>
        /// <returns></returns>
        public NativeKeyword GetInfoById(long id)
        {
            // Unlike the id-list calls, the single id is sent as a plain value rather than through
            // BaseNative.ToJsonArrayString.
            using (HttpWebResponse response = HttpWebUtility.CreatePostResponse(this.AccessKey, getInfoByIdRequestUrl, new KeyValuePair<string, object>[] { new KeyValuePair<string, object>("id", id) }))
            {
                return ProcessSingleObjectResponse<NativeKeyword>(response);
            }
        }

        /// <summary>
        /// 根据推广关键字ID列表查询推广关键字信息
        /// </summary>
        /// <param name="ids">要查询的推广关键字ID列表 用逗号隔开，例如 "001,002,003"。一次最多100个Id。</param>
        public ICollection<NativeKeyword> GetInfoByIdList(IEnumerable<long> ids)
        {
            using (HttpWebResponse response = HttpWebUtility.CreatePostResponse(this.AccessKey, getInfoByIdListRequestUrl, new KeyValuePair<string, object>[] { new KeyValuePair<string, object>("idList", BaseNative.ToJsonArrayString(ids)) }))
            {
                // Each element of the reply is read as a NativeKeyword by the base class's generic
                // multi-value parser.
                return ProcessMultiValueResponse<NativeKeyword>(response);
            }
        }

        /// <summary>
        /// 根据推广关键字ID列表查询推广关键字的状态及属性
        /// </summary>
        /// <param name="ids">要查询的推广关键字ID列表 用逗号隔开，例如 "001,002,003"。一次最多100个Id。</param>
        public ICollection<NativeKeywordQuality> GetStatusByIdList(IEnumerable<long> ids)
        {
            using (HttpWebResponse response = HttpWebUtility.CreatePostResponse(this.AccessKey, getStatusByIdListRequestUrl, new KeyValuePair<string, object>[] { new KeyValuePair<string, object>("idList", BaseNative.ToJsonArrayString(ids)) }))
            {
                // The request has the same shape as GetInfoByIdList, but the elements are read as
                // NativeKeywordQuality.
                return ProcessMultiValueResponse<NativeKeywordQuality>(response);
            }
        }

        private static string BuildKeywordsGroupByMatchType(IEnumerable<NativeKeyword> keywords)
        {
            StringBuilder argumentBuilder = new StringBuilder();
            argumentBuilder.Append('{');
            bool isFirstMatchType = true;
            foreach (var keyword in keywords.GroupBy(key => key.matchType, StringComparer.InvariantCultureIgnoreCase))
            {
                if (!isFirstMatchType) argumentBuilder.Append(',');
                argumentBuilder.Append(string.Format("\"{0}\":", keyword.Key.ToLower()));
                argumentBuilder.Append('[');
                bool isFirstKeywordName = true;
                foreach (var item in keyword)
                {
                    if (!isFirstKeywordName)
                    {
                        argumentBuilder.Append(',');
                    }
                    argumentBuilder.Append('{');
                    argumentBuilder.Append(string.Format("\"word\":\"{0}\",", HttpUtility.UrlEncode(item.word) ?? string.Empty));
                    if (item.price != null)
                    {
                        argumentBuilder.Append(string.Format("\"price\":{0},", item.price.ToString()));
                    }
                    argumentBuilder.Append(string.Format("\"url\":\"{0}\"", HttpUtility.UrlEncode(item.destinationUrl) ?? string.Empty));
                    argumentBuilder.Append('}');
                    isFirstKeywordName = false;
                }
                argumentBuilder.Append(']');
                isFirstMatchType = false;
            }
            argumentBuilder.Append('}');
            return argumentBuilder.ToString();
        }

        /// <summary>
        /// 构造增加推广关键字时传递的参数
        /// </summary>
        /// <param name="keywords"></param>
        /// <returns></returns>
        private static string BuildAddKeywordsArguments(IEnumerable<NativeKeyword> keywords)
        {
            // Writes the JSON by hand, one object per keyword in input order, with isFirst
            // deciding whether a comma goes between objects. groupId and price appear only when
            // non-null. word and url are URL-encoded, and because UrlEncode returns null for null,
            // a missing value becomes an empty string. For example, groupId 7, word "a b", price
            // 2, no url and matchType "exact" give
            // {"groupId":7,"word":"a+b","price":2,"url":"","matchType":"exact"}.
            bool isFirst = true;
            StringBuilder argumentBuilder = new StringBuilder();
            argumentBuilder.Append('[');
            foreach (var keyword in keywords)
            {
                if (!isFirst)
                {
                    argumentBuilder.Append(',');
                }
                argumentBuilder.Append('{');
                if (keyword.groupId != null)
                {
                    argumentBuilder.Append(string.Format("\"groupId\":{0},", keyword.groupId.ToString()));
                }
                argumentBuilder.Append(string.Format("\"word\":\"{0}\",", HttpUtility.UrlEncode(keyword.word) ?? string.Empty));
                if (keyword.price != null)
                {
                    argumentBuilder.Append(string.Format("\"price\":{0},", keyword.price.ToString()));
                }
                argumentBuilder.Append(string.Format("\"url\":\"{0}\",", HttpUtility.UrlEncode(keyword.destinationUrl) ?? string.Empty));
                // matchType is written last with no trailing comma, so each field before it ends
                // in a comma. It is written as given, with no encoding or escaping.
                argumentBuilder.Append(string.Format("\"matchType\":\"{0}\"", keyword.matchType));
                argumentBuilder.Append('}');
                isFirst = false;
            }
            argumentBuilder.Append(']');
            return argumentBuilder.ToString();
        }

        private static string BuildUpdateKeywordsArguments(IEnumerable<NativeKeyword> keywords)
        {
            // Builds a JSON array of update objects by hand. Each object starts with "id":N, and
            // each later field adds a comma only if the buffer does not already end in one.
            bool isFirst = true;
            StringBuilder argumentBuilder = new StringBuilder();
            foreach (var keyword in keywords)
            {
                // A keyword with none of the four fields set is skipped and adds no object.
                if (keyword.status == null && keyword.price == null && keyword.destinationUrl == null && keyword.matchType == null)
                    continue;
                if (!isFirst)
                {
                    argumentBuilder.Append(',');
                }
                argumentBuilder.Append('{');
                argumentBuilder.Append(string.Format("\"id\":{0},", keyword.id.ToString()));
                if (!string.IsNullOrEmpty(keyword.status))
                {
                    argumentBuilder.Append(string.Format("\"status\":\"{0}\"", keyword.status));
                }
                if (keyword.price != null)
                {
                    // Right after the id the buffer ends in ',', so the first field appends
                    // directly; after an earlier field a comma is needed. For example, id 5, price
                    // 2 and matchType "broad" give {"id":5,"price":2,"matchType":"broad"}, and
                    // status "pause" with price 2 gives {"id":5,"status":"pause","price":2}.
                    if (!argumentBuilder.ToString().EndsWith(","))
                        argumentBuilder.Append(",");
                    argumentBuilder.Append(string.Format("\"price\":{0}", keyword.price.ToString()));
                }
                if (keyword.destinationUrl != null)
                {
                    if (!argumentBuilder.ToString().EndsWith(","))
                        argumentBuilder.Append(",");
                    // Only the destination URL is URL-encoded; status and matchType go in as
                    // given.
                    argumentBuilder.Append(string.Format("\"url\":\"{0}\"", HttpUtility.UrlEncode(keyword.destinationUrl)));
                }
                if (keyword.matchType != null)
                {
                    if (!argumentBuilder.ToString().EndsWith(","))
                        argumentBuilder.Append(",");
                    argumentBuilder.Append(string.Format("\"matchType\":\"{0}\"", keyword.matchType));
                }
                argumentBuilder.Append('}');
                isFirst = false;
            }
            // An empty buffer means every keyword was skipped. Returning "" without brackets is
            // the signal UpdateKeywords checks to avoid sending a request.
            if (argumentBuilder.ToString() == string.Empty)
                return string.Empty;
            // The opening bracket is inserted only now, once at least one object is known to have
            // been written.
            argumentBuilder.Insert(0, '[');
            argumentBuilder.Append(']');
            return argumentBuilder.ToString();
        }

        /// <summary>
        /// 构造常用参数列表
        /// </summary>
        /// <param name="keyword"></param>
        /// <returns></returns>
        private static List<KeyValuePair<string, object>> BuildCommonArguments(NativeKeyword keyword)
        {
            // Collects the changed fields of a single-keyword update in the order price, url,
            // matchType, status. price, url and matchType are added when non-null, status only
            // when non-empty, and url is URL-encoded. An empty list tells Update there is nothing
            // to send.
            List<KeyValuePair<string, object>> arguments = new List<KeyValuePair<string, object>>();
            if (keyword.price != null)
            {
                arguments.Add(new KeyValuePair<string, object>("price", keyword.price));
            }
            if (keyword.destinationUrl != null)
            {
                arguments.Add(new KeyValuePair<string, object>("url", HttpUtility.UrlEncode(keyword.destinationUrl)));
            }
            if (keyword.matchType != null)
            {
                arguments.Add(new KeyValuePair<string, object>("matchType", keyword.matchType));
            }
            if (!string.IsNullOrEmpty(keyword.status))
            {
                arguments.Add(new KeyValuePair<string, object>("status", keyword.status));
            }
            return arguments;
        }

        #endregion

        #region functions

        /// <summary>
		/// 从请求中获取返回的推广关键字的编号列表
		/// </summary>
		/// <param name="response"></param>
		/// <returns></returns>
		private ICollection<long> ProcessMultiValueResponse(HttpWebResponse response)
        {
            // Starts empty so that, if ProcessResponse throws, the error handling below still has
            // a string to work with.
            string jsonResoponse = string.Empty;
            try
            {
                jsonResoponse = this.ProcessResponse(response);
                if (!IsErrorResponse(jsonResoponse))
                {
                    // On a non-error reply the JSON is read as a map from names to id lists. It is
                    // wrapped in NativeMultiValuesResponse, whose Values are returned.
                    NativeMultiValuesResponse<long> multiValueResoponse = new NativeMultiValuesResponse<long>(HttpWebUtility.DeserializeJSONObject<Dictionary<string, List<long>>>(jsonResoponse));
                    return multiValueResoponse.Values;
                }
            }
            catch (Exception ex)
            {
                // An exception while reading or parsing is logged and not rethrown, so control
                // falls through to the error path below.
                Logger.Instance.WriteLog(ex);
            }

            // Reached for an error reply or after an exception. If ProcessErrorResponse returns,
            // the same text is then read as a failure payload.
            ProcessErrorResponse(jsonResoponse, response);
            NativeFailuresResponse failedResponse = HttpWebUtility.DeserializeJSONObject<NativeFailuresResponse>(jsonResoponse);
            // When the failure payload lists keyword ids they are returned. Otherwise the result
            // is an empty array, so the caller gets a collection rather than null.
            if (failedResponse.keywordIdList != null)
            {
                return failedResponse.keywordIdList;
            }
            return new long[] { };
        }

        #endregion
    }
}
