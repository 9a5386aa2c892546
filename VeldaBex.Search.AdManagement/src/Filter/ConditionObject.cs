using VeldaBex.PhoenixManagementObjects.Design.FilterObjects;
using VeldaBex.SEMObjectManagement;

namespace VeldaBex.Search.AdManagement.Filter
{
    /// <summary>
    /// One condition of a filter: the property, how it is compared, the value, and the kind of
    /// value.
    /// </summary>
    public class ConditionObject
    {
        public ValueObjectType ValueObjectType { get; set; }

        public string PropertyName { get; set; }

        public FilterComparer Operator { get; set; }

        public object Value { get; set; }
    }
}
