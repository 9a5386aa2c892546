// Constructors of the older object model (VeldaBex.SEMObjects) that its validators (VeldaBex.PhoenixManagementObjects) call: a message,
// optionally with the object and the property it concerns.
namespace VeldaBex.Concert.SEMObjects
{
    public partial class SEMObjectValidationError
    {
        public SEMObjectValidationError(string errorMsg)
            : base(null, null, errorMsg)
        {
        }

        public SEMObjectValidationError(string errorMsg, SEMObjectComponent semComponent)
            : base(semComponent, null, errorMsg)
        {
        }

        public SEMObjectValidationError(string errorMsg, SEMObjectComponent semComponent, string propertyName)
            : base(semComponent, propertyName, errorMsg)
        {
        }
    }
}
