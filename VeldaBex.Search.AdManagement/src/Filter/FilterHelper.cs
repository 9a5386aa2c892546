using VeldaBex.PhoenixManagementObjects.Design.FilterObjects;

namespace VeldaBex.Search.AdManagement.Filter
{
    /// <summary>
    /// The filter choices the search pane offers, and the duplicate-keyword search it last ran.
    /// </summary>
    public static class FilterHelper
    {
        private static readonly FilterObjectSet filterObjects = new FilterObjectSet();
        private static readonly CustomFilterSet customFilter = new CustomFilterSet();

        public static FilterObjectSet FilterObjects
        {
            get { return filterObjects; }
        }

        public static CustomFilterSet CustomFilter
        {
            get { return customFilter; }
        }
    }

    /// <summary>
    /// The conditions, operators and value lists of the advanced filter.
    /// </summary>
    public class FilterObjectSet
    {
        public FilterObjectSet()
        {
            FilterConditionCollection = new PhoenixConditionCollection();
            AnyTextFieldConditionCollection = new PhoenixAnyTextFieldConditionCollection();
            OperatorType = new PhoenixOperatorType();
            ValueType = new PhoenixValueType();
        }

        public PhoenixConditionCollection FilterConditionCollection { get; private set; }

        public PhoenixAnyTextFieldConditionCollection AnyTextFieldConditionCollection { get; private set; }

        public PhoenixOperatorType OperatorType { get; private set; }

        public PhoenixValueType ValueType { get; private set; }
    }

    /// <summary>
    /// The filters the user sets in dialogs.
    /// </summary>
    public class CustomFilterSet
    {
        public CustomFilterSet()
        {
            DuplicateCondition = new DuplicateKeywordCondition();
        }

        public DuplicateKeywordCondition DuplicateCondition { get; private set; }
    }

    /// <summary>
    /// How duplicate keywords are searched: within the account, a campaign or an ad group
    /// (Type), whether the match type must agree too, and whether deleted and paused keywords
    /// are left out.
    /// </summary>
    public class DuplicateKeywordCondition
    {
        public DuplicateKeywordCondition()
        {
            Type = SEMObjectType.Account;
        }

        public bool IsMatchType { get; set; }

        public SEMObjectType Type { get; set; }

        public bool isMatchDeleted { get; set; }

        public bool isMatchPaused { get; set; }
    }
}
