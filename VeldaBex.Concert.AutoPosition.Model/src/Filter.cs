/*
 * FilterBase pairs a field name, an operator and a comparison value; PerformanceFilter adds a
 * start and end date.
 */
using System;

namespace VeldaBex.Concert.AutoPosition.Model
{
    public abstract class FilterBase
    {
        /// <summary>
        /// 对应数据库中的字段名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 运算符
        /// </summary>
        public string Operand { get; set; }
        /// <summary>
        /// 与数据库中字段比较的值
        /// </summary>
        public object Value { get; set; }
    }

    public sealed class PerformanceFilter : FilterBase
    {
        /// <summary>
        /// The date range is kept apart from Value, so one filter carries both a field comparison
        /// and a period.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
