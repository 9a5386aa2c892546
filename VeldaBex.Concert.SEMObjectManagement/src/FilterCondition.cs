/*
 * Holds one filter predicate as a property name, a comparison kind and a value, and renders it as
 * text by joining the three. ToString is the only place that text is built; Equals and GetHashCode
 * both use it, so two conditions are equal exactly when they render the same.
 */
namespace VeldaBex.Concert.SEMObjectManagement
{
    public class FilterCondition
    {
        private string property;
        private FilterComparer operater;
        private object value;

        public string Property
        {
            get { return property; }
            set { property = value; }
        }

        public FilterComparer Operater
        {
            get { return operater; }
            set { operater = value; }
        }

        public object Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public override bool Equals(object obj)
        {
            FilterCondition filter = obj as FilterCondition;
            return (filter != null && ToString() == filter.ToString());
        }

        /// <summary>
        /// Symbolic operators carry no spaces, while word operators are padded, because ToString
        /// joins property, operator and value with no separator: Is with value "null" gives "Status
        /// is null". A comparer not listed throws NotImplementedException, which then also comes
        /// out of ToString, Equals and GetHashCode.
        /// </summary>
        private string GetOperater()
        {
            string operater = string.Empty;
            switch (Operater)
            {
                case FilterComparer.Bigger:
                    operater = ">";
                    break;
                case FilterComparer.BiggerEqual:
                    operater = ">=";
                    break;
                case FilterComparer.Equal:
                    operater = "=";
                    break;
                case FilterComparer.LeftLike:
                    operater = " like ";
                    break;
                case FilterComparer.Less:
                    operater = "<";
                    break;
                case FilterComparer.LessEqual:
                    operater = "<=";
                    break;
                // LeftLike, MiddleLike and RightLike all give the same " like " and add no
                // wildcard, so any pattern characters must already be in Value, and the three
                // kinds render and compare alike.
                case FilterComparer.MiddleLike:
                    operater = " like ";
                    break;
                case FilterComparer.NotEqual:
                    operater = "!=";
                    break;
                case FilterComparer.RightLike:
                    operater = " like ";
                    break;
                case FilterComparer.Is:
                    operater = " is ";
                    break;
                case FilterComparer.IsNot:
                    operater = " is not ";
                    break;
                case FilterComparer.In:
                    operater = " In ";//注意In两端空格
                    break;
                default:
                    throw new System.NotImplementedException(Operater.ToString());
            }
            return operater;
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        /// <summary>
        /// Property "Price", Bigger and Value 10 give "Price&gt;10"; a null Value adds an empty
        /// string, giving "Price&gt;".
        /// </summary>
        public override string ToString()
        {
            return property + GetOperater() + (Value ?? string.Empty);
        }
    }
}
