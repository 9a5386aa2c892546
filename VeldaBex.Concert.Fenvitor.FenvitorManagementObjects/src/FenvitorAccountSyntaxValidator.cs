/*
 * Runs syntax checks for FenvitorAccount. The whole-object TryValidate casts the component and
 * then runs the per-property overload for Budget, the only property checked, and collects its
 * errors. Both overloads throw ArgumentException for any other component type and return true with
 * a null result when nothing fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    /// <summary>
    /// 语法检错
    /// </summary>
    public sealed class FenvitorAccountSyntaxValidator : SEMObjectBaseValidator
    {
        public override bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            FenvitorAccount semObject = semComponent as FenvitorAccount;
            if (semObject == null)
            {
                //The parameter should be FenvitorAccount instance.
                throw new ArgumentException();
            }

            // Reflection is used only to size the error list to the property count; no property is
            // iterated.
            PropertyInfo[] propertyInfoArray = semComponent.GetType().GetProperties();
            IEnumerable<SEMObjectValidationResult> rs;

            List<SEMObjectValidationResult> errors = new List<SEMObjectValidationResult>(propertyInfoArray.Count());

            // The current Budget goes through the per-property overload, so both entry points
            // apply the same rules.
            if (!TryValidate(semObject, "Budget", semObject.Budget, out rs))
            {
                errors.AddRange(rs);
            }

            if (errors.Count > 0)
            {
                result = errors;
                return false;
            }

            result = null;
            return true;
        }

        public override bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            FenvitorAccount semObject = semComponent as FenvitorAccount;
            if (semObject == null)
            {
                //The parameter should be FenvitorAccount instance.
                throw new ArgumentException();
            }

            List<SEMObjectValidationResult> errors = new List<SEMObjectValidationResult>(10);

            // Property names other than Budget fall through with no errors, so an unknown name
            // validates as success.
            switch (propertyName)
            {
                case "Budget":
                    if (propertyValue != null)
                    {
                        double tempValue = Convert.ToDouble(propertyValue);
                        // A budget of zero skips both checks, so 0 always passes; a null value
                        // passes too.
                        if (tempValue != 0)
                        {
                            //设置预算不能小于30元
                            if (tempValue != 0 && tempValue < 30)
                            {
                                // Any nonzero value below 30 fails here, negatives included. A
                                // budget of 25 also fails the next check, because 25 % 10 is 5, so
                                // it yields two errors.
                                errors.Add(SEMObjectValidationUtility.GenerateValidationError(semObject,
                                    propertyName,
                                    SEMObjectErrorType.AccountBudgetLessThan30));
                            }
                            //预算一般要求设置成整十元，即0结尾
                            if (Math.Floor(tempValue) % 10 > 0)
                            {
                                // Math.Floor drops the fraction before the remainder test. For
                                // 45.7 the floor is 45 and 45 % 10 is 5, which gives this error,
                                // while 40.5 floors to 40 and passes. For -5 the remainder is -5,
                                // so only the below-30 error fires.
                                errors.Add(SEMObjectValidationUtility.GenerateValidationError(semObject,
                                    propertyName,
                                    SEMObjectErrorType.AccountBudgetLastValueShouldBeZero));
                            }
                        }
                    }
                    break;
                default:
                    break;
            }


            // Success returns a null result rather than an empty list.
            if (errors.Count > 0)
            {
                result = errors;
                return false;
            }

            result = null;
            return true;
        }
    }
}
