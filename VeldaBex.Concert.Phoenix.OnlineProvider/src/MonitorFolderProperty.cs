using System.Collections.Generic;
using Newtonsoft.Json;

namespace VeldaBex.Concert.Phoenix.OnlineProvider
{
    /// <summary>
    /// 监控文件夹属性实体类
    /// </summary>
    public class MonitorFolderProperty
    {
        /// <summary>
        /// 文件夹ID
        /// </summary>
        [JsonProperty(PropertyName = "folderid")]
        public long Id { get; set; }

        /// <summary>
        /// 文件夹名称
        /// </summary>
        [JsonProperty(PropertyName = "foldername")]
        public string Name { get; set; }

        /// <summary>
        /// 文件夹状态
        /// </summary>
        [JsonProperty(PropertyName = "fstat")]
        public int Status { get; internal set; }

        /// <summary>
        /// 监控关键词数量
        /// </summary>
        [JsonProperty(PropertyName = "moniwordcount")]
        public int KeywordCount { get; internal set; }

        /// <summary>
        /// 点击数量
        /// </summary>
        [JsonProperty(PropertyName = "clks")]
        public float Click { get; internal set; }

        /// <summary>
        /// 消费数量
        /// </summary>
        [JsonProperty(PropertyName = "paysum")]
        public float Cost { get; internal set; }

        /// <summary>
        /// 展现量
        /// </summary>
        [JsonProperty(PropertyName = "shows")]
        public float Show { get; internal set; }

        /// <summary>
        /// 关键词ID集合
        /// </summary>
        public List<long> KeywordIds { get; set; }
    }
}
