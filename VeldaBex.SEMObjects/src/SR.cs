/*
 * Holds the resource keys and the lookup behind the SR accessors. Each constant in Keys has a
 * value equal to its own name. Lookups use a ResourceManager built from SR's full type name and
 * its assembly, with an optional culture shared by all callers. The overloads with arguments also
 * format the resource with the current culture.
 */
namespace VeldaBex.SEMObjects
{
    using System.Globalization;

    /// <summary>
    ///		对资源管理器的非常简单的访问。
    /// </summary>
    partial class SR
    {
        /// <summary>
        /// Nested inside SR, so its resource manager and culture are static and apply to every SR
        /// accessor at once.
        /// </summary>
        public class Keys
        {
            public const string CopyNotSupportedError = "CopyNotSupportedError";

            public const string GeneralPropertyValidationError = "GeneralPropertyValidationError";
            public const string GeneralObjectValidationError = "GeneralObjectValidationError";
            public const string TextEmptyError = "TextEmptyError";
            public const string TextFieldLengthError = "TextFieldLengthError";
            public const string InvalidSpaceError = "InvalidSpaceError";
            public const string InvalidCharError = "InvalidCharError";
            public const string MoreKeywordsError = "MoreKeywordsError";
            public const string UrlError = "UrlError";

            public const string ObjectType_User = "ObjectType_User";
            public const string ObjectType_Account = "ObjectType_Account";
            public const string ObjectType_PhoenixCampaign = "ObjectType_PhoenixCampaign";
            public const string ObjectType_PhoenixAdGroup = "ObjectType_PhoenixAdGroup";
            public const string ObjectType_PhoenixAd = "ObjectType_PhoenixAd";
            public const string ObjectType_PhoenixKeyword = "ObjectType_PhoenixKeyword";

            public const string SearchEngine_Phoenix = "SearchEngine_Phoenix";

            public const string SEMObjectStatus_Original = "SEMObjectStatus_Original";
            public const string SEMObjectStatus_New = "SEMObjectStatus_New";
            public const string SEMObjectStatus_Changed = "SEMObjectStatus_Changed";
            public const string SEMObjectStatus_Deleted = "SEMObjectStatus_Deleted";
            public const string SEMObjectStatus_Unknown = "SEMObjectStatus_Unknown";




            /// <summary>
            /// These four keys supply the names that SEMObjectDefaultNameLookup reads once in its
            /// static constructor.
            /// </summary>
            public const string PhoenixCampaign_defaultName  = "PhoenixCampaign_defaultName";
            public const string PhoenixAdGroup_defaultName       = "PhoenixAdGroup_defaultName";
            public const string PhoenixAd_defaultName                    = "PhoenixAd_defaultName";
            public const string PhoenixKeyword_defaultName           = "PhoenixKeyword_defaultName";

            /// <summary>
            /// 本程序集的资源管理器
            /// </summary>
            private static System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(typeof(SR).FullName, typeof(SR).Module.Assembly);

            /// <summary>
            /// 查找资源时使用的 CultureInfo
            /// </summary>
            private static System.Globalization.CultureInfo _culture = null;


            /// <summary>
            /// 禁止直接创建本类。
            /// </summary>
            private Keys() { }

            /// <summary>
            /// 获取此类使用的当前 CultureInfo 对象。
            /// </summary>
            /// <devdoc>
            /// 允许覆盖嵌套类型的 CultureInfo 属性。
            /// 为嵌套的 key 类添加一个“Code-gen”(代码生成)规则以支持此属性。
            /// </devdoc>
            public static System.Globalization.CultureInfo Culture
            {
                get { return SR.Keys._culture; }
                // Static and shared by all threads. Setting it changes the lookup culture for
                // every later SR call.
                set { SR.Keys._culture = value; }
            }

            /// <summary>
            /// 对所有的Keys生成方法的支持项
            /// </summary>
            /// <param name="key">要获取资源的key</param>
            /// <returns>相关的资源</returns>
            public static string GetString(string key)
            {
                // A null culture makes ResourceManager use the current UI culture. A missing key
                // returns null here.
                return SR.Keys.resourceManager.GetString(key, SR.Keys._culture);
            }

            /// <summary>
            /// 获取带一个参数的格式化资源
            /// </summary>
            /// <param name="key">要获取资源的key</param>
            /// <param name="arg0">格式化参数</param>
            /// <returns>相关的资源</returns>
            public static string GetString(string key, object arg0)
            {
                // Lookup and formatting can use different cultures. The text is chosen with
                // _culture, or the UI culture when that is null, while arg0 is formatted with
                // CurrentCulture, which decides things such as number separators.
                return string.Format(CultureInfo.CurrentCulture, SR.Keys.resourceManager.GetString(key, SR.Keys._culture), arg0);
            }

            /// <summary>
            /// 获取带两个参数的格式化资源
            /// </summary>
            /// <param name="key">要获取资源的key</param>
            /// <param name="arg0">第一个格式化参数</param>
            /// <param name="arg1">第二个格式化参数</param>
            /// <returns>相关的资源</returns>
            public static string GetString(string key, object arg0, object arg1)
            {
                // If the key is missing, the null format string makes string.Format throw
                // ArgumentNullException, unlike the one-argument GetString, which returns null.
                return string.Format(CultureInfo.CurrentCulture, SR.Keys.resourceManager.GetString(key, SR.Keys._culture), arg0, arg1);
            }
        }
    }
}
