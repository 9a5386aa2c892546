using Newtonsoft.Json;

namespace VeldaBex.Concert.Phoenix.OnlineProvider
{
    /// <summary>
    /// Keyword record filled from the JSON reply. Setters are internal, so only this assembly can
    /// populate it outside deserialization.
    /// </summary>
    public class KeywordProperty
    {
        /// <summary>
        /// 关键词ID
        /// </summary>
        [JsonProperty("winfoid")]
        public long KeywordId { get; internal set; } 
        /// <summary>
        /// 关键词
        /// </summary>
        [JsonProperty("showword")]
        public string KeywordName { get; internal set; }
        /// <summary>
        /// 出价
        /// </summary>
        [JsonProperty("bid")]
        public string Bid { get; internal set; }

        /// <summary>
        /// 关键词状态(0:有效 1:暂停推广 2:搜索无效 3:待审核 4:审核不通过)
        /// </summary>
        [JsonProperty("wordstat")]
        public int Status { get; internal set; }

        /// <summary>
        /// 匹配模式 1：精确匹配，2：短语匹配，3：广泛匹配
        /// </summary>
        [JsonProperty("wctrl")]
        public int ExactPhrase { get; internal set; }

        /// <summary>
        /// 匹配模式 1：精确匹配，2：短语匹配，3：广泛匹配
        /// </summary>
        [JsonProperty("wmatch")]
        public int MatchType { get; internal set; }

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
        public float Cost { get; internal set; }

        /// <summary>
        /// 转化数
        /// </summary>
        [JsonProperty("trans")]
        public int Conversion { get; internal set; }

        /// <summary>
        /// 搜索推广质量度
        /// </summary>
        [JsonProperty("pcshowq")]
        public int? PCQualityScore { get; internal set; }

        /// <summary>
        /// 移动推广质量度
        /// </summary>
        [JsonProperty("mshowq")]
        public int MobileQualityScore { get; internal set; }

        /// <summary>
        /// 平均点击价格
        /// </summary>
        [JsonProperty("avgprice")]
        public float AvgPrice { get; internal set; }

        /// <summary>
        /// 推广单元出价
        /// </summary>
        [JsonProperty("unitbid")]
        public string AdgroupBid { get; internal set; }

        /// <summary>
        /// 关键词默认访问地址（被替代，不再使用）
        /// </summary>
        [JsonProperty("wurl")]
        public string LinkUrl { get; internal set; }

        /// <summary>
        /// Holds the replacement for the retired "wurl" address; both fields map separately, so
        /// either may be null in a reply.
        /// </summary>
        [JsonProperty("shadow_wurl")]
        public string LinkUrlNew { get; internal set; }
        /// <summary>
        /// 移动端访问地址（被替代）
        /// </summary>
        [JsonProperty("mwurl")]
        public string MobileLinkUrl { get; internal set; }

        /// <summary>
        /// Mobile counterpart of LinkUrlNew, read from "shadow_mwurl" alongside the retired
        /// "mwurl".
        /// </summary>
        [JsonProperty("shadow_mwurl")]
        public string MobileLinkUrlNew { get; internal set; }

        /// <summary>
        /// 推广组的状态 0:有效 5质量度不达标
        /// </summary>
        [JsonProperty("activestat")]
        public int ActiveStatus { get; internal set; }

        /// <summary>
        /// 关键词暂停推广状态 0：暂停 1：启用
        /// </summary>
        [JsonProperty("pausestat")]
        public int PauseStatus { get; internal set; }

        /// <summary>
        /// 单元ID
        /// </summary>
        [JsonProperty("unitid")]
        public long AdgroupId { get; internal set; }
        /// <summary>
        /// 推广计划ID
        /// </summary>
        [JsonProperty("planid")]
        public long CampaignId { get; internal set; }
        /// <summary>
        /// 关键词质量度
        /// </summary>
        public int PcQScore { get { return this.PcQScore2 ?? 0; } }
        /// <summary>
        /// Nullable so a missing "pcqscore" stays null; PcQScore reads it as 0, so callers cannot
        /// tell absent from a real zero.
        /// </summary>
        [JsonProperty("pcqscore")]
        public int? PcQScore2 { get; internal set; }

        /// <summary>
        /// 搜索推广质量度
        /// </summary>
        [JsonProperty("mqscore")]
        public int MQScore { get; internal set; }
    }
}
