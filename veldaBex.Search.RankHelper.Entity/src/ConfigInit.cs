/*
 * Keeps process-wide settings in static properties, grouped into ranking, cost-control,
 * optimisation and trial-algorithm values. Nothing here gives them initial values, so each int is
 * 0 until other code assigns it. Because they are static, every reader in the process shares one
 * copy, and a single assignment changes the value for all of them.
 */
namespace veldaBex.Search.RankHelper.Entity
{
    /// <summary>
    /// 系统配置类
    /// </summary>
    public static class ConfigInit
    {
        #region 排名助手配置信息

        /// <summary>
        /// 登录重试次数
        /// </summary>
        public static int LoginRetryTimes { get; set; }

        public static int DelayTime { get; set; }

        public static int RetryTime { get; set; }

        public static int AbnormalNum { get; set; }

        public static int DelayedMulriple { get; set; }

        public static int NoImpressionTime { get; set; }

        #endregion


        #region 可控成本配置

        public static int NoChangeDelayedTime { get; set; }

        public static int InstantReviewTime { get; set; }

        /// <summary>
        /// This is an int rather than a bool, so the code that reads it decides which values count
        /// as on.
        /// </summary>
        public static int PriceProtectionStatus { get; set; }
        #endregion

        #region 优化排名配置

        /// <summary>
        /// 价格保护值
        /// </summary>
        public static int PriceProtection { get; set; }
        /// <summary>
        /// Kept separately from PriceProtection; nothing here copies one into the other, and both
        /// start at 0.
        /// </summary>
        public static int DefaultPriceProtection { get; set; }
        public static int RollBackPercentage { get; set; }

        /// <summary>
        /// These are two Level/Variable pairs that are set independently; nothing here ties the
        /// pairs together.
        /// </summary>
        public static int CPCDelayedSecondsLevel1 { get; set; }
        public static int CPCDelayedSecondsVariable1 { get; set; }
        public static int CPCDelayedSecondsLevel2 { get; set; }
        public static int CPCDelayedSecondsVariable2 { get; set; }
        #endregion

        #region Test New Algo

        /// <summary>
        /// 是否复查最低价
        /// </summary>
        public static int SwitchOfReviewMostLowPrice { get; set; }

        /// <summary>
        /// 是否双向
        /// </summary>
        public static int TheReverse { get; set; }

        /// <summary>
        /// 动态精准
        /// </summary>
        public static int SwitchDynamicAccuracy { get; set; }

        /// <summary>
        /// These step counts and the switches above are all plain ints with no range check, so
        /// negative values are accepted.
        /// </summary>
        public static int TheOriginalNotToTargetSteps { get; set; }

        public static int TheOriginalIsTargetSteps { get; set; }

        public static int MaxDynamicAccuracy { get; set; }

        public static int SwichTheHighestPriceStep { get; set; }

        #endregion
    }
}
