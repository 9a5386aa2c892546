/*
 * Wraps the campaign endpoints of a remote HTTP API. Each public method turns its input into
 * name/value pairs and posts them with the access key through HttpWebUtility.CreatePostResponse to
 * one of five endpoint URLs that the constructor fixes. The response then goes to a BaseService
 * helper that parses a single value, a single object or a collection. Add and Update share
 * BuildCommonArguments, which decides which campaign fields are sent and how they are formatted.
 * The list forms of Add and DeleteById send one request per item, in order, and each response is
 * disposed once it has been parsed.
 */
using System;
using System.Collections.Generic;
using ServiceStack.Text;
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;
using System.Web;

namespace VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy
{
    public  class CampaignServiceProxy:BaseService
    {
          /// <summary>
          /// Full endpoint URLs, built once in the constructor and reused by every request on this
          /// instance.
          /// </summary>
          private string addCampaignRequestUrl;
          private string deleteByIdRequestUrl;
          private string updateCampaignRequestUrl;
          private string getInfoByIdRequestUrl;
          private string getInfoByIdListRequestUrl;
        
            public CampaignServiceProxy(string accessKey, string apiUrl)
            : base(accessKey, apiUrl)
             {
                // UriKind.Absolute makes a relative or malformed apiUrl throw UriFormatException
                // here, before any request is made.
                Uri apiBaseUri = new Uri(apiUrl, UriKind.Absolute);
                this.addCampaignRequestUrl = apiBaseUri.AbsoluteUri + "1.0/campaign/add";
                this.deleteByIdRequestUrl = apiBaseUri.AbsoluteUri + "1.0/campaign/deleteById";
                this.updateCampaignRequestUrl = apiBaseUri.AbsoluteUri + "1.0/campaign/update";
                this.getInfoByIdRequestUrl = apiBaseUri.AbsoluteUri + "1.0/campaign/getInfoById";
                this.getInfoByIdListRequestUrl = apiBaseUri.AbsoluteUri + "1.0/campaign/getInfoByIdList";
            }
      
             /// <summary>
             /// 新建推广计划
             /// </summary>
             /// <param name="campaign">计划信息</param>
             /// <returns></returns>
             public  long Add(NativeCampaign campaign)
             {
                // The new campaign carries no id; the server assigns one and returns it as the
                // single parsed value.
                var arguments = BuildCommonArguments(campaign);
                 using (var httpWebResponse = HttpWebUtility.CreatePostResponse(this.AccessKey, addCampaignRequestUrl, arguments, true))
                 {
                     return base.ProcessSingleValueResponse<long>(httpWebResponse);
                 }
             }

            /// <summary>
            /// Sends one add request per campaign, in input order, and collects the returned ids in
            /// that order. A null sequence gives an empty list. If one call throws, the loop stops
            /// and the ids already gathered are not returned, although those campaigns were already
            /// sent.
            /// </summary>
            public ICollection<long> Add(IEnumerable<NativeCampaign> campaigns)
            {
                var ls = new List<long>();
                if (campaigns != null)
                {
                    foreach (var campaign in campaigns)
                    {
                        ls.Add(this.Add(campaign));
                    }
                }
                return ls;
            }

             /// <summary>
             /// 根据推广计划ID删除相应的推广计划
             /// </summary>
             /// <param name="id">推广计划ID</param>
             /// <returns></returns>
            public  bool DeleteById(long id)
             {
                 var arguments = new KeyValuePair<string, object>[] { new KeyValuePair<string, object>("id",id) };
                 using (var httpWebResponse = HttpWebUtility.CreatePostResponse(this.AccessKey, deleteByIdRequestUrl, arguments, true))
                 {
                     // The server answers with an integer; only exactly 1 counts as success, and
                     // any other number returns false.
                     return base.ProcessSingleValueResponse<int>(httpWebResponse) == 1;
                 }
             }

             /// <summary>
             /// Calls DeleteById once per id and discards each individual result. The method
             /// returns 1 in every case, including a null or empty sequence.
             /// </summary>
             public int DeleteByIdList(IEnumerable<long> ids)
             {
                 if (ids!= null)
                 {
                     foreach (var id in ids)
                     {
                         this.DeleteById(id);
                     }
                 }
                 return 1;
             }

            /// <summary>
            ///设置相应的推广计划
            /// </summary>
            /// <param name="campaign">推广计划信息</param>
            /// <returns></returns>
             public  bool Update(NativeCampaign campaign)
             {
                 // Update reuses the add arguments and then appends id and status. So a null
                 // budget is sent as 0 on update as well, and any omitted field is simply left out
                 // of the request.
                 var arguments = BuildCommonArguments(campaign);
                 arguments.Add(new KeyValuePair<string, object>("id",campaign.id));
                 // A null or empty status is left out of the request rather than sent blank.
                 if (!string.IsNullOrEmpty(campaign.status))
                 {
                     arguments.Add(new KeyValuePair<string, object>("status",campaign.status));
                 }
                 using (var httpWebResponse = HttpWebUtility.CreatePostResponse(this.AccessKey, updateCampaignRequestUrl, arguments, true))
                 {
                     // Success means the server echoed back the same id that was sent. Any other
                     // returned id gives false.
                     return base.ProcessSingleValueResponse<long>(httpWebResponse) == campaign.id;
                 }
             }
           
             /// <summary>
             /// 根据ID获得推广计划的信息
             /// </summary>
             /// <param name="id">推广计划的ID</param>
             /// <returns></returns>
             public  NativeCampaign GetInfoById(long id)
             {
                 var arguments = new KeyValuePair<string, object>[] { new KeyValuePair<string, object>("id", id) };
                 using (var httpWebResponse = HttpWebUtility.CreatePostResponse(this.AccessKey, getInfoByIdRequestUrl, arguments, true))
                 {
                     return base.ProcessSingleObjectResponse<NativeCampaign>(httpWebResponse);
                 }
             }

             public ICollection<NativeCampaign> GetInfoByIdList(IEnumerable<long> ids)
             {
                 // All ids travel as one "idList" argument, a string built by
                 // BaseNative.ToJsonArrayString, so the lookup costs a single request.
                 var arguments = new KeyValuePair<string, object>[] { new KeyValuePair<string, object>("idList", BaseNative.ToJsonArrayString(ids, false)) };
                 using (var httpWebResponse = HttpWebUtility.CreatePostResponse(this.AccessKey, getInfoByIdListRequestUrl, arguments, true))
                 {
                     return base.ProcessMultiValueResponse<NativeCampaign>(httpWebResponse);
                 }
             }
           
             /// <summary>
             /// 构建通用参数
             /// </summary>
             /// <param name="campaign">计划信息参数</param>
             /// <returns></returns>
             static List<KeyValuePair<string, object>> BuildCommonArguments(NativeCampaign campaign)
             {
                 // Shared by Add and Update. Optional fields are added only when they hold a
                 // usable value, so the request contains only the fields that are set.
                 var arguments = new List<KeyValuePair<string, object>>();
                 // The name is URL-encoded before it is handed to CreatePostResponse, and a null
                 // or empty name is omitted.
                 if (!string.IsNullOrEmpty(campaign.name))
                     arguments.Add(new KeyValuePair<string, object>("name", HttpUtility.UrlEncode(campaign.name)));

                 // Budget handling: null is sent as 0, a value of zero or more is sent as it is,
                 // and a negative value adds no budget argument. For example, null gives 0, 50
                 // gives 50, and -5 gives nothing.
                 if (campaign.budget == null)
                     arguments.Add(new KeyValuePair<string, object>("budget", 0));
                 else if(campaign.budget >=0 && campaign.budget!=null)
                 {
                     arguments.Add(new KeyValuePair<string, object>("budget", campaign.budget));
                 }
                 if (campaign.region != null)
                     arguments.Add(new KeyValuePair<string, object>("region", campaign.region));
                 if (campaign.schedule != null)
                     arguments.Add(new KeyValuePair<string, object>("schedule", campaign.schedule));
                 // The "u" format begins with "yyyy-MM-dd", so taking the first 10 characters
                 // keeps only the date and drops the time part.
                 if (campaign.startDate != null)
                     arguments.Add(new KeyValuePair<string, object>("startDate", campaign.startDate.Value.ToString("u").Substring(0, 10)));
                 if (campaign.endDate != null)
                 {
                     DateTime dt = campaign.endDate.Value;
                     // An end date equal to DateTime.MinValue is replaced by a fixed date before
                     // formatting, so that sentinel value is never sent as it is.
                     if (dt == DateTime.MinValue)
                         dt = new DateTime(2021, 11, 11);
                     // Formatted the same way as startDate: only the "yyyy-MM-dd" date part is
                     // kept.
                     arguments.Add(new KeyValuePair<string, object>("endDate", dt.ToString("u").Substring(0, 10)));
                 }
                 return arguments;
             }

             
    }
}
