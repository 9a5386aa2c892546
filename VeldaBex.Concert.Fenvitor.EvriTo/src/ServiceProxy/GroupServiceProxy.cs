/*
 * Wraps the ad-group endpoints of a remote HTTP API in the same pattern as the campaign proxy.
 * Each method builds name/value pairs and posts them with the access key through
 * HttpWebUtility.CreatePostResponse to one of six endpoint URLs fixed in the constructor. The
 * response is parsed by a BaseService helper into a single value, a single object or a collection.
 * Add and Update share BuildCommonArguments, which always includes a negative-keyword JSON
 * payload. Besides add, update, delete and lookup, a group's ids can be listed by campaign,
 * optionally filtered by status and by update time. The list forms of Add and DeleteById send one
 * request per item, in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceStack.Text;
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;
using System.Web;

namespace VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy
{
    public  class GroupServiceProxy:BaseService
    {
         /// <summary>
         /// Endpoint URLs, fixed in the constructor and shared by all calls on this instance.
         /// </summary>
         private string getIdListByCampaignIdRequestUrl;
         private string addGroupRequestUrl;
         private string deleteByIdRequestUrl;
         private string updateGroupRequestUrl;
         private string getInfoByIdRequestUrl;
         private string getInfoByIdListRequestUrl;
        
         public GroupServiceProxy(string accessKey, string apiUrl)
             : base(accessKey, apiUrl)
         {
             // A non-absolute apiUrl throws UriFormatException here. The paths below are appended
             // directly to AbsoluteUri, so the base must end at a path separator.
             Uri apiBaseUri = new Uri(apiUrl, UriKind.Absolute);
             this.getIdListByCampaignIdRequestUrl = apiBaseUri.AbsoluteUri + "1.0/group/getIdListByCampaignId";
             this.addGroupRequestUrl = apiBaseUri.AbsoluteUri + "1.0/group/add";
             this.deleteByIdRequestUrl = apiBaseUri.AbsoluteUri + "1.0/group/deleteById";
             this.updateGroupRequestUrl = apiBaseUri.AbsoluteUri + "1.0/group/update";
             this.getInfoByIdRequestUrl = apiBaseUri.AbsoluteUri + "1.0/group/getInfoById";
             this.getInfoByIdListRequestUrl = apiBaseUri.AbsoluteUri + "1.0/group/getInfoByIdList";
         }

         /// <summary>
         /// 根据推广计划Id获得推广组Id列表
         /// </summary>
         /// <param name="campaignId">推广计划Id</param>
         /// <param name="adgroupStatus">推广组状态</param>
         /// <param name="adgroupUpdatedSince">最小更新时间</param>
         /// <returns></returns>
         public ICollection<long> GetIdListByCampaignId(long campaignId, string adgroupStatus, DateTime? adgroupUpdatedSince = null)
         {
             var arguments = new List<KeyValuePair<string, object>>();
             // campaignId is always sent, while status and fromTime are added only when supplied,
             // so passing null or empty for both lists every group of the campaign.
             arguments.Add(new KeyValuePair<string, object>("campaignId", campaignId));
             if (!string.IsNullOrEmpty(adgroupStatus)) arguments.Add(new KeyValuePair<string, object>("status", adgroupStatus));
             // fromTime is passed as the DateTime value itself, not as a preformatted string as
             // the campaign dates are, so its text form depends on how CreatePostResponse renders
             // the argument.
             if (adgroupUpdatedSince != null) arguments.Add(new KeyValuePair<string, object>("fromTime", adgroupUpdatedSince));
             using (var httpWebResponse = HttpWebUtility.CreatePostResponse(this.AccessKey, getIdListByCampaignIdRequestUrl, arguments, true))
             {
                 return base.ProcessMultiValueResponse<long>(httpWebResponse);
             }
         }
         /// <summary>
         /// 新建推广组
         /// </summary>
         /// <param name="adGroup">推广组</param>
         /// <returns></returns>
         public long Add(NativeAdGroup adGroup)
         {
             var arguments = BuildCommonArguments(adGroup);
             // campaignId is added only for Add, because it is not part of the shared arguments
             // that Update also uses.
             arguments.Add(new KeyValuePair<string, object>("campaignId", adGroup.campaignId));
             using (var httpWebResponse = HttpWebUtility.CreatePostResponse(this.AccessKey, addGroupRequestUrl, arguments, true))
             {
                 return base.ProcessSingleValueResponse<long>(httpWebResponse);
             }
         }

         /// <summary>
         /// Sends one add request per group, in input order, and collects the returned ids in that
         /// order. A null sequence gives an empty list. Each group is sent with its own campaignId
         /// property.
         /// </summary>
         public ICollection<long> Add(long campaignId, IEnumerable<NativeAdGroup> adGroups)
         {
             var ls = new List<long>();
             if (adGroups != null)
             {
                 foreach (var group in adGroups)
                 {
                     ls.Add(this.Add(group));
                 }
             }
             return ls;
         }
        /// <summary>
        /// 删除已有的推广组
        /// </summary>
        /// <param name="id">推广组Id</param>
        /// <returns></returns>
         public bool DeleteById(long id)
         {
             var arguments = new KeyValuePair<string, object>[] { new KeyValuePair<string, object>("id", id) };
             using (var httpWebResponse = HttpWebUtility.CreatePostResponse(this.AccessKey, deleteByIdRequestUrl, arguments, true))
             {
                // Only an integer result of exactly 1 counts as a successful delete.
                return base.ProcessSingleValueResponse<int>(httpWebResponse) == 1;
             }
         }

         /// <summary>
         /// Deletes sequentially through DeleteById and ignores each result. The method returns 1
         /// in every case, including a null or empty sequence.
         /// </summary>
         public int DeleteByIdList(IEnumerable<long> ids)
         {
             if (ids != null)
             {
                 foreach (var id in ids)
                 {
                     this.DeleteById(id);
                 }
             }
             return 1;
         }
        /// <summary>
        /// 更新已有的推广组
        /// </summary>
        /// <param name="adGroup">推广组</param>
        /// <returns></returns>
         public bool Update(NativeAdGroup adGroup)
         {
             var arguments = BuildCommonArguments(adGroup);
             // Update sends the shared arguments plus id. Because the shared arguments always
             // carry negativeWords, every update also resends the negative-keyword lists, empty
             // when the group's fields are null.
             arguments.Add(new KeyValuePair<string, object>("id", adGroup.id));
             using (var httpWebResponse = HttpWebUtility.CreatePostResponse(this.AccessKey, updateGroupRequestUrl, arguments, true))
             {
                 // Returns true only when the server echoes back the id that was sent.
                 return base.ProcessSingleValueResponse<long>(httpWebResponse) == adGroup.id;
             }
         }

         /// <summary>
         /// 根据Id获得推广组信息
         /// </summary>
         /// <param name="id">推广组Id</param>
         /// <returns></returns>
         public NativeAdGroup GetInfoById(long id)
         {
             var arguments = new KeyValuePair<string, object>[] { new KeyValuePair<string, object>("id", id) };
             using (var httpWebResponse = HttpWebUtility.CreatePostResponse(this.AccessKey, getInfoByIdRequestUrl, arguments, true))
             {
                 return base.ProcessSingleObjectResponse<NativeAdGroup>(httpWebResponse);
             }
         }
        /// <summary>
        /// 根据推广组Id列表获得推广组信息 
        /// </summary>
        /// <param name="ids">推广组Id列表</param>
        /// <returns></returns>
         public ICollection<NativeAdGroup> GetInfoByIdList(IEnumerable<long> ids)
         {
             // The ids are sent together as a single "idList" string built by
             // BaseNative.ToJsonArrayString, so one request fetches the whole batch.
             var arguments = new KeyValuePair<string, object>[] { new KeyValuePair<string, object>("idList", BaseNative.ToJsonArrayString(ids, false)) };
             using (var httpWebResponse = HttpWebUtility.CreatePostResponse(this.AccessKey, getInfoByIdListRequestUrl, arguments, true))
             {
                 return base.ProcessMultiValueResponse<NativeAdGroup>(httpWebResponse);
             }
         }

         /// <summary>
         /// 构建通用参数
         /// </summary>
         /// <param name="adGroup"></param>
         /// <returns></returns>
         static List<KeyValuePair<string, object>> BuildCommonArguments(NativeAdGroup adGroup)
         {
             var arguments = new List<KeyValuePair<string, object>>();
             // Unlike the campaign proxy, an empty name is still sent; only null is skipped. The
             // value is URL-encoded first.
             if (adGroup.name != null) arguments.Add(new KeyValuePair<string, object>("name",HttpUtility.UrlEncode(adGroup.name)));
             // A null price fails the lifted comparison with 0, so price is sent only when it is
             // greater than zero. Zero or a negative price adds nothing.
             if (adGroup.price > 0 && adGroup.price != null) arguments.Add(new KeyValuePair<string, object>("price", adGroup.price));
             if (!string.IsNullOrEmpty(adGroup.status)) arguments.Add(new KeyValuePair<string, object>("status", adGroup.status));
             // The keyword object starts with two empty arrays, so any list whose source field is
             // null serialises as empty rather than null.
             var nativeWords = new NativeNegativeKeyword();
             nativeWords.exact = new string[] { };
             nativeWords.phrase = new string[] { };
             if (adGroup.negativeWords != null)
             {
                 // The comma-separated string is split without trimming or dropping blanks. For
                 // example, "a, b" gives "a" and " b", and an empty string gives one empty entry.
                 nativeWords.phrase = adGroup.negativeWords.Split(',').ToArray();
             }
             if (adGroup.exactNegativeWords != null)
             {
                 nativeWords.exact = adGroup.exactNegativeWords.Split(',').ToArray();
             }
             // ServiceStack.Text serialises both lists into one JSON string. It is added
             // unconditionally, so negativeWords is present even when both lists are empty.
             string sNativeWords = JsonSerializer.SerializeToString(nativeWords);
             arguments.Add(new KeyValuePair<string, object>("negativeWords", sNativeWords));
             return arguments;
         }
    }
}
