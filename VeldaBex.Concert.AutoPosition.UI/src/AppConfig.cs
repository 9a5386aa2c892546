/*
 * Supplies the AutoPosition program's tunable values as static properties. Each getter reads a
 * named key and falls back to a hard-coded default whenever the read throws, so callers always get
 * a usable value. Most properties go through one lazily created ConfigHelper bound to the
 * AppConfig type. TimeToGetPerformance, SaveRecord and CrawlerMode instead use
 * UserSettings.Instance, and the first two build per-user keys from
 * AutoBidManagement.VeldabexUserName. Setters write back to the same store but handle failure
 * differently: some swallow exceptions, SaveRecord writes false instead, and the rest let the
 * exception reach the caller.
 */
using VeldaBex.Concert.AutoPosition.Management;
using VeldaBex.Concert.Configuration;
using VeldaBex.Concert.CrawlEngine.Crawler;
using VeldaBex.Concert.Fenvitor.Connector.LocalProvider;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.DradaLia;
using VeldaBex.Concert.StringManagement;
using VeldaBex.Shared;
using System;
namespace VeldaBex.Concert.AutoPosition.UI
{
    /// <summary>
    /// AutoPosition程序独有的配置属性
    /// </summary>
    internal static class AppConfig
    {
        /// <summary>
        /// Used only inside Helper, where it guards the one-time creation of configHelper.
        /// </summary>
        private static object lockObj = new object();

        /// <summary>
        /// Stays null until the first Helper access creates it; after that it is reused for every
        /// read and write in this class.
        /// </summary>
        private static ConfigHelper configHelper;
 
        /// <summary>
        /// 获取抓取24小时实时排名关键词的最大数量
        /// </summary>
        public static int GetPositionMaxCount
        {
            // Any exception from the read yields 100 instead, so callers never see a configuration
            // error from this property.
            get
            {
                try
                {
                    return Helper.GetConfigValue<int>("GetPositionMaxCount");
                }
                catch 
                {
                    return 100;
                }
            }
        }

        /// <summary>
        /// Defaults to 0.5 when the read throws. Nothing here checks that the configured value
        /// stays below MaxAutoEpsilon, so the two keys must be kept consistent when edited.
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
                    return 0.5M;
                }                
            }
        }

        /// <summary>
        /// Falls back to 4 on any read failure; with the defaults, the minimum (0.5) stays below
        /// the maximum (4).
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
                    return 4;
                }                
            }
        }

        /// <summary>
        /// Defaults to 0.04 on a failed read. Because the type is decimal, fractional values like
        /// this one are held exactly rather than with binary rounding.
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
                    return 0.04M;
                }                
            }
        }

        /// <summary>
        /// Reads as "0" when the key cannot be read. The setter swallows any write failure, so a
        /// caller cannot tell whether the new version was stored, and a later get may still return
        /// the old value or "0".
        /// </summary>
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
                    Helper.SetConfigValue<string>("CrawlerConfigVersion",value);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 获取每个用户可以拥有的最大任务个数
        /// </summary>
        public static int MaxTaskCount
        {
            // Falls back to 20 when the key cannot be read; there is no setter.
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

        /// <summary>
        /// 获取cookie设置的版本
        /// </summary>
        public static string CookieSettingVersion
        {
            // The key name comes from SR.UserSetting_CrawlSetting_Version rather than a literal. A
            // failed read returns "0", the same fallback as CrawlerConfigVersion.
            get
            {
                try
                {
                    return Helper.GetConfigValue<string>(SR.UserSetting_CrawlSetting_Version);
                }
                catch 
                {
                    return "0";
                }
            }
            // Unlike the CrawlerConfigVersion setter, this setter does not catch a write failure,
            // so the exception propagates to the caller.
            set
            {
                Helper.SetConfigValue<string>(SR.UserSetting_CrawlSetting_Version, value);
            }
        }

        /// <summary>
        /// 获取或设置自动生成关键词投放效果报告的执行时间
        /// </summary>
        public static int TimeToGetPerformance
        {
            // The key is built from AutoBidManagement.VeldabexUserName, so each user name has its
            // own value. 90 is both the store's default for an absent key and the fallback when
            // the call throws.
            get
            {
                try
                {
                    return UserSettings.Instance.Get<int>(SR.UserSetting_TimeToGetPerformance(AutoBidManagement.VeldabexUserName), 90);
                }
                catch
                {
                    return 90;
                }
            }
            // Write errors are swallowed. Unlike CrawlerMode, this setter does not call
            // UserSettings.Instance.Save.
            set
            {
                try
                {
                    UserSettings.Instance.Set<int>(SR.UserSetting_TimeToGetPerformance(AutoBidManagement.VeldabexUserName), value);
                }
                catch 
                {

                }

            }
        }

        /// <summary>
        /// 获取或设置是否保存关键词投放效果报告
        /// </summary>
        public static bool SaveRecord
        {
            // Uses a per-user key, as TimeToGetPerformance does; the result is false both when the
            // key is absent and when the read throws.
            get
            {
                try
                {
                    return UserSettings.Instance.Get<bool>(SR.UserSetting_SaveRecord(AutoBidManagement.VeldabexUserName), false);
                }
                catch
                {
                    return false;
                }
            }
            set
            {
                try
                {
                    UserSettings.Instance.Set<bool>(SR.UserSetting_SaveRecord(AutoBidManagement.VeldabexUserName), value);
                }
                catch 
                {
                    // If writing the requested value throws, false is written instead. An
                    // exception from this second write is not caught and reaches the caller.
                    UserSettings.Instance.Set<bool>(SR.UserSetting_SaveRecord(AutoBidManagement.VeldabexUserName), false);
                }
            }
        }

        /// <summary>
        /// 删除超过日志天数的日志文件
        /// </summary>
        public static int RemainLogDays
        {
            // Defaults to 3 when unreadable; the value is read-only here.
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
        /// 获取或设置最后一次清除日志的日期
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
                    // The fallback is one day before now, formatted yyyyMMdd, so the caller still
                    // receives a date string in the expected form when the key is missing.
                    return DateTime.Now.AddDays(-1).ToString("yyyyMMdd");
                }
            }
            set
            {
                // The value is stored as given. Nothing checks that it follows the yyyyMMdd form
                // that the getter's fallback produces, and write failures propagate.
                Helper.SetConfigValue<string>("LastLogCleanDate", value);
            }
        }
        /// <summary>
        /// 获取或设置立即修复数据恢复的时间阈值（秒）
        /// </summary>
        public static int CpcDelayedSeconds
        {
            get
            {
                try
                {
                    // The stored key is spelled CPCDelayedSeconds while the property is
                    // CpcDelayedSeconds; anything editing the setting directly must use the key's
                    // spelling. The default is 60.
                    return Helper.GetConfigValue<int>("CPCDelayedSeconds");
                }
                catch 
                {
                    return 60;
                }
            }
            set
            {
                Helper.SetConfigValue<int>("CPCDelayedSeconds", value);
            }
        }

        /// <summary>
        ///获取或设置价格保护开关的状态
        /// </summary>
        public static int PriceProtectionStatus
        {
            get
            {
                try
                {
                    // Stored as an int rather than a bool. This property, PriceProtection and
                    // DefaultPriceProtection all fall back to 0, and none of their setters catch
                    // write failures.
                    return Helper.GetConfigValue<int>("PriceProtectionStatus");
                }
                catch 
                {
                    return 0;
                }
            }
            set
            {
                Helper.SetConfigValue<int>("PriceProtectionStatus", value);
            }
        }

        /// <summary>
        /// 获取或设置价格保护的比例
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
            set
            {
                Helper.SetConfigValue<int>("PriceProtection", value);
            }
        }

        /// <summary>
        /// 获取或设置系统默认的价格保护比例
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
            set
            {
                Helper.SetConfigValue<int>("DefaultPriceProtection", value);
            }
        }

        /// <summary>
        /// 获取或设置回退的比例
        /// </summary>
        public static int RollBackPercentage
        {
            get
            {
                try
                {
                    // Unlike the three price-protection values, this falls back to 90 instead of
                    // 0; its setter also lets write failures propagate.
                    return Helper.GetConfigValue<int>("RollBackPercentage");
                }
                catch 
                {
                    return 90;
                }
            }
            set
            {
                Helper.SetConfigValue<int>("RollBackPercentage", value);
            }
        }

        /// <summary>
        /// 根据事故次数获取立即修复数据的延长倍数
        /// </summary>
        public static int CPCDelayedMulriple
        {
            get
            {
                try
                {
                    // The key keeps the property's spelling, CPCDelayedMulriple. The default is 2,
                    // and there is no setter.
                    return Helper.GetConfigValue<int>("CPCDelayedMulriple");
                }
                catch 
                {
                    return 2;
                }
            }
        }

        /// <summary>
        /// 获取立即修复的最大线程数
        /// </summary>
        public static int BidEngineMaxThreadCount
        {
            get
            {
                try
                {
                    // Defaults to 50 when unreadable; read-only here.
                    return Helper.GetConfigValue<int>("BidEngineMaxThreadCount");
                }
                catch 
                {
                    return 50;
                }
            }
        }

        /// <summary>
        /// 获取验证所有关键词异常的创意数量
        /// </summary>
        public static int AbnormalAdNummer
        {
            get
            {
                try
                {
                    // Defaults to 2 when the key cannot be read.
                    return Helper.GetConfigValue<int>("AbnormalAdNummer");
                }
                catch
                {
                    return 2;
                }
            }
        }

        /// <summary>
        /// 获取1点与3点的抓取失败重试次数
        /// </summary>
        public static int NoImpressionRetryTime
        {
            get
            {
                try
                {
                    // Defaults to 4 when unreadable. Its companion NoImpressionDelayedSeconds
                    // defaults to 60; neither has a setter.
                    return Helper.GetConfigValue<int>("NoImpressionRetryTime");
                }
                catch 
                {
                    return 4;
                }
            }
        }

        /// <summary>
        /// 获取1点与3点的抓取失败再抓取的间隔秒数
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
        /// 获取没有数据变更的间隔秒数
        /// </summary>
        public static int NoChangeDelayedSeconds
        {
            get
            {
                try
                {
                    // Defaults to 20. Unlike the getter, the setter does not catch failures.
                    return Helper.GetConfigValue<int>("NoChangeDelayedSeconds");
                }
                catch 
                {
                    return 20;
                }
            }
            set
            {
                Helper.SetConfigValue<int>("NoChangeDelayedSeconds", value);
            }
        }

        /// <summary>
        /// 获取或设置立即修复的延长时间
        /// </summary>
        public static int InstantReviewTime
        {
            get
            {
                try
                {
                    // This call uses the GetConfigValue overload that takes a default, so an
                    // absent key already yields 60 from the helper. The catch returns the same 60
                    // for any other exception.
                    return Helper.GetConfigValue<int>("InstantReviewTime",60);
                }
                catch 
                {
                    return 60;
                }
            }
            set
            {
                Helper.SetConfigValue<int>("InstantReviewTime", value);
            }
        }

        /// <summary>
        /// 删除超过日志天数的日志文件
        /// </summary>
        public static int RemainCrawlerLogDays
        {
            get
            {
                try
                {
                    // Uses its own key, separate from RemainLogDays, although both default to 3.
                    return Helper.GetConfigValue<int>("RemainCrawlerLogDays");
                }
                catch
                {
                    return 3;
                }
            }
        }

        /// <summary>
        /// 每个账户允许存在的最大关键词I心智
        /// </summary>
        public static int MaxTaskKeywordCount
        {
            get
            {
                try
                {
                    // The key is an opaque identifier rather than a descriptive name, and this
                    // property is the only place here that reads it; a failed read gives 20000.
                    var keywordCount = Helper.GetConfigValue<int>("5BC62DE5697B47D889C305EF487FFDF3");
                    return keywordCount;
                }
                catch
                {
                    return 20000;
                }
            }
        }

        /// <summary>
        /// Reads UserSettings.Instance under a fixed key shared by all users rather than a per-user
        /// key. An absent key returns Pools, but an exception returns Simple, so the two failure
        /// paths yield different modes.
        /// </summary>
        public static BaiduCrawlMode CrawlerMode
        {
            get
            {
                try
                {
                    return UserSettings.Instance.Get<BaiduCrawlMode>("CurrentCrawlerMode", BaiduCrawlMode.Pools);
                }
                catch 
                {
                    return BaiduCrawlMode.Simple;
                }
            }
            set
            { 
                // This is the only setter in the class that calls UserSettings.Instance.Save after
                // writing.
                UserSettings.Instance.Set<BaiduCrawlMode>("CurrentCrawlerMode",value);
                UserSettings.Instance.Save();
            }
        }

        /// <summary>
        /// 全局CPC发生变化，N秒后再攥取的时间阈值
        /// <para>第一次延长的时间阈值（秒数）</para>
        /// </summary>
        public static int CPCDelayedSecondsLevel1
        {
            get
            {
                try
                {
                    // Level1 and Variable1 default to 100 and 20, and Level2 and Variable2 to 25
                    // and 10. All four are read-only and take their default on any read failure.
                    return Helper.GetConfigValue<int>("CPCDelayedSecondsLevel1");
                }
                catch
                {
                    return 100;
                }
            }
        }

        /// <summary>
        /// 全局CPC发生变化，N秒后再攥取的时间阈值
        /// <para>第一次延长的时间波幅</para>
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
        /// 全局CPC发生变化，N秒后再攥取的时间阈值
        /// <para>第二次延长的时间阈值（秒数）</para>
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
        /// 全局CPC发生变化，N秒后再攥取的时间阈值
        /// <para>第二次延长的时间波幅</para>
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



        /// <summary>
        /// Creates the shared ConfigHelper lazily with double-checked locking. The outer null test
        /// skips the lock once the helper exists; the inner test inside lock(lockObj) stops two
        /// threads that both saw null from each creating one. The helper is built with
        /// typeof(AppConfig), and every key above is read through it.
        /// </summary>
        private static ConfigHelper Helper
        {
            get
            {
                if (configHelper == null)
                {
                    lock (lockObj)
                    {
                        if (configHelper == null) configHelper = new ConfigHelper(typeof(AppConfig));
                    }
                }
                return configHelper; 
            }
        }

    }
}
