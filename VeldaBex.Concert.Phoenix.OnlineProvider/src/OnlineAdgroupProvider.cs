/*
 * Reads ad group data through GetMaterial at the "unitinfo" level and deserializes each listData
 * entry into an AdgroupProperty. The raw unitstat code in Status is then replaced with the integer
 * value of an AdgroupStatus enum. Both readers share that conversion. Both send errors from the
 * request and parsing to HandleException and return the list gathered up to that point.
 */
namespace VeldaBex.Concert.Phoenix.OnlineProvider
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    public class OnlineAdgroupProvider : OnlineProviderBase
    {
        public OnlineAdgroupProvider(string httpCookie)
            : base(httpCookie)
        {
        }

        /// <summary>
        /// Filters by the given ad group ids and asks only for id, status, bid and pause state;
        /// this method sets no date range.
        /// </summary>
        public List<AdgroupProperty> GetAdgroupBaseInfo(List<long> adgroupIds)
        {
            List<AdgroupProperty> adgroupProperties = new List<AdgroupProperty>();

            GetMaterialParameter parameter = new GetMaterialParameter();
            parameter.Fields = new List<string>();
            parameter.Condition = new Dictionary<string, List<long>>();
            parameter.Fields.Add("unitid");
            parameter.Fields.Add("unitstat");
            parameter.Fields.Add("unitbid");
            parameter.Fields.Add("pausestat");
            parameter.Condition.Add("unitid", adgroupIds);
            parameter.Level = "unitinfo";

            try
            {
                string requestString = this.GetMaterial(parameter);
                base.CheckResponseResult(requestString);

                JObject dynamicResult = JObject.Parse(requestString);
                IList<JToken> items = dynamicResult["data"]["listData"].Children().ToList();

                foreach (JToken item in items)
                {
                    AdgroupProperty properties = JsonConvert.DeserializeObject<AdgroupProperty>(item.ToString());

                    // Status is reused: the raw code goes in and the enum's int value comes out.
                    // For example, raw 11 becomes (int)AdgroupStatus.CampaignPaused.
                    properties.Status = (int)ConvertAdgroupStatus(properties.Status);
                    adgroupProperties.Add(properties);
                }
            }
            catch (Exception exception)
            {
                this.HandleException(exception);
            }

            return adgroupProperties;
        }

        /// <summary>
        /// Returns ad groups with names, campaign ids, bids and the shows, clicks, cost and
        /// conversion figures for the two date strings, which are passed unchanged to GetMaterial.
        /// </summary>
        public List<AdgroupProperty> GetAdgroupInfo(string startDate, string endDate, IEnumerable<long> campaignIds)
        {
            List<AdgroupProperty> adgroupProperties = new List<AdgroupProperty>();

            GetMaterialParameter parameter = new GetMaterialParameter();
            parameter.Fields = new List<string>();
            parameter.Condition = new Dictionary<string, List<long>>();
            parameter.Fields.Add("unitname");
            parameter.Fields.Add("unitid");
            parameter.Fields.Add("planid");
            parameter.Fields.Add("unitstat");
            parameter.Fields.Add("unitbid");
            parameter.Fields.Add("pausestat");
            parameter.Fields.Add("shows");
            parameter.Fields.Add("clks");
            parameter.Fields.Add("paysum");
            parameter.Fields.Add("trans");
            parameter.Fields.Add("negative");
            parameter.Level = "unitinfo";
            // Caps the number of rows asked of GetMaterial at 18000.
            parameter.Limit = 18000;

            parameter.StartTime = startDate;
            parameter.EndTime = endDate;

            // A null campaignIds adds no planid filter. A non-null but empty sequence still adds
            // the key with an empty list, unlike GetCampaignInfo, which skips empty id lists.
            if (campaignIds != null)
                parameter.Condition.Add("planid", campaignIds.ToList());

            try
            {
                string requestString = this.GetMaterial(parameter);
                base.CheckResponseResult(requestString);

                JObject dynamicResult = JObject.Parse(requestString);
                IList<JToken> items = dynamicResult["data"]["listData"].Children().ToList();
                foreach (JToken item in items)
                {
                    AdgroupProperty properties = JsonConvert.DeserializeObject<AdgroupProperty>(item.ToString());

                    properties.Status = (int)ConvertAdgroupStatus(properties.Status);
                    adgroupProperties.Add(properties);
                }
            }
            catch (Exception exception)
            {
                this.HandleException(exception);
            }

            return adgroupProperties;
        }

        /// <summary>
        /// 转换单元状态
        /// </summary>
        /// <param name="ajaxAdgroupStatus">Ajax单元状态</param>
        /// <returns>单元状态</returns>
        private AdgroupStatus ConvertAdgroupStatus(int ajaxAdgroupStatus)
        {
            // Only codes 0, 1 and 11 have their own mapping. Every other code also yields
            // Eligible, so after conversion an unmapped status cannot be told apart from code 0.
            switch (ajaxAdgroupStatus)
            {
                // 有效
                case 0:
                    return AdgroupStatus.Eligible;

                // 单元暂停
                case 1:
                    return AdgroupStatus.AdgroupsPaused;

                // 推广计划暂停
                case 11:
                    return AdgroupStatus.CampaignPaused;

                // 其他状态暂时没有对应的枚举
                default:
                    return AdgroupStatus.Eligible;
            }
        }
    }
}
