/*
 * Keeps the resource keys of the Portfolio optimization screens in one nested class and resolves
 * them against the scope Base\Business\APO. On its first call, the static GetString creates one
 * SR. It then hands the key to the inherited GetStringCore, which tries the current string manager
 * and then the default one. The two-argument overload resolves the template first and formats it
 * afterwards. Only the scope segment returned by GetPath sets these lookups apart from those of
 * the other BusinessSR subclasses.
 */
using System.IO;

namespace VeldaBex.Concert.StringManagement.APO
{
    /// <summary>
    /// Portfolio优化模块相关字符串工具
    /// </summary>
    public class SR : BusinessSR
    {
        /// <summary>
        /// The members sit flat in one class. Their values start with PortfolioOptimization_,
        /// except Error_GettingPosition_Timeout and Optimization_Version_Limit, whose keys lack
        /// that prefix although they are reached through this class.
        /// </summary>
        public static class PortfolioOptimization
        {
            public const string PortfolioOptimization_EstimatedConversions = "PortfolioOptimization_EstimatedConversions";              //预估转化数
            public const string PortfolioOptimization_Conversions = "PortfolioOptimization_Conversions";              // 最近一天转化数
            public const string PortfolioOptimization_NoActualOptimizationData = "PortfolioOptimization_NoActualOptimizationData";
            public const string PortfolioOptimization_DisabledPortfolioOptimization = "PortfolioOptimization_DisabledPortfolioOptimization";
            public const string PortfolioOptimization_Disabled = "PortfolioOptimization_Disabled";
            public const string PortfolioOptimization_Enabled = "PortfolioOptimization_Enabled";
            /// <summary>
            /// The stored key is the literal itself. Under the APO scope it becomes
            /// Base\Business\APO\Error_GettingPosition_Timeout, a different full key from the same
            /// name fetched through another SR class.
            /// </summary>
            public const string Error_GettingPosition_Timeout = "Error_GettingPosition_Timeout";        //超时请重试
            public const string PortfolioOptimization_CampaignChanged = "PortfolioOptimization_CampaignChanged";      // 创建规则被修改，请重新生成结果进行优化
            public const string PortfolioOptimization_CampaignExistAPO = "PortfolioOptimization_CampaignExistAPO";       // 推广组已经设置为Portfolio优化
            public const string PortfolioOptimization_CampaignExistPositionBase = "PortfolioOptimization_CampaignExistPositionBase";        // 推广组已经设置为排名toolbox
            public const string PortfolioOptimization_CampaignExistRuleBase = "PortfolioOptimization_CampaignExistRuleBase";      // 推广组已经设置为规则工具
            public const string PortfolioOptimization_CampaignNotExistValidConversion = "PortfolioOptimization_CampaignNotExistValidConversion";     // 推广组不存在有效转化
            public const string PortfolioOptimization_CampaignPaused = "PortfolioOptimization_CampaignPaused";     // 推广组是暂停状态
            /// <summary>
            /// Completion_Finish and Finish are two distinct keys, each resolved on its own, even
            /// if their texts match.
            /// </summary>
            public const string PortfolioOptimization_Completion_Finish = "PortfolioOptimization_Completion_Finish";        // 完成
            public const string PortfolioOptimization_Completion_Text = "PortfolioOptimization_Completion_Text";    // 执行向导
            public const string PortfolioOptimization_CPAIsZero = "PortfolioOptimization_CPAIsZero";    // CPA不能为0
            public const string PortfolioOptimization_CPARange = "PortfolioOptimization_CPARange";  // 您的目标CPA不可低于CPA下限
            /// <summary>
            /// The Step1 to Step5 titles and the Description_Step1 to Description_Step5 texts are
            /// separate keys, so each numbered step has two table entries.
            /// </summary>
            public const string PortfolioOptimization_Description_Step1 = "PortfolioOptimization_Description_Step1";         // 请选择您想进行优化的推广组
            public const string PortfolioOptimization_Description_Step2 = "PortfolioOptimization_Description_Step2";    // 请将待优化的关键词添加到优化的词组里，系统将会对每个词组进行单独关键词优化
            public const string PortfolioOptimization_Description_Step3 = "PortfolioOptimization_Description_Step3";    // 新增的关键词不会匹配任何一个词组，系统会自动将其加入到“其他”词组之中。
            public const string PortfolioOptimization_Description_Step4 = "PortfolioOptimization_Description_Step4";    // 请为每一个词组设定优化目标CPA，您可以设定高于或低于当前词组实际的CPA
            public const string PortfolioOptimization_Description_Step5 = "PortfolioOptimization_Description_Step5";    // 点击完成后，您的Portfolio优化任务将在此列表显示
            public const string PortfolioOptimization_Finish = "PortfolioOptimization_Finish";  // 完成
            public const string PortfolioOptimization_LastCPA = "PortfolioOptimization_LastCPA";    // 上次优化CPA
            public const string PortfolioOptimization_NameIsEmpty = "PortfolioOptimization_NameIsEmpty";  // Portfolio优化名称不能为空
            public const string PortfolioOptimization_NameIsExist = "PortfolioOptimization_NameIsExist";    // 已经存在此Portfolio优化名称
            public const string PortfolioOptimization_NoBaiduAccount = "PortfolioOptimization_NoBaiduAccount";    // 未选择需优化的账号
            public const string PortfolioOptimization_NoCampaign = "PortfolioOptimization_NoCampaign";    // 未选择需优化的推广组
            public const string PortfolioOptimization_NoConvertion = "PortfolioOptimization_NoConvertion";    // 未选择转化号
            public const string PortfolioOptimization_RenderResult_ExportSheetName = "PortfolioOptimization_RenderResult_ExportSheetName";              // 导出账单
            public const string PortfolioOptimization_Step1 = "PortfolioOptimization_Step1";    // 选择推广组
            public const string PortfolioOptimization_Step2 = "PortfolioOptimization_Step2";    // 创建词组
            public const string PortfolioOptimization_Step3 = "PortfolioOptimization_Step3";    // 分配关键词
            public const string PortfolioOptimization_Step4 = "PortfolioOptimization_Step4";    // 设预算
            public const string PortfolioOptimization_Step5 = "PortfolioOptimization_Step5";    // 确认
            public const string PortfolioOptimization_Successful = "PortfolioOptimization_Successful";  // 成功
            public const string PortfolioOptimization_Target_AllAdGroups = "PortfolioOptimization_Target_AllAdGroups";     // 优化目标设定
            public const string PortfolioOptimization_Welcome_Introduction = "PortfolioOptimization_Welcome_Introduction";     // 欢迎来到Portfolio优化，您可以使用我们的优化工具兼顾推广组内全部关键词的优化。
            public const string PortfolioOptimization_Welcome_Text = "PortfolioOptimization_Welcome_Text";   // ！欢迎使用
            /// <summary>
            /// Named without the class prefix. Its full key is still built from the APO scope, as
            /// Base\Business\APO\Optimization_Version_Limit.
            /// </summary>
            public const string Optimization_Version_Limit = "Optimization_Version_Limit";
            public const string PortfolioOptimization_Ribbon_Title = "PortfolioOptimization_Ribbon_Title";  // 您当前使用Portfolio优化页面：
            /// <summary>
            /// If its text holds a {0} slot, as its note shows, fetch it with GetString(name,
            /// args). The one-argument overload returns the template with the slot unfilled.
            /// </summary>
            public const string PortfolioOptimization_RegionsCountNotValid = "PortfolioOptimization_RegionsCountNotValid";  // 区域设置最大支持{0}个
        }


        /// <summary>
        /// Cached instance for the static overloads. It is separate from the cached instances in
        /// BusinessSR and BaseSR, so each class's GetString keeps its own scope.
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
            // Created lazily as an SR, so that GetPath inside GetStringCore appends APO rather
            // than stopping at Base\Business.
            if (obj == null)
            {
                obj = new SR();
            }
            // GetStringCore returns the Current manager's value or, when that is null, the Default
            // manager's. Null means neither had the key.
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
            // A null name returns null immediately, without a lookup or a format.
            if (name == null)
            {
                return null;
            }
            // The name variable is overwritten with the resolved template. A null result, meaning
            // the key is absent under Base\Business\APO, is returned unchanged.
            if ((name = GetString(name)) == null)
            {
                return null;
            }
            // For example, a template "up to {0}" with args 20 yields "up to 20". Extra args are
            // ignored, and too few throw FormatException.
            return string.Format(name, args);
        }

        /// <summary>
        /// 返回字符串的作用域
        /// </summary>
        /// <returns>用BusinessSR字符串的作用域</returns>
        public override string GetPath()
        {
            // Appends one segment to BusinessSR's scope, giving Base\Business\APO with the
            // platform's directory separator.
            return Path.Combine(base.GetPath(), "APO");
        }
    }
}
