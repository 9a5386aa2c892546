// Validators of the older object model (VeldaBex.SEMObjects) that its Phoenix validators (VeldaBex.PhoenixManagementObjects) call; the
// errors are built as this class builds them, from SEMObjectErrorType codes.
namespace VeldaBex.Concert.SEMObjects
{
    using System;
    using System.Text;
    using System.Text.RegularExpressions;

    public static partial class SEMObjectValidationUtility
    {
        /// <summary>
        /// Checks that the GB2312 byte count (a Chinese character counts 2) lies in
        /// [minLength, maxLength]; null means valid.
        /// </summary>
        public static SEMObjectValidationResult[] SimpleValidateTextFieldContainsCN(SEMObjectComponent semComponent,
            string propertyName,
            object propertyValue,
            int minLength,
            int maxLength)
        {
            string text = propertyValue as string;
            int strLength = Encoding.GetEncoding("GB2312").GetByteCount(text);

            if (strLength < minLength)
            {
                return new SEMObjectValidationError[] { GenerateValidationError(semComponent as SEMObjectBase, propertyName, SEMObjectErrorType.Ad_AdText_Empty) };
            }
            else if (strLength > maxLength)
            {
                return new SEMObjectValidationError[] { GenerateValidationError(semComponent as SEMObjectBase, propertyName, SEMObjectErrorType.Ad_AdText_ExceededMaxLength) };
            }
            return null;
        }

        /// <summary>
        /// Checks the character count; a null or empty value counts as length 0. Null means valid.
        /// </summary>
        public static SEMObjectValidationResult[] SimpleValidateTextFieldExcludHTTP(SEMObjectComponent semComponent,
            string propertyName,
            object propertyValue,
            int minLength,
            int maxLength)
        {
            string text = propertyValue as string;
            int length = 0;
            if (String.IsNullOrEmpty(text) == false)
            {
                length = text.Length;
            }
            if (length < minLength)
            {
                return new SEMObjectValidationError[] { GenerateValidationError(semComponent as SEMObjectBase, propertyName, SEMObjectErrorType.Ad_AdText_Empty) };
            }
            else if (length > maxLength)
            {
                return new SEMObjectValidationError[] { GenerateValidationError(semComponent as SEMObjectBase, propertyName, SEMObjectErrorType.Ad_AdText_ExceededMaxLength) };
            }
            return null;
        }

        /// <summary>
        /// Fails when the value contains any character of excludeString (used as a regex character
        /// class). Null means valid.
        /// </summary>
        public static SEMObjectValidationResult[] NotContainValidateTextField(SEMObjectComponent semComponent,
            string propertyName,
            object propertyValue,
            string excludeString,
            string displayString)
        {
            Regex regToValidate = new Regex("[" + excludeString + "]");
            string text = propertyValue as string;
            if (text != null && regToValidate.IsMatch(text))
            {
                return new SEMObjectValidationError[] { GenerateValidationError(semComponent as SEMObjectBase, propertyName, SEMObjectErrorType.PhoenixAdDescription2ContainBadChar) };
            }
            return null;
        }
    }
}
