using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;

namespace VeldaBex.Hosting.APOModel
{
    /// <summary>
    /// APO Portfolio 对象表示
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/APOModel")]
    public class APOPortfolioObject
    {
        /// <summary>
        /// 帐户ID
        /// </summary>
        [DataMember]
        public long AccountId { get; set; }
        /// <summary>
        /// 账户名
        /// </summary>
        [DataMember]
        public string AccountName { get; set; }
        /// <summary>
        /// 关键词ID
        /// </summary>
        [DataMember]
        public long KeywordId { get; set; }
        /// <summary>
        /// 关键词
        /// </summary>
        [DataMember]
        public string KeywordName { get; set; }
        /// <summary>
        /// 推广计划ID
        /// </summary>
        [DataMember]
        public long CampaignId { get; set; }
        /// <summary>
        /// 推广计划名
        /// </summary>
        [DataMember]
        public string CampaignName { get; set; }
        /// <summary>
        /// 广告组ID
        /// </summary>
        [DataMember]
        public long AdGroupId { get; set; }
        /// <summary>
        /// 广告组名
        /// </summary>
        [DataMember]
        public string AdGroupName { get; set; }
        /// <summary>
        /// 匹配类型
        /// </summary>
        [DataMember]
        public int MatchType { get; set; }
        /// <summary>
        /// 当前排名
        /// </summary>
        [DataMember]
        public float CurrentPosition { get; set; }
        /// <summary>
        /// 目标排名
        /// </summary>
        [DataMember]
        public float TargetPosition { get; set; }
        /// <summary>
        /// 当前出价
        /// </summary>
        [DataMember]
        public double CurrentBid { get; set; }
        /// <summary>
        /// 调整后新出价
        /// </summary>
        [DataMember]
        public double NewBid { get; set; }
        /// <summary>
        /// 达到目标排名时出价
        /// </summary>
        [DataMember]
        public double TargetBid { get; set; }
        /// <summary>
        /// 最大出价
        /// </summary>
        [XmlIgnore]
        public double? MaxBid { get; set; }
        /// <summary>
        /// 最小出价
        /// </summary>
        [XmlIgnore]
        public double? MinBid { get; set; }
        /// <summary>
        /// 当前每次点击费用
        /// </summary>
        [DataMember]
        public decimal CPC { get; set; }
        /// <summary>
        /// 域名
        /// </summary>
        [XmlIgnore]
        public string Domain { get; set; }
        /// <summary>
        /// 搜索引擎ID
        /// </summary>
        [XmlIgnore]
        public int SearchEngineId { get; set; }
        /// <summary>
        /// 错误代码
        /// </summary>
        [XmlIgnore]
        public int? ErrorCode { get; set; }
        /// <summary>
        /// 错误讯
        /// </summary>
        [XmlIgnore]
        public string ErrorMessage { get; set; }
        /// <summary>
        /// 数据源:0代表百度,1代表Google
        /// </summary>
        [XmlIgnore]
        public int DataSource { get; set; }
        /// <summary>
        /// 调整类型ID
        /// </summary>
        [DataMember]
        public int AdjustmentTypeId { get; set; }
        /// <summary>
        /// 请求ID
        /// </summary>
        [DataMember]
        public long RequestId { get; set; }
        /// <summary>
        /// 是否有deeplink
        /// </summary>
        [DataMember]
        public bool HasDeepLink { get; set; }
        /// <summary>
        /// 搜索引擎Rank
        /// </summary>
        [XmlIgnore]
        public ApoParameter[] OtherPara { get; set; }
        /// <summary>
        /// 关键字所属区域
        /// </summary>
        [DataMember]
        public string AreaInfo { get; set; }
    }

    /// <summary>
    /// APO 差异化参数，以这种方式存在方便后续扩展
    /// </summary>
    [Serializable]
    public class ApoParameter
    {
        /// <summary>
        /// The parameterless constructor lets serializers create an instance before they set Name
        /// and Value.
        /// </summary>
        public ApoParameter()
        { }

        /// <summary>
        /// 参数构造函数
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public ApoParameter(string name, object value)
        {
            Name = name; Value = value;
        }
        /// <summary>
        /// 参数名，用以标识类型
        /// </summary>
        [DataMember]
        public virtual string Name { get; set; }
        /// <summary>
        /// 参数值
        /// </summary>
        [DataMember]
        public virtual object Value { get; set; }

        /// <summary>
        /// Formats as "Name: Value". For example, Name "rank" with Value 3 gives "rank: 3". A null
        /// Name or Value adds nothing, so a null Value gives "rank: ".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Name).Append(": ").Append(Value);
            return sb.ToString();
        }
    }
    /// <summary>
    /// APO Portfolio属性
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/APOModel")]
    public class APOPortfilioProperty
    {
        /// <summary>
        /// 上次运行时间
        /// </summary>
        [DataMember]
        public DateTime LastRunTime { get; set; }
        /// <summary>
        /// 下次运行时间
        /// </summary>
        [DataMember]
        public DateTime NextRunTime { get; set; }
        /// <summary>
        /// 采样时长
        /// </summary>
        [DataMember]
        public int Weeks { get; set; }
        /// <summary>
        /// 转换ID
        /// </summary>
        [DataMember]
        public long ConvsersionId { get; set; }
        /// <summary>
        /// 转换名
        /// </summary>
        [DataMember]
        public string ConversionsName { get; set; }
        /// <summary>
        /// 实际CPA
        /// </summary>
        [DataMember]
        public double CPA { get; set; }
        /// <summary>
        /// 目标CPA
        /// </summary>
        [DataMember]
        public double TargetCPA { get; set; }
        /// <summary>
        /// 转换数
        /// </summary>
        [DataMember]
        public int Conversions { get; set; }
        /// <summary>
        /// 预估转换数
        /// </summary>
        [DataMember]
        public int EstimatedConversions { get; set; }
        /// <summary>
        /// 错误id
        /// </summary>
        [DataMember]
        public int ErrorId { get; set; }
        /// <summary>
        ///CampaignId
        /// </summary>
        [DataMember]
        public long CampaignId { get; set; }
    }

    /// <summary>
    /// The struct has no instance fields and only holds the error codes. The codes run from
    /// 30805000 to 30805037, and 30805002 and 30805003 do not appear here. They are static fields,
    /// not constants. So they cannot be used as switch case labels, and any code can reassign them
    /// at runtime.
    /// </summary>
    public struct ErrorDetailInfo
    {
        /// <summary>
        /// 超出预算
        /// </summary>
        public static int OverTheLimited = 30805000;
        /// <summary>
        /// 没有曝光
        /// </summary>
        public static int NoImpression = 30805001;
        /// <summary>
        /// 代码上传失败问题
        /// </summary>
        public static int UploadFailed = 30805004;
        /// <summary>
        /// M1实现，但实际上传失败
        /// </summary>
        public static int UnableExpected = 30805005;
        /// <summary>
        /// 超出时间
        /// </summary>
        public static int TimeOut = 30805006;
        /// <summary>
        /// 无法连接服务器
        /// </summary>
        public static int UnableAccessServer = 30805007;
        /// <summary>
        /// 排名无法实现
        /// </summary>
        public static int PositionFailed = 30805008;
        /// <summary>
        /// 无法实现CPC范围
        /// </summary>
        public static int NoPerformance = 30805009;
        /// <summary>
        /// 地区选择问题
        /// </summary>
        public static int InvalidArea = 30805010;
        /// <summary>
        /// 提速排名出错
        /// </summary>
        public static int SuggestRank = 30805011;
        /// <summary>
        /// 提速出价金额出错
        /// </summary>
        public static int SuggestBid = 30805012;
        /// <summary>
        /// 触及出价保护规则
        /// </summary>
        public static int BidProtection = 30805013;
        /// <summary>
        /// 选择忽略关键字
        /// </summary>
        public static int IgnoreRight = 30805014;
        /// <summary>
        /// 预算太小
        /// </summary>
        public static int OverTheMinLimited = 30805015;
        /// <summary>
        /// 否定关键字
        /// </summary>
        public static int NegativeKeyword = 30805016;
        /// <summary>
        /// 关键字设为暂停状态
        /// </summary>
        public static int PauseKeyword = 30805017;
        /// <summary>
        /// 账户预算已经用完
        /// </summary>
        public static int AccountBudgetOut = 30805018;
        /// <summary>
        /// Campaign预算已经用完
        /// </summary>
        public static int CampaignBudgetOut = 30805019;
        /// <summary>
        /// Campaign为待审状态
        /// </summary>
        public static int CampaignPending = 30805020;
        /// <summary>
        /// Campaign为暂停状态
        /// </summary>
        public static int CampaignPaused = 30805021;
        /// <summary>
        /// Adgroup为暂停状态
        /// </summary>
        public static int AdgroupPaused = 30805022;
        /// <summary>
        /// 默认广告都为无效状态
        /// </summary>
        public static int AdAllInvalid = 30805023;
        /// <summary>
        /// 关键字Disapproved
        /// </summary>
        public static int KeywordDisapproved = 30805024;
        /// <summary>
        /// 关键字为无效的搜索字词
        /// </summary>
        public static int KeywordInvalidSearch = 30805025;
        /// <summary>
        /// 关键字待激活状态
        /// </summary>
        public static int KeywordToBeActivated = 30805026;
        /// <summary>
        /// 关键词审核中
        /// </summary>
        public static int KeywordUnderReview = 30805027;
        /// <summary>
        /// 关键词排名不稳定
        /// </summary>
        public static int KeywordPositionUnstable = 30805028;
        /// <summary>
        /// 关键词未达到最低搜索量
        /// </summary>
        public static int KeywordLowSearchVolume = 30805029;
        /// <summary>
        /// CampaignID不存在
        /// </summary>
        public static int CampaignIdNotExist = 30805030;
        /// <summary>
        /// AdgroupID不存在
        /// </summary>
        public static int AdgroupIdNotExist = 30805031;
        /// <summary>
        /// KeywordID不存在
        /// </summary>
        public static int KeywordIdNotExist = 30805032;
        /// <summary>
        /// 修改状态不合法
        /// </summary>
        public static int StatusProtection = 30805033;
        /// <summary>
        /// 设备类型设置无效
        /// </summary>
        public static int InvalidDeviceType = 30805034;
        /// <summary>
        ///限定词设置无效
        /// </summary>
        public static int LimitedSeachInvild = 30805035;
        /// <summary>
        /// 任务超时
        /// </summary>
        public static int TaskTimeOut = 30805036;
        /// <summary>
        /// 断网
        /// </summary>
        public static int NetworkBroken = 30805037;
    }
}
