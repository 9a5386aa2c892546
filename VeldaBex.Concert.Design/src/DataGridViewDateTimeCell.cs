/*
 * A grid cell holding a DateTime, shown as month/day/year, that is edited through the date-time
 * editing control. When editing starts, it parses the cell value to set the control's checked
 * state and date. It then copies column-level options when the owning column is of the date-time
 * column type.
 */
using System;
using System.Windows.Forms;

namespace VeldaBex.Concert.Design
{
    public class DataGridViewDateTimeCell : DataGridViewTextBoxCell
    {
        
        public DataGridViewDateTimeCell() : base() {
            this.Style.Format = "MM/dd/yyyy";
        }
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            DataGridViewDateTimeEditingControl ctl = DataGridView.EditingControl as DataGridViewDateTimeEditingControl;
            DataGridViewDateTimeColumn dCol = OwningColumn as DataGridViewDateTimeColumn;
            DateTime temp = DateTime.Now;
            // Only a value whose text parses as a date counts as checked; a null or unparsable
            // value leaves the control unchecked and its date untouched.
            bool ischecked = Value != null && DateTime.TryParse(Value.ToString(),out temp);
            ctl.Checked = ischecked;
            if (ischecked)
                ctl.Datetime = temp;
            if (dCol != null)
            {
                ctl.ShowNullControl = dCol.ShowCheckBox;
                // Without an UncheckedDefaultValue, the current time at the start of the edit is
                // used.
                ctl.NoEndDate = dCol.UncheckedDefaultValue == null ? DateTime.Now : dCol.UncheckedDefaultValue.Value;
            }
        }
        public override Type EditType
        {
            get { return typeof(DataGridViewDateTimeEditingControl); }
        }
        public override Type ValueType
        {
            get { return typeof(DateTime); }
        }
        public override object DefaultNewRowValue
        {
            get { return DateTime.Now; }
        }


    }
}
