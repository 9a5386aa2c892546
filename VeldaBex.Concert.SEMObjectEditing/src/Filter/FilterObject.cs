/*
 * Describes one filterable property for FilterConverter and declares the two descriptor sets that
 * a collection must supply.
 */
namespace VeldaBex.Concert.SEMObjectEditing.Filter
{
    public class FilterObject
    {
        public FilterObject(string displayName, string propertyName,
            AttributeType attributeType,
            OperatorType operatorType)
        {
            this.DisplayName = displayName;
            // Performance attributes get a "PerformanceObject." prefix, so "Clicks" becomes
            // "PerformanceObject.Clicks". FilterConverter compares conditions against this
            // prefixed name, and assigning through the public setter bypasses the prefix.
            this.PropertyName =
                attributeType == AttributeType.Performance ?
                "PerformanceObject." + propertyName :
                propertyName;
            this.AttributeType = attributeType;
            this.OperatorType = operatorType;
        }

        public string DisplayName { get; set; }
        public string PropertyName { get; set; }
        public AttributeType AttributeType { get; set; }
        public OperatorType OperatorType { get; set; }
    }

    public abstract class FilterCollection
    {
        public abstract FilterObject[] GetObjectFilters();

        public abstract FilterObject[] GetPerformanceFilters();
    }
}
