/*
 * Rejects a formula whose first or last non-whitespace character is an operator. A null, empty or
 * whitespace-only formula passes, because trimming leaves nothing to check.
 */
using System.Linq;
using VeldaBex.Concert.StringManagement.Conversions;


namespace VeldaBex.Concert.Conversions.Controls
{
	public class UnexpectedStartAndEndValidator : FormulaValidator
	{
		public override string Validate(ValidateFormulaContext context)
		{
			string formula = (context.Formula ?? string.Empty).Trim();

			if (formula.Length > 0)
			{
				if (Utils.FormulaOperators.Contains(formula[0]) ||
					Utils.FormulaOperators.Contains(formula[formula.Length - 1]))
				{
					return SR.GetString("FormulaValidator_UnexpectedFormat");
				}
			}

			return null;
		}
	}
}
