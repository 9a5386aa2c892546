/*
 * Holds one campaign row from the "planinfo" material replies. The providers fill it by Newtonsoft
 * deserialization of each listData item, then overwrite Status and compute DeviceType.
 */
namespace VeldaBex.Concert.Phoenix.OnlineProvider
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    public class CampaignProperty
    {
        /// <summary>
        /// Newtonsoft writes to these non-public setters only because each one has a JsonProperty
        /// attribute. The internal setters stop code outside the assembly from changing the values.
        /// </summary>
        [JsonProperty("planid")]
        public long CampaignId { get; internal set; }

        [JsonProperty("planname")]
        public string CampaignName { get; internal set; }

        /// <summary>
        /// Deserialization puts the raw planstat code here, and the providers then replace it with
        /// the integer value of the converted CampaignStatus enum.
        /// </summary>
        [JsonProperty("planstat")]
        public int Status { get; internal set; }

        [JsonProperty("pausestat")]
        public int PauseStatus { get; internal set; }

        [JsonProperty("deviceprefer")]
        public int DevicePrefer { get; internal set; }

        [JsonProperty("devicecfgstat")]
        public int DeviceStatus { get; internal set; }
        
        [JsonProperty("shows")]
        public int Shows { get; internal set; }

        [JsonProperty("clks")]
        public int Click { get; internal set; }

        [JsonProperty("paysum")]
        public double Cost { get; internal set; }

        [JsonProperty("trans")]
        public int Conversion { get; internal set; }

        /// <summary>
        /// This is nullable, so a missing or null wbudget stays null rather than becoming 0.
        /// </summary>
        [JsonProperty("wbudget")]
        public double? Budget { get; internal set; }

        [JsonProperty("wregion")]
        public string Region { get; internal set; }

        [JsonProperty("mPriceFactor")]
        public string MPriceFactor { get; internal set; }


        [JsonProperty("showprob")]
        public int Showprob { get; internal set; }

        [JsonProperty("plancyc")]
        public List<string[]> Plancyc { get; internal set; }

        [JsonProperty("negative")]
        public string[] Negative { get; internal set; }

        [JsonProperty("accuratenegative")]
        public string[] AccurateNegative { get; internal set; }

        [JsonProperty("ipblack")]
        public string[] Ipblack { get; internal set; }

        /// <summary>
        /// 0：未设置
        /// 1、2、3：分别对应设备偏好 0、1、2
        /// </summary>
        public int DeviceType { get; internal set; }
    }
}
