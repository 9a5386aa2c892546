/*
 * Checks an account's fields against allowed ranges, and Budget is the only field checked. The
 * whole-object TryValidate runs the per-property overload on Budget and collects its errors,
 * returning false with them, or true with a null result when there are none. The per-property
 * overload picks the range from BudgetType.
 */
using System;
using System.Collections.Generic;

using VeldaBex.Concert.SEMObjects;


namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public class PhoenixAccountSyntaxValidator : SEMObjectBaseValidator
    {
        public override bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;

            // semComponent must be a PhoenixAccount, because the cast result is used without a
            // null check.
            PhoenixAccount phoenixAccount = semComponent as PhoenixAccount;

            IEnumerable<SEMObjectValidationResult> subValidateResult;

            List<SEMObjectValidationResult> listObjectValidationResult = new List<SEMObjectValidationResult>(10);

            //Budget
            if (!this.TryValidate(phoenixAccount, "Budget", phoenixAccount.Budget, out subValidateResult))
            {
                listObjectValidationResult.AddRange(subValidateResult);
            }

            if(listObjectValidationResult.Count > 0)
            {
                result = listObjectValidationResult;
                return false;
            }

            return true;
        }
        
        public override bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            PhoenixAccount phoenixAccount = semComponent as PhoenixAccount;
            result = null;

            switch (propertyName)
            {
                case "Budget":
                    // A null value counts as 0, which is below both lower limits and so fails for
                    // budget types 1 and 2.
                    var budget = Convert.ToDouble(propertyValue ?? 0);
                    // A null BudgetType maps to -1; like any type other than 1 or 2, it skips the
                    // range check and passes.
                    switch (phoenixAccount.BudgetType ?? -1)
                    {
                        case 1:
                            // Bounds are inclusive: with BudgetType 1, 50 and 300000 pass while
                            // 49.9 fails with PhoenixBudget. BudgetType 2 uses 388 to 2100000 and
                            // PhoenixWeeklyBudget.
                            if (budget < 50 || budget > 300000)
                            {
                                result = new SEMObjectValidationResult[] { 
                                  SEMObjectValidationUtility.GenerateValidationError(phoenixAccount, propertyName, SEMObjectErrorType.PhoenixBudget)
                                };
                            }
                            break;
                        case 2:
                            if (budget < 388 || budget > 2100000)
                            {
                                result = new SEMObjectValidationResult[] { 
                                  SEMObjectValidationUtility.GenerateValidationError(phoenixAccount, propertyName, SEMObjectErrorType.PhoenixWeeklyBudget)
                                };
                            }
                            break;
                    }
                    break;
            }

            return result == null;
        }
    }
}
