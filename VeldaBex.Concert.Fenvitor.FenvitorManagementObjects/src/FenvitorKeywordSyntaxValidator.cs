/*
 * Checks the fields of a FenvitorKeyword against input rules. The word must be non-blank, within a
 * length limit and free of listed characters; the bid must fall in a fixed range; and a
 * destination URL must be well formed and not too long. The whole-object overload runs the
 * property-level overload for Word, Price and DestinationUrl in that order and gathers every error
 * into one list. Both overloads return true with a null result when nothing fails, and both throw
 * ArgumentException for components that are not keywords.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.SEMObjects;
using System.Reflection;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    /// <summary>
    /// 关键词属性检验
    /// </summary>
    public sealed class FenvitorKeywordSyntaxValidator : SEMObjectBaseValidator
    {
        /// <summary>
        /// Characters a keyword must not contain. The Word check passes this set to
        /// CheckContainBadChar and tests four further characters separately.
        /// </summary>
        private const string invalidCharacters = "、。•ˉˇ¨〃々—～‖…‘’“”〔〕〈〉《》「」『』〖〗【】±×÷∶∧∨∑∏∪∩∈∷√⊥∥∠⌒⊙∫∮≡≌≈∽∝≠≮≯≤≥∞∵∴♂♀°′″℃＄¤￠￡‰§№☆★○●◎◇◆□■△▲※→←↑↓〓ⅰⅱⅲⅳⅴⅵⅶⅷⅸⅹ⒈⒉⒊⒋⒌⒍⒎⒏⒐⒑⒒⒓⒔⒕⒖⒗⒘⒙⒚⒛⑴⑵⑶⑷⑸⑹⑺⑻⑼⑽⑾⑿⒀⒁⒂⒃⒄⒅⒆⒇①②③④⑤⑥⑦⑧⑨⑩㈠㈡㈢㈣㈤㈥㈦㈧㈨㈩ⅠⅡⅢⅣⅤⅥⅦⅧⅨⅩⅪⅫ！＂￥％＇（）＊：；＜＝＞？＠［＼］＾＿｀｛｜｝\"$()*：;<=>?@[\\]^_{|}ぁあぃいぅうぇえぉおかがきぎくぐけげこごさざしじすずせぜそぞただちぢっつづてでとどなにぬねのはばぱひびぴふぶぷへべぺほぼぽまみむめもゃやゅゆょよらりるれろゎわゐゑをんァアィイゥウェエォオカガキギクグケゲコゴサザシジスズセゼソゾタダチヂッツヅテデトドナニヌネノハバパヒビピフブプヘベペホボポマミムメモャヤュユョヨラリルレロヮワヰヱヲンヴヵヶΑΒΓΔΕΖΗΘΙΚΛΜΝΞΟΠΡΣΤΥΦΧΨΩ︵︶︹︺︿﹀︽︾﹁﹂﹃﹄\uE794\uE795︻︼︷︸︱\uE796︳︴АБВГДЕЁЖЗИЙКЛМНОПРСТУФХЦЧШЩЪЫЬЭЮЯабвгдеёжзийклмнопрстуфхцчшщъыьэюя㊣℡㈱﹑﹔﹕﹖﹗﹙﹚﹛﹜﹝﹞﹡﹤﹥﹦﹨﹩﹪﹫";

        public FenvitorKeywordSyntaxValidator()
            : base()
        {
        }

        public override bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            FenvitorKeyword keyword = semComponent as FenvitorKeyword;
            if (keyword == null)
            {
                throw new ArgumentException();
            }

            // The property count is used only to size the result list.
            PropertyInfo[] propInfos = semComponent.GetType().GetProperties();
            IEnumerable<SEMObjectValidationResult> errorResult;
            List<SEMObjectValidationResult> totalResult = new List<SEMObjectValidationResult>(propInfos.Count());

            // name
            if (!TryValidate(keyword, "Word", keyword.Word, out errorResult))
            {
                totalResult.AddRange(errorResult);
            }

            // bid
            if (!TryValidate(keyword, "Price", keyword.Price, out errorResult))
            {
                totalResult.AddRange(errorResult);
            }

            // DestinationUrl
            if (!TryValidate(keyword, "DestinationUrl", keyword.DestinationUrl, out errorResult))
            {
                totalResult.AddRange(errorResult);
            }

            // Errors from all three properties are kept together, so a keyword with both a blank
            // word and a bad URL yields both errors. An exception thrown by the Price check ends
            // the call before DestinationUrl is checked.
            result = (totalResult.Count > 0 ? totalResult : null);

            return result == null;
        }

        public override bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            FenvitorKeyword keyword = semComponent as FenvitorKeyword;
            if (keyword == null)
            {
                throw new ArgumentException();
            }

            List<SEMObjectValidationResult> resultList = new List<SEMObjectValidationResult>(10);

            // Property names are matched exactly; an unknown name falls to the default branch and
            // passes.
            switch (propertyName)
            {
                case "Word":
                    {
                        // 检验 当Name不为空时
                        string keywordWord = propertyValue as string;
                        // Whitespace-only words count as empty. The later checks run only while
                        // the list is empty, so a blank word yields this single error and never
                        // reaches the length or character checks.
                        if (string.IsNullOrEmpty(keywordWord) || string.IsNullOrEmpty(keywordWord.Trim()))
                        {
                            // 关键词内容不能为空
                            resultList.Add(SEMObjectValidationUtility.GenerateValidationError(keyword, propertyName, SEMObjectErrorType.ERR_NAME_IS_EMPTY));
                        }

                        if (resultList.Count == 0)
                        {
                            // CheckTextFieldLengthContainsCN decides how the length is counted; a
                            // false result for the 1 to 40 range is reported as over the limit.
                            if (!SEMObjectValidationUtility.CheckTextFieldLengthContainsCN(keywordWord, 1, 40))
                            {
                                // 关键词长度不能超过40个文字
                                resultList.Add(SEMObjectValidationUtility.GenerateValidationError(keyword, propertyName, SEMObjectErrorType.ERR_NAME_OUTOF_MAXLIMIT));
                            }
                        }
                        // A false result from CheckContainBadChar counts as an error, as does any
                        // of the four characters tested after it. Only one error is added, however
                        // many bad characters appear.
                        if (resultList.Count == 0)
                        {
                            // 关键词不包含非法字符
                            if (!SEMObjectValidationUtility.CheckContainBadChar(keywordWord, invalidCharacters)
                                || keywordWord.Contains('\\')
                                || keywordWord.Contains('￣')
                                || keywordWord.Contains('!')
                                || keywordWord.Contains('"'))
                            {
                                resultList.Add(SEMObjectValidationUtility.GenerateValidationError(keyword, propertyName, SEMObjectErrorType.ERR_KEYWORD_WORD_INVALID_CHAR));
                            }
                        }
                    } 
                    break;

                case "Price":
                    {
                        // This cast runs before any price check, so a keyword without a parent, a
                        // grandparent or a grandparent that is not a FenvitorCampaign throws here; the
                        // value read is not used afterwards.
                        float? minPrice = (float?)((FenvitorCampaign)keyword.Parent.Parent).Budget;
                        // Convert.ToSingle turns null into 0, values of 0 or below raise no error,
                        // and a non-numeric string throws. For example, 0.2 yields
                        // ERR_KEYWORD_PRICE_INVALID, 1000 yields ERR_MAX_LIMIT_OUTOF, and 0.3 and
                        // 999.99 both pass.
                        float price = Convert.ToSingle(propertyValue);
                        if (propertyValue != null && price > 0f && price < 0.3f) // 关键词出价必须在0.3-999.99区间内
                        {
                            resultList.Add(SEMObjectValidationUtility.GenerateValidationError(keyword, propertyName, SEMObjectErrorType.ERR_KEYWORD_PRICE_INVALID));
                        }
                        if (propertyValue != null && price > 0f && price > 999.99f)
                        {
                            resultList.Add(SEMObjectValidationUtility.GenerateValidationError(keyword, propertyName, SEMObjectErrorType.ERR_MAX_LIMIT_OUTOF));
                        }
                    } 
                    break;

                // This branch checks the value passed in, so a proposed value can be checked
                // before it is assigned.
                case "DestinationUrl":
                {
                    // Null or empty URLs pass. The format check runs first and the length check
                    // runs only when the format passed, so each URL gets at most one error.
                    string destinationUrl = propertyValue as string;
                    // 对外网站URL检验
                    if (resultList.Count == 0 && !string.IsNullOrEmpty(destinationUrl) && !SEMObjectExtensionUtils.CheckUrls(destinationUrl))
                    {
                        // URL不正确,URL请用http://开头,支持大小写字母，数字，以及数字，字母和中日韩汉字组成的域名，推荐使用ICP备案过的域名
                        resultList.Add(SEMObjectValidationUtility.GenerateValidationError(keyword, propertyName, SEMObjectErrorType.ERR_VALIDATION_URL));
                    }

                    if (resultList.Count == 0 && !string.IsNullOrEmpty(destinationUrl) && !SEMObjectValidationUtility.CheckTextFieldLengthContainsCN(destinationUrl, 1, 1024))
                    {
                        // URL长度不能超过1024个字符
                        resultList.Add(SEMObjectValidationUtility.GenerateValidationError(keyword, propertyName, SEMObjectErrorType.ERR_URL_OUTOF_MAXLIMIT));
                    }
                } break;

                default:
                    {
                    } break;
            }

            // Returns false with the collected errors, or true with a null result when the list is
            // empty.
            if (resultList.Count > 0)
            {
                result = resultList;
                return false;
            }
            else
            {
                result = null;
                return true;
            }
        }
    }
}
