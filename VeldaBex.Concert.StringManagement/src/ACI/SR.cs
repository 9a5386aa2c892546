/*
 * Holds the ACI area's resource keys as nested classes of string constants and resolves them to
 * localized text under the scope Base\Business\ACI. A caller passes a constant such as
 * Modules.KeywordProfile to the static GetString. That method builds one SR on first use and hands
 * the key to the inherited GetStringCore. Because GetPath is virtual, that core call prefixes the
 * key with this class's scope. The formatting overload resolves the template the same way and then
 * fills it with string.Format.
 */
using System.IO;

namespace VeldaBex.Concert.StringManagement.ACI
{
    /// <summary>
    /// 其他分析类模块相关字符串工具
    /// </summary>
    public class SR : BusinessSR
    {
        #region Modules

        /// <summary>
        /// 模块
        /// </summary>
        public static class Modules
        {
            /// <summary>
            /// 竞争分析
            /// </summary>
            public const string CompetitionAnalysis = "Modules_CompetitionAnalysis";

            /// <summary>
            /// 关键词详情
            /// </summary>
            public const string KeywordProfile = "Modules_KeywordProfile";

            /// <summary>
            /// 有效创意
            /// </summary>
            public const string EffectualAd = "Modules_EffectualAd";

            /// <summary>
            /// 排名分析
            /// </summary>
            public const string RankingAnalysis = "Modules_RankingAnalysis";
        }

        #endregion

        #region CorrelationTypes

        /// <summary>
        /// 相关程度类型
        /// </summary>
        public static class CorrelationTypes
        {
            #region 相关程度

            /// <summary>
            /// 竞争强度
            /// </summary>
            public const string CompetitiveStrength = "CorrelationTypes_CompetitiveStrength";

            /// <summary>
            /// 展示占比
            /// </summary>
            public const string DisplayRate = "CorrelationTypes_DisplayRate";

            /// <summary>
            /// 平均排名
            /// </summary>
            public const string AveragePosition = "CorrelationTypes_AveragePosition";

            #endregion
        }

        #endregion

        #region RankingAnalysis

        /// <summary>
        /// 主线标题
        /// </summary>
        public static class RankingAnalysis
        {
            /// <summary>
            /// Each value equals its member name, class prefix included. Only the literal reaches
            /// the lookup, so changing the text breaks the match with the string table, while
            /// renaming the member does not.
            /// </summary>
            public const string RankingAnalysis_MainLineTopFour = "RankingAnalysis_MainLineTopFour";

            public const string RankingAnalysis_MainLineTopEight = "RankingAnalysis_MainLineTopEight";

            public const string RankingAnalysis_SideBarTopFour = "RankingAnalysis_SideBarTopFour";

            public const string RankingAnalysis_SideBarTopEight = "RankingAnalysis_SideBarTopEight";
        }

        #endregion

        /// <summary>
        /// Each of the four *App classes holds a Title whose value carries its class name. For
        /// example, KeywordProfileApp.Title is looked up as
        /// Base\Business\ACI\KeywordProfileApp_Title, so the four same-named Title members map to
        /// distinct keys.
        /// </summary>
        public static class CompetitionAnalysisApp
        {
            public const string Title = "CompetitionAnalysisApp_Title";
        }

        public static class KeywordProfileApp
        {
            public const string Title = "KeywordProfileApp_Title";
        }

        public static class EffectualAdApp
        {
            public const string Title = "EffectualAdApp_Title";
        }

        public static class RankingAnalysisApp
        {
            public const string Title = "RankingAnalysisApp_Title";
        }

        /// <summary>
        /// Here the member names repeat the class prefix as well. For example,
        /// ConfigurationApp.ConfigurationApp_DomainError maps to the key
        /// ConfigurationApp_DomainError.
        /// </summary>
        public static class ConfigurationApp
        {
            /// <summary>
            /// 导入页面说明
            /// </summary>
            public const string ConfigurationApp_ImportDesc = "ConfigurationApp_ImportDesc";

            /// <summary>
            /// 域名错误提示
            /// </summary>
            public const string ConfigurationApp_DomainError = "ConfigurationApp_DomainError";

            /// <summary>
            /// 页面左侧配额导航根节点
            /// </summary>
            public const string ConfigurationApp_QuotaRootNode = "ConfigurationApp_QuotaRootNode";

            /// <summary>
            /// 页面左侧配额导航Loading提示
            /// </summary>
            public const string ConfigurationApp_QuotaLoadingText = "ConfigurationApp_QuotaLoadingText";

            /// <summary>
            /// 页面竞争者设置边栏根节点
            /// </summary>
            public const string ConfigurationApp_CompetitorSetting_Title = "ConfigurationApp_CompetitorSetting_Title";

            /// <summary>
            /// 页面推广者设置边栏根节点
            /// </summary>
            public const string ConfigurationApp_AdvertiserSetting_Title = "ConfigurationApp_AdvertiserSetting_Title";
        }

        #region Commands

        /// <summary>
        /// 竞争分析平台栏的命令名称
        /// </summary>
        public static class Commands
        {
            /// <summary>
            /// 刚装进系统时竞争分析Ribbon菜单默认选中的Ribbon菜单
            /// </summary>
            public const string RibbonHome = "Commands_RibbonHome";
        }

        #endregion

        #region Navigator

        /// <summary>
        /// 导航条
        /// </summary>
        public static class Navigator
        {
            public const string AppName = "Navigator_AppName";
        }

        #endregion


        /// <summary>
        /// Instance used only by the static GetString overloads below. It is created on the first
        /// call and then reused.
        /// </summary>
        private static SR obj = null;

        /// <summary>
        /// 获取名称对应的本地化字符串的值，缺省区域为系统默认
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>字符串值</returns>
        /// <remarks>仅提供给从BusinessSR派生的类使用。</remarks>
        public static new string GetString(string name)
        {
            // The instance must be an SR and not a BusinessSR, so that the virtual GetPath inside
            // GetStringCore yields the ACI scope.
            if (obj == null)
            {
                obj = new SR();
            }
            // The key handed down always carries this class's full path, whichever class declared
            // the constant. An inherited key such as OkayButtonText is therefore searched as
            // Base\Business\ACI\OkayButtonText here.
            return obj.GetStringCore(name);
        }



        /// <summary>
        /// 获取名称对应的本地化字符串的值，并带有格式化参数，缺省区域为系统默认
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="args">格式化参数</param>
        /// <returns>字符串值</returns>
        /// <remarks>仅提供给从BusinessSR派生的类使用。</remarks>
        public static new string GetString(string name, params object[] args)
        {
            // A null name returns null before any lookup, so string.Format never receives a null
            // template.
            if (name == null)
            {
                return null;
            }
            // The name parameter is reused to hold the resolved template. This call binds to this
            // class's one-argument overload, so the ACI scope is searched, and a missing key ends
            // in null rather than an exception.
            if ((name = GetString(name)) == null)
            {
                return null;
            }
            // Fills placeholders from args. For example, the template "{0} of {1}" with 3 and 8
            // gives "3 of 8". A placeholder index past the end of args makes string.Format throw
            // FormatException.
            return string.Format(name, args);
        }

        /// <summary>
        /// 返回字符串的作用域
        /// </summary>
        /// <returns>用BusinessSR字符串的作用域</returns>
        public override string GetPath()
        {
            // base returns Base\Business, so the result is Base\Business\ACI, or Base/Business/ACI
            // where the separator is a slash.
            return Path.Combine(base.GetPath(), "ACI");
        }
    }
}
