/*
 * Rejects a formula when its text outside square-bracketed parameters holds any character that is
 * neither numeric nor in Utils.FormulaChars. Bracketed text is skipped without a check. The
 * formula is walked from one '[...]' pair to the next, checking the gap before each pair and then
 * the tail after the last one.
 */
using System;
using System.Linq;

using VeldaBex.Hosting.TrackingObjectModel;
using VeldaBex.Concert.StringManagement.Conversions;
using VeldaBex.Concert.Conversions.Extensions;

namespace VeldaBex.Concert.Conversions.Controls
{
    public class UnexpectedCharValidator : FormulaValidator
    {
        /// <summary>
        /// Unexpecteds the char.
        /// </summary>
        /// <param name="context">The context.</param>
        public override string Validate(ValidateFormulaContext context)
        {
            bool result = true;
            string formula = context.Formula;
            int index = 0;
            int bracketIndex,
                bracketEndIndex;
            // For "[a]+2*[b]" the gaps checked are "", "+2*" and "". A '[' with no later ']' ends
            // the loop, and that '[' is then checked as part of the tail.
            while (index < formula.Length && formula.FindParam("[", "]", index, out bracketIndex, out bracketEndIndex))
            {
                string str = formula.Substring(index, bracketIndex - index);
                if (!IsStringValid(str))
                {
                    result = false;
                    break;
                }
                index = bracketEndIndex + "]".Length;
            }
            if (result && index < formula.Length)
            {
                result = IsStringValid(formula.Substring(index));
            }
            if (!result)
            {
                return SR.GetString("FormulaValidator_UnexpectedChar");
            }
            return null;

        }

        private bool IsStringValid(string str)
        {
            // An empty segment counts as valid.
            return !str.Any(p => !char.IsNumber(p) && !Utils.FormulaChars.Contains(p));
        }
    }
}
