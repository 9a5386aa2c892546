/*
 * Wraps one AutoPositionKeyword and an optional SEMObjectPerformance as a single row object for a
 * grid. Most properties read straight through to the wrapped keyword, and several turn its codes
 * into display text via EnumerationDisplayText. The performance-backed columns read from the
 * performance object and return zero until one is assigned. PromotionMaxBid, MinBid, Paused and
 * CurrentBid write back into the wrapped keyword, while Checked, IsNew, IsKeywordNameRepeated and
 * IsNegativeKeyword are kept only on this row object.
 */
using System;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.SEMObjects;
namespace VeldaBex.Concert.AutoPosition.UI.Common
{
    public class GridBindKeyword
    {
        #region GridBindKeyword   
        /// <summary>
        /// The keyword is stored without a null check, and almost every keyword property
        /// dereferences it, so a null keyword makes those reads throw.
        /// </summary>
        public GridBindKeyword(AutoPositionKeyword keyword)
        {
            // Checked, IsNew, IsKeywordNameRepeated and IsNegativeKeyword all start false; only
            // Checked is set explicitly.
            Checked = false;
            _keyword =keyword;
        }

        /// <summary>
        /// Can be assigned after construction; until then, and whenever it is null, every
        /// performance column reads as zero.
        /// </summary>
        public SEMObjectPerformance Performance { get { return _performance; } set { _performance = value; } }
        #endregion

        #region Const

        public bool Checked { get; set; }

        public bool IsNew { get; set; }

        public bool IsKeywordNameRepeated { get; set; }

        /// <summary>
        /// 是否否定关键词
        /// </summary>
        public bool IsNegativeKeyword { get; set; }

        /// <summary>
        /// 出价是否发生变化
        /// </summary>
        public int PriceChange
        {
            get
            {
                // With no positive original bid there is no baseline to compare against, so the
                // row reports no change.
                if (OriginalBid <= 0)
                {
                    return 0;
                }

                // Only a difference of at least 0.001 counts as a change. For example, current
                // 1.50 against original 1.20 gives 0.30 and returns 1, current 1.00 against
                // original 1.20 gives -0.20 and returns 2, and a difference of 0.0005 falls
                // through to 0.
                decimal changed = CurrentBid - OriginalBid;

                if (changed >= (decimal)0.001)
                {
                    return 1;
                }

                if (changed <= (decimal)-0.001)
                {
                    return 2;
                }

                return 0;
            }
        }
        #endregion


        #region Attr
        AutoPositionKeyword _keyword;
        SEMObjectPerformance _performance;

        public AutoPositionKeyword Keyword
        {
            get { return _keyword; }
        }

        #region 关键词属性
        public int TaskId
        {
            get { return _keyword.TaskId; }
        }

        /// <summary>
        /// 账户 Id
        /// </summary>
        public long AccountId
        {
            get { return _keyword.AccountId; }
        }

        /// <summary>
        /// 帐户名
        /// </summary>
        public string AccountName
        {
            get { return _keyword.AccountName; }
        }

        /// <summary>
        /// 推广计划 Id
        /// </summary>
        public long CampaignId
        {
            get { return _keyword.CampaignId; }
        }

        /// <summary>
        /// 推广计划名
        /// </summary>
        public string CampaignName
        {
            get { return _keyword.CampaignName; }
        }

        /// <summary>
        /// 推广组 Id
        /// </summary>
        public long AdGroupId
        {
            get { return _keyword.AdGroupId; }
        }

        /// <summary>
        /// 推广组名
        /// </summary>
        public string AdGroupName
        {
            get { return _keyword.AdGroupName; }
        }

        /// <summary>
        /// 关键字Id
        /// </summary>
        public long KeywordId
        {
            get { return _keyword.KeywordId; }
        }

        /// <summary>
        /// 关键字
        /// </summary>
        public string KeywordName
        {
            get { return _keyword.KeywordName; }
        }

        /// <summary>
        /// 手动设定基准出价
        /// </summary>
        public decimal NewBid
        {
            get { return _keyword.NewBid; }
        }


        /// <summary>
        /// 职位类型 0 固定 1相对 
        /// </summary>
        public int PositionType
        {
            // The keyword's position-type enum is exposed as its integer value for binding.
            get { return (int)_keyword.PositionType; }
        }

        /// <summary>
        /// 期望职位
        /// </summary>
        public int? CurrentPosition
        {
            get { return _keyword.CurrentPosition; }
        }


        /// <summary>
        /// 期望职位描述
        /// </summary>
        public string CurrentPositionText
        {
            // Formats the expected position using the keyword's PositionType, whereas the
            // original-position text below uses PcOriginalPositionType.
            get { return EnumerationDisplayText.GetPcKeywordPosition(_keyword.CurrentPosition, (int)_keyword.PositionType); }
        }

        /// <summary>
        /// 初始位置
        /// </summary>
        public int? OriginalPosition
        {
            get { return _keyword.OriginalPosition; ; }
        }

        /// <summary>
        /// 初始位置描述
        /// </summary>
        public string OriginalPositionText
        {
            get
            {
                return EnumerationDisplayText.GetPcKeywordOriginalPosition(_keyword.OriginalPosition, _keyword.PcOriginalPositionType);
            }
        }

        /// <summary>
        /// Setting either bid limit writes it into the wrapped keyword rather than into this row
        /// object.
        /// </summary>
        public decimal PromotionMaxBid { get { return _keyword.PromotionMaxBid; } set { _keyword.PromotionMaxBid = value; } }

        public decimal MinBid { get { return _keyword.MinBid; } set { _keyword.MinBid = value; } }

        /// <summary>
        /// 确定质量度为0时If Else会有问题
        /// </summary>
        public int? QualityScore
        {
            // A missing quality score is returned as 0, so this property is never null even though
            // its type is nullable.
            get { return _keyword.QualityScore.HasValue ? _keyword.QualityScore.Value : new int?(0); }
        }

        /// <summary>
        /// 匹配类型
        /// </summary>
        public string MatchType
        {
            get { return EnumerationDisplayText.GetMatchType(_keyword.MatchType); }
        }

        /// <summary>
        /// 匹配类型
        /// </summary>
        public int MatchTypeCode
        {
            get { return _keyword.MatchType; }
        }

        /// <summary>
        /// 状态的Id
        /// </summary>
        public AutoPositionStatus StatusCode { get { return _keyword.Status; } }

        /// <summary>
        /// 关键词的运行状态
        /// </summary>
        public string RunStatusText
        {
            get { return EnumerationDisplayText.GetAutoPositionStatusDisplayText(_keyword.Status, _keyword.LastFindResult, _keyword.ErrorCode); }
        }

        /// <summary>
        /// 是否暂停自动出价
        /// </summary>
        public bool Paused
        {
            // Pausing from the grid changes the Pause flag on the wrapped keyword itself.
            get { return _keyword.Pause; }
            set { _keyword.Pause = value; }
        }

        /// <summary>
        /// 关键字状态
        /// </summary>
        public int KeywordStatus
        {
            get { return _keyword.KeywordStatus; }
        }

        /// <summary>
        /// 关键字状态描述
        /// </summary>
        public string KeywordStatusText
        {
            get
            {
                // Any exception from the status lookup is swallowed and the cell shows an empty
                // string.
                try
                {
                    return EnumerationDisplayText.GetKeywordStatus(_keyword.KeywordStatus);
                }
                catch
                {
                    return string.Empty;
                }

            }

        }

        /// <summary>
        /// 当前出价
        /// </summary>
        public decimal CurrentBid
        {
            get { return _keyword.CurrentBid; }
            // Changing the current bid here also changes the PriceChange result, because that
            // compares this value with OriginalBid.
            set { _keyword.CurrentBid = value; }
        }

        /// <summary>
        /// 原有的出价
        /// </summary>
        public decimal OriginalBid
        {
            // Reads the keyword's DisplayOriginalBid, and PriceChange uses this value as its
            // baseline.
            get { return _keyword.DisplayOriginalBid; }
        }


        /// <summary>
        /// 关键词的PC位置 
        /// </summary>
        public string PcCurrentPosition
        {
            get
            {
                return EnumerationDisplayText.GetPcKeywordPosition(_keyword.PcCurrentPosition, _keyword.PcPositionType);
            }
        }

        /// <summary>
        /// 关键词的PC位置 
        /// </summary>
        public string PcOriginalPosition
        {
            get
            {
                return EnumerationDisplayText.GetPcKeywordOriginalPosition(_keyword.PcOriginalPosition, _keyword.PcOriginalPositionType);
            }
        }
        #endregion

        #region 5.6表现数据栏
        /// <summary>
        /// 展现量
        /// </summary>
        public long Impressions
        {
            get { return _performance == null ? 0 : _performance.Impressions; }
        }

        /// <summary>
        /// 点击量
        /// </summary>
        public long Clicks
        {
            get { return _performance == null ? 0 : _performance.Clicks; }
        }



        /// <summary>
        /// ctr
        /// </summary>
        public decimal CTR
        {
            // Rounded to four decimal places with decimal Math.Round's default to-even midpoint
            // rule, so 0.123456 becomes 0.1235. ConversionRate is rounded the same way, but CPC
            // and TotalCost are not rounded.
            get { return _performance == null ? 0 : Math.Round(_performance.CTR, 4); }
        }

        /// <summary>
        /// 转化量
        /// </summary>
        public int Conversions
        {
            get { return _performance == null ? 0 : _performance.Conversions; }
        }

        /// <summary>
        /// 转化量(咨询量)
        /// </summary>
        public int ConversionConsults
        {
            get { return _performance == null ? 0 : _performance.ConversionConsults; }
        }

        /// <summary>
        /// 转化量(成交量)
        /// </summary>
        public int ConversionOrders
        {
            get { return _performance == null ? 0 : _performance.ConversionOrders; }
        }
        /// <summary>
        /// 转化率
        /// </summary>
        public decimal ConversionRate
        {
            get { return _performance == null ? 0 : Math.Round(_performance.ConversionRate, 4); }
        }

        /// <summary>
        /// 平均出价
        /// </summary>
        public decimal CPC
        {
            get { return _performance == null ? 0 : _performance.CPC; }
        }

        /// <summary>
        /// 总花费
        /// </summary>
        public decimal TotalCost
        {
            get
            {
                return _performance == null ? 0 : _performance.TotalCost;
            }

        }
        #endregion

        #endregion
    }
}
