using System.Globalization;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting.TrackingObjectModel;

namespace VeldaBex.Concert.Reporting
{
    /// <summary>
    /// What a performance query is about: objects of a type under a parent target (the account
    /// target at the top), or the one object with Id.
    /// </summary>
    public class Target
    {
        public Target(SEMObjectType type, long? id)
            : this(type, null, null, id)
        {
        }

        public Target(SEMObjectType type, Target parent, long? id)
            : this(type, parent == null ? null : parent.CultureInfo, parent, id)
        {
        }

        public Target(SEMObjectType type, CultureInfo cultureInfo, Target parent, long? id)
        {
            Type = type;
            CultureInfo = cultureInfo;
            Parent = parent;
            Id = id;
        }

        public SEMObjectType Type { get; private set; }

        public Target Parent { get; private set; }

        public long? Id { get; private set; }

        public CultureInfo CultureInfo { get; private set; }

        /// <summary>
        /// Indicator the results are ordered by; null for the provider's own order.
        /// </summary>
        public string OrderKey { get; set; }

        /// <summary>
        /// Number of rows a total query returns; negative for all.
        /// </summary>
        public int TopCount { get; set; } = -1;

        /// <summary>
        /// Direction of the OrderKey order.
        /// </summary>
        public SortOrders SortOrder { get; set; } = SortOrders.Desc;

        /// <summary>
        /// Conversion whose figures the reports show, shared by all targets; null for all.
        /// </summary>
        public static TrackingConversionStepObject DisplayConversionsTypeExtension { get; set; }
    }
}
