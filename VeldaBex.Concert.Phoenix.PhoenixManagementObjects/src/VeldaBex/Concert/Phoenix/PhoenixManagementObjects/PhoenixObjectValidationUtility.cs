/*
 * Validation helpers for Phoenix text properties that treat "^" as an enter character. Positions
 * and lengths are measured with PhoenixUtility's encoding-aware index and count functions.
 * ValidationEnterChar turns caret placement into SEMObjectValidationResult errors. The two length
 * checks first transform the value through PhoenixSyntaxUtility and then delegate to
 * SEMObjectValidationUtility.CheckTextFieldLengthContainsCN.
 */
using System;
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public static class PhoenixObjectValidationUtility
    {
        /// <summary>
        /// True when the first and last caret positions differ, that is, when the value holds
        /// carets at two or more positions.
        /// </summary>
        private static bool EnterCharMoreThanOnce(string propertyValue)
        {
            return PhoenixUtility.GetPhenixEncodingIndexOf(propertyValue, "^")
                != PhoenixUtility.GetPhenixEncodingLastIndexOf(propertyValue, "^");
        }

        /// <summary>
        /// Sums the encoded length of each segment before a caret, not counting the carets
        /// themselves. As soon as that running sum exceeds limited, it returns true with index set
        /// to the sum. For example, with one unit per character, "abc^defgh^ij" and limited 5 give
        /// sums 3 then 8, so the result is true with index 8. Values whose total length is below
        /// limited skip the scan and return false with index -1.
        /// </summary>
        private static bool EnterCharLocateMoreThanLimited(string value, int limited, out int index)
        {
            if (PhoenixUtility.GetPhoenixEncodingCount(value) >= limited)
            {
                var arraySplit = value.Split(new[] { "^" }, StringSplitOptions.None);

                index = 0;
                // The final segment is left out because no caret follows it.
                for (int i = 0; i < arraySplit.Length - 1; i++)
                {
                    index += PhoenixUtility.GetPhoenixEncodingCount(arraySplit[i]);
                    if (index > limited)
                    {
                        return true;
                    }
                }

            }

            index = -1;
            return false;
        }

        /// <summary>
        /// Returns null, not an empty list, when the value is empty or has no caret, so callers
        /// must check for null. For "^a^", start is 0, last is 2 and the encoded length is 3, which
        /// gives start, end and multiple-caret errors. A wildcard error is added too if
        /// PhoenixSyntaxUtility finds a caret inside a wildcard. If semComponent is not an
        /// SEMObjectBase, an empty list is returned.
        /// </summary>
        public static IEnumerable<SEMObjectValidationResult> ValidationEnterChar(SEMObjectComponent semComponent, int detailType, string propertyName, string propertyValue, int limitedIndex)
        {
            if (string.IsNullOrEmpty(propertyValue))
            {
                return null;
            }
            int startIndex = PhoenixUtility.GetPhenixEncodingIndexOf(propertyValue, "^");

            if (startIndex < 0)
            {
                return null;
            }

            var resultList = new List<SEMObjectValidationResult>();
            var propertyDisplayName = semComponent.GetPropertyName(propertyName);
            var lastIndex = PhoenixUtility.GetPhenixEncodingLastIndexOf(propertyValue, "^");
            var semObject = semComponent as SEMObjectBase;
            if (semObject != null)
            {
                if (startIndex == 0)
                {
                    resultList.Add(SEMObjectValidationUtility.GenerateValidationError(semObject, propertyName, SEMObjectErrorType.StartWithEnterChar));
                }

                // The last position is the encoded length minus one, so a caret there means the
                // value ends with it.
                if (lastIndex + 1 == PhoenixUtility.GetPhoenixEncodingCount(propertyValue))
                {
                    resultList.Add(SEMObjectValidationUtility.GenerateValidationError(semObject, propertyName, SEMObjectErrorType.EndWithEnterChar));
                }

                if (startIndex != lastIndex)
                {
                    resultList.Add(SEMObjectValidationUtility.GenerateValidationError(semObject, propertyName, SEMObjectErrorType.ContainsMultipleEnterChars));
                }

                if (PhoenixSyntaxUtility.IsEnterCharInWildcard(propertyValue))
                {
                    resultList.Add(SEMObjectValidationUtility.GenerateValidationError(semObject, propertyName, SEMObjectErrorType.EnterCharInWildcard));
                }
            }

            return resultList;
        }

        /// <summary>
        /// The length check runs on the result of PhoenixSyntaxUtility.TrimWildcardAndEnter rather
        /// than on the raw input.
        /// </summary>
        public static bool CheckTextFieldLengthCNTrimWildcardAndEnter(string value, int minLength, int maxLength)
        {
            value = PhoenixSyntaxUtility.TrimWildcardAndEnter(value);

            return SEMObjectValidationUtility.CheckTextFieldLengthContainsCN(value, minLength, maxLength);
        }

        /// <summary>
        /// Same check as above, but the value goes only through PhoenixSyntaxUtility.TrimWildcard
        /// first.
        /// </summary>
        public static bool CheckTextFieldLengthCNTrimWildcard(string value, int minLength, int maxLength)
        {
            value = PhoenixSyntaxUtility.TrimWildcard(value);

            return SEMObjectValidationUtility.CheckTextFieldLengthContainsCN(value, minLength, maxLength);
        }
    }
}
