/*
 * Collects the parts of a SELECT statement as strings and nullable numbers, and GetQueryString
 * assembles them in a fixed order: fields, table, where, group by, having, order by, limit and
 * offset. Each text part is inserted as given. A part that is null, empty or only whitespace is
 * left out, except the table name, which is required.
 */
using System;
using System.Text;

namespace VeldaBex.Concert.SEMObjectManagement
{
    /// <summary>
    /// 查询过滤原
    /// </summary>
    public class SqlFilter
    {
        #region 属性
        /// <summary>
        /// 查询字段列表 为空则是 *
        /// </summary>
        public string Fields { get; set; }

        /// <summary>
        /// 表名
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// 查询条件
        /// </summary>
        public string Filter { get; set; }

        /// <summary>
        /// 排序条件
        /// </summary>
        public string OrderBy { get; set; }

        /// <summary>
        /// 起始记录序号
        /// </summary>
        public int? Start { get; set; }

        /// <summary>
        /// 记录记录总数
        /// </summary>
        public int? Count { get; set; }

        public string GroupBy { get; set; }

        public string Having { get; set; }
        #endregion

        #region Construct
        public SqlFilter() { }

        public SqlFilter(string tableName)
        {
            TableName = tableName;
        }

        /// <summary>
        /// Chains to the full constructor with no group by or having clause.
        /// </summary>
        public SqlFilter(string fields, string tableName, string filter, string orderBy, int? start, int? count)
            : this(fields, tableName, filter, orderBy, start, count, null, null)
        {
        }

        public SqlFilter(string fields, string tableName, string filter, string orderBy, int? start, int? count,
            string groupBy, string having)
        {
            Fields = fields;
            TableName = tableName;
            Filter = filter;
            OrderBy = orderBy;
            Start = start;
            Count = count;
            GroupBy = groupBy;
            Having = having;
        }
        #endregion

        public virtual string GetQueryString()
        {
            // A null, empty or whitespace-only table name throws ArgumentNullException, because no
            // FROM clause could be built.
            if (string.IsNullOrEmpty(TableName) || string.IsNullOrEmpty(TableName.Trim()))
            {
                throw new ArgumentNullException("TableName");
            }

            StringBuilder queryString = new StringBuilder();
            //select
            queryString.Append("select ");
            // Null or whitespace-only Fields selects all columns with "*".
            if (string.IsNullOrEmpty(Fields) || string.IsNullOrEmpty(Fields.Trim()))
            {
                queryString.Append(" * ");
            }
            else
            {
                queryString.Append(Fields);
            }

            //from
            queryString.Append(string.Format(" from {0} ", TableName));

            //where
            queryString.Append("where 1=1 ");
            // "where 1=1 " is always written and Filter is appended straight after it, so Filter
            // must start with its own connector, such as "and a=1".
            if (!string.IsNullOrEmpty(Filter) && !string.IsNullOrEmpty(Filter.Trim()))
            {
                queryString.Append(Filter);
            }

            //groupby
            if (!string.IsNullOrEmpty(GroupBy) && !string.IsNullOrEmpty(GroupBy.Trim()))
            {
                queryString.Append(string.Format(" group by {0} ", GroupBy));
            }

            //having
            if (!string.IsNullOrEmpty(Having) && !string.IsNullOrEmpty(Having.Trim()))
            {
                queryString.Append(string.Format(" having {0} ", Having));
            }

            //orderby
            if (!string.IsNullOrEmpty(OrderBy) && !string.IsNullOrEmpty(OrderBy.Trim()))
            {
                queryString.Append(string.Format(" order by {0} ", OrderBy));
            }

            //limit and offset
            if (Count != null)
            {
                // Start counts only together with Count; an offset given alone is dropped. With
                // Fields empty, TableName "t", Filter "and a=1", Count 10 and Start 20, the result
                // is "select  *  from t where 1=1 and a=1 limit 10  offset 20 ".
                queryString.Append(string.Format(" limit {0} ", Count));
                if (Start != null)
                {
                    queryString.Append(string.Format(" offset {0} ", Start));
                }
            }

            return queryString.ToString();
        }
    }
}
