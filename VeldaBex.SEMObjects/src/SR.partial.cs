/*
 * Exposes each resource key in SR.Keys as a typed property, or as a method when the text takes
 * arguments. Every access calls GetString again with no caching, so the text follows whatever
 * culture is set at the time of the call.
 */
namespace VeldaBex.SEMObjects
{
    using System;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    ///  对资源管理器的非常简单的访问
    /// </summary>
    partial class SR
    {
        /// <summary>
        /// 获取此类使用的当前 CultureInfo 对象。
        /// </summary>
        /// <devdoc>
        /// 允许覆盖本类的 CultureInfo 属性。作用范围为全部相同的类的实现。
        /// “Code-gen”(代码生成)规则级别为： PERSONALIZED_FIELD_LEVEL
        /// </devdoc>
        public static global::System.Globalization.CultureInfo Culture
        {
            get { return SR.Keys.Culture; }
            // Forwards to SR.Keys.Culture, so setting either property has the same effect.
            set { SR.Keys.Culture = value; }
        }

        /// <summary>
        /// Used by SEMObjectBaseValidator.Validate as the message when validating a whole object
        /// fails.
        /// </summary>
        public static string GeneralObjectValidationError
        {
            get { return SR.Keys.GetString(SR.Keys.GeneralObjectValidationError); }
        }

        public static string ObjectType_User
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectType_User); }
        }

        public static string ObjectType_Account
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectType_Account); }
        }

        public static string ObjectType_PhoenixCampaign
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectType_PhoenixCampaign); }
        }

        public static string ObjectType_PhoenixAdGroup
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectType_PhoenixAdGroup); }
        }

        public static string ObjectType_PhoenixAd
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectType_PhoenixAd); }
        }

        public static string ObjectType_PhoenixKeyword
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectType_PhoenixKeyword); }
        }

        public static string SearchEngine_Phoenix
        {
            get { return SR.Keys.GetString(SR.Keys.SearchEngine_Phoenix); }
        }

        public static string SEMObjectStatus_Original
        {
            get { return SR.Keys.GetString(SR.Keys.SEMObjectStatus_Original); }
        }

        public static string SEMObjectStatus_New
        {
            get { return SR.Keys.GetString(SR.Keys.SEMObjectStatus_New); }
        }

        public static string SEMObjectStatus_Changed
        {
            get { return SR.Keys.GetString(SR.Keys.SEMObjectStatus_Changed); }
        }

        public static string SEMObjectStatus_Deleted
        {
            get { return SR.Keys.GetString(SR.Keys.SEMObjectStatus_Deleted); }
        }

        public static string SEMObjectStatus_Unknown
        {
            get { return SR.Keys.GetString(SR.Keys.SEMObjectStatus_Unknown); }
        }

                
        #region  默认生成的资源文件内容
        /// <summary>
        /// These return fresh lookups on each access, whereas SEMObjectDefaultNameLookup keeps the
        /// values it read at its own startup.
        /// </summary>
        public static string PhoenixCampaign_defaultName
        {
            get { return SR.Keys.GetString(SR.Keys.PhoenixCampaign_defaultName); }
        }

        public static string PhoenixAdGroup_defaultName
        {
            get { return SR.Keys.GetString(SR.Keys.PhoenixAdGroup_defaultName); }
        }

        public static string PhoenixAd_defaultName
        {
            get { return SR.Keys.GetString(SR.Keys.PhoenixAd_defaultName); }
        }

        public static  string PhoenixKeyword_defaultName
        {
            get { return SR.Keys.GetString(SR.Keys.PhoenixKeyword_defaultName); }
        }
        #endregion

        /// <summary>
        /// from and to are passed as the first and second format arguments, in that order.
        /// </summary>
        public static string CopyNotSupportedError(System.String from, System.String to)
        {
            return SR.Keys.GetString(SR.Keys.CopyNotSupportedError, from, to);
        }
        /// <summary>
        /// propertyName is expected to be a display name, as produced by the validator's
        /// GetPropertyName call.
        /// </summary>
        public static string GeneralPropertyValidationError(System.String propertyName)
        {
            return SR.Keys.GetString(SR.Keys.GeneralPropertyValidationError, propertyName);
        }
        public static string TextEmptyError(System.String property)
        {
            return SR.Keys.GetString(SR.Keys.TextEmptyError, property);
        }
        /// <summary>
        /// maxlen is a string, so callers convert the number first, as the validators do with
        /// maxLength.ToString().
        /// </summary>
        public static string TextFieldLengthError(System.String property, System.String maxlen)
        {
            return SR.Keys.GetString(SR.Keys.TextFieldLengthError, property, maxlen);
        }
        public static string InvalidSpaceError(System.String propertyName)
        {
            return SR.Keys.GetString(SR.Keys.InvalidSpaceError, propertyName);
        }
        public static string InvalidCharError(System.String name, System.String value)
        {
            return SR.Keys.GetString(SR.Keys.InvalidCharError, name, value);
        }
        /// <summary>
        /// Used by ValidateTextFieldMaxWords with the word limit converted to text. It shares the
        /// two-argument format path with TextFieldLengthError.
        /// </summary>
        public static string MoreKeywordsError(System.String property, System.String maxlen)
        {
            return SR.Keys.GetString(SR.Keys.MoreKeywordsError, property, maxlen);
        }
        public static string UrlError(System.String property)
        {
            return SR.Keys.GetString(SR.Keys.UrlError, property);
        }
    }
}
