// The constructor the older editor (VeldaBex.SEMObjects.Design) calls: a warning with its message only.
namespace VeldaBex.Concert.SEMObjects
{
    public partial class SEMObjectValidationWarning
    {
        public SEMObjectValidationWarning(string errorMsg)
            : base(null, null, errorMsg)
        {
        }
    }
}
