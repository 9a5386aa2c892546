using Newtonsoft.Json;

namespace VeldaBex.Concert.Phoenix.OnlineProvider
{
    /// <summary>
    /// Node of the account tree built from the material reply.
    /// </summary>
    public class AccountTreeProperty
    {
        /// <summary>
        /// 物料ID
        /// </summary>
        [JsonProperty("mtlId")]
        public long Id { get; internal set; }
        /// <summary>
        /// 物料名称
        /// </summary>
        [JsonProperty("mtlName")]
        public string Name { get; internal set; }

        /// <summary>
        /// 物料状态
        /// </summary>
        [JsonProperty("mtlStat")]
        public int Status { get; internal set; }

        /// <summary>
        /// 物料层级
        /// </summary>
        [JsonProperty("mtlLevel")]
        public string Level { get; internal set; }

        /// <summary>
        /// 下级物料数
        /// </summary>
        [JsonProperty("subMtlCount")]
        public string SubMtlCount { get; internal set; }

        /// <summary>
        /// 下级创意数
        /// </summary>
        [JsonProperty("subIdeaCount")]
        public string SubAdCount { get; internal set; }

        /// <summary>
        /// 上级物料ID
        /// </summary>
        public long ParentId { get; internal set; }
    }
}
