/*
 * Middle layer of the string helpers. It adds keys shared by business screens and places them
 * under the scope Base\Business. Its static GetString pair mirrors BaseSR's but works on its own
 * cached BusinessSR, so GetStringCore joins each key with Base\Business. The module SR classes
 * derive from it, hide both static overloads with their own and extend GetPath by one more
 * segment.
 */
using System.IO;

namespace VeldaBex.Concert.StringManagement
{
    /// <summary>
    /// 业务相关字符串工具字符串工具
    /// </summary>
    /// <remarks>提供本地化字符串（名称以SR结尾）的创建的基类。
    /// 一般直接调用GetString（）返回值，GetStringCore（）方法提供按作用域自动查找的功能。
    /// 子类需要重写GetPath（）方法以定义自己的字符串存储范围。</remarks>
    public class BusinessSR : BaseSR
    {
        #region 操作列

        /// <summary>
        /// 暂无用途
        /// </summary>
        public const string LocalStateColumn = "LocalStateColumn";

        /// <summary>
        /// 当前操作列表示的状态
        /// </summary>
        public const string LocalStatusColumn = "LocalStatusColumn";

        /// <summary>
        /// 暂无用途
        /// </summary>
        public const string TrackingStatusColumn = "TrackingStatusColumn";

        #endregion

        #region EditingStatus

        /// <summary>
        /// 暂无用途
        /// </summary>
        public static class EditingStatus
        {
            /// <summary>
            /// The values carry the EditingStatus_ prefix, so these four stay distinct from bare
            /// keys such as New elsewhere in the Business scope.
            /// </summary>
            public const string Original = "EditingStatus_Original";

            public const string New = "EditingStatus_New";

            public const string Changed = "EditingStatus_Changed";

            public const string Deleted = "EditingStatus_Deleted";
        }

        #endregion

        #region Format

        /// <summary>
        /// 暂无用途
        /// </summary>
        public static class Format
        {
            /// <summary>
            /// 暂无用途
            /// </summary>
            public static class Currency
            {
                /// <summary>
                /// Although nested two levels deep, the key carries both class names as one flat
                /// literal, Format_Currency_RMB.
                /// </summary>
                public const string RMB = "Format_Currency_RMB";
            }
        }

        #endregion

        #region PerformanceDataReportColumn

        /// <summary>
        /// 列标题
        /// </summary>
        public static class PerformanceColumn
        {
            /// <summary>
            /// Clicks
            /// </summary>
            public const string Clicks = "PerformanceColumn_Clicks";

            /// <summary>
            /// Impressions
            /// </summary>
            public const string Impressions = "PerformanceColumn_Impressions";

            /// <summary>
            /// Conversions
            /// </summary>
            public const string Conversions = "PerformanceColumn_Conversions";

            /// <summary>
            /// 消费
            /// </summary>
            public const string TotalCost = "PerformanceColumn_TotalCost";

            /// <summary>
            /// 平均排名
            /// </summary>
            public const string AveragePosition = "PerformanceColumn_AveragePosition";

            /// <summary>
            /// Revenue
            /// </summary>
            public const string Revenue = "PerformanceColumn_Revenue";

            /// <summary>
            /// CTR
            /// </summary>
            public const string CTR = "PerformanceColumn_CTR";

            /// <summary>
            /// CPC
            /// </summary>
            public const string CPC = "PerformanceColumn_CPC";

            /// <summary>
            /// CVR
            /// </summary>
            public const string ConversionRate = "PerformanceColumn_ConversionRate";

            /// <summary>
            /// CPA
            /// </summary>
            public const string CostPerConversion = "PerformanceColumn_CostPerConversion";

            /// <summary>
            /// CPM
            /// </summary>
            public const string CPM = "PerformanceColumn_CPM";
        }

        #endregion

        #region ValidationStatus

        /// <summary>
        /// 表示上传状态
        /// </summary>
        public static class ValidationStatus
        {
            /// <summary>
            /// 验证错误
            /// </summary>
            public const string ValidationError = "ValidationStatus_ValidationError";

            /// <summary>
            /// 下载错误
            /// </summary>
            public const string DownloadError = "ValidationStatus_DownloadError";

            /// <summary>
            /// 上传错误
            /// </summary>
            public const string UploadError = "ValidationStatus_UploadError";

            /// <summary>
            /// 已锁定
            /// </summary>
            public const string Locked = "ValidationStatus_Locked";

            /// <summary>
            /// 验证警告
            /// </summary>
            public const string ValidationWarning = "ValidationStatus_ValidationWarning";

            /// <summary>
            /// 正常
            /// </summary>
            public const string Normal = "ValidationStatus_Normal";
        }

        #endregion

        #region SearchEngines

        /// <summary>
        /// Unlike the nested groups, these engine keys have no prefix. Fetched through
        /// BusinessSR.GetString, Google is sought as Base\Business\Google.
        /// </summary>
        public const string AdCenter = "AdCenter";
        public const string Facebook = "Facebook";
        public const string Google = "Google";
        public const string BaiduClassic = "BaiduClassic";
        public const string Yahoo = "Yahoo";
        public const string Phoenix = "Phoenix";
        public const string Fenvitor = "Fenvitor";
        public const string UnknownSearchEngine = "UnknownSearchEngine";

        #endregion

        /// <summary>
        /// Here the key is a literal unlike the member name. The table entry must use that literal
        /// under the scope of whichever class performs the lookup.
        /// </summary>
        public const string UnknownExceptionErrorMessage = "A20000002";

        /// <summary>
        /// Separate from BaseSR's private obj. Each class in the chain caches its own instance so
        /// that its static GetString reports its own scope.
        /// </summary>
        private static BusinessSR obj = null;

        /// <summary>
        /// 获取名称对应的本地化字符串的值，缺省区域为系统默认
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>字符串值</returns>
        /// <remarks>仅提供给从BusinessSR派生的类使用。</remarks>
        public static string GetString(string name)
        {
            // Hides BaseSR.GetString of the same signature. BusinessSR.GetString(x) therefore
            // searches Base\Business, while BaseSR.GetString(x) still searches Base.
            if (obj == null)
            {
                // A BusinessSR and not a BaseSR, so that the overridden GetPath supplies the
                // Business segment.
                obj = new BusinessSR();
            }
            // Returns null only if neither the Current nor the Default manager holds the scoped
            // key.
            return obj.GetStringCore(name);
        }



        /// <summary>
        /// 获取名称对应的本地化字符串的值，并带有格式化参数，缺省区域为系统默认
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="args">格式化参数</param>
        /// <returns>字符串值</returns>
        /// <remarks>仅提供给从BusinessSR派生的类使用。</remarks>
        public static string GetString(string name, params object[] args)
        {
            // Null is returned for a null name and for an absent key. Only a resolved template
            // reaches string.Format.
            if (name == null)
            {
                return null;
            }
            // Binds to the one-argument overload of this class, so the template comes from
            // Base\Business.
            if ((name = GetString(name)) == null)
            {
                return null;
            }
            // For example, the template "{0} clicks" with args 12 gives "12 clicks".
            return string.Format(name, args);
        }

        /// <summary>
        /// 返回字符串的作用域
        /// </summary>
        /// <returns>用BusinessSR字符串的作用域</returns>
        public override string GetPath()
        {
            // Yields Base\Business on Windows. The module SR classes reach this through
            // base.GetPath() and append their own segment.
            return Path.Combine(base.GetPath(), "Business");
        }
    }
}
