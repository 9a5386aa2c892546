/*
 * Checks the divisors in a formula and rejects any that is neither a literal number nor a
 * parenthesised constant expression, or that comes to zero. Spaces are removed first, then the
 * text after each '/' is classified in turn. A number is parsed, a parenthesised group is
 * evaluated with DataTable.Compute, and any other character counts as division by a variable. The
 * result is a localized message, or null when the formula passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

using VeldaBex.Hosting.TrackingObjectModel;
using VeldaBex.Concert.StringManagement.Conversions;


namespace VeldaBex.Concert.Conversions.Controls
{
    public class DividedOnlyByConstantValidator : FormulaValidator
    {
        public override string Validate(ValidateFormulaContext context)
        {
            bool result = true;
            bool hasZero = false;
            DataTable table = null;
            // Removing spaces puts the divisor directly after its '/', so "a / 2" is read as
            // "a/2".
            string formula = context.Formula.Replace(" ", "");
            int index = 0;
            while ((index = formula.IndexOf('/', index)) >= 0)
            {
                // Step past the '/'. A formula that ends in '/' has nothing left to check and
                // passes this validator.
                index++;
                if (index >= formula.Length)
                {
                    break;
                }

                // Digits and dots are gathered greedily. For "a/2.5*b" the run is "2.5", which
                // parses to 2.5, and the scan goes on from '*'. "1.2.3" fails to parse and is
                // reported as a variable divisor, while "0.0" parses to 0 and is reported as
                // division by zero.
                if (char.IsNumber(formula[index]) || formula[index] == '.')
                {
                    List<char> numberChars = new List<char>();
                    do
                    {
                        numberChars.Add(formula[index]);
                        index++;
                    } while (index < formula.Length && (char.IsNumber(formula[index]) || formula[index] == '.'));

                    double number;
                    if (double.TryParse(new string(numberChars.ToArray()), out number))
                    {
                        if (number != 0)
                        {
                            continue;
                        }
                        else
                        {
                            hasZero = true;
                            break;
                        }
                    }
                    else
                    {
                        result = false;
                        break;
                    }
                }
                else if (formula[index] == '(')
                {
                    // The group runs from the '(' to the first ')' after it, so "a/(4-4)"
                    // evaluates "4-4" to 0 and is reported as division by zero. If no ')' follows,
                    // this divisor is not checked.
                    int endIndex = -1;
                    if ((endIndex = formula.IndexOf(')', index)) > index)
                    {
                        var subFormula = formula.Substring(index + 1, endIndex - index - 1);
                        // One DataTable is created on first need and reused for every group in the
                        // formula.
                        if (table == null)
                        {
                            table = new DataTable();
                        }
                        // Any failure to evaluate the group or convert its value, such as a
                        // bracketed variable, is treated as a variable divisor.
                        try
                        {
                            var val = table.Compute(subFormula, null);
                            if ((double)Convert.ChangeType(val, typeof(double)) == 0)
                            {
                                hasZero = true;
                                break;
                            }
                        }
                        catch
                        {
                            result = false;
                            break;
                        }
                    }
                }
                else
                {
                    // Any other character after '/' means the divisor is neither a number nor a
                    // parenthesised group.
                    result = false;
                    break;
                }
            }

            // Each flag stops the scan as soon as it is set, so at most one of them is true here.
            if (!result)
            {
                return SR.GetString("FormulaValidator_DividedByVariable");
            }

            if (hasZero)
            {
                return SR.GetString("FormulaValidator_DividedByZero");
            }

            return null;
        }
    }
}
