using System;
using System.Windows.Forms;
using VeldaBex.Concert.Configuration;
using veldaBex.Search.RankHelper.UI.Comm;

namespace veldaBex.Search.RankHelper.UI
{
    /// <summary>
    /// Central source of the bidding engine's tunable values. Each getter reads one stored key and
    /// falls back to a fixed default when the read throws, so callers always get a usable number.
    /// Setters differ: some swallow failures, others let them reach the caller.
    /// </summary>
    internal static class AppConfig
    {
        #region  lock

        private static object lockObj = new object();

        #endregion

        private static ConfigHelper configHelper;

        /// <summary>
        /// 获取位置最大的数量
        /// </summary>
        public static int GetPositionMaxCount
        {
            get
            {
                try
                {
                    // Any failure to read or convert the stored value yields 100 instead of an
                    // exception.
                    return Helper.GetConfigValue<int>("GetPositionMaxCount");
                }
                catch
                {
                    return 100;
                }
            }
        }

        /// <summary>
        /// 以下 2 个属性或者方法本地保存了 和 数据库中与之对应的字段名称 不一样 , 切记!
        /// </summary>
        public static decimal MinAutoEpsilon
        {
            get
            {
                try
                {
                    return Helper.GetConfigValue<decimal>("MinAutoEpsilon");
                }
                catch
                {
                    // This default (0.5) and MaxAutoEpsilon's (4) bound the same quantity from
                    // both sides. Keep the stored minimum no larger than the stored maximum.
                    return 0.5m;
                }
            }
        }

        /// <summary>
        /// 以下 2 个属性或者方法本地保存了 和 数据库中与之对应的字段名称 不一样 , 切记!
        /// </summary>
        public static decimal MaxAutoEpsilon
        {
            get
            {
                try
                {
                    return Helper.GetConfigValue<decimal>("MaxAutoEpsilon");
                }
                catch
                {
                    return 4m;
                }
            }
        }

        /// <summary>
        /// 以下 2 个属性或者方法本地保存了 和 数据库中与之对应的字段名称 不一样 , 切记!
        /// </summary>
        public static decimal EpsilonPercentage
        {
            get
            {
                try
                {
                    return Helper.GetConfigValue<decimal>("EpsilonPercentage");
                }
                catch
                {
                    // This is a fraction, not a whole-number percent: 0.04 means 4%.
                    // RollBackPercentage, by contrast, stores 90 for 90%.
                    return 0.04m;
                }
            }
        }

        public static string CrawlerConfigVersion
        {
            get
            {
                try
                {
                    return Helper.GetConfigValue<string>("CrawlerConfigVersion");
                }
                catch
                {
                    return "0";
                }
            }
            set
            {
                try
                {
                    // A failed write is swallowed, so the caller cannot tell whether the new
                    // version was stored.
                    Helper.SetConfigValue<string>("CrawlerConfigVersion", value);
                }
                catch
                {
                }
            }
        }

        public static int MaxTaskCount
        {
            get
            {
                try
                {
                    return Helper.GetConfigValue<int>("MaxTaskCount");
                }
                catch
                {
                    return 20;
                }
            }
        }

        public static string CookieSettingVersion
        {
            get
            {
                try
                {
                    // The key name comes from SR rather than a literal, so every reader and writer
                    // of this setting must use the same SR member.
                    return Helper.GetConfigValue<string>(SR.UserSetting_CrawlSetting_Version);
                }
                catch
                {
                    return "0";
                }
            }
            // Unlike the getter, this write is not guarded, so a storage failure reaches the
            // caller.
            set { Helper.SetConfigValue<string>(SR.UserSetting_CrawlSetting_Version, value); }
        }

        /// <summary>
        /// 获取性能时间
        /// </summary>
        public static int TimeToGetPerformance
        {
            get
            {
                try
                {
                    // Stored per user in UserSettings rather than in the shared config. The key is
                    // built from the current user's name, so each login keeps its own value. Any
                    // exception, including one raised while building that key, yields 90.
                    return UserSettings.Instance.Get<int>(SR.UserSetting_TimeToGetPerformance(VeldaBex.Concert.Security.SecurityService.Default.CurrentUser.UserName), 90);
                }
                catch
                {
                    return 90;
                }
            }
            set
            {
                try
                {
                    // A failed write is ignored. The next read then returns the previous value or
                    // 90.
                    UserSettings.Instance.Set<int>(SR.UserSetting_TimeToGetPerformance(VeldaBex.Concert.Security.SecurityService.Default.CurrentUser.UserName), value);
                }
                catch { }
            }
        }

        /// <summary>
        /// 保存日志的天数
        /// </summary>
        public static int RemainLogDays
        {
            get
            {
                try
                {
                    return Helper.GetConfigValue<int>("RemainLogDays");
                }
                catch
                {
                    return 3;
                }
            }
        }

        /// <summary>
        /// 最后清理日志的时间
        /// </summary>
        public static string LastLogCleanDate
        {
            get
            {
                try
                {
                    return Helper.GetConfigValue<string>("LastLogCleanDate");
                }
                catch
                {
                    // The fallback is yesterday as an eight-digit yyyyMMdd stamp, so a missing
                    // value reads as a past day rather than as empty. Values written through the
                    // setter should keep this format.
                    return DateTime.Now.AddDays(-1).ToString("yyyyMMdd");
                }
            }
            set
            {
                // Not guarded: a storage failure here reaches the caller.
                Helper.SetConfigValue<string>("LastLogCleanDate", value);
            }
        }

        /// <summary>
        /// 降价延迟秒数
        /// </summary>
        public static int CpcDelayedSeconds
        {
            get
            {
                try
                {
                    // The stored key uses "CPC" in upper case, while the property name does not.
                    // Readers of the raw store must use the key, not the property name.
                    return Helper.GetConfigValue<int>("CPCDelayedSeconds");
                }
                catch
                {
                    return 60;
                }
            }
            set { Helper.SetConfigValue<int>("CPCDelayedSeconds", value); }
        }

        /// <summary>
        /// 保障消费状态
        /// </summary>
        public static int PriceProtectionStatus
        {
            get
            {
                try
                {
                    return Helper.GetConfigValue<int>("PriceProtectionStatus");
                }
                catch
                {
                    return 0;
                }
            }
            set { Helper.SetConfigValue<int>("PriceProtectionStatus", value); }
        }

        /// <summary>
        /// 保障消费
        /// </summary>
        public static int PriceProtection
        {
            get
            {
                try
                {
                    return Helper.GetConfigValue<int>("PriceProtection");
                }
                catch
                {
                    return 0;
                }
            }
            set { Helper.SetConfigValue<int>("PriceProtection", value); }
        }

        /// <summary>
        /// 默认保障消费
        /// </summary>
        public static int DefaultPriceProtection
        {
            get
            {
                try
                {
                    return Helper.GetConfigValue<int>("DefaultPriceProtection");
                }
                catch
                {
                    return 0;
                }
            }
            set { Helper.SetConfigValue<int>("DefaultPriceProtection", value); }
        }

        /// <summary>
        /// 回滚的比例
        /// </summary>
        public static int RollBackPercentage
        {
            get
            {
                try
                {
                    return Helper.GetConfigValue<int>("RollBackPercentage");
                }
                catch
                {
                    return 90;
                }
            }
            set { Helper.SetConfigValue<int>("RollBackPercentage", value); }
        }

        public static int CPCDelayedMulriple
        {
            get
            {
                try
                {
                    // The key keeps this exact spelling. Renaming it would make every read fall
                    // back to 2.
                    return Helper.GetConfigValue<int>("CPCDelayedMulriple");
                }
                catch
                {
                    return 2;
                }
            }
        }

        /// <summary>
        /// Bid引擎线程数
        /// </summary>
        public static int BidEngineMaxThreadCount
        {
            get
            {
                try
                {
                    return Helper.GetConfigValue<int>("BidEngineMaxThreadCount");
                }
                catch
                {
                    return 50;
                }
            }
        }

        /// <summary>
        /// 异常的螳螂推广的数量
        /// </summary>
        public static int AbnormalAdNummer
        {
            get
            {
                try
                {
                    return Helper.GetConfigValue<int>("AbnormalAdNummer");
                }
                catch
                {
                    return 2;
                }
            }
        }

        /// <summary>
        /// 异常重复的次数
        /// </summary>
        public static int NoImpressionRetryTime
        {
            get
            {
                try
                {
                    return Helper.GetConfigValue<int>("NoImpressionRetryTime");
                }
                catch
                {
                    return 4;
                }
            }
        }

    
        /// <summary>
        /// 出价延迟秒数
        /// </summary>
        public static int NoImpressionDelayedSeconds
        {
            get
            {
                try
                {
                    return Helper.GetConfigValue<int>("NoImpressionDelayedSeconds");
                }
                catch
                {
                    return 60;
                }
            }
        }

        /// <summary>
        /// 出价延迟秒数
        /// </summary>
        public static int NoChangeDelayedSeconds
        {
            get
            {
                try
                {
                    return Helper.GetConfigValue<int>("NoChangeDelayedSeconds");
                }
                catch
                {
                    return 20;
                }
            }
            set { Helper.SetConfigValue<int>("NoChangeDelayedSeconds", value); }
        }

        /// <summary>
        /// 即时竞价时间
        /// </summary>
        public static int InstantReviewTime
        {
            get
            {
                try
                {
                    // The default is given twice: 60 is passed to the read for a missing key, and
                    // 60 is returned again if the read throws.
                    return Helper.GetConfigValue<int>("InstantReviewTime", 60);
                }
                catch
                {
                    return 60;
                }
            }
            set { Helper.SetConfigValue<int>("InstantReviewTime", value); }
        }

        /// <summary>
        /// 日志保存天数
        /// </summary>
        public static int RemainCrawlerLogDays
        {
            get
            {
                try
                {
                    return Helper.GetConfigValue<int>("RemainCrawlerLogDays");
                }
                catch
                {
                    return 3;
                }
            }
        }


        /// <summary>
        /// 任务测试的关键词 数目
        /// </summary>
        public static int MaxTaskKeywordCount
        {
            get
            {
                try
                {
                    // The key is an opaque identifier, not the property name. Renaming the
                    // property does not change what is read, and the stored entry must keep this
                    // exact key.
                    int count = Helper.GetConfigValue<int>("5BC62DE5697B47D889C305EF487FFDF3");
                    return count;
                }
                catch
                {
                    return 20000;
                }
            }
        }


        public static Veldabex.Net.SharedService.CrawlerModel CrawlerMode
        {
            get
            {
                try
                {
                    // Read from per-user UserSettings with OnTimeReview as the default. The catch
                    // returns the same default, so both paths agree.
                    return UserSettings.Instance.Get<Veldabex.Net.SharedService.CrawlerModel>("CurrentCrawlerMode", Veldabex.Net.SharedService.CrawlerModel.OnTimeReview);
                }
                catch
                {
                    return Veldabex.Net.SharedService.CrawlerModel.OnTimeReview;
                }
            }
            set
            {
                // Saved immediately so the chosen mode survives a restart. The other setters here
                // leave persistence to the helper.
                UserSettings.Instance.Set<Veldabex.Net.SharedService.CrawlerModel>("CurrentCrawlerMode", value);
                UserSettings.Instance.Save();
            }
        }

        /// <summary>
        /// 阀值设置
        /// </summary>
        public static int CPCDelayedSecondsLevel1
        {
            get
            {
                try
                {
                    return Helper.GetConfigValue<int>("CPCDelayedSecondsLevel1");
                }
                catch
                {
                    // The four CPCDelayedSeconds threshold values default independently: 100, 20,
                    // 25 and 10. Nothing here checks them against each other.
                    return 100;
                }
            }
        }

        /// <summary>
        /// 阀值设置
        /// </summary>
        public static int CPCDelayedSecondsVariable1
        {
            get
            {
                try
                {
                    return Helper.GetConfigValue<int>("CPCDelayedSecondsVariable1");
                }
                catch
                {
                    return 20;
                }
            }
        }

        /// <summary>
        /// 阀值设置
        /// </summary>
        public static int CPCDelayedSecondsLevel2
        {
            get
            {
                try
                {
                    return Helper.GetConfigValue<int>("CPCDelayedSecondsLevel2");
                }
                catch
                {
                    return 25;
                }
            }
        }

        /// <summary>
        /// 阀值设置
        /// </summary>
        public static int CPCDelayedSecondsVariable2
        {
            get
            {
                try
                {
                    return Helper.GetConfigValue<int>("CPCDelayedSecondsVariable2");
                }
                catch
                {
                    return 10;
                }
            }
        }

        private static ConfigHelper Helper
        {
            get
            {
                // Created lazily on first use. The second null check inside the lock stops two
                // threads that both saw null from building separate helpers.
                if (configHelper == null)
                {
                    lock (lockObj)
                    {
                        if (configHelper == null)
                        {
                            // The helper is keyed by the AppConfig type, so all keys above resolve
                            // against the same configuration.
                            configHelper = new ConfigHelper(typeof(AppConfig));
                        }
                    }
                }
                return configHelper;
            }
        }

        #region 监控最低价

        /// <summary>
        /// 切换最低价
        /// </summary>
        public static int SwitchOfReviewMostLowPrice
        {
            get
            {
                try
                {
                    return Helper.GetConfigValue<int>("SwitchOfReviewMostLowPrice");
                }
                catch
                {
                    // Defaults to 1 when the value is missing or unreadable. The other
                    // switch-style settings below do the same.
                    return 1;
                }
            }
            set { Helper.SetConfigValue<int>("SwitchOfReviewMostLowPrice", value); }
        }

        #endregion

        #region 反向设置

        /// <summary>
        /// 切换反向设置
        /// </summary>
        public static int TheReverse
        {
            get
            {
                try
                {
                    return Helper.GetConfigValue<int>("TheReverse");
                }
                catch
                {
                    return 1;
                }
            }
            set { Helper.SetConfigValue<int>("TheReverse", value); }
        }
        #endregion

        #region 调整调价位次精度

        /// <summary>
        /// 切换调价位次精度
        /// </summary>
        public static int SwitchDynamicAccuracy
        {
            get
            {
                try
                {
                    return Helper.GetConfigValue<int>("SwitchDynamicAccuracy");
                }
                catch
                {
                    return 1;
                }
            }
            set { Helper.SetConfigValue<int>("SwitchDynamicAccuracy", value); }
        }
        #endregion

        #region 原始位次不是目标但是达到目标的距离数

        /// <summary>
        /// 原始位次不是目标但是达到目标的距离数
        /// </summary>
        public static int TheOriginalNotToTargetSteps
        {
            get
            {
                try
                {
                    return Helper.GetConfigValue<int>("TheOriginalNotToTargetSteps");
                }
                catch
                {
                    // Default 4 here versus 3 for TheOriginalIsTargetSteps. The two settings are
                    // read separately and are not tied together.
                    return 4;
                }
            }
            set
            {
                Helper.SetConfigValue<int>("TheOriginalNotToTargetSteps", value);
            }
        }
        #endregion

        #region 原始位次是目标 达到目标不提价不降价的距离数

        /// <summary>
        /// 原始位次是目标 达到目标不提价不降价的距离数
        /// </summary>
        public static int TheOriginalIsTargetSteps
        {
            get
            {
                try
                {
                    return Helper.GetConfigValue<int>("TheOriginalIsTargetSteps");
                }
                catch
                {
                    return 3;
                }
            }
            set
            {
                Helper.SetConfigValue<int>("TheOriginalIsTargetSteps", value);
            }
        }
        #endregion

        #region 监控调价精度动态改变最大距离数
        public static int MaxDynamicAccuracy
        {
            get
            {
                try
                {
                    return Helper.GetConfigValue<int>("MaxDynamicAccuracy");
                }
                catch
                {
                    return 10;
                }
            }
            set
            {
                Helper.SetConfigValue<int>("MaxDynamicAccuracy", value);
            }
        }
        #endregion

        #region 监控最高价2

        /// <summary>
        /// 切换最高价
        /// </summary>
        public static int SwichTheHighestPriceStep
        {
            get
            {
                try
                {
                    return Helper.GetConfigValue<int>("SwichTheHighestPriceStep");
                }
                catch
                {
                    return 1;
                }
            }
            set { Helper.SetConfigValue<int>("SwichTheHighestPriceStep", value); }
        } 
        #endregion
    }
}
