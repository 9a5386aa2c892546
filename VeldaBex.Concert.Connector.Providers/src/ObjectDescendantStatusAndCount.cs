/*
 * Defines a plain settable record pairing an object detail type and a descendant status with a
 * long count.
 */
using VeldaBex.Concert.SEMObjects;
namespace VeldaBex.Concert.Connector.Providers
{
    public class ObjectDescendantStatusAndCount
    {
        public SEMObjectDetailType ObjectDetailType { get; set; }

        public DescendantStatus Status { get; set; }

        public long Count { get; set; }
    }
}
