/*
 * A grid cell that displays as text but edits through a DataGridViewComboxControl, with string
 * values and a placeholder in the new row.
 */
using System;
using System.Windows.Forms;

namespace VeldaBex.SEMObjects.Design
{
    public class DataGridViewComboxEditCel : DataGridViewTextBoxCell
    {
        public DataGridViewComboxEditCel()
            : base()
        {

        }
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            DataGridViewComboxControl ctl = this.DataGridView.EditingControl as DataGridViewComboxControl;
           
        }
        /// <summary>
        /// The DataGridView creates or reuses an editing control of this type when the cell enters
        /// edit mode.
        /// </summary>
        public override Type EditType
        {
            get { return typeof(DataGridViewComboxControl); }
        }
        public override Type ValueType
        {
            get
            {
                return typeof(string);
            }
        }
        /// <summary>
        /// Shown in this cell of the grid's new row until a value is entered.
        /// </summary>
        public override object DefaultNewRowValue
        {
            get { return "<Please select>"; }
        }

    }
}
