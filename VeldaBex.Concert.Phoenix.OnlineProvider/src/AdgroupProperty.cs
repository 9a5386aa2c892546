using Newtonsoft.Json;

namespace VeldaBex.Concert.Phoenix.OnlineProvider
{
    /// <summary>
    /// Ad group (unit) record deserialized from the reply; Cost is double here, while
    /// KeywordProperty uses float.
    /// </summary>
    public class AdgroupProperty
    {
        /// <summary>
        /// 推广单元ID
        /// </summary>
        [JsonProperty("unitid")]
        public long Id { get; internal set; }
        /// <summary>
        /// 推广单元名称
        /// </summary>
        [JsonProperty("unitname")]
        public string Name { get; internal set; }
        /// <summary>
        /// 推广计划ID
        /// </summary>
        [JsonProperty("planid")]
        public long CampaignId { get; internal set; }

        /// <summary>
        /// 推广单元状态 通过暂停状态字段，用于综合判断推广单元状态，综合状态见附录1。
        /// 0：有效、5：质量度低，其它推广单元状态无需代码实现。
        /// </summary>
        [JsonProperty("unitstat")]
        public int Status { get; internal set; }

        /// <summary>
        /// 推广单元出价
        /// </summary>
        [JsonProperty("unitbid")]
        public string Bid { get; internal set; }

        /// <summary>
        /// 推广单元暂停状态 0->暂停推广 1->启用状态
        /// </summary>
        [JsonProperty("pausestat")]
        public int PauseStatus { get; internal set; }

        /// <summary>
        /// 展现量
        /// </summary>
        [JsonProperty("shows")]
        public int Show { get; internal set; }
        /// <summary>
        /// 点击量
        /// </summary>
        [JsonProperty("clks")]
        public int Click { get; internal set; }

        /// <summary>
        /// 消费
        /// </summary>
        [JsonProperty("paysum")]
        public double Cost { get; internal set; }

        /// <summary>
        /// 转化数
        /// </summary>
        [JsonProperty("trans")]
        public int Conversion { get; internal set; }

        /// <summary>
        /// 否定关键词列表
        /// </summary>
        [JsonProperty("negative")]
        public string[] Negative { get; internal set; }
    }
}
