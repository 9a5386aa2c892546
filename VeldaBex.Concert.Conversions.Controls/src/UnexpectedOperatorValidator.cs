/*
 * Rejects formulas in which two operator characters appear back to back outside bracketed
 * parameters. Validate walks the text between parameters segment by segment and checks each one
 * with IsStringValid, then checks any text left after the last parameter.
 */
using System.Linq;
using VeldaBex.Concert.Conversions.Extensions;
using VeldaBex.Concert.StringManagement.Conversions;


namespace VeldaBex.Concert.Conversions.Controls
{
	public class UnexpectedOperatorValidator : FormulaValidator
	{
		public override string Validate(ValidateFormulaContext context)
		{
			bool validate = true;
			string formula = context.Formula;
			int startPos = 0;
			int openPos;
			int closePos;

			while (startPos < formula.Length && formula.FindParam("[", "]", startPos, out openPos, out closePos))
			{
				// Only the text before the next "[" is checked, so a parameter's own name is never
				// scanned.
				string text = formula.Substring(startPos, openPos - startPos);
				validate = IsStringValid(text);

				if (!validate)
				{
					break;
				}

				startPos = closePos + "]".Length;
			}

			// This covers the text after the last parameter, or the whole formula if it has none.
			if (startPos < formula.Length)
			{
				validate = IsStringValid(formula.Substring(startPos));
			}

			if (validate == false)
			{
				return SR.GetString("FormulaValidator_UnexpectedFormat");
			}

			return null;
		}

		private bool IsStringValid(string text)
		{
			// Any non-operator character resets the flag, so "[A]+*[B]" fails on "+*" while "+ -"
			// passes unless a space is itself an operator.
			bool prevCharIsOp = false;
			foreach (char ch in text)
			{
				bool currCharIsOp = IsOperator(ch); ;

				if (prevCharIsOp && currCharIsOp)
				{
					return false;
				}

				prevCharIsOp = currCharIsOp;
			}

			return true;
		}

		private bool IsOperator(char ch)
		{
			return Utils.FormulaOperators.Contains(ch);
		}
	}
}
