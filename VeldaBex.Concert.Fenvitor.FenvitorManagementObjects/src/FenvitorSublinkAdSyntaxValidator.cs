/*
 * Runs syntax checks for FenvitorSublinkAd. The whole-object TryValidate runs the per-property
 * overload for Sublink and SublinkURL and merges their errors. For each field, the per-property
 * overload runs an ordered chain that stops adding errors after the first failure, so each
 * property reports at most one error. Both overloads throw ArgumentException for any other
 * component type and return true with a null result on success.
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
    public sealed class FenvitorSublinkAdSyntaxValidator : SEMObjectBaseValidator
    {
        public override bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            FenvitorSublinkAd semObject = semComponent as FenvitorSublinkAd;
            if (semObject == null)
            {
                //The parameter should be FenvitorSublinkAd instance.
                throw new ArgumentException();
            }

            // Reflection only sizes the error list; the properties are not iterated.
            PropertyInfo[] propertyInfoArray = semComponent.GetType().GetProperties();
            IEnumerable<SEMObjectValidationResult> rs;

            List<SEMObjectValidationResult> errors = new List<SEMObjectValidationResult>(propertyInfoArray.Count());

            // Both properties are always checked, so an object can fail with up to two errors, one
            // per property.
            if (!TryValidate(semObject, "Sublink", semObject.Sublink, out rs))
            {
                errors.AddRange(rs);
            }
            if (!TryValidate(semObject, "SublinkURL", semObject.SublinkURL, out rs))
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
            FenvitorSublinkAd semObject = semComponent as FenvitorSublinkAd;
            if (semObject == null)
            {
                //The parameter should be FenvitorSublinkAd instance.
                throw new ArgumentException();
            }

            List<SEMObjectValidationResult> errors = new List<SEMObjectValidationResult>(10);
            string tempValue = string.Empty;

            switch (propertyName)
            {
                case "Sublink":
                    tempValue = propertyValue as string;

                    // The trimmed test catches whitespace-only text: "   " trims to empty and is
                    // reported as empty.
                    if (string.IsNullOrEmpty(tempValue) || string.IsNullOrEmpty(tempValue.Trim()))
                    {
                        errors.Add(SEMObjectValidationUtility.GenerateValidationError(semObject,
                        propertyName,
                        SEMObjectErrorType.FenvitorSublinkEmpty));
                    }
                    // Each later check runs only while the error list is empty. After an
                    // empty-text error, the bad-character and length checks are skipped and never
                    // see a null string.
                    if (errors.Count == 0 && !SEMObjectValidationUtility.CheckContainBadChar(tempValue, "@$*【】『』○●△▲◎☆★◇◆□■▽▼⊙¤"))
                    {
                        errors.Add(SEMObjectValidationUtility.GenerateValidationError(semObject,
                            propertyName,
                            SEMObjectErrorType.FenvitorSublinkContainsBadChar));
                    }
                    // Length is checked last, with the bounds 8 and 14, through
                    // FenvitorObjectValidationUtility. Any failure of this check is reported as
                    // FenvitorSublinkLengthTooLong.
                    if (errors.Count == 0 && !FenvitorObjectValidationUtility.CheckTextFieldLengthCNTrimWildcardAndEnter(tempValue, 8, 14))
                    {
                        errors.Add(SEMObjectValidationUtility.GenerateValidationError(semObject,
                            propertyName,
                            SEMObjectErrorType.FenvitorSublinkLengthTooLong));
                    }

                    break;
                case "SublinkURL":
                    tempValue = propertyValue as string;

                    // Unlike Sublink, the URL is not trimmed, so whitespace-only text passes this
                    // test and goes on to the later checks.
                    if (string.IsNullOrEmpty(tempValue))
                    {
                        errors.Add(SEMObjectValidationUtility.GenerateValidationError(semObject,
                        propertyName,
                        SEMObjectErrorType.FenvitorSublinkURLMissing));
                    }
                    // The URL checks run in order: missing, length with bounds 0 and 1017,
                    // display-URL characters, then URL format, and only the first failure is
                    // reported. The length and character failures use the generic DestinationUrl
                    // error types.
                    if (errors.Count == 0 && !SEMObjectValidationUtility.CheckTextFieldLengthContainsCN(tempValue, 0, 1017))
                    {
                        errors.Add(SEMObjectValidationUtility.GenerateValidationError(semObject,
                            propertyName,
                            SEMObjectErrorType.DestinationUrlLengthTooLong));
                    }
                    if (errors.Count == 0 && !SEMObjectValidationUtility.CheckDisplayUrl(tempValue))
                    {
                        errors.Add(SEMObjectValidationUtility.GenerateValidationError(semObject,
                            propertyName,
                            SEMObjectErrorType.DestinationUrlContainsBadChar));
                    }
                    // The URL format is checked only after the text has passed every earlier
                    // check.
                    if (errors.Count == 0 && !SEMObjectExtensionUtils.CheckUrls(tempValue))
                    {
                        errors.Add(SEMObjectValidationUtility.GenerateValidationError(semObject,
                        propertyName,
                        SEMObjectErrorType.BadURLFormat));
                    }
                    break;
                // Any other property name validates with no errors.
                default:
                    break;
            }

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
