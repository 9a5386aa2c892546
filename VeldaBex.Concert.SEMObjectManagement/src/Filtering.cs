using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Shared;

namespace VeldaBex.Concert.SEMObjectManagement
{
    /// <summary>
    /// Class: FilterElement
    /// Property:
    /// 1.PropertyName
    /// 2.PropertyValue
    /// 3.IsExpressionCondition
    /// 4.FilterComparer
    /// 5.DataType
    /// 6.OperatorCaptions
    /// Method:
    /// 1.FilterElement
    /// 2.FilterElement
    /// </summary>
    public class FilterElement
    {
        private string propertyName;
        private object propertyValue;
        private FilterComparer filterComparer;

        /// <summary>
        /// Initializes a new instance of the <see cref="FilterElement"/> class.
        /// </summary>
        /// <param name="propName">Name of the prop.</param>
        /// <param name="propValue">The prop value.</param>
        /// <param name="comparer">The comparer.</param>
        public FilterElement(string propName, object propValue, FilterComparer comparer)
        {
            this.PropertyName = propName;
            this.PropertyValue = propValue;
            this.FilterComparer = comparer;
            this.IsExpressionCondition = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FilterElement"/> class.
        /// </summary>
        /// <param name="propName">Name of the prop.</param>
        /// <param name="propValue">The prop value.</param>
        /// <param name="comparer">The comparer.</param>
        /// <param name="isExpressionCondition">if set to <c>true</c> [is expression condition].</param>
        public FilterElement(string propName, object propValue, FilterComparer comparer, bool isExpressionCondition)
            : this(propName, propValue, comparer)
        {
            this.IsExpressionCondition = isExpressionCondition;
        }

        /// <summary>
        /// Gets or sets the name of the property.
        /// </summary>
        /// <value>The name of the property.</value>
        public string PropertyName
        {
            get { return this.propertyName; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("PropertyName cannot be null");
                }
                this.propertyName = value;
            }
        }

        /// <summary>
        /// Gets or sets the property value.
        /// </summary>
        /// <value>The property value.</value>
        public object PropertyValue
        {
            get { return this.propertyValue; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("PropertyValue cannot be null");
                }
                this.propertyValue = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is expression condition.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is expression condition; otherwise, <c>false</c>.
        /// </value>
        public bool IsExpressionCondition { get; set; }

        /// <summary>
        /// Gets or sets the filter comparer.
        /// </summary>
        /// <value>The filter comparer.</value>
        public FilterComparer FilterComparer
        {
            get { return this.filterComparer; }
            set { this.filterComparer = value; }
        }
    }

    /// <summary>
    /// Class: FilterExpression
    /// Property:
    /// 1.InnerLogicalOperator:
    /// 2.ExternalLogicalOperator:
    /// 3.SubFilterExpression
    /// 4.FilterElements
    /// Method:
    /// 1.AddFilterElement:
    /// 2.AddFilterExpression:
    /// 3.ToString:
    /// 4.ContainElement:
    /// 5.GetFilterExpressionString
    /// 6.GetNoPerformanceFilter
    /// Constructor:
    /// 1.FilterElement:
    /// </summary>
    public class FilterExpression
    {
        private List<FilterElement> filterElements;

        private List<FilterExpression> subExpressions;

        private FilterLogicalOperator innerLogicalOperator;

        private FilterLogicalOperator externalLogicalOperator;

        /// <summary>
        /// Gets or sets the inner type of the logical operator.
        /// </summary>
        /// <value>The type of the inner logical operator.</value>
        public FilterLogicalOperator InnerLogicalOperator
        {
            get { return this.innerLogicalOperator; }
            set { this.innerLogicalOperator = value; }
        }

        /// <summary>
        /// Gets or sets the external type of the logical operator.
        /// </summary>
        /// <value>The type of the external logical operator.</value>
        public FilterLogicalOperator ExternalLogicalOperator
        {
            get { return this.externalLogicalOperator; }
            set { this.externalLogicalOperator = value; }
        }

        /// <summary>
        /// Gets the sub filter expression.
        /// </summary>
        /// <value>The sub filter expression.</value>
        public FilterExpression[] SubFilterExpression
        {
            get
            {
                return this.subExpressions == null ? null : this.subExpressions.ToArray();
            }
        }

        /// <summary>
        /// Gets the filter elements.
        /// </summary>
        /// <value>The filter elements.</value>
        public FilterElement[] FilterElements
        {
            get
            {
                return this.filterElements == null ? null : this.filterElements.ToArray();
            }
        }

        /// <summary>
        /// Adds the filter element.
        /// </summary>
        /// <param name="filterElement">The filter element.</param>
        public void AddFilterElement(FilterElement filterElement)
        {
            if (filterElement == null)
            {
                return;
            }
            if (this.filterElements == null)
            {
                this.filterElements = new List<FilterElement>(10);
            }
            this.filterElements.Add(filterElement);
        }

        /// <summary>
        /// Adds the filter expression.
        /// </summary>
        /// <param name="expression">The expression.</param>
        public void AddFilterExpression(FilterExpression expression)
        {
            if (expression == null)
            {
                return;
            }
            if (this.subExpressions == null)
            {
                this.subExpressions = new List<FilterExpression>(10);
            }
            this.subExpressions.Add(expression);
        }

        /// <summary>
        /// Determines whether the specified property name contains element.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>
        /// 	<c>true</c> if the specified property name contains element; otherwise, <c>false</c>.
        /// </returns>
        public bool ContainElement(string propertyName)
        {
            var containElement = true;

            if (this.filterElements != null)
            {
                if (!this.filterElements.Any(obj => string.Compare(obj.PropertyName,
                    propertyName, StringComparison.InvariantCultureIgnoreCase) == 0))
                {
                    if (this.subExpressions != null)
                    {
                        foreach (var expression in this.subExpressions)
                        {
                            if (expression.ContainElement(propertyName))
                            {
                                containElement = true;
                                break;
                            }
                            containElement = false;
                        }
                    }
                    else
                    {
                        containElement = false;
                    }
                }
            }
            else
            {
                containElement = this.subExpressions != null && this.subExpressions.Any(expression => expression.ContainElement(propertyName));
            }

            return containElement;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FilterExpression"/> class.
        /// </summary>
        /// <param name="innerLogicalOperator">The type of the inner logical operator.</param>
        /// <param name="externalLogicalOperator">The type of the external logical operator.</param>
        public FilterExpression(FilterLogicalOperator innerLogicalOperator, FilterLogicalOperator externalLogicalOperator)
        {
            this.innerLogicalOperator = innerLogicalOperator;
            this.externalLogicalOperator = externalLogicalOperator;
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return this.GetFilterExpressionString(string.Empty);
        }

        /// <summary>
        /// Gets the no performance filter.
        /// </summary>
        /// <returns></returns>
        public FilterExpression GetNoPerformanceFilter()
        {
            var filter = new FilterExpression(this.innerLogicalOperator, this.externalLogicalOperator);
            if (this.subExpressions != null)
            {
                var filters = new List<FilterExpression>();
                foreach (var expression in this.subExpressions)
                {
                    filters.Add(expression.GetNoPerformanceFilter());
                }
                filter.subExpressions = filters;
            }

            if (this.filterElements != null)
            {
                var element = this.filterElements.Where(
                    element1 => !SEMObjectPerformance.IsPerformanceProperty(element1.PropertyName));
                if (element.Any())
                {
                    foreach (var filterElement in element)
                    {
                        filter.AddFilterElement(new FilterElement(filterElement.PropertyName,
                            filterElement.PropertyValue, filterElement.FilterComparer, filterElement.IsExpressionCondition));
                    }
                }
            }

            return filter;
        }

        /// <summary>
        /// Gets the filter expression string.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <returns></returns>
        public string GetFilterExpressionString(string tableName)
        {
            var sb = new StringBuilder(1024);
            if (this.subExpressions != null)
            {
                foreach (var expression in this.subExpressions)
                {
                    sb.Append('(').Append(expression.GetFilterExpressionString(tableName)).Append(") ").Append(this.innerLogicalOperator).Append(' ');
                }
            }

            if (this.filterElements != null)
            {
                var prefix = string.Empty;
                if (!string.IsNullOrEmpty(tableName))
                {
                    prefix = '[' + tableName + ']' + '.';
                }
                foreach (var filterElement in this.filterElements)
                {
                    string valueString = XmlEncodingUtility.GetDBXml(filterElement.PropertyValue, false);

                    if (filterElement.PropertyValue.GetType().IsClass)
                    {
                        valueString = valueString.Replace("'", "''");
                        if (filterElement.FilterComparer == FilterComparer.MiddleLike ||
                            filterElement.FilterComparer == FilterComparer.LeftLike ||
                            filterElement.FilterComparer == FilterComparer.RightLike)
                        {
                            valueString = valueString.Replace("_", "\\_");
                        }

                        if (filterElement.FilterComparer == FilterComparer.LeftLike)
                        {
                            valueString += '%';
                        }
                        else if (filterElement.FilterComparer == FilterComparer.RightLike)
                        {
                            valueString = '%' + valueString;
                        }
                        else if (filterElement.FilterComparer == FilterComparer.MiddleLike)
                        {
                            valueString = '%' + valueString + '%';
                        }
                        if (filterElement.FilterComparer != FilterComparer.Is && filterElement.FilterComparer != FilterComparer.IsNot && filterElement.FilterComparer != FilterComparer.In)
                        {
                            valueString = "'" + valueString + '\'';

                            if (filterElement.FilterComparer == FilterComparer.MiddleLike ||
                                filterElement.FilterComparer == FilterComparer.LeftLike ||
                                filterElement.FilterComparer == FilterComparer.RightLike)
                            {
                                valueString = valueString + " escape '\\'";
                            }
                        }
                    }


                    if (SEMObjectPerformance.IsPerformanceProperty(filterElement.PropertyName) &&
                        filterElement.FilterComparer != FilterComparer.Is && filterElement.FilterComparer != FilterComparer.IsNot)
                    {
                        sb.Append("ifnull(").Append(prefix).Append('[').
                             Append(filterElement.PropertyName).Append("], 0)");
                    }
                    else if (!filterElement.IsExpressionCondition)
                    {
                        sb.Append(prefix).Append('[').Append(filterElement.PropertyName).Append(']');
                    }
                    else
                    {
                        sb.Append(prefix).Append(filterElement.PropertyName);
                    }
                    switch (filterElement.FilterComparer)
                    {
                        case FilterComparer.Bigger:
                            sb.Append('>');
                            break;
                        case FilterComparer.BiggerEqual:
                            sb.Append(">=");
                            break;
                        case FilterComparer.Equal:
                            sb.Append('=');
                            break;
                        case FilterComparer.LeftLike:
                            sb.Append(" like ");
                            break;
                        case FilterComparer.Less:
                            sb.Append('<');
                            break;
                        case FilterComparer.LessEqual:
                            sb.Append("<=");
                            break;
                        case FilterComparer.MiddleLike:
                            sb.Append(" like ");
                            break;
                        case FilterComparer.NotEqual:
                            sb.Append("!=");
                            break;
                        case FilterComparer.RightLike:
                            sb.Append(" like ");
                            break;
                        case FilterComparer.Is:
                            sb.Append(" is ");
                            break;
                        case FilterComparer.IsNot:
                            sb.Append(" is not ");
                            break;
                        case FilterComparer.In:
                            sb.Append(" In ");
                            break;
                    }
                    sb.Append(valueString).Append(' ').Append(this.innerLogicalOperator).Append(' ');
                }
            }

            if (sb.Length > 0)
            {
                sb.Length = sb.Length - (this.innerLogicalOperator.ToString().Length + 1);
            }

            return sb.ToString();
        }
    }
}
