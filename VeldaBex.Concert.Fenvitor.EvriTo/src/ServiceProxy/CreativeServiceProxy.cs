/*
 * Wraps the creative endpoints of the API. Each public method builds form arguments, posts them
 * with the stored AccessKey through HttpWebUtility.CreatePostResponse, and passes the response to
 * one of BaseService's Process*Response helpers, which parse the reply and set Failures on this
 * instance. Add and Update share BuildCommonArguments for the optional text fields and then append
 * the one key that sets them apart, groupId or id. An error reply is not thrown; it comes back as
 * 0, false, null or an empty collection, so callers read Failures to tell a real zero from a
 * failure.
 */
using System;
using System.Collections.Generic;
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;


namespace VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy
{
    /// <summary>
    /// Proxy for the creative endpoints. Text fields are URL-encoded before they are posted.
    /// </summary>
    public class CreativeServiceProxy : BaseService
    {
        /// <summary>
        /// 获取指定创意组下的所有创意ID，若状态为有效或暂停，则不返回已删除的创意id
        /// </summary>
        private string getIdListByGroupIdRequestUrl;

        private string addCreativeRequestUrl;

        private string deleteByIdListRequestUrl;

        private string updateCreativeRequestUrl;

        private string updateByIdListRequestUrl;

        private string getInfoByIdRequestUrl;

        /// <summary>
        /// 根据id进行批量查询
        /// </summary>
        private string getInfoByIdListRequestUrl;

        /// <summary>
        /// apiUrl must be absolute and end with '/', or the path segments run into the last part of
        /// the URL.
        /// </summary>
        public CreativeServiceProxy(string accessKey, string apiUrl) :
            base(accessKey, apiUrl)
        {
            Uri baseUrl = new Uri(apiUrl, UriKind.Absolute);
            getIdListByGroupIdRequestUrl = baseUrl.AbsoluteUri + @"1.0/creative/getIdListByGroupId";
            addCreativeRequestUrl = baseUrl.AbsoluteUri + @"1.0/creative/add";
            deleteByIdListRequestUrl = baseUrl.AbsoluteUri + @"1.0/creative/deleteByIdList";
            updateCreativeRequestUrl = baseUrl.AbsoluteUri + @"1.0/creative/update";
            updateByIdListRequestUrl = baseUrl.AbsoluteUri + @"1.0/creative/updateByIdList";
            getInfoByIdRequestUrl = baseUrl.AbsoluteUri + @"1.0/creative/getInfoById";
            getInfoByIdListRequestUrl = baseUrl.AbsoluteUri + @"1.0/creative/getInfoByIdList";
        }


        /// <summary>
        /// 获取指定创意组下的所有创意ID，若状态为有效或暂停，则不返回已删除的创意id
        /// </summary>
        public ICollection<long> GetIdListByGroupId(long adGroupId, string creativeStatus)
        {

            // A list rather than an array, so the status pair can be appended only when it is
            // given.
            var postParams = new List<KeyValuePair<string, object>>();
            postParams.Add(new KeyValuePair<string, object>("groupId", adGroupId));
            // A null or empty status leaves the filter off, so the server's default status filter
            // applies.
            if (!string.IsNullOrEmpty(creativeStatus))
                postParams.Add(new KeyValuePair<string, object>("status", creativeStatus));
            using (var response = HttpWebUtility.CreatePostResponse
                (AccessKey, getIdListByGroupIdRequestUrl, postParams, true)
                  )
            {
                // On an error reply this is an empty array, not null, and Failures holds the
                // reason.
                return ProcessMultiValueResponse<long>(response);
            }
        }

        /// <summary>
        /// Returns the new creative id, or 0 on failure.
        /// </summary>
        public long Add(NativeCreative ad)
        {
            // BuildCommonArguments leaves out null fields; groupId is appended afterwards because
            // only Add sends it.
            var postParams = BuildCommonArguments(ad);
            postParams.Add(new KeyValuePair<string, object>("groupId", ad.groupId));

            using (var response = HttpWebUtility.CreatePostResponse
                (AccessKey, addCreativeRequestUrl, postParams, true)
                  )
            {
                // Reads the single value from the reply's dictionary; on failure this is
                // default(long), which is 0.
                return ProcessSingleValueResponse<long>(response);
            }
        }

        /// <summary>
        /// 删除多个创意
        /// </summary>
        public int DeleteByIdList(IEnumerable<Int64> ids)
        {
            // All ids go in one form field, idList, as one JSON array string built by
            // BaseNative.ToJsonArrayString.
            using (var response = HttpWebUtility.CreatePostResponse(AccessKey, deleteByIdListRequestUrl, new[]
			                                                                                     {
			                                                                                         new KeyValuePair<string
                                                                                                         , object>(
			                                                                                             "idList",
			                                                                                             BaseNative.ToJsonArrayString(ids, false))
			                                                                                     }
                                                                     , true)
                   )
            {
                // The returned int is the reply's single value, or 0 on failure, so a 0 from the
                // server looks the same as a failure except through Failures.
                return ProcessSingleValueResponse<int>(response);
            }
        }

        /// <summary>
        /// Success means the server echoed back the same id; a failure gives 0 and so returns
        /// false.
        /// </summary>
        public bool Update(NativeCreative ad)
        {
            var postParams = BuildCommonArguments(ad);
            // Update names the creative by id and sends no groupId, unlike Add.
            postParams.Add(new KeyValuePair<string, object>("id", ad.id));
            using (var response = HttpWebUtility.CreatePostResponse(AccessKey, updateCreativeRequestUrl, postParams, true
                   )
                  )
            {
                // Creatives with id 0 would report success on failure, since default(Int64) is 0.
                return ProcessSingleValueResponse<Int64>(response) == ad.id;
            }
        }

        /// <summary>
        /// 批量更新多个创意状态
        /// </summary>
        public int UpdateByIdList(IEnumerable<Int64> ids, string status, string title, string destinationUrl,
                                  string displayUrl)
        {
            var postParams = new List<KeyValuePair<string, object>>();
            // Only idList is required; every other field below is optional and applies to all
            // listed ids.
            postParams.Add(new KeyValuePair<string, object>("idList", BaseNative.ToJsonArrayString(ids, false)));
            // Status is sent as is, while title and both URLs are URL-encoded. An empty string is
            // skipped like null, so this call cannot set a field to empty.
            if (!String.IsNullOrEmpty(status))
                postParams.Add(new KeyValuePair<string, object>("status", status));
            if (!String.IsNullOrEmpty(title))
                postParams.Add(new KeyValuePair<string, object>("title", System.Web.HttpUtility.UrlEncode(title)));
            if (!String.IsNullOrEmpty(destinationUrl))
                postParams.Add(new KeyValuePair<string, object>("destinationUrl", System.Web.HttpUtility.UrlEncode(destinationUrl)));
            if (!String.IsNullOrEmpty(displayUrl))
                postParams.Add(new KeyValuePair<string, object>("displayUrl", System.Web.HttpUtility.UrlEncode(displayUrl)));

            using (var response = HttpWebUtility.CreatePostResponse(AccessKey, updateByIdListRequestUrl, postParams, true
                   )
                  )
            {
                // As with DeleteByIdList, 0 is both a possible reply and the failure value.
                return ProcessSingleValueResponse<int>(response);
            }
        }

        /// <summary>
        /// 获取某一个创意的详细信息内容
        /// </summary>
        public NativeCreative GetInfoById(long id)
        {
            // The id goes in as a boxed long; turning it into form text is left to
            // CreatePostResponse.
            using (var response = HttpWebUtility.CreatePostResponse(AccessKey, getInfoByIdRequestUrl, new[]
			                                                                                     {
			                                                                                         new KeyValuePair<string, 
                                                                                                         object>("id", id)
			                                                                                     }
                                                                     , true)
                   )
            {
                // Returns null when the reply is an error or does not deserialise into
                // NativeCreative.
                return ProcessSingleObjectResponse<NativeCreative>(response);
            }
        }

        /// <summary>
        /// 根据id进行批量查询 
        /// </summary>
        public ICollection<NativeCreative> GetInfoByIdList(IEnumerable<long> ids)
        {
            using (var response = HttpWebUtility.CreatePostResponse
                (AccessKey, getInfoByIdListRequestUrl, new[] {new KeyValuePair<string, object>("idList", BaseNative.ToJsonArrayString(ids, false))}
                 , true
                )
                  )
            {
                // An empty collection on failure. On success the values come from the reply's
                // single list field.
                return ProcessMultiValueResponse<NativeCreative>(response);
            }
        }

        /// <summary>
        /// 生成common参数
        /// </summary>
        private static List<KeyValuePair<string, object>> BuildCommonArguments(NativeCreative creative)
        {
            // A new list on each call, so callers can append their own keys without touching
            // shared state.
            List<KeyValuePair<string, object>> postParams = new List<KeyValuePair<string, object>>();

            // These four fields are checked only for null, so an empty title or URL is still
            // posted as an empty value, whereas status below also skips empty strings.
            if (creative.title != null)
                postParams.Add(new KeyValuePair<string, object>("title", System.Web.HttpUtility.UrlEncode(creative.title)));
            if (creative.description1 != null)
                postParams.Add(new KeyValuePair<string, object>("description1", System.Web.HttpUtility.UrlEncode(creative.description1)));
            if (creative.destinationUrl != null)
                postParams.Add(new KeyValuePair<string, object>("destinationUrl", System.Web.HttpUtility.UrlEncode(creative.destinationUrl)));
            if (creative.displayUrl != null)
                postParams.Add(new KeyValuePair<string, object>("displayUrl", System.Web.HttpUtility.UrlEncode(creative.displayUrl)));
            // Status differs from the other fields: an empty string is skipped as well as null.
            if (!String.IsNullOrEmpty(creative.status))
                postParams.Add(new KeyValuePair<string, object>("status", creative.status));


            // Holds only the fields that passed their checks; Add and Update append groupId or id
            // to it before posting.
            return postParams;
        }
    }
}
