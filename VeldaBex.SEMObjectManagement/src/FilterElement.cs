/*
 * Holds one filter condition: a property name, a value and a comparer. The constructor assigns
 * through the property setters, so their checks apply when the element is built. Names are
 * normalised to lower case, and null names or values are rejected.
 */
namespace VeldaBex.SEMObjectManagement
{
    using System;

    [Serializable]
    public class FilterElement
    {
        private string propertyName;
        private object propertyValue;
        private FilterComparer filterComparer;

        public FilterElement(string propName, object propValue, FilterComparer comparer)
        {
            this.PropertyName = propName;
            this.PropertyValue = propValue;
            this.FilterComparer = comparer;
        }

        public string PropertyName
        {
            get
            {
                return this.propertyName;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("PropertyName cannot be null");
                }

                // The name is lowercased before it is stored and before the reserved check.
                // "Status" and "STATUS" therefore become the same name, and "ID" or "Id" are
                // rejected like "id".
                this.propertyName = value.ToLower();

                if (this.propertyName == "id")
                {
                    throw new ArgumentException("ID is reserved field");
                }
            }
        }

        public object PropertyValue
        {
            get
            {
                return this.propertyValue;
            }
            // Only null is rejected. Any non-null object, of any type, is accepted as the value.
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("PropertyValue cannot be null");
                }

                this.propertyValue = value;
            }
        }

        public FilterComparer FilterComparer
        {
            get
            {
                return this.filterComparer;
            }
            // No check is made here, so any FilterComparer value is accepted.
            set
            {
                this.filterComparer = value;
            }
        }
    }
}
