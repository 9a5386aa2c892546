namespace VeldaBex.SEMObjects
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Text.RegularExpressions;

    /// <summary>
	/// 搜索营销对象验证器接口的抽象类.
	/// </summary>
	public abstract class SEMObjectBaseValidator : ISEMObjectValidation
	{
		/// <summary>
		/// 构造方法
		/// </summary>
		protected SEMObjectBaseValidator() { }

        /// <summary>
        /// 对对象进行验证
        /// </summary>
        /// <param name="semComponent">被验证的对象</param>
        /// <param name="result">验证的结果</param>
		/// <returns>True if the value of the object is valid, false other wise.</returns>
        public abstract bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result);

        /// <summary>
        /// 对对象的特定属性进行验证
        /// </summary>
        /// <param name="semComponent">被验证的对象</param>
        /// <param name="propertyName">要验证的属性</param>
        /// <param name="propertyValue">属性的值</param>
        /// <param name="result">验证的结果</param>
		/// <returns>True if the value of the object is valid, false other wise.</returns>
        public abstract bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result);

		/// <summary>
		/// Validate the value of the object.
		/// </summary>
		/// <param name="semComponent">The object to be validated.</param>
		/// <exception cref="SEMObjectValidationException">Raised when the value of the object is invalid</exception>
		public virtual void Validate(SEMObjectComponent semComponent)
		{
			// Throws only when TryValidate returns false; whatever results it produced are
			// attached to the exception.
			IEnumerable<SEMObjectValidationResult> results;
			if (!TryValidate(semComponent, out results))
				throw new SEMObjectValidationException(results, SR.GeneralObjectValidationError, null);
		}

		/// <summary>
		/// Validate which property of the object.
		/// </summary>
		/// <param name="semComponent">The object to be validated.</param>
		/// <param name="propertyName">The name of the property.</param>
        /// <param name="propertyValue">The value of the property.</param>
		/// <exception cref="SEMObjectValidationException">Raised when the value of the object is invalid</exception>
		public virtual void Validate(SEMObjectComponent semComponent, string propertyName, object propertyValue)
		{
			IEnumerable<SEMObjectValidationResult> results;
			// The message uses the display name from GetPropertyName, not the raw propertyName.
			if (!TryValidate(semComponent, propertyName, propertyValue, out results))
				throw new SEMObjectValidationException(results, SR.GeneralPropertyValidationError(semComponent.GetPropertyName(propertyName)), null);
		}
	}

    /// <summary>
    /// SEM 对象验证的工具应用
    /// </summary>
    public static class SEMObjectValidationUtility
    {
        /// <summary>
        /// Mail Address Regular Expression
        /// </summary>
        static Regex emailRegex = new Regex(
            @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}" +
            @"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\" +
            @".)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$",
            RegexOptions.Compiled
            );

        /// <summary>
        /// 验证email地址是否有效.
        /// </summary>
        /// <param name="email">要验证的email地址</param>
        /// <returns>是否有效</returns>
        public static bool ValidateEmailAddress(string email)
        {
            // A null email throws ArgumentNullException from Regex.IsMatch. The pattern accepts
            // either a bracketed IPv4-style host or dotted labels ending in a 2 to 4 letter TLD.
            return emailRegex.IsMatch(email);
        }

        /// <summary>
        /// 检查属性字符串是否在[minLength, maxLength]区间内
        /// 输入中包含中文，中文算两个字节
        /// </summary>
        /// <param name="semComponent">The object validating.</param>
        /// <param name="propertyName">Name of the property validating.</param>
        /// <param name="propertyValue">Value of the property validating.</param>
        /// <param name="minLength">The minimum length of the string.</param>
        /// <param name="maxLength">The maximum length of the string.</param>
        /// <returns></returns>
        public static SEMObjectValidationResult[] SimpleValidateTextFieldContainsCN(SEMObjectComponent semComponent, 
            string propertyName, 
            object propertyValue, 
            int minLength, 
            int maxLength)
        {
            // A non-string or null value makes text null, and GetByteCount then throws.
            string text = propertyValue as string;
            int strLength;
            //中文取为2个字节
            strLength = Encoding.GetEncoding("GB2312").GetByteCount(text);

            // Being too short reports the "empty" message even when minLength is greater than 1.
            if (strLength < minLength)
            {
                SEMObjectValidationError[] r = { new SEMObjectValidationError(SR.TextEmptyError(semComponent.GetPropertyName(propertyName)), semComponent, propertyName) };
                return r;
            }
            else if (strLength > maxLength)
            {
                SEMObjectValidationError[] r = { new SEMObjectValidationError(SR.TextFieldLengthError(semComponent.GetPropertyName(propertyName), maxLength.ToString()), semComponent, propertyName) };
                return r;
            }
            // Null means valid; callers must treat a null array as success.
            return null;
        }
        /// <summary>
        /// 用于判断Ad Group name的有效性
        /// </summary>
        /// <param name="semComponent">The object validating.</param>
        /// <param name="propertyName">Name of the property validating.</param>
        /// <param name="propertyValue">Value of the property validating.</param>
        /// <param name="minLength">The minimum length of the string.</param>
        /// <param name="maxLength">The maximum length of the string.</param>
        /// <returns></returns>
        public static SEMObjectValidationResult[] SimpleValidateTextFieldContainsCNEnCodingUTF8(SEMObjectComponent semComponent,
            string propertyName,
            object propertyValue,
            int minLength,
            int maxLength)
        {
            string text = propertyValue as string;
            string strLength;

            // The UTF-8 byte count is an integer, so the rounding and the string round trip leave
            // it unchanged. A Chinese character counts as 3 here, e.g. "广告" counts as 6.
            strLength = Math.Round((decimal)Encoding.GetEncoding("UTF-8").GetByteCount(text), 1, MidpointRounding.AwayFromZero).ToString();
            if (int.Parse(strLength) < minLength)
            {
                SEMObjectValidationError[] r = { new SEMObjectValidationError(SR.TextEmptyError(semComponent.GetPropertyName(propertyName)), semComponent, propertyName) };
                return r;
            }
            else if (int.Parse(strLength) > maxLength)
            {
                SEMObjectValidationError[] r = { new SEMObjectValidationError(SR.TextFieldLengthError(semComponent.GetPropertyName(propertyName), maxLength.ToString()), semComponent, propertyName) };
                return r;
            }
            return null;
        }

        /// <summary>
        /// 用于验证Ad 标题，描述行1，描述行2，显示URL，Destination URL的有效性
        /// </summary>
        /// <param name="semComponent">The object validating.</param>
        /// <param name="propertyName">Name of the property validating.</param>
        /// <param name="propertyValue">Value of the property validating.</param>
        /// <param name="minLength">The minimum length of the string.</param>
        /// <param name="maxLength">The maximum length of the string.</param>
        /// <returns></returns>
        public static SEMObjectValidationResult[] SimpleValidateTextField(SEMObjectComponent semComponent,
            string propertyName,
            object propertyValue,
            int minLength,
            int maxLength)
        {
            string text = propertyValue as string;
            // Uses UTF-16 char count, so Chinese characters count as 1. A null value throws.
            if (text.Length < minLength)
            {
                SEMObjectValidationError[] r = { new SEMObjectValidationError(SR.TextEmptyError(semComponent.GetPropertyName(propertyName)), semComponent, propertyName) };
                return r;
            }
            else if (text.Length > maxLength)
            {
                SEMObjectValidationError[] r = { new SEMObjectValidationError(SR.TextFieldLengthError(semComponent.GetPropertyName(propertyName), maxLength.ToString()), semComponent, propertyName) };
                return r;
            }
            return null;
        }

        /// <summary>
        /// 用于进行(['||"])验证，排除http://
        /// </summary>
        /// <param name="semComponent">The object validating.</param>
        /// <param name="propertyName">Name of the property validating.</param>
        /// <param name="propertyValue">Value of the property validating.</param>
        /// <param name="minLength">The minimum length of the string.</param>
        /// <param name="maxLength">The maximum length of the string.</param>
        /// <returns></returns>
        public static SEMObjectValidationResult[] SimpleValidateTextFieldExcludHTTP(SEMObjectComponent semComponent,
            string propertyName,
            object propertyValue,
            int minLength,
            int maxLength)
        {
            // Unlike the other length checks, null or empty is treated as length 0 instead of
            // throwing. It fails only when minLength is greater than 0.
            string text = propertyValue as string;
            int length = 0;
            if (String.IsNullOrEmpty(text) == false)
            {
                length = text.Length;
            }
            if (length < minLength)
            {
                SEMObjectValidationError[] r = { new SEMObjectValidationError(SR.TextEmptyError(semComponent.GetPropertyName(propertyName)), semComponent, propertyName) };
                return r;
            }
            else if (length > maxLength)
            {
                SEMObjectValidationError[] r = { new SEMObjectValidationError(SR.TextFieldLengthError(semComponent.GetPropertyName(propertyName), maxLength.ToString()), semComponent, propertyName) };
                return r;
            }
            return null;
        }

        /// <summary>
        /// 验证不包含空格
        /// </summary>
        /// <param name="semComponent">The object validating.</param>
        /// <param name="propertyName">Name of the property validating.</param>
        /// <param name="propertyValue">Value of the property validating.</param>
        /// <returns></returns>
        public static SEMObjectValidationResult[] SimpleValidateTextFieldExcludeSpace(SEMObjectComponent semComponent, string propertyName, object propertyValue)
        {
            string text = propertyValue as string;
            // \s matches any Unicode whitespace, including tabs and full-width spaces, not just '
            // '.
            if (!String.IsNullOrEmpty(text) && Regex.IsMatch(text, @"\s"))
            {
                // This error is built without the component and property, unlike the other
                // validators.
                SEMObjectValidationError[] r = { new SEMObjectValidationError(SR.InvalidSpaceError(semComponent.GetPropertyName(propertyName))) };
                return r;
            }
            return null;
        }

        /// <summary>
        /// 完成对用户类型输入信息的简单验证 - 用于验证不包括Excluded Keywords(用户输入部分)
        /// </summary>
        /// <param name="semComponent">The object validating.</param>
        /// <param name="propertyName">Name of the property validating.</param>
        /// <param name="propertyValue">Value of the property validating.</param>
        /// <param name="excludeString">正则表达式中的 排除的字符串</param>
        /// <param name="displayString">显示的字符串</param>
        /// <returns></returns>
        public static SEMObjectValidationResult[] NotContainValidateTextField(SEMObjectComponent semComponent,
            string propertyName,
            object propertyValue,
            string excludeString,
            string displayString)
        {
            // excludeString is placed inside a character class, so characters such as ']', '\\' or
            // '^' change the pattern. Each call compiles a new regex.
            Regex regToValidate = new Regex("[" + excludeString + "]", RegexOptions.Compiled);
            string text = propertyValue as string;
            if (text != null && regToValidate.IsMatch(text))
            {
                SEMObjectValidationError[] r = { new SEMObjectValidationError(SR.InvalidCharError(semComponent.GetPropertyName(propertyName), displayString), semComponent, propertyName) };
                return r;
            }
            return null;
        }

        /// <summary>
        /// 完成对Keyword Text最大个数的判断
        /// </summary>
        /// <param name="semComponent">The object validating.</param>
        /// <param name="propertyName">Name of the property validating.</param>
        /// <param name="propertyValue">Value of the property validating.</param>
        /// <param name="maxWords">The maximum number of words.</param>
        /// <returns></returns>
        public static SEMObjectValidationResult[] ValidateTextFieldMaxWords(SEMObjectComponent semComponent,
            string propertyName,
            object propertyValue, 
            int maxWords)
        {
            string text = propertyValue as string;
            if (text != null)
            {
                // Only ASCII spaces separate words and repeated spaces are collapsed. For example,
                // "a  b c" is 3 words.
                string[] words = text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.GetLength(0) > maxWords)
                {
                    SEMObjectValidationError[] r = { new SEMObjectValidationError(SR.MoreKeywordsError(semComponent.GetPropertyName(propertyName), maxWords.ToString()), semComponent, propertyName) };
                    return r;
                }
            }

            return null;
        }

        /// <summary>
        /// 验证输入的字符串是不是一个格式正确的Url
        /// </summary>
        /// <param name="semComponent">The object validating.</param>
        /// <param name="propertyName">Name of the property validating.</param>
        /// <param name="propertyValue">Value of the property validating.</param>
        /// <returns></returns>
        public static SEMObjectValidationResult[] CheckUrls(SEMObjectComponent semComponent, string propertyName, object propertyValue)
        {
            // A null value throws at ToLower.
            string text = propertyValue as string;
            text = text.ToLower();
            if (!text.StartsWith("http://") && !text.StartsWith("https://"))
            {
                text = "http://" + text;
            }
            // Characters that Uri.IsWellFormedUriString rejects unescaped, such as spaces, make
            // the URL invalid.
            if (!Uri.IsWellFormedUriString(text, UriKind.Absolute))
            {
                SEMObjectValidationError[] r = { new SEMObjectValidationError(SR.UrlError(semComponent.GetPropertyName(propertyName)), semComponent, propertyName) };
                return r;
            }
            return null;
        }
    }
}
