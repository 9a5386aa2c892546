/*
 * Represents one saved report filter and turns it into the text of a query condition. ToString
 * returns Value unchanged for Automatic filters; for other filters it walks ItemList, turns each
 * item into a condition with ParseFilterElement, adds its brackets, and joins the items with each
 * later item's WherePrefix. The attributes control how the filter is stored with XmlSerializer,
 * and Key combines three of its properties into one string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SEMObjectManagement.ReportFilterManager;
using VeldaBex.Shared;

namespace VeldaBex.Concert.SEMObjectManagement.FilterManager
{
    [Serializable]
    public class ReportFilter
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Value { get; set; }

        [XmlAttribute]
        public TargetType TargetType { get; set; }

        [XmlAttribute]
        public SEMObjectDetailType SemObjType { get; set; }

        [XmlAttribute]
        public FilterType FilterType { get; set; }

        [XmlElement("FilterItem")]
        public XmlList<FilterItem> ItemList { get; set; }

        [XmlIgnore]
        public string Key 
        {
            // The parts are joined with no separator, so Name "Cost", TargetType.Report and
            // SemObjType Campaign give "CostReportCampaign".
            get { return Name + TargetType.ToString() + SemObjType.ToString(); }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Automatic filters skip ItemList entirely, so their Value must already be the
            // finished condition text.
            if (FilterType == FilterType.Automatic)
            {
                return Value;
            }
            List<FilterItem> itemList = ItemList.ToList();
            foreach (FilterItem item in itemList)
            {
                // Brackets appear only when set to Left or Right; None on either side adds
                // nothing.
                string left = item.LeftBracket == Bracket.Left ? "(" : "";
                string right = item.RightBracket == Bracket.Right ? ")" : "";
                // Only the item at position 0 goes without a connective in front of it.
                if (itemList.IndexOf(item) == 0)
                {
                    sb.AppendFormat("{0}{1}{2}",
                        left,
                        ParseFilterElement(item.Name, item.ComparerType, item.Value),
                        right);
                }
                else 
                {
                    // A later item with a WherePrefix that prints as "and" and a left bracket adds
                    // " and (" followed by its condition.
                    sb.AppendFormat(" {0} {1}{2}{3}",
                        item.WherePrefix,
                        left,
                        ParseFilterElement(item.Name, item.ComparerType, item.Value),
                        right);
                }                
            }
            return sb.ToString();
        }

        /// <summary>
        /// 对筛选单元做转化,返回真正的查询语句
        /// 例如Name = Value，返回 Name=Value
        /// </summary>        
        private string ParseFilterElement(string name, FilterComparer filterComparer, string value)
        {
            String realValue = value;
            // Each single quote is doubled so the value stays inside one quoted literal, e.g.
            // O'Neil becomes O''Neil; a null value throws here.
            realValue = realValue.Replace("'", "''");
            // LeftLike puts the wildcard after the value, so "abc" matches values that start with
            // it, and RightLike puts it before, so "abc" matches values that end with it.
            if (filterComparer == FilterComparer.LeftLike)
            {
                realValue = realValue + '%';
            }
            else if (filterComparer == FilterComparer.RightLike)
            {
                realValue = '%' + realValue;
            }
            else if (filterComparer == FilterComparer.MiddleLike)
            {
                realValue = '%' + realValue + '%';
            }
            // Is, IsNot and In values are written without quotes, so Is with "null" gives "Name is
            // null" and not a quoted string.
            if (filterComparer != FilterComparer.Is && filterComparer != FilterComparer.IsNot && filterComparer != FilterComparer.In)
            {
                realValue = "'" + realValue + "'";
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(name);
            FilterComparer filterComparer2 = filterComparer;
            // Equal with value 5 gives Name='5', and MiddleLike with abc gives "Name like
            // '%abc%'"; a comparer with no case here adds no operator at all.
            switch (filterComparer2)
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
                case FilterComparer.RightLike:
                    sb.Append(" like ");
                    break;
                case FilterComparer.MiddleLike:
                    sb.Append(" like ");
                    break;
                case FilterComparer.Less:
                    sb.Append('<');
                    break;
                case FilterComparer.LessEqual:
                    sb.Append("<=");
                    break;
                case FilterComparer.NotEqual:
                    sb.Append("!=");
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
            sb.Append(realValue);
            return sb.ToString();
        }
    }
}
