// The object on the search engine that an ad stands for, read by the sublink ad handler (VeldaBex.Concert.Handlers)
// when ads are deleted.
namespace VeldaBex.Concert.SEMObjects
{
    public abstract partial class SEMAdBase
    {
        public long? CorrespondObjectID { get; set; }

        public SEMObjectStatus CorrespondObjectStatus { get; set; }
    }
}
