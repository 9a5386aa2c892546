/*
 * Syntax validator for PhoenixAccount that follows the SEMObjectBaseValidator rule of returning
 * true with a null result when nothing fails.
 */
namespace VeldaBex.PhoenixManagementObjects
{
    using System.Collections.Generic;


    using VeldaBex.SEMObjects;

    public class PhoenixAccountSyntaxValidator : SEMObjectBaseValidator
    {
        #region Constructors and Destructors

        public PhoenixAccountSyntaxValidator()
            : base()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// No check adds to results, so the list stays empty and any component gets true with a
        /// null result.
        /// </summary>
        public override bool TryValidate(
            SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;
            var results = new List<SEMObjectValidationResult>(10);

            if (results.Count > 0)
            {
                result = results;
                return false;
            }

            return true;
        }

        /// <summary>
        /// result is set to null and then tested, so this always returns true.
        /// </summary>
        public override bool TryValidate(
            SEMObjectComponent semComponent, 
            string propertyName, 
            object propertyValue, 
            out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;

            return result == null;
        }

        #endregion
    }
}
