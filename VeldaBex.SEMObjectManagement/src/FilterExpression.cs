/*
 * Turns a tree of filter conditions into a SQL WHERE fragment for SQLite. Callers build a
 * FilterExpression with one logical operator and then add FilterElement conditions and nested
 * FilterExpression children. ToString writes each child in parentheses first, then each element,
 * and joins them all with this node's operator. It then trims the trailing operator. Text values
 * get quoted, get their quotes doubled, and get LIKE wildcards with their escape. Numeric values
 * on bit-flag columns are masked before they are compared.
 */
namespace VeldaBex.SEMObjectManagement
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    public partial class FilterExpression
    {
        /// <summary>
        /// Appended after each LIKE term. It names backslash as the escape character, which matches
        /// the escaping done in GetFilterString.
        /// </summary>
        const string SqliteEscape = " escape('\\')";//using ' \ ' to escape
        /// <summary>
        /// Property names whose numeric values are compared after a bitwise AND, as shown in
        /// ToString.
        /// </summary>
        static readonly string[] BitOperationPropertys = new string[] { "localstate" };
        /// <summary>
        /// Mask appended in place of "&amp;value" when a bit-flag property is filtered with the
        /// value "0".
        /// </summary>
        static readonly string IgnoreStateValue = " & ~(256+64+512+128)";

        private FilterLogicalOperator logicalOperator;
        private List<FilterElement> filterElements;
        private List<FilterExpression> subExpressions;

        public FilterLogicalOperator LogicalOperator
        {
            get
            {
                return this.logicalOperator;
            }
            set
            {
                this.logicalOperator = value;
            }
        }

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

        public FilterExpression(FilterLogicalOperator filterLogicalOperator)
        {
            this.logicalOperator = filterLogicalOperator;
        }

        public override string ToString()
        {
            // Subexpressions are written before elements whatever order they were added in, e.g.
            // "(a) and (b) and x=1".
            StringBuilder sb = new StringBuilder(1024);
            if (this.subExpressions != null)
            {
                foreach (FilterExpression child in this.subExpressions)
                {
                    sb.Append('(').Append(child.ToString()).Append(") ").Append(this.logicalOperator.ToString()).Append(' ');
                }
            }

            if (this.filterElements != null)
            {
                foreach (FilterElement element in this.filterElements)
                {
                    string multipleFilterString = element.PropertyValue.ToString();
                    if (element.PropertyValue.GetType().IsClass)//like "Sfd\r\na"
                    {
                        // Doubling single quotes keeps the value inside the quoted SQL literal.
                        multipleFilterString = multipleFilterString.Replace("'", "''");
                        // The lines of one text value are OR-ed together. For NotEqual they are
                        // AND-ed instead, so the row must differ from every line.
                        string logicalOperator = (element.FilterComparer == FilterComparer.NotEqual ? " and " : " or ");
                        string escape;
                        if (NeedSqliteEscape(element.FilterComparer))
                        {
                            escape = SqliteEscape;
                            multipleFilterString = GetFilterString(multipleFilterString);
                        }
                        else
                        {
                            escape = String.Empty;
                        }

                        int start = sb.Length;
                        sb.Append('(');
                        // A text value can hold several alternatives separated by
                        // Environment.NewLine. Empty lines and duplicates are dropped. For
                        // example, MiddleLike on [name] with "a_b" and "c" gives
                        // (ifnull([name],'') like '%a\_b%' escape('\') or ifnull([name],'') like
                        // '%c%' escape('\')).
                        foreach (string text in multipleFilterString.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Distinct())
                        {
                            string filterText = this.ProcessText(element, text);

                            sb.Append("ifnull(").Append('[').Append(element.PropertyName).Append(']').Append(",'')");
                            this.AppendComparer(sb, element);
                            sb.Append(filterText).Append(escape).Append(logicalOperator);
                        }

                        // If only "(" was written, no lines survived and the group is removed.
                        // Otherwise the last joining operator is cut and the group is closed.
                        if (sb.Length > start + 1)
                        {
                            sb.Length = sb.Length - logicalOperator.Length;
                            sb.Append(") ");
                        }
                        else
                        {
                            sb.Length = start;
                        }
                    }
                    else //not string case
                    {
                        // Null numeric columns compare as 0.
                        sb.Append("ifnull(").Append('[').Append(element.PropertyName).Append(']').Append(",0)");
                        if (IsBitOperation(element.PropertyName))
                        {
                            // For example, value 4 on localstate with Equal gives
                            // "ifnull([localstate],0)&4=4", which tests that flag.
                            if (multipleFilterString != "0")
                            {
                                sb.Append("&").Append(multipleFilterString);
                            }
                            else
                            {
                                sb.Append(FilterExpression.IgnoreStateValue);
                            }
                        }
                        this.AppendComparer(sb, element);
                        sb.Append(multipleFilterString).Append(' ');
                    }

                    sb.Append(this.logicalOperator.ToString()).Append(' ');
                }
            }

            if (sb.Length > 0)
            {
                // Removes the final operator and its trailing space added by the last child or
                // element.
                sb.Length = sb.Length - (this.logicalOperator.ToString().Length + 1);
            }

            return sb.ToString();
        }

        /// <summary>
        /// LeftLike appends '%' for a prefix match, RightLike prepends it for a suffix match, and
        /// MiddleLike wraps the value for a substring match.
        /// </summary>
        private string ProcessText(FilterElement element, string propvalue)
        {
            if (element.FilterComparer == FilterComparer.LeftLike)
            {
                propvalue = propvalue + '%';
            }
            else if (element.FilterComparer == FilterComparer.RightLike)
            {
                propvalue = '%' + propvalue;
            }
            else if (element.FilterComparer == FilterComparer.MiddleLike)
            {
                propvalue = '%' + propvalue + '%';
            }

            // Is, IsNot and In values are written unquoted, so their text must already be valid
            // SQL, such as null or (1,2).
            if (element.FilterComparer != FilterComparer.Is &&
               element.FilterComparer != FilterComparer.IsNot &&
               element.FilterComparer != FilterComparer.In)
            {
                propvalue = "'" + propvalue + '\'';
            }

            return propvalue;
        }

        private void AppendComparer(StringBuilder sb, FilterElement element)
        {
            // A comparer not listed here appends nothing, so the value directly follows the
            // column.
            switch (element.FilterComparer)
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
        }

        private static bool IsBitOperation(string propertyName)
        {
            return FilterExpression.BitOperationPropertys.Contains<string>(propertyName);
        }

        private static bool NeedSqliteEscape(FilterComparer comparer)
        {
            switch (comparer)
            {
                case FilterComparer.LeftLike:
                case FilterComparer.MiddleLike:
                case FilterComparer.RightLike:
                    return true;
                default:
                    return false;
            }
        }

        private static string GetFilterString(string value)
        {
            // Backslash is doubled first so the backslashes added for % and _ are not doubled
            // again. For example, "50%_x" becomes "50\%\_x".
            return value.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_");
        }
    }
}
