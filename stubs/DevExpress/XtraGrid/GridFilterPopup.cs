// Stand-in for DevExpress XtraGrid column filter popups (commercial, not available): the header filter button's value list and checked list.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base.CheckedColumnFilterPopup;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    internal static partial class GridFilterPopup
    {
        public const int ButtonWidth = 14;

        public static bool CanFilter(GridView view, GridColumn column)
        {
            return view.OptionsCustomization.AllowFilter && column.OptionsFilter.AllowFilter;
        }

        public static void Show(GridView view, GridColumn column, Control owner, Rectangle headerBounds)
        {
            List<KeyValuePair<object, string>> values = view.GetColumnFilterValues(column);
            Point location = owner.PointToScreen(new Point(headerBounds.Left, headerBounds.Bottom));
            if (column.OptionsFilter.FilterPopupMode == FilterPopupMode.CheckedList) ShowCheckedList(view, column, values, owner, location);
            else ShowList(view, column, values, owner, location);
        }

        private static void ShowCheckedList(GridView view, GridColumn column, List<KeyValuePair<object, string>> values, Control owner, Point location)
        {
            var item = new RepositoryItemCheckedComboBoxEdit { CloseOnOuterMouseClick = true };
            InOperator current = column.FilterInfo.FilterCriteria as InOperator;
            foreach (var v in values)
            {
                bool isChecked = current != null && current.Operands.Any(o => o is OperandValue && CriteriaOperator.Compare(((OperandValue)o).Value, v.Key) == 0);
                item.Items.Add(new CheckedListBoxItem(v.Key, v.Value) { CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked });
            }
            view.DoShowFilterPopupCheckedListBox(new FilterPopupCheckedListBoxEventArgs(column, item));

            var form = new FilterCheckedPopupContainerForm { Location = location, ClientSize = item.PopupFormSize.IsEmpty ? new Size(Math.Max(180, column.Width), 240) : item.PopupFormSize };
            var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
            foreach (CheckedListBoxItem li in item.Items) list.Items.Add(li, li.CheckState == CheckState.Checked);
            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom };
            ok.Click += (s, e) =>
            {
                var chosen = list.CheckedItems.Cast<CheckedListBoxItem>().Select(li => (CriteriaOperator)new OperandValue(li.Value)).ToList();
                column.FilterInfo = chosen.Count == 0 || chosen.Count == list.Items.Count ? new ColumnFilterInfo() : new ColumnFilterInfo(new InOperator(new OperandProperty(column.FieldName), chosen));
                form.Close();
            };
            form.Controls.Add(list);
            form.Controls.Add(ok);
            form.Deactivate += (s, e) => { if (item.CloseOnOuterMouseClick && !form.IsDisposed) form.Close(); };
            form.FormClosed += (s, e) => item.RaiseCloseUp(form, new CloseUpEventArgs(null, true, PopupCloseMode.Normal));
            form.Show(owner.FindForm());
            item.RaisePopup(form, EventArgs.Empty);
        }

        private static void ShowList(GridView view, GridColumn column, List<KeyValuePair<object, string>> values, Control owner, Point location)
        {
            var item = new RepositoryItemComboBox();
            item.Items.Add(new FilterItem("(All)", new ColumnFilterInfo()));
            item.Items.Add(new FilterItem("(Custom)", new FilterItem("(Custom)", 1)));
            item.Items.Add(new FilterItem("(Blanks)", new FilterItem("(Blanks)", 2)));
            item.Items.Add(new FilterItem("(Non blanks)", new FilterItem("(Non blanks)", 3)));
            foreach (var v in values) item.Items.Add(new FilterItem(v.Value, new ColumnFilterInfo(column, v.Key)));
            view.DoShowFilterPopupListBox(new FilterPopupListBoxEventArgs(column, item));

            var form = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Location = location, Size = item.PopupFormSize.IsEmpty ? new Size(Math.Max(160, column.Width), 220) : item.PopupFormSize };
            var list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            foreach (object o in item.Items) if (!Equals(o, "-")) list.Items.Add(o);
            bool picked = false;
            list.Click += (s, e) =>
            {
                object chosen = list.SelectedItem;
                if (chosen == null) return;
                picked = true;
                form.Close();
                var edit = new ComboBoxEdit();
                edit.Properties.Items.AddRange(item.Items.ToArray());
                edit.SelectedItem = chosen;
                item.RaiseCloseUp(edit, new CloseUpEventArgs(chosen, true, PopupCloseMode.Normal));
                item.RaiseSelectedIndexChanged(edit, EventArgs.Empty);
                FilterItem filterItem = chosen as FilterItem;
                if (filterItem == null) return;
                ColumnFilterInfo info = filterItem.Value as ColumnFilterInfo;
                FilterItem special = filterItem.Value as FilterItem;
                if (info != null) column.FilterInfo = info;
                else if (special != null && Equals(special.Value, 2)) column.FilterInfo = new ColumnFilterInfo(new UnaryOperator(UnaryOperatorType.IsNull, new OperandProperty(column.FieldName)));
                else if (special != null && Equals(special.Value, 3)) column.FilterInfo = new ColumnFilterInfo(new UnaryOperator(UnaryOperatorType.Not, new UnaryOperator(UnaryOperatorType.IsNull, new OperandProperty(column.FieldName))));
            };
            form.Controls.Add(list);
            form.Deactivate += (s, e) => { if (!form.IsDisposed) form.Close(); };
            form.FormClosed += (s, e) => { if (!picked) item.RaiseCloseUp(form, new CloseUpEventArgs(null, false, PopupCloseMode.Cancel)); };
            form.Show(owner.FindForm());
        }
    }
}
