/*
 * Describes one keyword row: account, campaign, group, match type, bids, quality scores, pause and
 * run state, rank text for each domain, and idea previews. Read-only properties turn the raw
 * numbers into display text. Several getters replace a null with a default and store it, so
 * reading a property can change its backing field. KeywordIdComparer and KeywordNameComparer let
 * collections treat two keywords as equal by ID or by case-insensitive keyword text. Each comparer
 * is reached through a single instance that is created lazily.
 */
using System;
using System.Collections.Generic;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension;

namespace veldaBex.Search.RankHelper.Entity
{
    /// <summary>
    /// 关键词实体
    /// </summary>
    public class KeywordEntity
    {
        /// <summary>
        /// This is the only value KeywordIdComparer looks at.
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// 任务ID
        /// </summary>
        public long TaskID { get; set; }

        /// <summary>
        /// 百度账号ID
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// 账户名称
        /// </summary>
        private string _accountName;
        public string AccountName
        {
            get
            {
                // A null or empty name is replaced with string.Empty and stored, so this getter
                // never returns null. The setter can still store null, and the next read replaces
                // it.
                if (string.IsNullOrEmpty(_accountName))
                {
                    _accountName = string.Empty;
                }
                return _accountName;
            }
            set
            {
                _accountName = value;
            }
        }

        /// <summary>
        /// 计划ID
        /// </summary>
        public long CampaignId { get; set; }

        /// <summary>
        /// 计划名称
        /// </summary>
        private string _campaignName;
        public string CampaignName
        {
            get
            {
                // Same rule as AccountName: null or empty reads back as string.Empty.
                if (string.IsNullOrEmpty(_campaignName))
                {
                    _campaignName = string.Empty;
                }
                return _campaignName;
            }
            set
            {
                _campaignName = value;
            }
        }

        /// <summary>
        /// 计划状态
        /// </summary>
        public int CampaignStatus { get; set; }

        /// <summary>
        /// 推广组ID
        /// </summary>
        public long AdGroupId { get; set; }

        /// <summary>
        /// 推广组名称
        /// </summary>
        public string AdGroupName { get; set; }

        /// <summary>
        /// 推广组状态
        /// </summary>
        public int AdgroupStatus { get; set; }

        /// <summary>
        /// 关键词
        /// </summary>
        public string Keyword { get; set; }

        /// <summary>
        /// 推广域名
        /// </summary>
        public string[] Domains { get; set; }

        /// <summary>
        /// 暂停信息
        /// </summary>
        public string PauseInfo
        {
            get
            {
                string result = string.Empty;
                // Status 0 shows "-" whatever Pause holds. Any other status shows the paused or
                // enabled label depending on Pause.
                if (Status == 0)
                {
                    result = "-";
                }
                else
                {
                    result = Pause ? "暂停" : "启用";
                }
                return result;
            }
        }
        /// <summary>
        /// 是否暂停：布尔值
        /// </summary>
        public bool Pause { get; set; }

        /// <summary>
        /// The dictionary is created on first read, so callers can add entries without checking for
        /// null. Setting it to null makes the next read build a fresh empty dictionary.
        /// </summary>
        Dictionary<string, string> _dicDomainPosition;
        /// <summary>
        /// 每个关键词对应每个域名对应的排名
        /// </summary>
        public Dictionary<string, string> DicDomainPosition
        {
            get
            {
                if (_dicDomainPosition == null)
                {
                    _dicDomainPosition = new Dictionary<string, string>();
                }
                return _dicDomainPosition;
            }
            set
            {
                _dicDomainPosition = value;
            }
        }

        public string StatusInfo
        {
            get
            {
                // Status 0 shows "-". Other values are turned into text by the GetKeywordStatus
                // extension from the imported namespace.
                return Status == 0 ? "-" : Status.GetKeywordStatus();
            }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// 价格 当前出价
        /// </summary>
        public float CurrentBid { get; set; }

        public float MCurrentBid
        {
            get
            {
                // The mobile bid is MPriceFactor times CurrentBid, rounded to 2 decimals in double
                // and cast back to float. For example, a factor of 1.2 and a bid of 3.15 give
                // 3.78. While the factor is still 0, the result is 0.
                return (float)(Math.Round(MPriceFactor * CurrentBid, 2));
            }
        }

        private int? _qualityScore;
        /// <summary>
        /// PC质量度
        /// </summary>
        public int? QualityScore
        {
            get
            {
                // A null score reads as 0 and is stored, so the nullable property never returns
                // null once read. MQualityScore follows the same rule.
                if(_qualityScore==null)
                     _qualityScore=0;
                return _qualityScore;
            }
            set
            {
                _qualityScore = value;
            }
        }
        /// <summary>
        /// Mobile质量度
        /// </summary>
        private int? _mQualityScore;
        public int? MQualityScore
        {
            get
            {
                 if (_mQualityScore == null)
                    _mQualityScore = 0;
                return _mQualityScore;
            }
            set
            {
                _mQualityScore = value;
            }
        }

        /// <summary>
        /// PC质量度评级
        /// </summary>
        public int? PQScore { get; set; }

        /// <summary>
        /// Mobile质量度评级
        /// </summary>
        public int? MQScore { get; set; }

        /// <summary>
        /// 匹配类型
        /// </summary>
        public int MatchType { get; set; }

        /// <summary>
        /// 核心关键词匹配时-核心类型
        /// </summary>
        public int IsExactMatch { get; set; }

        /// <summary>
        /// 匹配类型文字
        /// </summary>
        public string MatchTypeString
        {
            get
            {
                return GetKeyWordMatchTypeStr(MatchType, IsExactMatch);
            }

        }

        /// <summary>
        /// 移动折扣
        /// </summary>
        private float _mPriceFactor = 0;
        /// <summary>
        /// Starts at 0, so MCurrentBid is 0 until a factor is set.
        /// </summary>
        public float MPriceFactor
        {
            get
            {
                return _mPriceFactor;
            }
            set { _mPriceFactor = value; }
        }

        /// <summary>
        /// 任务状态
        /// </summary>
        public KeywordRunStatus KeywordStatus { get; set; }

        /// <summary>
        /// 获取关键词排名的状态
        /// </summary>
        private string _KeywordGetPosStatus;
        public string KeywordGetPosStatus
        {
            get
            {
                // A null or empty status reads as "-" and is stored.
                if (string.IsNullOrEmpty(_KeywordGetPosStatus))
                {
                    _KeywordGetPosStatus = "-";
                }
                return _KeywordGetPosStatus;
            }
            set
            {
                _KeywordGetPosStatus = value;
            }
        }

        public string RankDistribution { get; set; }

        public Dictionary<string, KeywordIdeaEntity> dicIdea { get; set; }

        /// <summary>
        /// matchType 1 gives the exact label and 3 the broad label. For matchType 2 the label
        /// depends on isExact: 0, 1 and 3 each give their own label. Any other combination gives
        /// "-". For example, matchType 2 with isExact 2 falls through the inner switch and returns
        /// "-", and so does matchType 0.
        /// </summary>
        private string GetKeyWordMatchTypeStr(int matchType,int isExact=0)
        {
            string matchTypeStr = "-";
            switch (matchType)
            {
                case 1:
                    matchTypeStr = "精确";
                    break;
                case 2:
                    switch (isExact)
                    {
                        case 0:
                            matchTypeStr = "同义包含";
                            break;
                        case 1:
                            matchTypeStr = "精确包含";
                            break;
                        case 3:
                            matchTypeStr = "核心包含";
                            break;
                    }
                    break;
                case 3:
                    matchTypeStr = "广泛";
                    break;
                default:
                    break;
            }
            return matchTypeStr;
        }
    }

    /// <summary>
    /// KeywordEntity关键字比较类
    /// </summary>
    public sealed class KeywordIdComparer : IEqualityComparer<KeywordEntity>
    {
        /// <summary>
        /// 实例
        /// </summary>
        public static KeywordIdComparer Default
        {
            get
            {
                return NestedSinglton.instance;
            }
        }

        /// <summary>
        /// Returns false if either side is null, so two nulls are not equal. Otherwise only the IDs
        /// are compared.
        /// </summary>
        public bool Equals(KeywordEntity x, KeywordEntity y)
        {
            if (x == null || y == null) return false;
            return x.ID == y.ID;
        }

        public int GetHashCode(KeywordEntity keyword)
        {
            if (keyword == null) return 0;
            // A null keyword hashes to 0. Otherwise the hash comes from ID alone, which matches
            // Equals.
            return keyword.ID.GetHashCode();
        }

        /// <summary>
        /// Singleton创建类
        /// </summary>
        private class NestedSinglton
        {
            internal static readonly KeywordIdComparer instance;

            /// <summary>
            /// The static constructor of a nested class runs the first time Default reads instance,
            /// so the comparer is not built until it is first used.
            /// </summary>
            static NestedSinglton()
            {
                instance = new KeywordIdComparer();
            }
        }
    }

    /// <summary>
    /// KeywordEntity关键名比较类
    /// </summary>
    public sealed class KeywordNameComparer : IEqualityComparer<KeywordEntity>
    {
        /// <summary>
        /// 实例
        /// </summary>
        public static KeywordNameComparer Default
        {
            get
            {
                return NestedSinglton.instance;
            }
        }

        public bool Equals(KeywordEntity x, KeywordEntity y)
        {
            if (x == null || y == null) return false;
            // The comparison is ordinal and ignores case, so "Abc" equals "aBC" and culture rules
            // play no part. Two null keywords compare as equal, while null and "" do not.
            return string.Compare(x.Keyword, y.Keyword,StringComparison.OrdinalIgnoreCase) == 0;
        }

        public int GetHashCode(KeywordEntity keyword)
        {
            if (keyword == null) return 0;
            // Uses the same ordinal case-insensitive rule as Equals, so keywords that are equal
            // also hash alike. A null keyword is hashed as the empty string.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(keyword.Keyword ?? string.Empty);
        }

        /// <summary>
        /// Singleton创建类
        /// </summary>
        private class NestedSinglton
        {
            internal static readonly KeywordNameComparer instance;

            static NestedSinglton()
            {
                instance = new KeywordNameComparer();
            }
        }
    }
}
