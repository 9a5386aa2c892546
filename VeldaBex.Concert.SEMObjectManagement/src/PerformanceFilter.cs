using System;
using System.Linq;
using System.Text;
using System.Data.Common;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Shared;

namespace VeldaBex.Concert.SEMObjectManagement
{
    /// <summary>
    /// Class: SEMObjectFilter
    /// Property:
    /// 1.ObjectFilter:
    /// 2.OrderBy:
    /// 3.TopN:
    /// 4.ObjectDetailType:
    /// 5.Performance
    /// Method:
    /// 1.SEMObjectFilter:
    /// 2.SEMObjectFilter:
    /// 3.SEMObjectFilter:
    /// 4.SEMObjectFilter:
    /// 5.ParseFilterElement:
    /// </summary>
    public class SEMObjectFilter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SEMObjectFilter"/> class.
        /// </summary>
        /// <param name="objectFilter">The object filter.</param>
        /// <param name="objectDetailType">Type of the object detail.</param>
        public SEMObjectFilter(FilterExpression objectFilter, SEMObjectDetailType objectDetailType)
            : this(objectFilter, null, null, objectDetailType)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SEMObjectFilter"/> class.
        /// </summary>
        /// <param name="filterCondition">The filter condition.</param>
        /// <param name="orderBy">The order by.</param>
        /// <param name="topN">The top N.</param>
        /// <param name="objectDetailType">Type of the object detail.</param>
        public SEMObjectFilter(FilterExpression filterCondition, FilterOrderBy orderBy, int? topN, SEMObjectDetailType objectDetailType)
        {
            this.ObjectFilter = filterCondition;
            this.ObjectDetailType = objectDetailType;
            this.OrderBy = orderBy;
            this.TopN = topN;
        }

        /// <summary>
        /// Gets or sets the object filter.
        /// </summary>
        /// <value>The object filter.</value>
        public FilterExpression ObjectFilter { get; set; }

        /// <summary>
        /// Gets or sets the order by.
        /// </summary>
        /// <value>The order by.</value>
        public FilterOrderBy OrderBy { get; set; }

        /// <summary>
        /// Gets or sets the N of top.
        /// </summary>
        /// <value>The top N.</value>
        public int? TopN { get; set; }

        /// <summary>
        /// Gets or sets the type of the object detail.
        /// </summary>
        /// <value>The type of the object detail.</value>
        public SEMObjectDetailType ObjectDetailType { get; set; }

        /// <summary>
        /// Gets or sets the performance filter.
        /// </summary>
        /// <value>The performance.</value>
        public PerformanceFilter PerfFilter { get; set; }

        /// <summary>
        /// Parses the filter element.
        /// </summary>
        /// <param name="sb">The sb.</param>
        /// <param name="name">The name.</param>
        /// <param name="filterComparer">The filter comparer.</param>
        /// <param name="value">The value.</param>
        internal static void ParseFilterElement(StringBuilder sb, string name, FilterComparer filterComparer, object value)
        {
            string valueString = XmlEncodingUtility.GetDBXml(value, false);

            if (value.GetType().IsClass)
            {
                valueString = valueString.Replace("'", "''");
                if (filterComparer == FilterComparer.LeftLike)
                {
                    valueString += '%';
                }
                else if (filterComparer == FilterComparer.RightLike)
                {
                    valueString = '%' + valueString;
                }
                else if (filterComparer == FilterComparer.MiddleLike)
                {
                    valueString = '%' + valueString + '%';
                }
                if (filterComparer != FilterComparer.Is && filterComparer != FilterComparer.IsNot && filterComparer != FilterComparer.In)
                {
                    valueString = "N'" + valueString + '\'';
                }
            }

            if (filterComparer == FilterComparer.Is || filterComparer == FilterComparer.IsNot)
            {
                sb.Append('[').Append(name).Append(']');
            }
            else
            {
                sb.Append("isnull([").Append(name).Append("], 0)");
            }
            switch (filterComparer)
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
            sb.Append(valueString);
        }
    }

    /// <summary>
    /// Class: PerformanceRange
    /// Property:
    /// 1.StartTime:
    /// 2.EndTime:
    /// Method:
    /// 1.GetHashCode:
    /// 2.PerformanceRange:
    /// </summary>
    public class PerformanceRange
    {
        /// <summary>
        /// Gets or sets the start time.
        /// </summary>
        /// <value>The start time.</value>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// Gets or sets the end time.
        /// </summary>
        /// <value>The end time.</value>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// Gets or sets the type of the tracking.
        /// </summary>
        /// <value>The type of the tracking.</value>
        public TrackingProviderType TrackingType { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PerformanceRange"/> class.
        /// </summary>
        public PerformanceRange()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PerformanceRange"/> class.
        /// </summary>
        /// <param name="startTime">The start time.</param>
        /// <param name="endTime">The end time.</param>
        public PerformanceRange(DateTime startTime, DateTime endTime)
        {
            this.StartTime = startTime;
            this.EndTime = endTime;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PerformanceRange"/> class.
        /// </summary>
        /// <param name="startTime">The start time.</param>
        /// <param name="endTime">The end time.</param>
        /// <param name="trackingType">Type of the tracking.</param>
        public PerformanceRange(DateTime startTime, DateTime endTime, TrackingProviderType trackingType)
        {
            this.StartTime = startTime;
            this.EndTime = endTime;
            this.TrackingType = trackingType;
        }

        /// <summary>
        /// Determines whether the specified Object is equal to the current Object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        /// true if the specified Object is equal to the current Object; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            PerformanceRange range = obj as PerformanceRange;
            if (range != null)
            {
                return this.StartTime == range.StartTime && this.EndTime == range.EndTime;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current Object.
        /// </returns>
        public override int GetHashCode()
        {
            return (this.StartTime.ToString() + this.EndTime.ToString()).GetHashCode();
        }
    }

    /// <summary>
    /// Class: PerformanceFilter
    /// Property:
    /// 1.StartTime:
    /// 2.EndTime
    /// 3.Filter
    /// Method
    /// 1.PerformanceFilter
    /// 2.PerformanceFilter
    /// </summary>
    public class PerformanceFilter
    {
        /// <summary>
        /// Gets or sets the start time.
        /// </summary>
        /// <value>The start time.</value>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// Gets or sets the end time.
        /// </summary>
        /// <value>The end time.</value>
        public DateTime EndTime { get; set; }

        public FilterExpression Filter { get; set; }

        public PerformanceFilter()
        { }

        public PerformanceFilter(DateTime startTime, DateTime endTime)
            : this(startTime, endTime, null)
        { }

        public PerformanceFilter(DateTime startTime, DateTime endTime, FilterExpression filter)
        {
            this.StartTime = startTime;
            this.EndTime = endTime;
            this.Filter = filter;
        }
    }

    public class DetailTypePerformanceFilter : PerformanceFilter
    {
        public DetailTypePerformanceFilter(SEMObjectDetailType detailType, DateTime startTime, DateTime endTime, FilterExpression filter)
            : base(startTime, endTime, filter)
        {
            this.DetailType = detailType;
            this.Active = true;
        }

        public SEMObjectDetailType DetailType { get; set; }

        public string DisplayPropertyName { get; set; }

        public ReportFilterDirection Direction { get; set; }

        public bool Active { get; set; }
    }
}
