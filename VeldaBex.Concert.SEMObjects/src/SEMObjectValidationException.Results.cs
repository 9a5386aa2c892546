// Constructor of the older object model that its validators (VeldaBex.SEMObjectManagement) call: the failing results
// alone.
namespace VeldaBex.Concert.SEMObjects
{
    using System.Collections.Generic;

    public partial class SEMObjectValidationException
    {
        public SEMObjectValidationException(IEnumerable<SEMObjectValidationResult> validationErrors)
            : this(validationErrors, null, null)
        {
        }
    }
}
