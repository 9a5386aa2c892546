using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using VeldaBex.Hosting.JobModel;

namespace VeldaBex.Hosting.Craweler
{
    /// <summary>
    /// 抓取结果实体类
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/Craweler")]
    public class CrawlerResult
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public CrawlerResult() { }

        /// <summary>
        /// 抓取项ID
        /// </summary>
        public long CrawlerItemID { 
            // Settable properties carry DataMember for DataContractSerializer;
            // Serializable covers formatters that copy fields. IsError is stored separately from
            // ErrorCode and ErrorMessage. This id is read-only and follows the current
            // CrawlerItem.
            get {

                if (this.CrawlerItem == null)
                {
                    // -1 stands for no CrawlerItem attached.
                    return -1;
                }

                return CrawlerItem.Id;
            }
        }

        /// <summary>
        /// 抓取项信息
        /// </summary>
        [DataMember]
        public CrawlerItem CrawlerItem { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [DataMember]
        public string Title { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// 目标地址
        /// </summary>
        [DataMember]
        public string DestinationURL { get; set; }

        /// <summary>
        /// 显示地址
        /// </summary>
        [DataMember]
        public string DisplayURL { get; set; }

        /// <summary>
        /// 排名
        /// </summary>
        [DataMember]
        public int Rank { get; set; }

        /// <summary>
        /// 位置类型,参考枚举PositionType
        /// </summary>
        [DataMember]
        public int PositionType { get; set; }

        /// <summary>
        /// 红框产品 区域名称,(产品名:区域名,产品名:区域名,产品名:区域名)
        /// </summary>
        [DataMember]
        public string RedItem { get; set; }

        /// <summary>
        /// 错误码
        /// </summary>
        [DataMember]
        public int ErrorCode { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        [DataMember]
        public string ErrorMessage { get; set; }

        /// <summary>
        /// 是否是错误的
        /// </summary>
        [DataMember]
        public bool IsError { get; set; }
    }
}
