/*
 * Accepts every account: the whole-object overload checks a list it has just created empty, so it
 * returns true with a null result, and the per-property overload returns true with a null result
 * for any property.
 */
using System.Collections.Generic;

using VeldaBex.Concert.SEMObjects;


namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public class PhoenixAccountSemanticValidator : SEMObjectBaseValidator
    {
        public override bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;

            List<SEMObjectValidationResult> listObjectValidationResult = new List<SEMObjectValidationResult>(10);

            if(listObjectValidationResult.Count > 0)
            {
                result = listObjectValidationResult;
                return false;
            }

            return true;
        }
        
        public override bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;
            return true;
        }
    }
}
