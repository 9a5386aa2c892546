using System;
using VeldaBex.SEMObjects;

namespace VeldaBex.SEMObjectManagement
{
    /// <summary>
    /// A basic filter which can filter query result by name of property.
    /// </summary>
    public partial class SEMObjectFilter
    {
        /// <summary>
        /// Initialize an instance of SEMObjectFilter.
        /// </summary>
        /// <param name="filterCondition">The filterCondition.</param>
        /// <param name="objectDetailType">The semObjectDetailType.</param>
        public SEMObjectFilter(string filterCondition, SEMObjectDetailType objectDetailType)
            : this(filterCondition, null, objectDetailType)
        { }

        /// <summary>
        /// Initialize an instance of SEMObjectFilter.
        /// </summary>
        /// <param name="filterCondition">The filterCondition.</param>
        /// <param name="orderBy">The orderBy.</param>
        /// <param name="objectDetailType">The objectDetailType.</param>
        public SEMObjectFilter(string filterCondition, string orderBy, SEMObjectDetailType objectDetailType)
        {
            FilterCondition = filterCondition;
            ObjectDetailType = objectDetailType;
            OrderBy = orderBy;
        }

        /// <summary>
        /// Gets or sets the filter statement.
        /// </summary>
        public string FilterCondition
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Order by statement.
        /// </summary>
        public string OrderBy
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the SEM object detail type.
        /// </summary>
        public SEMObjectDetailType ObjectDetailType
        {
            get;
            set;
        }

        /// <summary>
        /// Parse the filter element into the String builder.
        /// </summary>
        /// <param name="sb">The string builder.</param>
        /// <param name="name">The name of the element.</param>
        /// <param name="filterComparer">The filter comparer.</param>
        /// <param name="value">The comparing value.</param>
        internal static void ParseFilterElement(System.Text.StringBuilder sb, string name, FilterComparer filterComparer, object value)
        {
            // The value is encoded before any quoting, so the doubled quotes and wildcards below
            // apply to the encoded text, not to the raw value.
            string xmlText = XmlEncodingUtility.GetDBXml(value, false);
            // A null value throws here, since GetType is called on it; to test for null, callers
            // must pass a non-null value with Is or IsNot.
            Type valueType = value.GetType();
            // Only reference-type values such as strings are escaped, wrapped in wildcards and
            // quoted. Value types like numbers and enums are appended as encoded text without
            // quotes.
            if (valueType.IsClass)
            {
                // Doubling single quotes keeps a value such as O'Brien inside the SQL literal as
                // O''Brien instead of ending it early.
                xmlText = xmlText.Replace("'", "''");
                if (filterComparer == FilterComparer.LeftLike)
                {
                    // LeftLike anchors the match at the start of the column, so "shoe" becomes
                    // shoe%, which matches "shoes" but not "red shoe".
                    xmlText += "%";
                }
                else if (filterComparer == FilterComparer.RightLike)
                {
                    xmlText = '%' + xmlText;
                }
                else if (filterComparer == FilterComparer.MiddleLike)
                {
                    xmlText = '%' + xmlText + '%';
                }

                // Is, IsNot and In take their operand unquoted, so the caller must supply it
                // already in SQL form, for example "null" or "(1,2)".
                if (filterComparer != FilterComparer.Is && filterComparer != FilterComparer.IsNot
                    && filterComparer != FilterComparer.In)
                {
                    // The N prefix marks the literal as Unicode text; a LIKE pattern such as abc%
                    // ends up as N'abc%'.
                    xmlText = "N'" + xmlText + '\'';
                }
            }

            // Null columns compare as 0, so a null column passes conditions such as =0 or <5.
            // Doubling ] keeps a column name containing ] inside the bracketed identifier.
            sb.Append("isnull([").Append(name.Replace("]", "]]")).Append("], 0)");
            switch (filterComparer)
            {
                case FilterComparer.Bigger:
                    sb.Append( ">" );
                    break;
                case FilterComparer.BiggerEqual:
                    sb.Append(">=");
                    break;
                case FilterComparer.Equal:
                    sb.Append("=");
                    break;
                case FilterComparer.LeftLike:
                    sb.Append(" like ");
                    break;
                case FilterComparer.Less:
                    sb.Append("<");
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
                // An unknown comparer adds no operator, which leaves the column and value run
                // together in the output.
                default:
                    break;
            }

            sb.Append(xmlText);
        }
    }
}
