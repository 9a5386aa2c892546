/*
 * A grid cell that stores a string and edits it with the drop-down combo editing control; when
 * editing begins, the control's selection is set to the list item that matches the cell value.
 */
using System;
using System.Windows.Forms;

namespace VeldaBex.Concert.Design
{
    public class DataGridViewComboxEditCel : DataGridViewTextBoxCell
    {
        public DataGridViewComboxEditCel() : base() { }
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            DataGridViewComboxControl ctl = DataGridView.EditingControl as DataGridViewComboxControl;
            // A null value leaves no selection.
            int indexSelect = this.Value == null ? -1 : ctl.FindString(this.Value.ToString());
            // FindString returns the first item that starts with the text, ignoring case, or -1
            // when no item does; -1 also leaves no selection.
            ctl.SelectedIndex = indexSelect;
        }
        public override Type EditType
        {
            get { return typeof(DataGridViewComboxControl); }
        }
        public override Type ValueType
        {
            get { return typeof(string); }
        }
        public override object DefaultNewRowValue
        {
            get { return "<Please select>"; }
        }

    }
}
