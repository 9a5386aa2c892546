using System;

namespace veldaBex.Search.RankHelper.Entity
{
    /// <summary>
    /// 域名实体
    /// </summary>
    public class DomainEntity
    {
        /// <summary>
        /// ID
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// 任务ID
        /// </summary>
        public long TaskID { get; set; }

        /// <summary>
        /// 域名
        /// </summary>
        public string Domain { get; set; }

        /// <summary>
        /// 百度账号ID
        /// </summary>
        public long AccountID { get; set; }

        /// <summary>
        /// 域名备注
        /// </summary>
        public string DomainAlias { get; set; }

        /// <summary>
        /// 域名类型
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// 域名匹配类型
        /// </summary>
        public int MatchType { get; set; }

    }
}
