/*
 * Reads and updates campaign ("planinfo") data. The read methods build a GetMaterialParameter,
 * call GetMaterial, and validate the reply with this class's CheckResponseResult override, which
 * also throws when a successful reply has no listData entries. They then either deserialize full
 * CampaignProperty objects or read single fields into dictionaries keyed by planid. Raw codes are
 * translated here: planstat through ConvertCampaignStatus, and devicecfgstat together with
 * deviceprefer into a device type. UpdateMPriceFactor posts a MOD/plan request and checks the
 * reply with CheckResponseMPriceFactor instead. Each public method wraps its request and parsing
 * in a try block whose catch calls HandleException.
 */
namespace VeldaBex.Concert.Phoenix.OnlineProvider
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    public class OnlineCampaignProvider : OnlineProviderBase
    {
        public OnlineCampaignProvider(string httpCookie)
            : base(httpCookie)
        {
        }

        /// <summary>
        /// Fetches identity, status, device settings and mPriceFactor for the given campaign ids,
        /// with no date range or statistics.
        /// </summary>
        public List<CampaignProperty> GetCampaignBaseInfo(List<long> campaignIds)
        {
            List<CampaignProperty> campaignProperties = new List<CampaignProperty>();

            GetMaterialParameter parameter = new GetMaterialParameter();
            parameter.Fields = new List<string>();
            parameter.Condition = new Dictionary<string, List<long>>();
            parameter.Fields.Add("planid");
            parameter.Fields.Add("planname");
            parameter.Fields.Add("planstat");
            parameter.Fields.Add("pausestat");
            parameter.Fields.Add("deviceprefer");
            parameter.Fields.Add("devicecfgstat");
            parameter.Fields.Add("mPriceFactor");
            parameter.Condition.Add("planid", campaignIds);
            parameter.Level = "planinfo";

            try
            {
                string requestString = this.GetMaterial(parameter);
                // This call resolves to the override below, so an empty listData throws
                // urn:argument:002 here and the list stays empty.
                this.CheckResponseResult(requestString);

                JObject dynamicResult = JObject.Parse(requestString);
                IList<JToken> items = dynamicResult["data"]["listData"].Children().ToList();

                foreach (JToken item in items)
                {
                    CampaignProperty properties = JsonConvert.DeserializeObject<CampaignProperty>(item.ToString());

                    // Status is reused: the raw planstat goes in and the int value of the
                    // CampaignStatus enum comes out.
                    properties.Status = (int)this.ConvertCampaignStatus(properties.Status);

                    // DeviceType encoding: a devicecfgstat of 0 gives 0 whatever the preference.
                    // Otherwise deviceprefer 0, 1 or 2 gives 1, 2 or 3, and any other value gives
                    // 0. For example, devicecfgstat 1 with deviceprefer 2 yields 3.
                    if (properties.DeviceStatus == 0)
                    {
                        properties.DeviceType = 0;
                    }
                    else
                    {
                        switch (properties.DevicePrefer)
                        {
                            case 0:
                                properties.DeviceType = 1;
                                break;
                            case 1:
                                properties.DeviceType = 2;
                                break;
                            case 2:
                                properties.DeviceType = 3;
                                break;
                            default:
                                properties.DeviceType = 0;
                                break;
                        }
                    }

                    campaignProperties.Add(properties);
                }
            }
            catch (Exception exception)
            {
                this.HandleException(exception);
            }

            return campaignProperties;
        }

        /// <summary>
        /// Uses the same decoding as GetCampaignBaseInfo. It also asks for statistics between the
        /// two date strings, plus budget, region, show probability, schedule, negative words and
        /// the IP blacklist.
        /// </summary>
        public List<CampaignProperty> GetCampaignInfo(string startTime, string endTime, IEnumerable<long> campaignIds = null)
        {
            List<CampaignProperty> campaignProperties = new List<CampaignProperty>();

            GetMaterialParameter parameter = new GetMaterialParameter();
            parameter.Fields = new List<string>();
            parameter.Fields.Add("planid");
            parameter.Fields.Add("planname");
            parameter.Fields.Add("planstat");
            parameter.Fields.Add("pausestat");
            parameter.Fields.Add("deviceprefer");
            parameter.Fields.Add("devicecfgstat");
            parameter.Fields.Add("shows");
            parameter.Fields.Add("clks");
            parameter.Fields.Add("paysum");
            parameter.Fields.Add("trans");
            parameter.Fields.Add("wbudget");
            parameter.Fields.Add("wregion");
            parameter.Fields.Add("showprob");
            parameter.Fields.Add("plancyc");
            parameter.Fields.Add("negative");
            parameter.Fields.Add("accuratenegative");
            parameter.Fields.Add("ipblack");
            parameter.Fields.Add("mPriceFactor");
            parameter.Level = "planinfo";
            parameter.StartTime = startTime;
            parameter.EndTime = endTime;

            // The planid condition is added only for a non-empty id list; otherwise Condition
            // stays as GetMaterialParameter initializes it, and this method adds no campaign
            // filter. Count() enumerates the sequence, and ToList enumerates it again.
            if (campaignIds != null && campaignIds.Count() > 0)
            {
                parameter.Condition = new Dictionary<string, List<long>>();
                parameter.Condition.Add("planid", campaignIds.ToList());
            }

            try
            {
                string requestString = this.GetMaterial(parameter);
                this.CheckResponseResult(requestString);

                JObject dynamicResult = JObject.Parse(requestString);
                IList<JToken> items = dynamicResult["data"]["listData"].Children().ToList();

                foreach (JToken item in items)
                {
                    CampaignProperty properties = JsonConvert.DeserializeObject<CampaignProperty>(item.ToString());

                    properties.Status = (int)this.ConvertCampaignStatus(properties.Status);

                    // This decoding copies the one in GetCampaignBaseInfo, so any change to the
                    // DeviceType encoding has to be made in both places.
                    if (properties.DeviceStatus == 0)
                    {
                        properties.DeviceType = 0;
                    }
                    else
                    {
                        switch (properties.DevicePrefer)
                        {
                            case 0:
                                properties.DeviceType = 1;
                                break;
                            case 1:
                                properties.DeviceType = 2;
                                break;
                            case 2:
                                properties.DeviceType = 3;
                                break;
                            default:
                                properties.DeviceType = 0;
                                break;
                        }
                    }

                    campaignProperties.Add(properties);
                }
            }
            catch (Exception exception)
            {
                this.HandleException(exception);
            }

            return campaignProperties;
        }

        /// <summary>
        /// Maps each campaign id to a DeviceType enum: devicecfgstat 0 gives None; otherwise
        /// deviceprefer 0, 1 or 2 gives All, PC or Mobile.
        /// </summary>
        public IDictionary<long, DeviceType> GetDeviceType(List<long> campaignIds)
        {
            IDictionary<long, DeviceType> deviceTypes = new Dictionary<long, DeviceType>();

            GetMaterialParameter parameter = new GetMaterialParameter();
            parameter.Fields = new List<string>();
            parameter.Condition = new Dictionary<string, List<long>>();
            parameter.Fields.Add("planid");
            parameter.Fields.Add("deviceprefer");
            parameter.Fields.Add("devicecfgstat");
            parameter.Condition.Add("planid", campaignIds);
            parameter.Level = "planinfo";

            try
            {
                string requestString = this.GetMaterial(parameter);
                this.CheckResponseResult(requestString);

                JObject dynamicResult = JObject.Parse(requestString);
                IList<JToken> items = dynamicResult["data"]["listData"].Children().ToList();

                foreach (JToken item in items)
                {
                    // Each field is cast straight from its raw JSON token rather than read through
                    // CampaignProperty.
                    int deviceCfgStatus = (int)item["devicecfgstat"];
                    int devicePrefer = (int)item["deviceprefer"];
                    long id = (long)item["planid"];

                    if (deviceCfgStatus == 0)
                    {
                        // Dictionary.Add throws on a repeated planid, which ends the loop and
                        // keeps only the entries added so far.
                        deviceTypes.Add(id, DeviceType.None);
                    }
                    else
                    {
                        // A deviceprefer outside 0 to 2 adds no entry, so that campaign is missing
                        // from the result, whereas GetCampaignBaseInfo would give it DeviceType 0.
                        switch (devicePrefer)
                        {
                            case 0:
                                deviceTypes.Add(id, DeviceType.All);
                                break;
                            case 1:
                                deviceTypes.Add(id, DeviceType.PC);
                                break;
                            case 2:
                                deviceTypes.Add(id, DeviceType.Mobile);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                this.HandleException(exception);
            }

            return deviceTypes;
        }

        /// <summary>
        /// Maps each campaign id to its CampaignStatus through ConvertCampaignStatus, requesting
        /// only planid and planstat.
        /// </summary>
        public IDictionary<long, CampaignStatus> GetCampaignStatus(List<long> campaignIds)
        {
            IDictionary<long, CampaignStatus> campaignStatus = new Dictionary<long, CampaignStatus>();

            GetMaterialParameter parameter = new GetMaterialParameter();
            parameter.Fields = new List<string>();
            parameter.Condition = new Dictionary<string, List<long>>();
            parameter.Fields.Add("planid");
            parameter.Fields.Add("planstat");
            parameter.Condition.Add("planid", campaignIds);
            parameter.Level = "planinfo";

            try
            {
                string requestString = this.GetMaterial(parameter);
                this.CheckResponseResult(requestString);

                JObject dynamicResult = JObject.Parse(requestString);
                IList<JToken> items = dynamicResult["data"]["listData"].Children().ToList();

                foreach (JToken item in items)
                {
                    int bTStatus = (int)item["planstat"];
                    long id = (long)item["planid"];

                    // As in GetDeviceType, a duplicate planid makes Add throw, and the partial
                    // dictionary is returned after HandleException.
                    campaignStatus.Add(id, this.ConvertCampaignStatus(bTStatus));
                }
            }
            catch (Exception exception)
            {
                this.HandleException(exception);
            }

            return campaignStatus;
        }

        /// <summary>
        /// Maps each campaign id to its mPriceFactor cast to float, while CampaignProperty keeps
        /// the same field as a string.
        /// </summary>
        public IDictionary<long, float> GetMPriceFactor(List<long> campaignIds)
        {
            IDictionary<long, float> campaignStatus = new Dictionary<long, float>();

            GetMaterialParameter parameter = new GetMaterialParameter();
            parameter.Fields = new List<string>();
            parameter.Condition = new Dictionary<string, List<long>>();
            parameter.Fields.Add("planid");
            parameter.Fields.Add("mPriceFactor");
            parameter.Condition.Add("planid", campaignIds);
            parameter.Level = "planinfo";

            try
            {
                string requestString = this.GetMaterial(parameter);
                this.CheckResponseResult(requestString);

                JObject dynamicResult = JObject.Parse(requestString);
                IList<JToken> items = dynamicResult["data"]["listData"].Children().ToList();

                foreach (JToken item in items)
                {
                    float mPriceFactor = (float)item["mPriceFactor"];
                    long id = (long)item["planid"];

                    campaignStatus.Add(id, mPriceFactor);
                }
            }
            catch (Exception exception)
            {
                this.HandleException(exception);
            }

            return campaignStatus;
        }

        /// <summary>
        /// Sends a MOD/plan request that sets one campaign's mPriceFactor. Nothing is returned, so
        /// callers learn of a failure only through whatever HandleException does.
        /// </summary>
        public void UpdateMPriceFactor(long campaignId, float mPriceFactor)
        {
            string result;

            try
            {
                Dictionary<string, string> postData = new Dictionary<string, string>();
                // For campaign 42 and factor 1.5, the params field built next becomes
                // {"planid":["42"],"items":{"mPriceFactor":"1.5"}}, with both numbers quoted as
                // strings.
                postData.Add("path", "MOD/plan");
                // The JSON is built by hand. The double braces are string.Format escapes, and the
                // float is formatted with the invariant culture, so the decimal separator is always a dot.
                postData.Add("params", string.Format("{{\"planid\":[\"{0}\"],\"items\":{{\"mPriceFactor\":\"{1}\"}}}}", campaignId, mPriceFactor.ToString(CultureInfo.InvariantCulture)));
                postData.Add("userid", this.userId);
                postData.Add("token", this.userToken);

                string requestURl = string.Format("{0}?{1}", "https://fengchao.baidu.com/nirvana/request.ajax", "path=MOD/plan");

                HttpWebUtility webUtility = new HttpWebUtility(this.userId, this.requestedCookie);

                // Only the send is retried; the reply check runs once, on the final string.
                result = this.DoRetryFunction<string>(() =>
                {
                    return webUtility.SendHttpRequest(requestURl, postData);
                });

                // This uses the dedicated check rather than the CheckResponseResult override, so
                // the empty-listData rule does not apply to this reply.
                this.CheckResponseMPriceFactor(result);
            }
            catch (Exception exception)
            {
                this.HandleException(exception);
            }
        }

        /// <summary>
        /// Runs the base check, then reads the top-level status as a string. "200" passes, "300"
        /// throws urn:network:005, and any other status returns without error.
        /// </summary>
        protected void CheckResponseMPriceFactor(string result)
        {
            base.CheckResponseResult(result);

            StringBuilder messageBuilder = new StringBuilder();

            JObject dynamicResult = JObject.Parse(result);
            string status = dynamicResult["status"].ToString();

            switch (status)
            {
                case "200":
                    break;
                case "300":

                    // The 415 test is a plain substring match on the raw reply, so it depends on
                    // exactly that spelling. When it does not match, the exception carries an
                    // empty message.
                    if (result.Contains("\"code\":415"))
                    {
                        messageBuilder.AppendLine("当前推广计划不是全设备投放，无需设置移动出价比例");
                    }

                    throw new OnlineRequestException(
                            "urn:network:005",
                            messageBuilder.ToString(),
                            System.Diagnostics.TraceEventType.Error);
            }
        }

        /// <summary>
        /// Adds one rule on top of the base check for every call in this class that uses it. A
        /// status of "200" with zero listData entries throws urn:argument:002, and the message
        /// includes the full raw reply. Other statuses are left to the base check.
        /// </summary>
        protected override void CheckResponseResult(string result)
        {
            base.CheckResponseResult(result);

            JObject dynamicResult = JObject.Parse(result);
            string status = dynamicResult["status"].ToString();

            switch (status)
            {
                case "200":
                    // Count() counts the child tokens of listData, so an empty array gives 0.
                    if (dynamicResult["data"]["listData"].Count() <= 0)
                    {
                        StringBuilder messageBuilder = new StringBuilder();
                        messageBuilder.AppendLine("Message:推广计划不存在。");
                        messageBuilder.AppendLine(string.Format("Result:{0}", result));

                        throw new OnlineRequestException(
                            "urn:argument:002",
                            messageBuilder.ToString(),
                            System.Diagnostics.TraceEventType.Error);
                    }
                    break;
            }
        }

        /// <summary>
        /// 转换推广计划状态
        /// </summary>
        /// <param name="ajaxCampaignStatus">Ajax推广计划状态</param>
        /// <returns>推广计划状态枚举</returns>
        private CampaignStatus ConvertCampaignStatus(int ajaxCampaignStatus)
        {
            // For example, raw 3 gives CampaignBudgetHasRunOut and raw 11 gives
            // AccountBudgetHasRunOut. Codes 4 to 10 and any other unlisted code fall to the
            // default and read as Eligible.
            switch (ajaxCampaignStatus)
            {
                // 有效
                case 0:
                    return CampaignStatus.Eligible;

                // 审核中
                case 1:
                    return CampaignStatus.Pending;

                // 暂停推广
                case 2:
                    return CampaignStatus.Paused;

                // 推广计划预算不足
                case 3:
                    return CampaignStatus.CampaignBudgetHasRunOut;

                // 账户预算不足
                case 11:
                    return CampaignStatus.AccountBudgetHasRunOut;

                // 其他状态暂时没有对应的枚举
                default:
                    return CampaignStatus.Eligible;
            }
        }
    }
}
