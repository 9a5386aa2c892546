/*
 * Checks a FenvitorAd's text fields against fixed syntax rules and reports each failure as a
 * SEMObjectValidationResult error. The whole-object TryValidate reads five ad fields and passes
 * each one to the per-property overload, then gathers the errors that overload returns into one
 * list. The per-property overload picks its rules by property name and runs them in order. It
 * builds each error from the ad, the property name and an error type. Both overloads throw
 * ArgumentException for a component that is not a FenvitorAd, and both return true with a null
 * result when nothing fails, so callers should read the result only after a false return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    /// <summary>
    /// The FenvitorAd entity validator when performing syntax validation.
    /// </summary>
    public sealed class FenvitorAdSyntaxValidator : SEMObjectBaseValidator
    {
        /// <summary>
        /// Try to validate whole FenvitorAd object.
        /// </summary>
        /// <param name="semComponent">FenvitorAd object</param>
        /// <param name="result">out parameter, the error result</param>
        /// <returns>If no error, return true; otherwise return false.</returns>
        public override bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            // The as-cast also yields null for a null component, so both a null component and a
            // different SEM object type end in the ArgumentException below.
            FenvitorAd fenvitorAd = semComponent as FenvitorAd;
            if (fenvitorAd == null)
            {
                throw new ArgumentException();
            }
            // The property count only sets the list's starting capacity; the fields that get
            // checked are fixed by the five calls below.
            PropertyInfo[] properties = semComponent.GetType().GetProperties();
            IEnumerable<SEMObjectValidationResult> eachResult;
            List<SEMObjectValidationResult> finalResult = new List<SEMObjectValidationResult>(properties.Count());
            // Title, both descriptions and both URLs are checked in turn, and all their errors are
            // combined.
            if (!TryValidate(fenvitorAd, "Title", fenvitorAd.Title, out eachResult))
            {
                finalResult.AddRange(eachResult);
            }
            if (!TryValidate(fenvitorAd, "Description1", fenvitorAd.Description1, out eachResult))
            {
                finalResult.AddRange(eachResult);
            }
            if (!TryValidate(fenvitorAd, "Description2", fenvitorAd.Description2, out eachResult))
            {
                finalResult.AddRange(eachResult);
            }
            if (!TryValidate(fenvitorAd, "DisplayUrl", fenvitorAd.DisplayUrl, out eachResult))
            {
                finalResult.AddRange(eachResult);
            }
            if (!TryValidate(fenvitorAd, "DestinationUrl", fenvitorAd.DestinationUrl, out eachResult))
            {
                finalResult.AddRange(eachResult);
            }
     

            // An ad with several bad fields, such as an empty title and an empty display URL,
            // returns false here with two errors, one per field; with no errors it reports null
            // rather than an empty list.
            if (finalResult.Count > 0)
            {
                result = finalResult;
                return false;
            }
            result = null;
            return true;
        }

        /// <summary>
        /// Try to validate a FenvitorAd object named property.
        /// </summary>
        /// <param name="semComponent">FenvitorAd object</param>
        /// <param name="propertyName">The name string of the property</param>
        /// <param name="propertyValue">The value of the property</param>
        /// <param name="result">out parameter, the error results</param>
        /// <returns>If no error, return true; otherwise return false.</returns>
        public override bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            // Here the ad is used only to build error entries, while the checks run on
            // propertyValue, which the caller supplies and which need not match the ad's current
            // property value.
            FenvitorAd fenvitorAd = semComponent as FenvitorAd;
            if (fenvitorAd == null)
            {
                throw new ArgumentException();
            }
            // Each case below adds at most one error, so this list ends up with zero or one
            // entries.
            List<SEMObjectValidationResult> finalResult = new List<SEMObjectValidationResult>(10);

            // Names are matched case-sensitively, and a name that matches no case falls through
            // without any checks, so the method returns true for it.
            switch (propertyName)
            {
                case "Title":
                    // A value that is not a string becomes null here and is therefore reported as
                    // a missing title.
                    var title = propertyValue as string;
                    // Within each property the checks run in sequence and stop contributing after
                    // the first failure, so at most one error is reported per property.
                    if (string.IsNullOrWhiteSpace(title))
                    {
                        finalResult.Add(SEMObjectValidationUtility.GenerateValidationError(fenvitorAd, propertyName, SEMObjectErrorType.FENVITOR_SEM_ERROR_CREATIVE_NULL_TITLE));
                    }
                    // A null or blank title has already added an error, so this Count == 0 guard
                    // keeps null from reaching the bad-character and length checks.
                    if (finalResult.Count == 0
                        && !SEMObjectValidationUtility.CheckContainBadChar(title, "@$*【】『』○●△▲◎☆★◇◆□■▽▼⊙¤"))
                    {
                        // The title's forbidden set is the descriptions' set plus '@', '$' and
                        // '*'.
                        finalResult.Add(SEMObjectValidationUtility.GenerateValidationError(fenvitorAd, propertyName, SEMObjectErrorType.SEM_ERROR_NON_VALID_CHAR_IN_AD_TITLE));
                    }
                    // The title's length bounds are 0 to 50, against 0 to 80 for each description.
                    if (finalResult.Count == 0
                        && !FenvitorObjectValidationUtility.CheckTextFieldLengthCNTrimWildcardAndEnter(title, 0, 50))
                    {
                        finalResult.Add(SEMObjectValidationUtility.GenerateValidationError(fenvitorAd, propertyName, SEMObjectErrorType.FENVITOR_SEM_ERROR_CREATIVE_TITLE_LENGTH_ILLEGAL));
                    }
                    break;
                case "Description1":
                    var description1 = propertyValue as string;
                    // Description1 is required, but whitespace-only text passes this check, unlike
                    // the title, which uses IsNullOrWhiteSpace.
                    if (string.IsNullOrEmpty(description1))
                    {
                        finalResult.Add(SEMObjectValidationUtility.GenerateValidationError(fenvitorAd, propertyName, SEMObjectErrorType.FENVITOR_SEM_ERROR_CREATIVE_NULL_DESCRIPTION1));
                    }
                    if (finalResult.Count == 0
                        && !SEMObjectValidationUtility.CheckContainBadChar(description1, "【】『』○●△▲◎☆★◇◆□■▽▼⊙¤"))
                    {
                        finalResult.Add(SEMObjectValidationUtility.GenerateValidationError(fenvitorAd, propertyName, SEMObjectErrorType.SEM_ERROR_NON_VALID_CHAR_IN_AD_TITLE));
                    }

                    // Because this runs only when no error was added, Split is never called on a
                    // null description1, which the required check above has already reported.
                    if (finalResult.Count == 0)
                    {
                        // At most one '^' may appear: "a^b" splits into 2 parts and passes, while
                        // "a^b^c" splits into 3 and fails.
                        if (description1.Split('^').Count() > 2)
                        {
                            finalResult.Add(SEMObjectValidationUtility.GenerateValidationError(fenvitorAd, propertyName, SEMObjectErrorType.FENVITOR_SEM_ERROR_ADCHANGE_DESCRIPTION));
                        }
                    }


                    // Length is checked last, only on text that has already passed the '^' limit,
                    // with bounds 0 to 80.
                    if (finalResult.Count == 0
                        && !FenvitorObjectValidationUtility.CheckTextFieldLengthCNTrimWildcardAndEnter(description1, 0, 80))
                    {
                        finalResult.Add(SEMObjectValidationUtility.GenerateValidationError(fenvitorAd, propertyName, SEMObjectErrorType.SEM_ERROR_AD_DESCRIPTION1_LENGTH_ILLEGAL));
                    }
                    break;
                case "Description2":
                    var description2 = propertyValue as string;

                    // Description2 is optional, so an empty or null value skips every check.
                    if (string.IsNullOrEmpty(description2))
                    {
                        break;
                    }

                    // No Count guard is needed on this first check, because the list is always
                    // empty once the early break for empty text has been passed.
                    if (!SEMObjectValidationUtility.CheckContainBadChar(description2, "【】『』○●△▲◎☆★◇◆□■▽▼⊙¤"))
                    {
                        finalResult.Add(SEMObjectValidationUtility.GenerateValidationError(fenvitorAd, propertyName, SEMObjectErrorType.SEM_ERROR_NON_VALID_CHAR_IN_AD_TITLE));
                    }
                    if (finalResult.Count == 0
                        && !FenvitorObjectValidationUtility.CheckTextFieldLengthCNTrimWildcardAndEnter(description2, 0, 80))
                    {
                        finalResult.Add(SEMObjectValidationUtility.GenerateValidationError(fenvitorAd, propertyName, SEMObjectErrorType.SEM_ERROR_AD_DESCRIPTION2_LENGTH_ILLEGAL));
                    }
                    break;
                case "DisplayUrl":
                    var displayUrl = propertyValue as string;
                    // An empty URL reports the null error, and the guards below then skip the
                    // length and format checks, so only one error appears for it.
                    if (string.IsNullOrEmpty(displayUrl))
                    {
                        finalResult.Add(SEMObjectValidationUtility.GenerateValidationError(fenvitorAd, propertyName, SEMObjectErrorType.SEM_ERROR_AD_NULL_DISPLAY_URL));
                    }
                    // Display URL may be up to 40 long; it must then pass both the display-URL
                    // format check and the general URL string format check.
                    if (finalResult.Count == 0
                        && !SEMObjectValidationUtility.CheckTextFieldLengthContainsCN(displayUrl, 0, 40))
                    {
                        finalResult.Add(SEMObjectValidationUtility.GenerateValidationError(fenvitorAd, propertyName, SEMObjectErrorType.FENVITOR_SEM_ERROR_AD_DISPLAY_URL_LENGTH_ILLEGAL));
                    }
                    if (finalResult.Count == 0
                        && !SEMObjectValidationUtility.CheckDisplayUrl(displayUrl))
                    {
                        finalResult.Add(SEMObjectValidationUtility.GenerateValidationError(fenvitorAd, propertyName, SEMObjectErrorType.SEM_ERROR_AD_DISPLAY_URL_FORMAT_ERROR));
                    }
                    if (finalResult.Count == 0
                        && !SEMObjectExtensionUtils.CheckUrls(displayUrl))
                    {
                        finalResult.Add(SEMObjectValidationUtility.GenerateValidationError(fenvitorAd, propertyName, SEMObjectErrorType.FENVITOR_SEM_ERROR_CREATIVE_DISPLAY_URL_ERROR));
                    }
                    break;
                case "DestinationUrl":
                    var destinationUrl = propertyValue as string;
                    if (string.IsNullOrEmpty(destinationUrl))
                    {
                        finalResult.Add(SEMObjectValidationUtility.GenerateValidationError(fenvitorAd, propertyName, SEMObjectErrorType.SEM_ERROR_AD_NULL_JUMP_URL));
                    }
                    // The destination URL uses the same length check as the display URL but with
                    // an upper bound of 1024 instead of 40, and then goes through the same two
                    // format checks.
                    if (finalResult.Count == 0
                        && !SEMObjectValidationUtility.CheckTextFieldLengthContainsCN(destinationUrl, 0, 1024))
                    {
                        finalResult.Add(SEMObjectValidationUtility.GenerateValidationError(fenvitorAd, propertyName, SEMObjectErrorType.FENVITOR_SEM_ERROR_AD_DEST_URL_LENGTH_ILLEGAL));
                    }
                    if (finalResult.Count == 0
                        && !SEMObjectValidationUtility.CheckDisplayUrl(destinationUrl))
                    {
                        finalResult.Add(SEMObjectValidationUtility.GenerateValidationError(fenvitorAd, propertyName, SEMObjectErrorType.SEM_ERROR_AD_DENST_URL_FORMAT_ERROR));
                    }
                    if (finalResult.Count == 0
                        && !SEMObjectExtensionUtils.CheckUrls(destinationUrl))
                    {
                        finalResult.Add(SEMObjectValidationUtility.GenerateValidationError(fenvitorAd, propertyName, SEMObjectErrorType.FENVITOR_SEM_ERROR_CREATIVE_DEST_URL_ERROR));
                    }
                    break;
            }
            // Given the guards above, this returns false with exactly one error, or returns true
            // with a null result when every check for the property passed or the name matched no
            // case.
            if (finalResult.Count > 0)
            {
                result = finalResult;
                return false;
            }
            result = null;
            return true;
        }
    }
}
