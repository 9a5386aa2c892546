/*
 * Confirms that every bracketed parameter in a formula names an available conversion step. The
 * scan stops at the first unknown name, and that name is put into the returned message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.Conversions.Extensions;
using VeldaBex.Concert.StringManagement.Conversions;
using VeldaBex.Hosting.TrackingObjectModel;


namespace VeldaBex.Concert.Conversions.Controls
{
	public class UnexpectedParameterValidator : FormulaValidator
	{
		public override string Validate(ValidateFormulaContext context)
		{
			bool validate = true;
			string formula = context.Formula;
			int startPos = 0;
			int openPos;
			int closePos;

			// This holds the last name examined, which is the offending one when validation fails.
			string currCtx = null;

			while (startPos < formula.Length && formula.FindParam("[", "]", startPos, out openPos, out closePos))
			{
				int start = openPos + "[".Length;
				int end = closePos - "]".Length;
				currCtx = formula.Substring(start, end - start + 1);

				if (!IsParamValid(currCtx, context.AvailableConversions))
				{
					validate = false;
					break;
				}

				startPos = closePos + "]".Length;
			}

			if (validate == false)
			{
				return SR.GetString("FormulaValidator_UnexpectedParameter", new object[] { currCtx });
			}

			return null;
		}

		/// <summary>
		/// Empty brackets "[]" fail. Otherwise the name must equal some step's Name, ignoring case
		/// under the invariant culture.
		/// </summary>
		private bool IsParamValid(string param, IEnumerable<TrackingConversionStepObject> conversions)
		{
			return !string.Empty.Equals(param) &&
				conversions.Any((p) => string.Equals(param, p.Name, StringComparison.InvariantCultureIgnoreCase));
		}
	}
}
