using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    public static class FenvitorObjectValidationUtility
    {
        /// <summary>
        /// Wildcard syntax and "^" markers are stripped first so only visible text counts toward
        /// the length.
        /// </summary>
        public static bool CheckTextFieldLengthCNTrimWildcardAndEnter(string value, int minLength, int maxLength)
        {
            value = FenvitorSyntaxUtility.TrimWildcardAndEnter(value);

            return SEMObjectValidationUtility.CheckTextFieldLengthContainsCN(value, minLength, maxLength);
        }
    }
}
