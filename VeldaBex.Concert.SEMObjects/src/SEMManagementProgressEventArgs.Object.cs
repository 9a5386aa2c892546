// Constructor of the older object model that its managers (VeldaBex.SEMObjectManagement) call: progress about one object,
// without a message.
namespace VeldaBex.Concert.SEMObjects
{
    public partial class SEMManagementProgressEventArgs
    {
        public SEMManagementProgressEventArgs(SEMObjectBase semObject)
            : this(semObject, null, null)
        {
        }
    }
}
