/*
 * Fetches basic ad data for a set of ad groups through OnlineProviderBase and turns each row into
 * an AdProperty. The request asks for the listed fields at the ideainfo level, filtered by unitid.
 * The response is checked, each entry under data.listData is deserialized, and its numeric status
 * is mapped onto AdStatus before the ad is added.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace VeldaBex.Concert.Phoenix.OnlineProvider
{
    public class OnlineAdProvider : OnlineProviderBase
    {
        public OnlineAdProvider(string httpCookie)
            : base(httpCookie)
        { }

        public List<AdProperty> GetAdBaseInfoByAdgroupId(List<long> adgroupIdList)
        {
            var adList = new List<AdProperty>();
            var parms = new GetMaterialParameter();
            parms.Fields = new List<string>();
            parms.Condition = new Dictionary<string, List<long>>();
            parms.Fields.Add("unitid");
            parms.Fields.Add("ideaid");
            parms.Fields.Add("ideastat");
            parms.Fields.Add("pausestat");
            parms.Fields.Add("showurl");
            parms.Fields.Add("url");
            parms.Fields.Add("devicecfgstat");
            parms.Condition.Add("unitid", adgroupIdList);
            parms.Level = "ideainfo";
            try
            {
                // Any exception from the request, the check or the parsing goes to
                // HandleException, including one from a missing data or listData key; ads added
                // before it are still returned.
                var responseContent = GetMaterial(parms);
                CheckResponseResult(responseContent);
                var jObject = JObject.Parse(responseContent);
                IList<JToken> listData = jObject["data"]["listData"].Children().ToList();
                foreach (var item in listData)
                {
                    var adPropertyString = item.ToString();
                    var ad = JsonConvert.DeserializeObject<AdProperty>(adPropertyString);
                    // For example an ideastat of 2 becomes (int)AdStatus.Disapproved.
                    ad.Status = (int)this.ConvertAdStatus(ad.Status);
                    adList.Add(ad);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
            return adList;
        }

        private AdStatus ConvertAdStatus(int ajaxAdStatus)
        {
            switch (ajaxAdStatus)
            {
                case 0:
                    return AdStatus.Eligible;
                case 1:
                    return AdStatus.CreativePaused;
                case 2:
                    return AdStatus.Disapproved;
                case 4:
                    return AdStatus.ToBeActivated;
                case 5:
                    return AdStatus.UnderReview;
                // Any code not listed, such as 3 or 6, falls back to Eligible, the same as 0.
                default:
                    return AdStatus.Eligible;
            }
        }
    }
}
