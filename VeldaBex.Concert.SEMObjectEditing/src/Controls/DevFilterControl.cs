/*
 * Customizes the DevExpress filter editor's condition menus and value editors. Two static tables
 * are built once in the type initializer. One holds replacement captions for each clause type, and
 * the other lists the comparisons hidden for plain text columns. When a node menu opens, hiding
 * runs first, then recaptioning, and both finish before the base handler. Before a value editor
 * appears, nodes without a column get a disabled read-only editor, and string columns get an empty
 * string instead of a null value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.XtraEditors.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;

namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    public class DevFilterControl : DevExpress.XtraEditors.FilterControl
    {
        /// <summary>
        /// Replacement caption per clause type, looked up with TryGetValue when a node menu opens;
        /// clause types not listed here keep the caption the menu already had.
        /// </summary>
        private static Dictionary<ClauseType, string> ClauseTypeSR;
        /// <summary>
        /// Clause types hidden for string columns edited through a RepositoryItemTextEdit: ordering
        /// comparisons, ranges, null checks and list membership, so operators such as Equals,
        /// Contains and Like stay visible.
        /// </summary>
        private static List<ClauseType> IgnoreStringFilterComparer;

        /// <summary>
        /// Runs once before the type is first used; Dictionary.Add throws on a repeated key, so
        /// listing a clause type twice would make the type initializer fail and leave the control
        /// unusable.
        /// </summary>
        static DevFilterControl()
        {

            ClauseTypeSR = new Dictionary<ClauseType, string>();
            // Each caption is read from the string resources under a key ending in the enum name,
            // e.g. ClauseType.Between reads "DevExpress_ClauseType_Between".
            ClauseTypeSR.Add(ClauseType.Equals, StringManagement.Common.SR.GetString("DevExpress_ClauseType_Equals"));
            ClauseTypeSR.Add(ClauseType.DoesNotEqual, StringManagement.Common.SR.GetString("DevExpress_ClauseType_DoesNotEqual"));
            ClauseTypeSR.Add(ClauseType.Greater, StringManagement.Common.SR.GetString("DevExpress_ClauseType_Greater"));
            ClauseTypeSR.Add(ClauseType.GreaterOrEqual, StringManagement.Common.SR.GetString("DevExpress_ClauseType_GreaterOrEqual"));
            ClauseTypeSR.Add(ClauseType.Less, StringManagement.Common.SR.GetString("DevExpress_ClauseType_Less"));
            ClauseTypeSR.Add(ClauseType.LessOrEqual, StringManagement.Common.SR.GetString("DevExpress_ClauseType_LessOrEqual"));
            ClauseTypeSR.Add(ClauseType.Between, StringManagement.Common.SR.GetString("DevExpress_ClauseType_Between"));
            ClauseTypeSR.Add(ClauseType.NotBetween, StringManagement.Common.SR.GetString("DevExpress_ClauseType_NotBetween"));
            ClauseTypeSR.Add(ClauseType.Contains, StringManagement.Common.SR.GetString("DevExpress_ClauseType_Contains"));
            ClauseTypeSR.Add(ClauseType.DoesNotContain, StringManagement.Common.SR.GetString("DevExpress_ClauseType_DoesNotContain"));
            ClauseTypeSR.Add(ClauseType.BeginsWith, StringManagement.Common.SR.GetString("DevExpress_ClauseType_BeginsWith"));
            ClauseTypeSR.Add(ClauseType.EndsWith, StringManagement.Common.SR.GetString("DevExpress_ClauseType_EndsWith"));
            ClauseTypeSR.Add(ClauseType.Like, StringManagement.Common.SR.GetString("DevExpress_ClauseType_Like"));
            ClauseTypeSR.Add(ClauseType.NotLike, StringManagement.Common.SR.GetString("DevExpress_ClauseType_NotLike"));
            ClauseTypeSR.Add(ClauseType.IsNull, StringManagement.Common.SR.GetString("DevExpress_ClauseType_IsNull"));
            ClauseTypeSR.Add(ClauseType.IsNotNull, StringManagement.Common.SR.GetString("DevExpress_ClauseType_IsNotNull"));
            ClauseTypeSR.Add(ClauseType.AnyOf, StringManagement.Common.SR.GetString("DevExpress_ClauseType_AnyOf"));
            ClauseTypeSR.Add(ClauseType.NoneOf, StringManagement.Common.SR.GetString("DevExpress_ClauseType_NoneOf"));
            ClauseTypeSR.Add(ClauseType.IsBeyondThisYear, StringManagement.Common.SR.GetString("DevExpress_ClauseType_IsBeyondThisYear"));
            ClauseTypeSR.Add(ClauseType.IsLaterThisYear, StringManagement.Common.SR.GetString("DevExpress_ClauseType_IsLaterThisYear"));
            ClauseTypeSR.Add(ClauseType.IsLaterThisMonth, StringManagement.Common.SR.GetString("DevExpress_ClauseType_IsLaterThisMonth"));
            ClauseTypeSR.Add(ClauseType.IsNextWeek, StringManagement.Common.SR.GetString("DevExpress_ClauseType_IsNextWeek"));
            ClauseTypeSR.Add(ClauseType.IsLaterThisWeek, StringManagement.Common.SR.GetString("DevExpress_ClauseType_IsLaterThisWeek"));
            ClauseTypeSR.Add(ClauseType.IsTomorrow, StringManagement.Common.SR.GetString("DevExpress_ClauseType_IsTomorrow"));
            ClauseTypeSR.Add(ClauseType.IsToday, StringManagement.Common.SR.GetString("DevExpress_ClauseType_IsToday"));
            ClauseTypeSR.Add(ClauseType.IsYesterday, StringManagement.Common.SR.GetString("DevExpress_ClauseType_IsYesterday"));
            ClauseTypeSR.Add(ClauseType.IsEarlierThisWeek, StringManagement.Common.SR.GetString("DevExpress_ClauseType_IsEarlierThisWeek"));
            ClauseTypeSR.Add(ClauseType.IsLastWeek, StringManagement.Common.SR.GetString("DevExpress_ClauseType_IsLastWeek"));
            ClauseTypeSR.Add(ClauseType.IsEarlierThisMonth, StringManagement.Common.SR.GetString("DevExpress_ClauseType_IsEarlierThisMonth"));
            ClauseTypeSR.Add(ClauseType.IsEarlierThisYear, StringManagement.Common.SR.GetString("DevExpress_ClauseType_IsEarlierThisYear"));
            ClauseTypeSR.Add(ClauseType.IsPriorThisYear, StringManagement.Common.SR.GetString("DevExpress_ClauseType_IsPriorThisYear"));
            


            IgnoreStringFilterComparer = new List<ClauseType>();
            IgnoreStringFilterComparer.Add(ClauseType.Greater);
            IgnoreStringFilterComparer.Add(ClauseType.GreaterOrEqual);
            IgnoreStringFilterComparer.Add(ClauseType.Less);
            IgnoreStringFilterComparer.Add(ClauseType.LessOrEqual);
            IgnoreStringFilterComparer.Add(ClauseType.Between);
            IgnoreStringFilterComparer.Add(ClauseType.NotBetween);            
            IgnoreStringFilterComparer.Add(ClauseType.IsNull);
            IgnoreStringFilterComparer.Add(ClauseType.IsNotNull);
            IgnoreStringFilterComparer.Add(ClauseType.AnyOf);
            IgnoreStringFilterComparer.Add(ClauseType.NoneOf);
        }

        public DevFilterControl()
        {
            this.ShowGroupCommandsIcon = true;      
        }

        protected override void RaisePopupMenuShowing(PopupMenuShowingEventArgs e)
        {            
            // Only the menu for a condition node is changed; every other menu type goes straight
            // to the base call.
            if (e.MenuType == FilterControlMenuType.Node)
            {
                //filter the string node and remove some comparer , like large than, less than
                ClauseNode clauseNode = e.CurrentNode as ClauseNode;
                // Hiding needs all four checks to pass: a ClauseNode, a column, a column type of
                // exactly System.String and a text editor (the is test also matches subclasses of
                // RepositoryItemTextEdit); a string column using another editor kind keeps every
                // comparison.
                if (clauseNode != null && clauseNode.Column != null && clauseNode.Column.ColumnType == typeof(System.String)
                    && clauseNode.Column.ColumnEditor is RepositoryItemTextEdit)
                {
                    // The cast assumes a node menu is a DXSubMenuItem and throws
                    // InvalidCastException otherwise; items are only hidden, never removed, so the
                    // collection is not modified while it is being enumerated.
                    foreach (DXMenuItem item in ((DXSubMenuItem)e.Menu).Items)
                    {
                        if (item.Tag is ClauseType)
                        {
                            ClauseType type = (ClauseType)item.Tag;
                            if (IgnoreStringFilterComparer.Contains(type))
                            {
                                item.Visible = false;
                            }
                        }
                    }
                }

                //change the comparer menu captions
                foreach (DXMenuItem item in ((DXSubMenuItem)e.Menu).Items)
                {
                    // Recaptioning runs for every node menu, string column or not, and also
                    // renames hidden items; e.g. for a numeric column Greater stays visible and
                    // shows the text stored under DevExpress_ClauseType_Greater.
                    if (item.Tag is ClauseType)
                    {
                        ClauseType type = (ClauseType)item.Tag;
                        string result;
                        if (ClauseTypeSR.TryGetValue(type, out result))
                        {                            
                            item.Caption = result;
                        }
                    }
                }

            }

            // The base call comes last, so it sees the menu with items already hidden and renamed.
            base.RaisePopupMenuShowing(e);
        }

        protected override void RaiseBeforeShowValueEditor(ShowValueEditorEventArgs e)
        {

            // A node with no column gets no usable value editor: a plain text repository item is
            // created when none was supplied, so setting ReadOnly cannot hit a null reference, and
            // the editor itself is disabled.
            if (e.CurrentNode == null || e.CurrentNode.Column == null)
            {
                if (e.CustomRepositoryItem == null)
                {
                    e.CustomRepositoryItem = new RepositoryItemTextEdit();                    
                }
                e.CustomRepositoryItem.ReadOnly = true;
                e.Editor.Enabled = false;
            }
            else if (e.CurrentNode.Column.ColumnType == typeof(string))
            {
                // For string columns a null value becomes an empty string before the editor shows;
                // existing values and non-string columns are left untouched.
                if (e.Editor.EditValue == null)
                {
                    e.Editor.EditValue = string.Empty;
                }
            }
            // The base call runs after both branches, so it sees the replaced repository item and
            // value.
            base.RaiseBeforeShowValueEditor(e);
        }
    }
}
