/*
 * Checks the text fields of a PhoenixAd against length and character rules. The whole-object
 * overload runs the property overload once for each field and gathers every failure. The property
 * overload picks a rule set by property name and hands the work to SEMObjectValidationUtility and
 * PhoenixObjectValidationUtility helpers. A null result means the value passed.
 */
namespace VeldaBex.PhoenixManagementObjects
{
    using System;
    using System.Collections.Generic;

    using VeldaBex.SEMObjects;

    public class PhoenixAdSyntaxValidator : SEMObjectBaseValidator
    {
        /// <summary>
        /// A backslash followed by a caret. Read as a regular expression it matches a literal '^',
        /// which Description2 must not contain.
        /// </summary>
        private static readonly string EnterMarkRegex = @"\" + '^';

        #region Constructors and Destructors

        public PhoenixAdSyntaxValidator()
            : base()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Ads marked locally as deleted skip every check and pass. Otherwise all five fields are
        /// checked even after a failure, so one call reports every problem. semComponent must be a
        /// PhoenixAd.
        /// </summary>
        public override bool TryValidate(
            SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;

            var ad = semComponent as PhoenixAd;
            IEnumerable<SEMObjectValidationResult> tempResult;
            var results = new List<SEMObjectValidationResult>(10);
            if (ad.LocalStatus != SEMObjectStatus.Deleted)
            {
                if (!this.TryValidate(ad, "Title", ad.Title, out tempResult))
                {
                    results.AddRange(tempResult);
                }

                if (!this.TryValidate(ad, "Description1", ad.Description1, out tempResult))
                {
                    results.AddRange(tempResult);
                }

                if (!this.TryValidate(ad, "Description2", ad.Description2, out tempResult))
                {
                    results.AddRange(tempResult);
                }

                if (!this.TryValidate(ad, "ShowUrl", ad.ShowUrl, out tempResult))
                {
                    results.AddRange(tempResult);
                }

                if (!this.TryValidate(ad, "LinkUrl", ad.LinkUrl, out tempResult))
                {
                    results.AddRange(tempResult);
                }
            }

            if (results.Count > 0)
            {
                result = results;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Throws ArgumentException when the component is not a PhoenixAd. Names other than the
        /// five handled ones leave result null and pass.
        /// </summary>
        public override bool TryValidate(
            SEMObjectComponent semComponent, 
            string propertyName, 
            object propertyValue, 
            out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;
            var ad = semComponent as PhoenixAd;
            if (ad == null)
            {
                throw new ArgumentException();
            }

            switch (propertyName)
            {
                // Title is checked twice. Its length after TrimWildcardAndEnter is bounded by 1
                // and 50, and the raw text goes to ValidationEnterChar with 28. ParallelValidation
                // merges both results. propertyValue must be non-null, because ToString is called
                // on it.
                case "Title":
                    var title = propertyValue.ToString();
                    result = PhoenixObjectValidationUtility.ParallelValidation(
                        SEMObjectValidationUtility.SimpleValidateTextFieldContainsCN(
                            semComponent, 
                            propertyName, 
                            PhoenixSyntaxUtility.TrimWildcardAndEnter(title), 
                            1, 
                            50), 
                        PhoenixObjectValidationUtility.ValidationEnterChar(semComponent, propertyName, title, 28));
                    break;
                // Same pattern as Title, with bounds 1 and 80 and a limit of 40 for the enter
                // check.
                case "Description1":
                    var description1 = propertyValue.ToString();
                    result = PhoenixObjectValidationUtility.ParallelValidation(
                        SEMObjectValidationUtility.SimpleValidateTextFieldContainsCN(
                            semComponent, 
                            propertyName, 
                            PhoenixSyntaxUtility.TrimWildcardAndEnter(description1), 
                            1, 
                            80),
                        PhoenixObjectValidationUtility.ValidationEnterChar(semComponent, propertyName, description1, 40));
                    break;
                // The lower bound of 0 lets Description2 be empty. Only wildcards are trimmed
                // before the length check, and the raw value must not contain a caret.
                case "Description2":
                    result = PhoenixObjectValidationUtility.ParallelValidation(
                        SEMObjectValidationUtility.SimpleValidateTextFieldContainsCN(
                            semComponent, 
                            propertyName, 
                            PhoenixSyntaxUtility.TrimWildcard(propertyValue.ToString()), 
                            0, 
                            80), 
                        SEMObjectValidationUtility.NotContainValidateTextField(
                            semComponent, 
                            propertyName, 
                            propertyValue, 
                            EnterMarkRegex, 
                            "^"));
                    break;
                // The raw value, with no trimming, is bounded by 1 and 36.
                case "ShowUrl":
                    result = SEMObjectValidationUtility.SimpleValidateTextFieldContainsCN(
                        semComponent, propertyName, propertyValue, 1, 36);
                    break;
                // Bounds 1 and 1024, checked through the ExcludHTTP helper.
                case "LinkUrl":
                    result = SEMObjectValidationUtility.SimpleValidateTextFieldExcludHTTP(
                        semComponent, propertyName, propertyValue, 1, 1024);
                    break;
            }

            // True only when the chosen helper returned null.
            return result == null;
        }

        #endregion
    }
}
