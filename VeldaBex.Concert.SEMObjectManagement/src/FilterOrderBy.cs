/*
 * Describes one ORDER BY term as column text plus a direction, which defaults to ascending.
 * Equality and the hash code both use the column and the direction together, and ToString renders
 * the term for use in a query.
 */
namespace VeldaBex.Concert.SEMObjectManagement
{
    public class FilterOrderBy
    {
        public FilterOrderBy(string orderBy)
            : this(orderBy, OrderDirection.ASC)
        {
        }

        public FilterOrderBy(string orderBy, OrderDirection orderByDirection)
        {
            OrderBy = orderBy;
            OrderDirection = orderByDirection;
        }

        public string OrderBy { get; set; }

        public OrderDirection OrderDirection { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj == this)
            {
                return true;
            }

            return this.OrderBy == ((FilterOrderBy)obj).OrderBy
                && this.OrderDirection == ((FilterOrderBy)obj).OrderDirection;
        }

        public override int GetHashCode()
        {
            return (this.OrderBy + this.OrderDirection.ToString()).GetHashCode();
        }

        /// <summary>
        /// "Name" with DESC gives "Name DESC " with a trailing space; a null or empty OrderBy gives
        /// an empty string whatever the direction.
        /// </summary>
        public override string ToString()
        {
            string result = string.Empty;
            if (!string.IsNullOrEmpty(OrderBy))
            {
                result += OrderBy;
                result += string.Format(" {0} ", OrderDirection);
            }

            return result;
        }
    }
}
