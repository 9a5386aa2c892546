using System.Runtime.Serialization;

namespace VeldaBex.Hosting.JobModel
{
    /// <summary>
    /// Success counterpart of ProgressError: how many objects of one type succeeded.
    /// </summary>
    [DataContract(Namespace = @"http://VeldaBex.Hosting.Services/JobModel")]
    public class SEMObjectProgressData
    {
        /// <summary>
        /// 操作成功的主体部分，即成功的类型，如 Keyword,ChannelKeyword;
        /// * 不能区分类型的时候则为 -1
        /// </summary>
        [DataMember(Order = 1)]
        private int detailType;

        /// <summary>
        /// 操作成功个数
        /// </summary>
        [DataMember(Order = 2)]
        private int count;

        /// <summary>
        /// 子操作的提示和信息 如关键词, 那么ExternalType 为 手动 or 系统推荐  
        /// </summary>
        [DataMember(Order = 3)]
        private string externalType;

        /// <summary>
        /// Only the serializer uses this. The fields come from the data members, and externalType
        /// is the only value that can change after construction.
        /// </summary>
        private SEMObjectProgressData()
        {
        }

        /// <summary>
        /// A detailType of -1 means the type could not be told apart. externalType stays null until
        /// set.
        /// </summary>
        public SEMObjectProgressData(int detailType, int count)
        {
            this.detailType = detailType;
            this.count = count;
        }
        /// <summary>
        /// 成功操作的推广对象类型
        /// </summary>
        public int SEMObjectDetailType
        {
            get { return this.detailType; }
        }

        /// <summary>
        /// 成功操作的数量
        /// </summary>
        public int Count
        {
            get { return this.count; }
        }

        /// <summary>
        /// 子操作的提示和信息 如关键词, 那么ExternalType 为 手动 or 系统推荐  
        /// </summary>
        public string ExternalType
        {
            get { return this.externalType; }
            set { this.externalType = value; }
        }
    }
}
