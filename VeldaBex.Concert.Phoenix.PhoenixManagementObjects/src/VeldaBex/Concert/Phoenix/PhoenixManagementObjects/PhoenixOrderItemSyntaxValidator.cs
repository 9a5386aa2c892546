/*
 * Checks a PhoenixOrderItem's properties against form rules before it is sent on. The text must be
 * present, pass a 1-to-40 length check, avoid a listed set of characters and not fail an
 * end-character check with ",". The two link URLs are checked for length and form, and the price
 * for range. The whole-item overload calls the per-property overload once for each of four
 * property names and merges what they return. A check that fails fills the result sequence; one
 * that passes leaves it null.
 */
using System;
using VeldaBex.Concert.SEMObjects;
using System.Collections.Generic;
using VeldaBex.Concert.StringManagement;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public class PhoenixOrderItemSyntaxValidator : SEMObjectBaseValidator
    {
        /// <summary>
        /// Runs the per-property checks for text, both links and price and collects every error.
        /// Items being deleted are not checked.
        /// </summary>
        public override bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;

            // The argument must be a PhoenixOrderItem, because keyword is read without a null
            // check.
            var keyword = semComponent as PhoenixOrderItem;
            // One variable receives the output of all four calls below; each call overwrites it,
            // and its errors are copied out before the next call.
            IEnumerable<SEMObjectValidationResult> results;

            // The 10 is only a starting capacity. With at most one error per property, this method
            // collects at most four errors.
            List<SEMObjectValidationResult> errors = new List<SEMObjectValidationResult>(10);

            if (keyword.LocalStatus != SEMObjectStatus.Delete)
            {
                // These names must match the case labels of the other overload exactly, because
                // its switch compares strings case-sensitively. A misspelled name would fall
                // through and pass silently.
                if (!this.TryValidate(keyword, "Text", keyword.Keyword, out results))
                {
                    errors.AddRange(results);
                }
                if (!this.TryValidate(keyword, "PcLinkUrl", keyword.PcLinkUrl, out results))
                {
                    errors.AddRange(results);
                }
                if (!this.TryValidate(keyword, "MobileLinkUrl", keyword.MobileLinkUrl, out results))
                {
                    errors.AddRange(results);
                }
                if (!this.TryValidate(keyword, "Price", keyword.Price, out results))
                {
                    errors.AddRange(results);
                }
            }
            // On success result stays null rather than an empty sequence, so callers have to check
            // the return value or test for null.
            if (errors.Count > 0)
            {
                result = errors;
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Each case stops at its first failed rule, so at most one error is returned per property.
        /// An unknown property name passes, and an argument that is not a PhoenixOrderItem throws.
        /// </summary>
        public override bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;

            var keyword = semComponent as PhoenixOrderItem;

            if (keyword == null)
            {
                throw new ArgumentException();
            }

            // A property name with no case leaves result null, so it returns true.
            switch (propertyName)
            {
                #region 词语
                case "Text":
                    string keywordText = propertyValue as string;
                    // A null value, or a value that is not a string, becomes null through the as
                    // cast, so it gets the no-text error rather than an exception.
                    if (string.IsNullOrEmpty(keywordText))
                    {
                        result = new SEMObjectValidationError[] { 
                            SEMObjectValidationUtility.GenerateValidationError(keyword, propertyName, SEMObjectErrorType.PhoenixKeyword_Text_NoTextFoundError)
                        };
                    }
                    //英文的双引号和逗号在Phoenix的服务器端不支持,允许使用单引号
                    if (result == null
                        && !SEMObjectValidationUtility.CheckTextFieldLengthContainsCN(keywordText, 1, 40))
                    {
                        result = new SEMObjectValidationError[] { 
                            SEMObjectValidationUtility.GenerateValidationError(keyword, propertyName, SEMObjectErrorType.PhoenixKeyword_Text_TextFieldLengthError)
                        };
                    }
                    // The same result == null guard is used for each later check, so these run
                    // only when everything above has passed. The verbatim string passes its
                    // backslashes through to the helper unchanged.
                    if (result == null
                        && !SEMObjectValidationUtility.CheckContainBadChar(keywordText, @"!@$%^*()_{}=:|;\<>?·！￥……（）——【】：“”；‘’《》？\[\]"))
                    {
                        result = new SEMObjectValidationError[] { 
                             SEMObjectValidationUtility.GenerateValidationError(keyword, propertyName, SEMObjectErrorType.PhoenixKeyword_Text_Contains_BadCharError)
                        };
                    }
                    if (result == null
                        && !SEMObjectValidationUtility.CheckTextEndOfInvalidChar(keywordText, ","))
                    {
                        result = new SEMObjectValidationError[] { 
                                SEMObjectValidationUtility.GenerateValidationError(keyword, propertyName, SEMObjectErrorType.PhoenixKeyword_Text_EndOfInvalidChar)
                            };
                    }
                    break;
                #endregion
                #region PC连接地址
                case "PcLinkUrl":
                    string pcUrlText = propertyValue as string;

                    // Empty or null links pass; a link is only checked for length (up to 1024) and
                    // then for form.
                    if (!string.IsNullOrEmpty(pcUrlText))
                    {
                        //验证字符是否超长
                        if (!SEMObjectValidationUtility.CheckTextFieldLength(pcUrlText, 1024))
                        {
                            // The PC link allows 1024 characters, while the mobile link allows
                            // only 1017. A 1020-character link passes here but fails as
                            // MobileLinkUrl.
                            result = new SEMObjectValidationError[] { 
                                 SEMObjectValidationUtility.GenerateValidationError(keyword, propertyName, SEMObjectErrorType.PhoenixKeyword_PcLinkUrl_TextFieldLengthError)
                            };
                        }

                        //判断 Url 的有效性
                        if (result == null
                            && !SEMObjectValidationUtility.CheckDestinationUrl(pcUrlText))
                        {
                            // The form check runs only when the length is within bounds, so an
                            // over-long link that is also malformed reports only the length error.
                            result = new SEMObjectValidationError[] { 
                            SEMObjectValidationUtility.GenerateValidationError(keyword, propertyName, SEMObjectErrorType.PhoenixKeyword_PcLinkUrl_InvalidUrlError)
                            };
                        }
                    }
                    break;
                #endregion
                #region URL
                case "MobileLinkUrl":
                    string mUrlText = propertyValue as string;

                    // Mobile links follow the same rules as PC links: empty or null passes, then
                    // length is checked, then form.
                    if (!string.IsNullOrEmpty(mUrlText))
                    {
                        //验证字符是否超长
                        if (!SEMObjectValidationUtility.CheckTextFieldLength(mUrlText, 1017))
                        {
                            result = new SEMObjectValidationError[] { 
                                 SEMObjectValidationUtility.GenerateValidationError(keyword, propertyName, SEMObjectErrorType.PhoenixKeyword_MobileLinkUrl_TextFieldLengthError)
                            };
                        }

                        //判断 Url 的有效性
                        if (result == null
                            && !SEMObjectValidationUtility.CheckDestinationUrl(mUrlText))
                        {
                            result = new SEMObjectValidationError[] { 
                            SEMObjectValidationUtility.GenerateValidationError(keyword, propertyName, SEMObjectErrorType.PhoenixKeyword_MobileLinkUrl_InvalidUrlError)
                            };
                        }
                    }

                    break;
                #endregion
                #region 出价
                case "Price":
                    if (propertyValue != null)
                    {
                        // A price is valid from 0 to 999.99 inclusive; a null price passes. A
                        // value that cannot be converted to float throws instead of giving an
                        // error.
                        if (Convert.ToSingle(propertyValue) < 0 || Convert.ToSingle(propertyValue) > 999.99f)
                        {
                            // For example, 1000 or -0.5 gives this error, while 0 and 999.99 pass.
                            result = new SEMObjectValidationResult[] { 
                                SEMObjectValidationUtility.GenerateValidationError(keyword, propertyName, SEMObjectErrorType.PhoenixKeyword_Price_InvalidPhoenixKeywordPrice)
                            };

                        }
                    }
                    break;
                #endregion
            }
            // The boolean mirrors result: false exactly when one of the cases above set an error.
            if (result == null)
            {
                return true;
            }
            else
            {

                return false;
            }
        }
    }
}
