/*
 * Wraps the sublink endpoints of the remote API. The constructor derives five endpoint URLs from
 * one absolute base. Each public method packs its input into key/value pairs, posts them with the
 * stored access key through HttpWebUtility.CreatePostResponse, and disposes the response once it
 * has been parsed. Batch add and batch update hand-build a JSON array string and send it as the
 * single sublinks parameter, while the single update sends flat fields. Most replies go through
 * helpers inherited from BaseService; the two batch methods use their own parsers, which first try
 * a values dictionary and then fall back to a failure object.
 */
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;
using ServiceStack.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Net;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Web;

namespace VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy
{
    /// <summary>
    /// 推广助手红包广告服务规范
    /// 服务支持的输出格式：JSON
    /// 支持的请求方法: GET/POST
    /// 服务支持的操作有：add、update、getInfoByIdList、deleteByIdList
    /// </summary>
    public class  SublinkAdServiceProxy : BaseService
    {
        /// <summary>
        /// 添加推广助手红包广告路径
        /// </summary>
        private string addSubLinkRequestUrl;

        /// <summary>
        /// 更新推广助手红包广告路径
        /// </summary>
        private string updateSubLinkRequestUrl;

        /// <summary>
        /// 获取推广助手红包广告路径
        /// </summary>
        private string getInfoByIdListRequestUrl;

        /// <summary>
        /// 获取推广助手红包广告ID路径
        /// </summary>
        private string getIdListByGroupIdListRequestUrl;

        /// <summary>
        /// 根据Id列表删除推广助手红包广告路径
        /// </summary>
        private string deleteByIdListRequestUrl;


        /// <summary>
        /// 类默认构造函数
        /// </summary>
        /// <param name="accessKey">认证密钥</param>
        /// <param name="apiUrl">服务地址</param>
        public SublinkAdServiceProxy(String accessKey, String apiUrl)
            : base(accessKey, apiUrl)
        {
            // 检查APIURL是否合法
            Uri apiUri = new Uri(apiUrl, UriKind.Absolute);
            this.addSubLinkRequestUrl = apiUri.AbsoluteUri + "2.0/sublink/add";
            this.updateSubLinkRequestUrl = apiUri.AbsoluteUri + "2.0/sublink/update";
            this.getInfoByIdListRequestUrl = apiUri.AbsoluteUri + "2.0/sublink/getInfoByIdList";
            this.getIdListByGroupIdListRequestUrl = apiUri.AbsoluteUri + "2.0/sublink/getIdListByGroupIdList";
            this.deleteByIdListRequestUrl = apiUri.AbsoluteUri + "2.0/sublink/deleteByIdList";
        }

        /// <summary>
        /// 批量添加推广助手红包广告
        /// </summary>
        /// <param name="sublinks">推广助手红包广告列表</param>
        /// <seealso cref="VeldaBex.Concert.Fenvitor.EvriTo.Entity.NativeSublinkAd"/>
        /// <returns>新建的红包ID列表</returns>
        public ICollection<Int64> Add(IEnumerable<NativeSublinkAd> sublinks)
        {
            // The whole batch travels as one parameter whose value is the JSON array string built
            // by BuildAddSublinkAdsArguments.
            List<KeyValuePair<String, Object>> parameters = new List<KeyValuePair<string, object>>();
            parameters.Add(new KeyValuePair<string, object>("sublinks", BuildAddSublinkAdsArguments(sublinks)));

            using (HttpWebResponse addSublinkAdResponse = HttpWebUtility.CreatePostResponse(this.AccessKey, this.addSubLinkRequestUrl, parameters, true, null))
            {
                // The using block disposes the response after the parser has read it. The ids
                // returned come either from the values dictionary or, on the fallback path, from
                // the sublinkIdList of a failure reply.
                return ProcessAddSublinkMultiValueResponse(addSublinkAdResponse);
            }
        }

        /// <summary>
        /// 批量修改推广助手红包广告
        /// </summary>
        /// <param name="sublinks">推广助手红包广告列表</param>
        /// <seealso cref="VeldaBex.Concert.Fenvitor.EvriTo.Entity.NativeSublinkAd"/>
        /// <returns>更新失败的红包列表</returns>
        public ICollection<Int64> Update(IEnumerable<NativeSublinkAd> sublinks)
        {
            // Same single-parameter shape as Add, but each item carries its id and only the fields
            // it sets.
            List<KeyValuePair<String, Object>> parameters = new List<KeyValuePair<string, object>>();
            parameters.Add(new KeyValuePair<string, object>("sublinks", BuildUpdateSublinkAdsArguments(sublinks)));

            using (HttpWebResponse updateSublinkAdResponse = HttpWebUtility.CreatePostResponse(this.AccessKey, this.updateSubLinkRequestUrl, parameters, true, null))
            {
                // On the fallback path the returned ids are the failSublinkIds of the reply.
                return ProcessUpdateSublinkMultiValueResponse(updateSublinkAdResponse);
            }
        }

        /// <summary>
        /// 修改推广助手红包广告
        /// </summary>
        /// <param name="sublink">推广助手红包广告</param>
        /// <seealso cref="VeldaBex.Concert.Fenvitor.EvriTo.Entity.NativeSublinkAd"/>
        /// <returns>更新是否成功：true:成功，false:失败</returns>
        public Boolean Update(NativeSublinkAd sublink)
        {
            // Unlike the batch form, text and link are included whenever they are non-null, so an
            // empty string is sent as an empty value. The id is added after the optional fields.
            List<KeyValuePair<String, Object>> parameters = BuildCommonArguments(sublink);
            parameters.Add(new KeyValuePair<string, object>("id", sublink.id));

            using (HttpWebResponse updateSublinkAdResponse = HttpWebUtility.CreatePostResponse(this.AccessKey, this.updateSubLinkRequestUrl, parameters, true, null))
            {
                // Success means the reply held this sublink's id. Any other value, such as 0,
                // yields false.
                return this.ProcessSingleValueResponse<Int64>(updateSublinkAdResponse) == sublink.id;
            }
        }

        /// <summary>
        /// 根据id列表删除推广助手红包广告
        /// </summary>
        /// <param name="ids">推广助手红包广告ID列表</param>
        /// <seealso cref="VeldaBex.Concert.Fenvitor.EvriTo.Entity.NativeSublinkAd"/>
        /// <returns>删除结果</returns>
        public int DeleteByIdList(IEnumerable<Int64> ids)
        {
            // The ids are serialized to a JSON array string and sent as idList. The Int32 read
            // from the reply is returned unchanged.
            using (HttpWebResponse deleteResponse = HttpWebUtility.CreatePostResponse(this.AccessKey,
                this.deleteByIdListRequestUrl, new KeyValuePair<string, object>[]{
                    new KeyValuePair<string, object>("idList", BaseNative.ToJsonArrayString(ids, false)) }, true, null))
            {
                return this.ProcessSingleValueResponse<Int32>(deleteResponse);
            }
        }

        /// <summary>
        /// 根据推广计划Id获取推广助手红包广告ID列表
        /// </summary>
        /// <param name="adGroupId">推广计划Id</param>
        /// <param name="sublinkStatus">推广助手红包广告状态取值WebAccept，Examining，PassExamination，RefuseExamination，Unknown</param>
        /// <returns>指定推广计划下的推广助手红包广告Id列表</returns>
        public ICollection<Int64> GetIdListByGroupId(Int64 adGroupId, String sublinkStatus)
        {
            // groupId is always sent, but status is added only when sublinkStatus is non-null and
            // non-empty.
            List<KeyValuePair<String, Object>> args = new List<KeyValuePair<String, Object>>();
            // 设定了广告组ID
            args.Add(new KeyValuePair<string, object>("groupId", adGroupId));
            if (!String.IsNullOrEmpty(sublinkStatus))
                args.Add(new KeyValuePair<string, object>("status", sublinkStatus));
            using (HttpWebResponse queryResponse = HttpWebUtility.CreatePostResponse(this.AccessKey, this.getIdListByGroupIdListRequestUrl, args, true, null))
            {
                return this.ProcessMultiValueResponse<Int64>(queryResponse);
            }
        }

        /// <summary>
        /// 根据推广助手红包广告列表获取推广助手红包广告列表
        /// </summary>
        /// <param name="ids">推广助手红包广告ID列表</param>
        /// <seealso cref="VeldaBex.Concert.Fenvitor.EvriTo.Entity.NativeSublinkAd"/>
        /// <returns>推广助手红包广告列表</returns>
        public ICollection<NativeSublinkAd> GetInfoByIdList(IEnumerable<Int64> ids)
        {
            // Uses the same idList encoding as DeleteByIdList, and the reply is parsed into
            // NativeSublinkAd objects.
            using (HttpWebResponse getInfoResponse = HttpWebUtility.CreatePostResponse(this.AccessKey, this.getInfoByIdListRequestUrl, new KeyValuePair<string, object>[]{
                new KeyValuePair<string, object>("idList", BaseNative.ToJsonArrayString(ids, false)) }, true, null))
            {
                return this.ProcessMultiValueResponse<NativeSublinkAd>(getInfoResponse);
            }
        }
        #region Private Methods
        /// <summary>
        /// Builds the flat fields for the single update. Text and link are URL-encoded, while
        /// status is sent unencoded and only when it is non-empty.
        /// </summary>
        private static List<KeyValuePair<String, Object>> BuildCommonArguments(NativeSublinkAd sublink)
        {
            List<KeyValuePair<String, Object>> args = new List<KeyValuePair<string, object>>();
            // 设定了推广助手红包广告Text
            if (sublink.text != null)
                args.Add(new KeyValuePair<string, object>("text", HttpUtility.UrlEncode(sublink.text)));
            // 设定了推广助手红包广告target_url
            if (sublink.link != null)
                args.Add(new KeyValuePair<string, object>("link", HttpUtility.UrlEncode(sublink.link)));
            // 设定了状态
            if (!String.IsNullOrEmpty(sublink.sysStatus))
                args.Add(new KeyValuePair<string, object>("status", sublink.sysStatus));
            return args;
        }





        /// <summary>
        /// Hand-builds the JSON array for a batch update. id is always the first key, and text,
        /// link and status follow only when they are non-empty. All three are URL-encoded, so
        /// quotes and commas in them appear only as percent escapes. Example: id 7, text "a b", no
        /// link and status "x" give {"id":7,"text":"a+b","status":"x"}.
        /// </summary>
        private static String BuildUpdateSublinkAdsArguments(IEnumerable<NativeSublinkAd> sublinks)
        {
            Boolean isFirst = true;
            StringBuilder jsonArgsBuilder = new StringBuilder();
            jsonArgsBuilder.Append('[');
            foreach (NativeSublinkAd sublink in sublinks)
            {
                // A separator precedes every object except the first, so an empty input yields [].
                if (!isFirst)
                    jsonArgsBuilder.Append(',');
                jsonArgsBuilder.Append('{');
                // 第一个格式化输出内容
                jsonArgsBuilder.Append(String.Format("\"id\":{0}", sublink.id.ToString()));
                if (!string.IsNullOrEmpty(sublink.text))
                {
                    // EndsWith inspects the whole builder. After "id":N the builder does not end
                    // in a comma, and encoded values end in no raw comma, so a comma is appended
                    // before each optional key.
                    if (!jsonArgsBuilder.ToString().EndsWith(","))
                    {
                        jsonArgsBuilder.Append(",");
                    }
                    // 第二个格式化输出内容
                    jsonArgsBuilder.Append(String.Format("\"text\":\"{0}\"", HttpUtility.UrlEncode(sublink.text) ?? string.Empty));
                }
                if (!string.IsNullOrEmpty(sublink.link))
                {
                    if (!jsonArgsBuilder.ToString().EndsWith(","))
                    {
                        jsonArgsBuilder.Append(",");
                    }
                    // 第三个格式化输出内容
                    jsonArgsBuilder.Append(String.Format("\"link\":\"{0}\"", HttpUtility.UrlEncode(sublink.link) ?? string.Empty));
                }

                if (!string.IsNullOrEmpty(sublink.sysStatus))
                {
                    if (!jsonArgsBuilder.ToString().EndsWith(","))
                    {
                        jsonArgsBuilder.Append(",");
                    }

                    jsonArgsBuilder.Append(String.Format("\"status\":\"{0}\"", HttpUtility.UrlEncode(sublink.sysStatus) ?? string.Empty));
                }
                // isFirst is cleared only after the object closes, so the next item gets a leading
                // comma.
                jsonArgsBuilder.Append('}');
                isFirst = false;
            }
            jsonArgsBuilder.Append(']');
            return jsonArgsBuilder.ToString();
        }

        private static String BuildAddSublinkAdsArguments(IEnumerable<NativeSublinkAd> sublinks)
        {
            Boolean isFirst = true;
            StringBuilder jsonArgsBuilder = new StringBuilder();
            jsonArgsBuilder.Append('[');
            foreach (NativeSublinkAd sublink in sublinks)
            {
                if (!isFirst)
                    jsonArgsBuilder.Append(',');
                jsonArgsBuilder.Append('{');
                // 第一个格式化输出内容
                jsonArgsBuilder.Append(String.Format("\"groupId\":{0},", sublink.groupId.ToString()));
                // 第二个格式化输出内容
                jsonArgsBuilder.Append(String.Format("\"text\":\"{0}\",", HttpUtility.UrlEncode(sublink.text) ?? string.Empty));
                // 第三个格式化输出内容
                jsonArgsBuilder.Append(String.Format("\"link\":\"{0}\"", HttpUtility.UrlEncode(sublink.link) ?? string.Empty));
                jsonArgsBuilder.Append('}');
                isFirst = false;
            }
            jsonArgsBuilder.Append(']');
            return jsonArgsBuilder.ToString();
        }

        /// <summary>
        /// 处理添加红包广告批量返回信息并返回正确的返回值
        /// </summary>
        /// <param name="response">报表服务器返回的Http相应</param>
        /// <returns>红包ID 列表</returns>
        private ICollection<Int64> ProcessAddSublinkMultiValueResponse(HttpWebResponse response)
        {
            // Declared outside the try so the fallback below can read whatever reply text was
            // obtained. It stays empty if ProcessResponse threw.
            String strJSONResponse = string.Empty;
            try
            {
                strJSONResponse = ProcessResponse(response);
                // A non-error reply is read as a dictionary of string keys to id lists and wrapped
                // in NativeMultiValuesResponse, whose Values are returned.
                if (!IsErrorResponse(strJSONResponse))
                {
                    // 正确的响应
                    NativeMultiValuesResponse<Int64> innerResponse = new NativeMultiValuesResponse<Int64>(
                           HttpWebUtility.DeserializeJSONObject<Dictionary<string, List<Int64>>>(strJSONResponse));
                    return innerResponse.Values;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so control falls through to the error
                // handling below instead of propagating.
                Logger.Instance.WriteLog(ex);
            }

            //无法处理的JSON输入
            ProcessErrorResponse(strJSONResponse, response);

            // If execution continues past ProcessErrorResponse, the same text is read again as a
            // failure object. When sublinkIdList is absent, this path returns an empty array
            // rather than null.
            NativeSbulinkAdFailuresResponse failedResponses = HttpWebUtility.DeserializeJSONObject<NativeSbulinkAdFailuresResponse>(strJSONResponse);
            if (failedResponses.sublinkIdList != null)
            {
                return failedResponses.sublinkIdList;
            }
            return new Int64[0];
        }



        /// <summary>
        /// 处理修改推广助手红包广告批量返回信息并返回正确的返回值
        /// </summary>
        /// <param name="response">平台返回的Http相应</param>
        /// <returns>更新失败的红包列表</returns>
        private ICollection<Int64> ProcessUpdateSublinkMultiValueResponse(HttpWebResponse response)
        {
            // Follows ProcessAddSublinkMultiValueResponse step for step; only the fallback type
            // and its list field differ.
            String strJSONResponse = string.Empty;
            try
            {
                strJSONResponse = ProcessResponse(response);
                if (!IsErrorResponse(strJSONResponse))
                {
                    // 正确的响应
                    NativeMultiValuesResponse<Int64> innerResponse = new NativeMultiValuesResponse<Int64>(
                           HttpWebUtility.DeserializeJSONObject<Dictionary<string, List<Int64>>>(strJSONResponse));
                    return innerResponse.Values;
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.WriteLog(ex);
            }

            //无法处理的JSON输入
            ProcessErrorResponse(strJSONResponse, response);

            // The fallback reads the reply as NativeSublinksUpdateResponse and returns its
            // failSublinkIds, or an empty array if that field is absent.
            NativeSublinksUpdateResponse failedResponses = HttpWebUtility.DeserializeJSONObject<NativeSublinksUpdateResponse>(strJSONResponse);
            if (failedResponses.failSublinkIds != null)
            {
                return failedResponses.failSublinkIds;
            }
            return new Int64[0];
        }
        #endregion
    }
}
