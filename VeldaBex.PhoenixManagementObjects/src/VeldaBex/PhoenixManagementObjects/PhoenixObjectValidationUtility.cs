using System;
using System.Collections.Generic;

namespace VeldaBex.PhoenixManagementObjects
{
    public static class PhoenixObjectValidationUtility
    {
        /// <summary>
        /// Joins the results of validations run on the same value; null when none of them reports
        /// anything, which is how the validators read "valid".
        /// </summary>
        public static IEnumerable<SEMObjectValidationResult> ParallelValidation(IEnumerable<SEMObjectValidationResult> first, IEnumerable<SEMObjectValidationResult> second)
        {
            List<SEMObjectValidationResult> all = new List<SEMObjectValidationResult>();
            if (first != null)
            {
                all.AddRange(first);
            }
            if (second != null)
            {
                all.AddRange(second);
            }
            return all.Count > 0 ? all : null;
        }

        /// <summary>
        /// Checks the "^" line-break markers of a text: not first, not last, at most one, none
        /// inside a wildcard; limitedIndex is not checked here. Null when the value has no marker,
        /// an empty list when its markers are fine.
        /// </summary>
        public static IEnumerable<SEMObjectValidationResult> ValidationEnterChar(SEMObjectComponent semComponent, string propertyName, string propertyValue, int limitedIndex)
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
            var lastIndex = PhoenixUtility.GetPhenixEncodingLastIndexOf(propertyValue, "^");
            var semObject = semComponent as SEMObjectBase;
            if (semObject != null)
            {
                if (startIndex == 0)
                {
                    resultList.Add(SEMObjectValidationUtility.GenerateValidationError(semObject, propertyName, SEMObjectErrorType.StartWithEnterChar));
                }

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
    }
}
