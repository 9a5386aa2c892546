using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using VeldaBex.Hosting.APOModel;

namespace VeldaBex.Hosting.RuleModel
{
    /// <summary>
    /// 规则集简要信息
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/RuleModel")]
    public class RulesetSimpleObject
    {
        /// <summary>
        /// 开始时间
        /// </summary>
        [DataMember]
        public DateTime StartTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        [DataMember]
        public DateTime EndTime { get; set; }
        /// <summary>
        /// 转换Id列表
        /// </summary>
        [DataMember]
        public string ConversionSetpIds { get; set; }
        /// <summary>
        /// 广告主id
        /// </summary>
        [DataMember]
        public long AdvertiserId { get; set; }
        /// <summary>
        /// 任务id
        /// </summary>
        [DataMember]
        public long RulesetId { get; set; }
        /// <summary>
        /// 任务名
        /// </summary>
        [DataMember]
        public string RulesetName { get; set; }

    }
}
