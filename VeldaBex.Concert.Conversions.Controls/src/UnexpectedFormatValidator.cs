/*
 * Checks that a formula's overall shape can be evaluated arithmetically. Every distinct bracketed
 * parameter name is collected, each "[name]" is replaced by the literal 1.0, and the result is
 * handed to DataTable.Compute. Validate returns the localized unexpected-format message when
 * evaluation fails, and null when the formula passes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VeldaBex.Concert.Conversions.Extensions;
using VeldaBex.Concert.StringManagement.Conversions;
using VeldaBex.Hosting.TrackingObjectModel;


namespace VeldaBex.Concert.Conversions.Controls
{
	public class UnexpectedFormatValidator : FormulaValidator
	{
		public override string Validate(ValidateFormulaContext context)
		{
			bool validate = true;
			string formula = context.Formula;
			int startPos = 0;
			int openPos;
			int closePos;

			string currCtx = null;
			List<string> Contexts = new List<string>();

			// Each pass takes the text between one bracket pair and resumes scanning just past its
			// closing bracket.
			while (startPos < formula.Length && formula.FindParam("[", "]", startPos, out openPos, out closePos))
			{
				int start = openPos + "[".Length;
				int end = closePos - "]".Length;
				currCtx = formula.Substring(start, end - start + 1);
				Contexts.Add(currCtx);
				startPos = closePos + "]".Length;
			}

			// Distinct avoids repeating the same replacement for a parameter used more than once.
			validate = IsFormulaCorrect(formula, Contexts.Distinct().ToArray());

			if (validate == false)
			{
				return SR.GetString("FormulaValidator_UnexpectedFormat");
			}

			return null;
		}

		private bool IsFormulaCorrect(string formula, string[] @params)
		{
			string toComp = formula;
			bool res;

			using (DataTable dt = new DataTable())
			{
				foreach (string param in @params.OrderByDescending((p) => p.Length))
				{
					toComp = toComp.Replace(string.Format("[{0}]", param), "1.0");
				}

				// For example, "[A]*2+[B]" becomes "1.0*2+1.0", which computes to a numeric value
				// and passes.
				try
				{
					object val = dt.Compute(toComp, null);
					// Any exception from a malformed expression, or a null or string result,
					// counts as invalid.
					res = val != null && val.GetType() != typeof(string);
				}
				catch
				{
					res = false;
				}
			}

			return res;
		}
	}
}
