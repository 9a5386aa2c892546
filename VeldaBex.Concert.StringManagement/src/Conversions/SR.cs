using System.IO;

namespace VeldaBex.Concert.StringManagement.Conversions
{
    /// <summary>
    /// 转化管理模块相关字符串工具
    /// </summary>
    public class SR : BusinessSR
    {
        #region 名称和值对
        /// <summary>
        /// 转化属性名为{0}的值无效，请输入合适的值
        /// </summary>
        public const string ConversionPropertyLabelFormat= "ConversionPropertyLabelFormat";

        /// <summary>
        /// CLICKID未设置
        /// </summary>
        public const string ClickIdNotSet = "ClickIdNotSet";

        /// <summary>
        /// 转化管理
        /// </summary>
        public const string ConversionManagement = "ConversionManagement";

        /// <summary>
        /// 正在加载数据
        /// </summary>
        public const string LoadingData = "LoadingData";



        /// <summary>
        /// 正在保存
        /// </summary>
        public const string SavingData = "SavingData";

        /// <summary>
        /// 访问有效期为{0}（180表示180天，0.400表示400毫秒）
        /// </summary>
        public const string CookieValidityFormat = "CookieValidityFormat";
        #endregion

        /// <summary>
        /// Holds this module's instance. It is created on the first lookup and reused afterwards.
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
            if (obj == null)
            {
                obj = new SR();
            }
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
            if (name == null)
            {
                return null;
            }
            if ((name = GetString(name)) == null)
            {
                return null;
            }
            return string.Format(name, args);
        }

        /// <summary>
        /// 返回字符串的作用域
        /// </summary>
        /// <returns>用BusinessSR字符串的作用域</returns>
        public override string GetPath()
        {
            return Path.Combine(base.GetPath(), "Conversions");
        }

        /// <summary>
        /// 转换管理界面
        /// </summary>
        public static class ManageConversionForm
        {
            /// <summary>
            /// 无法删除某些正在使用的转化
            /// </summary>
            public const string DeletingUsedConversion = "ManageConversionForm_DeletingUsedConversion";

            /// <summary>
            /// 无法编辑/复制某些正在使用的转化
            /// </summary>
            public const string EditingUsedConversion = "ManageConversionForm_EditingUsedConversion";

            /// <summary>
            /// 确定要删除所选的{0}个转化吗?
            /// </summary>
            public const string DeleteConversionPrompt = "ManageConversionForm_DeleteConversionPrompt";
        }

        /// <summary>
        /// 定制跟踪URL界面
        /// </summary>
        public static class ConfigureTrackingUrl
        {
            /// <summary>
            /// 原始URL不能为空
            /// </summary>
            public const string EmptyUrl = "ConfigureTrackingUrl_EmptyUrl";

            /// <summary>
            /// 原始URL必须是唯一的
            /// </summary>
            public const string DuplicatedUrl = "ConfigureTrackingUrl_DuplicatedUrl";

            /// <summary>
            /// 未知错误
            /// </summary>
            public const string UnknownError = "ConfigureTrackingUrl_UnknownError";
        }

        /// <summary>
        /// 编辑转化界面
        /// </summary>
        public static class EditConversionForm
        {


            /// <summary>
            /// 显示字符串为“新增转化”
            /// </summary>
            public const string NewConversion = "EditConversionForm_NewConversion";

            /// <summary>
            /// 显示字符串为“编辑转化”
            /// </summary>
            public const string EditConversion = "EditConversionForm_EditConversion";

            /// <summary>
            /// 超过可以编辑的最大数量
            /// </summary>
            public const string TooManyUrls = "EditConversionForm_TooManyUrls";

            /// <summary>
            /// 无法识别的URL格式
            /// </summary>
            public const string InvalidUrl = "EditConversionForm_InvalidUrl";

            /// <summary>
            /// URL不能为空
            /// </summary>
            public const string EmptyUrl = "EditConversionForm_EmptyUrl";

            /// <summary>
            /// URL已存在
            /// </summary>
            public const string ExistUrl = "EditConversionForm_ExistUrl";

            /// <summary>
            /// 转化路径格式不能为空
            /// </summary>
            public const string TrackingUrlRequired = "EditConversionForm_TrackingUrlRequired";

            /// <summary>
            /// 请输下正则表达式
            /// </summary>
            public const string RegularRequired = "EditConversionForm_RegularRequired";

            /// <summary>
            /// 请选择监测方式
            /// </summary>
            public const string TrackingModeRequired = "EditConversionForm_TrackingModeRequired";

            /// <summary>
            /// 请输下转化有效期
            /// </summary>
            public const string CookieValidityRequired = "EditConversionForm_CookieValidityRequired";

            /// <summary>
            /// 请选择监测类型
            /// </summary>
            public const string MonitorTypeRequired = "EditConversionForm_MonitorTypeRequired";

            /// <summary>
            /// 请选择分组
            /// </summary>
            public const string GroupRequired = "EditConversionForm_GroupRequired";

            /// <summary>
            /// 请选择数据来源
            /// </summary>
            public const string DataSourceTypeRequired = "EditConversionForm_DataSourceTypeRequired";

            /// <summary>
            /// 请输下转化名称
            /// </summary>
            public const string ConversionNameRequired = "EditConversionForm_ConversionNameRequired";

            /// <summary>
            /// 请输下复合转化公式
            /// </summary>
            public const string FormulaRequired = "EditConversionForm_FormulaRequired";

            /// <summary>
            /// 转化名称包含无效的字符
            /// </summary>
            public const string UnexpectedCharsInName = "EditConversionForm_UnexpectedCharsInName";

            /// <summary>
            /// 转化名称已经存在
            /// </summary>
            public const string ExistName = "EditConversionForm_ExistName";

            /// <summary>
            /// URL是正则表达式时需要以星号打头
            /// </summary>
            public const string RegularNeedsStar = "EditConversionForm_RegularNeedsStar";

            /// <summary>
            /// 转化ID未设置
            /// </summary>
            public const string ClickIdRequired = "EditConversionForm_ClickIdRequired";

            /// <summary>
            /// URL不能包含“*”符号
            /// </summary>
            public const string UrlContainsStar = "EditConversionForm_UrlContainsStar";

            /// <summary>
            /// 转化名称过长
            /// </summary>
            public const string NameOverflow = "EditConversionForm_NameOverflow";
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        public static class ErrorMessage
        {
            /// <summary>
            /// 转化名称已存在（不区分大小写）
            /// </summary>
            public const string Error_ConversionNameExist = "Error_ConversionNameExist";

            /// <summary>
            /// 推广帐号不允许此转化操作
            /// </summary>
            public const string Error_ConversionRejectAdvertiser = "Error_ConversionRejectAdvertiser";

            /// <summary>
            /// 转化路径已存在
            /// </summary>
            public const string Error_ConversionUrlExist = "Error_ConversionUrlExist";

            /// <summary>
            /// IP校验失败
            /// </summary>
            public const string Error_IPAuthFailed = "Error_IPAuthFailed";

            /// <summary>
            /// 转化路径格式非法
            /// </summary>
            public const string Error_IllegalUrl = "Error_IllegalUrl";
        }

        /// <summary>
        /// 转化来源类型
        /// </summary>
        public static class ConversionSourceType
        {
            /// <summary>
            /// 有效广告转化
            /// </summary>
            public const string AFS = "ConversionSourceType_AFS";

            /// <summary>
            /// 【复合】转化
            /// </summary>
            public const string Complex = "ConversionSourceType_Complex";

            /// <summary>
            /// 第三方转化
            /// </summary>
            public const string ThirdParty = "ConversionSourceType_ThirdParty";
        }

        /// <summary>
        /// 监测类型
        /// </summary>
        public static class MonitorType
        {
            /// <summary>
            /// 点击转化监测
            /// </summary>
            public const string CL = "MonitorType_CL";

            /// <summary>
            /// 行为转化监测
            /// </summary>
            public const string CV = "MonitorType_CV";

            /// <summary>
            /// PV转化监测
            /// </summary>
            public const string PV = "MonitorType_PV";

            /// <summary>
            /// UV转化监测
            /// </summary>
            public const string UV = "MonitorType_UV";

            /// <summary>
            /// 广告展现转化监测
            /// </summary>
            public const string UI = "MonitorType_UI";
        }

        /// <summary>
        /// 转化组编辑界面
        /// </summary>
        public static class EditConversionGroupForm
        {
            /// <summary>
            /// 新建组
            /// </summary>
            public const string NewGroup = "EditConversionGroupForm_NewGroup";

            /// <summary>
            /// 编辑组
            /// </summary>
            public const string EditGroup = "EditConversionGroupForm_EditGroup";

            /// <summary>
            /// {0}已存在
            /// </summary>
            public const string NameExists = "EditConversionGroupForm_NameExists";

            /// <summary>
            /// 转化组名称过长
            /// </summary>
            public const string NameOverflow = "EditConversionGroupForm_NameOverflow";
        }

        /// <summary>
        /// 公式校验
        /// </summary>
        public static class FormulaValidator
        {
            /// <summary>
            /// 公式中包含无效的字符（只有加减乘除括号和数字）
            /// </summary>
            public const string UnexpectedChar = "FormulaValidator_UnexpectedChar";

            /// <summary>
            /// 未知的公式运算变量
            /// </summary>
            public const string UnexpectedParameter = "FormulaValidator_UnexpectedParameter";

            /// <summary>
            /// 公式格式不对
            /// </summary>
            public const string UnexpectedFormat = "FormulaValidator_UnexpectedFormat";

            /// <summary>
            /// 除数不能为0
            /// </summary>
            public const string DividedByZero = "FormulaValidator_DividedByZero";

            /// <summary>
            /// 除数带有字母元素，除数不能包含未知的公式运算变量
            /// </summary>
            public const string DividedByVariable = "FormulaValidator_DividedByVariable";
        }

        /// <summary>
        /// 转化字段
        /// </summary>
        public static class ConversionProperty
        {
            /// <summary>
            /// Click ID
            /// </summary>
            public const string ClickId = "ConversionProperty_ClickId";

            /// <summary>
            /// 系数
            /// </summary>
            public const string Coefficient = "ConversionProperty_Coefficient";
        }

        /// <summary>
        /// 转化页的提示
        /// </summary>
        public static class ToolTips
        {
            /// <summary>
            /// 需要参照的时间范围
            /// </summary>
            public const string CookieValidity = "ToolTips_CookieValidity";

            /// <summary>
            /// 请选择一种监测类型
            /// </summary>
            public const string MonitorType = "ToolTips_MonitorType";

            /// <summary>
            /// 业务方单个转化的利润占比，建议20%到30%之间
            /// </summary>
            public const string ProfitMargin = "ToolTips_ProfitMargin";

            /// <summary>
            /// 请自行生成Click ID并追加到访问您网站的URL中，并请确保该Click ID在本Campaign中全局唯一
            /// </summary>
            public const string ClickId = "ToolTips_ClickId";

            /// <summary>
            /// 转化的数据来源
            /// </summary>
            public static class DataSourceType
            {
                /// <summary>
                /// 第三方监测：应用该页面发布的转化路径，在您的订单确认页面粘贴JavaScript代码
                /// </summary>
                public const string AFS = "ToolTips_DataSourceType_AFS";

                /// <summary>
                /// 第三方监测：应用由广告主提供的转化路径，并在您的订单确认页面粘贴JavaScript代码
                /// </summary>
                public const string ThirdParty = "ToolTips_DataSourceType_ThirdParty";

                /// <summary>
                /// 复合转化中被参与运算的其他转化
                /// </summary>
                public const string Complex = "ToolTips_DataSourceType_Complex";
            }
        }

        /// <summary>
        /// 路径模式
        /// </summary>
        public static class TrackingUrlMode
        {
            /// <summary>
            /// 简单：如完整的URL结尾符号为“*”，则将“*”后的字符串均看作是URL的参数
            /// </summary>
            public const string Url = "TrackingUrlMode_Url";

            /// <summary>
            /// 正则：一般用于高级用户，使用方法可参看右方的测试正则表达式
            /// </summary>
            public const string Regular = "TrackingUrlMode_Regular";
        }

        /// <summary>
        /// Keys are prefixed with "VerifyStatus_" to stay distinct from other members of this
        /// scope.
        /// </summary>
        public static class VerifyStatus
        {
            /// <summary>
            /// 尚未验证
            /// </summary>
            public const string Unverified = "VerifyStatus_Unverified";

            /// <summary>
            /// 通过验证
            /// </summary>
            public const string VerifiedPass = "VerifyStatus_VerifiedPass";

            /// <summary>
            /// 验证未通过
            /// </summary>
            public const string VerifiedError = "VerifyStatus_VerifiedError";
        }

        /// <summary>
        /// 转化列表
        /// </summary>
        public static class ConversionGrid
        {
            /// <summary>
            /// 超过{0}个路径
            /// </summary>
            public const string MultiUrls = "ConversionGrid_MultiUrls";

            /// <summary>
            /// 转化属性为空
            /// </summary>
            public const string NullValue = "ConversionGrid_NullValue";

            /// <summary>
            /// 空行
            /// </summary>
            public const string EmptyRow = "ConversionGrid_EmptyRow";
        }

        /// <summary>
        /// 域名类型
        /// </summary>
        public static class DomainType
        {

            /// <summary>
            /// 白名单
            /// </summary>
            public const string White = "DomainType_White";

            /// <summary>
            /// 黑名单
            /// </summary>
            public const string Black = "DomainType_Black";
        }
    }
}
