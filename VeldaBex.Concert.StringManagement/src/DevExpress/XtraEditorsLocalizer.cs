/*
 * Replaces the text of selected DevExpress editor strings, such as date edit and dialog buttons,
 * text edit menu items and filter editor wording, with entries from the application's string
 * tables. XtraStringService.Activate installs the lazily created single instance as
 * Localizer.Active. For a listed StringId, each GetLocalizedString call fetches
 * DevExpress\XtraEditors\<id name> through XtraStringService. Unlisted ids and null results fall
 * back to the base localizer.
 */
using DevExpress.XtraEditors.Controls;

namespace VeldaBex.Concert.StringManagement.DevExpress
{
    /// <summary>
    /// XtraEditors本地化工具
    /// </summary>
    public class XtraEditorsLocalizer : Localizer, IXtraStringProvider
    {
        /// <summary>
        /// Holds the one instance. The private constructor leaves Instance as the only way to
        /// obtain it.
        /// </summary>
        private static XtraEditorsLocalizer obj = null;

        /// <summary>
        /// 获取唯一实例
        /// </summary>
        public static XtraEditorsLocalizer Instance
        {
            get
            {
                if (obj == null)
                {
                    // Locks on the type object. The inner null test keeps a thread that was
                    // blocked here from replacing the instance made by the first thread.
                    lock (typeof(XtraEditorsLocalizer))
                    {
                        if (obj == null)
                        {
                            obj = new XtraEditorsLocalizer();
                        }
                    }
                }
                return obj;
            }
        }

        /// <summary>
        /// 初始化XtraEditorsLocalizer的新实例
        /// </summary>
        private XtraEditorsLocalizer()
        {
        }

        /// <summary>
        /// 根据StringId，返回本地化服务的值
        /// </summary>
        /// <param name="id">枚举</param>
        /// <returns>本地化服务的值</returns>
        public override string GetLocalizedString(StringId id)
        {
            string result = null;

            // The case list is the set of ids served from the tables. Adding an id here also needs
            // a matching DevExpress\XtraEditors entry, or the lookup returns null and the base
            // text shows.
            switch (id)
            {
                // These are date edit and dialog buttons. The cases that follow cover text edit
                // menu and filter editor captions.
                case StringId.DateEditToday:
                case StringId.DateEditClear:
                case StringId.OK:
                case StringId.Cancel:

                case StringId.TextEditMenuCut:
                case StringId.TextEditMenuCopy:
                case StringId.TextEditMenuPaste:
                case StringId.TextEditMenuDelete:
                case StringId.TextEditMenuSelectAll:
                case StringId.FilterEmptyEnter:
                case StringId.FilterEmptyValue:
                case StringId.FilterShowAll:
                case StringId.FilterGroupAnd:
                case StringId.FilterGroupNotAnd:
                case StringId.FilterGroupNotOr:
                case StringId.FilterGroupOr:
                case StringId.FilterClauseAnyOf:
                case StringId.FilterClauseBeginsWith:
                case StringId.FilterClauseBetween:
                case StringId.FilterClauseBetweenAnd:
                case StringId.FilterClauseContains:
                case StringId.FilterClauseEndsWith:
                case StringId.FilterClauseEquals:
                case StringId.FilterClauseGreater:
                case StringId.FilterClauseGreaterOrEqual:
                case StringId.FilterClauseIsNotNull:
                case StringId.FilterClauseIsNull:
                case StringId.FilterClauseLess:
                case StringId.FilterClauseLessOrEqual:
                case StringId.FilterClauseLike:
                case StringId.FilterClauseNoneOf:
                case StringId.FilterClauseNotBetween:
                case StringId.FilterClauseDoesNotContain:
                case StringId.FilterClauseDoesNotEqual:
                case StringId.FilterClauseNotLike:
                case StringId.FilterEmptyParameter:
                case StringId.FilterMenuAddNewParameter:
                case StringId.FilterMenuClearAll:
                case StringId.FilterMenuConditionAdd:
                case StringId.FilterMenuGroupAdd:
                case StringId.FilterMenuRowRemove:
                case StringId.FilterToolTipNodeAdd:
                case StringId.FilterToolTipNodeAction:
                case StringId.FilterToolTipNodeRemove:
                case StringId.FilterToolTipValueType:
                case StringId.FilterToolTipElementAdd:
                case StringId.FilterToolTipKeysAdd:
                case StringId.FilterToolTipKeysRemove:
                case StringId.FilterCriteriaToStringGroupOperatorAnd:
                case StringId.FilterCriteriaToStringGroupOperatorOr:
                case StringId.FilterCriteriaToStringUnaryOperatorBitwiseNot:
                    // The key ends with the enum name. For example, StringId.FilterClauseEquals
                    // looks up DevExpress\XtraEditors\FilterClauseEquals.
                    result = GetString(id.ToString());
                    break;

                default:
                    break;
            }
            // Only null falls back. An entry with empty text is returned as empty, unlike in
            // XtraBarsLocalizer, where empty also falls back.
            return result ?? base.GetLocalizedString(id);
        }

        /// <summary>
        /// 根据StringId，返回本地化服务的值
        /// </summary>
        /// <param name="id">枚举</param>
        /// <returns>本地化服务的值</returns>
        private string GetString(string id)
        {
            // Passing this supplies the provider name XtraEditors to the key that
            // XtraStringService builds.
            return XtraStringService.Default.GetString(this, id);
        }

        /// <summary>
        /// 本类型使用的字符串工具的名称。
        /// </summary>
        string IXtraStringProvider.Name
        {
            // Explicit interface member, reachable only through IXtraStringProvider. Its value
            // forms the middle key segment.
            get { return "XtraEditors"; }
        }
    }
}
