// Stand-in for DevExpress.XtraEditors.Controls.Localizer (commercial, not available): the editors' replaceable UI strings.
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    public enum StringId
    {
        OK, Cancel, DateEditToday, DateEditClear,
        TextEditMenuUndo, TextEditMenuCut, TextEditMenuCopy, TextEditMenuPaste, TextEditMenuDelete, TextEditMenuSelectAll,
        FilterEmptyEnter, FilterEmptyValue, FilterEmptyParameter, FilterShowAll,
        FilterGroupAnd, FilterGroupNotAnd, FilterGroupNotOr, FilterGroupOr,
        FilterClauseAnyOf, FilterClauseBeginsWith, FilterClauseBetween, FilterClauseBetweenAnd, FilterClauseContains,
        FilterClauseDoesNotContain, FilterClauseDoesNotEqual, FilterClauseEndsWith, FilterClauseEquals, FilterClauseGreater,
        FilterClauseGreaterOrEqual, FilterClauseIsNotNull, FilterClauseIsNull, FilterClauseLess, FilterClauseLessOrEqual,
        FilterClauseLike, FilterClauseNoneOf, FilterClauseNotBetween, FilterClauseNotLike,
        FilterMenuAddNewParameter, FilterMenuClearAll, FilterMenuConditionAdd, FilterMenuGroupAdd, FilterMenuRowRemove,
        FilterToolTipNodeAdd, FilterToolTipNodeAction, FilterToolTipNodeRemove, FilterToolTipValueType, FilterToolTipElementAdd,
        FilterToolTipKeysAdd, FilterToolTipKeysRemove,
        FilterCriteriaToStringGroupOperatorAnd, FilterCriteriaToStringGroupOperatorOr, FilterCriteriaToStringUnaryOperatorBitwiseNot
    }

    public partial class Localizer
    {
        private static Localizer active;
        private static readonly Dictionary<StringId, string> defaults = new Dictionary<StringId, string>
        {
            { StringId.OK, "OK" }, { StringId.Cancel, "Cancel" }, { StringId.DateEditToday, "Today" }, { StringId.DateEditClear, "Clear" },
            { StringId.TextEditMenuUndo, "Undo" }, { StringId.TextEditMenuCut, "Cut" }, { StringId.TextEditMenuCopy, "Copy" },
            { StringId.TextEditMenuPaste, "Paste" }, { StringId.TextEditMenuDelete, "Delete" }, { StringId.TextEditMenuSelectAll, "Select All" },
        };

        public static Localizer Active
        {
            get { return active ?? (active = new Localizer()); }
            set { active = value; }
        }

        public virtual string GetLocalizedString(StringId id)
        {
            string text;
            if (defaults.TryGetValue(id, out text)) return text;
            string name = id.ToString();
            foreach (string prefix in new[] { "FilterCriteriaToString", "FilterClause", "FilterGroup", "FilterMenu", "FilterToolTip", "Filter" })
                if (name.StartsWith(prefix)) { name = name.Substring(prefix.Length); break; }
            return System.Text.RegularExpressions.Regex.Replace(name, "(?<=[a-z])(?=[A-Z])", " ");
        }
    }
}
