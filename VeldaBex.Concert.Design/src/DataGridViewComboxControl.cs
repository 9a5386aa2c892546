/*
 * Acts as the DataGridView editing control for a drop-down-list combo box. The grid hosts it while
 * a cell is edited, sets the owning grid and row through the EditingControl properties, and reads
 * the edited text back through the formatted-value members. Text changes and selection changes
 * both set the valueChanged flag and mark the grid's current cell dirty, so the grid knows to
 * commit the new text. Applying a cell style copies the font and colors, and forces the back color
 * to be opaque.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System;
using System.Drawing;

namespace VeldaBex.Concert.Design
{
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [ComVisible(true)]
    public class DataGridViewComboxControl : ComboBox, IDataGridViewEditingControl
    {
        /// <summary>
        /// Row being edited, set by the grid through EditingControlRowIndex.
        /// </summary>
        protected int rowIndex;
        /// <summary>
        /// Owning grid, set through EditingControlDataGridView; it must be set before any text
        /// change, selection change or style application, because those paths dereference it.
        /// </summary>
        protected DataGridView dataGridView;
        /// <summary>
        /// Becomes true once the text or selection changes; the grid reads and resets it through
        /// EditingControlValueChanged.
        /// </summary>
        protected bool valueChanged;
        public DataGridViewComboxControl()
        {
            // DropDownList limits the value to the list's items, so free text cannot be typed in
            // as the cell value.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.TabStop = false;
        }
        public virtual void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            // WinForms controls reject translucent back colors by default, so the cell color is
            // made opaque with the same RGB values. The editing panel gets the same color so that
            // nothing different shows around the control; for example, red at alpha 0x80 becomes
            // red at alpha 0xFF.
            if (dataGridViewCellStyle.BackColor.A < 0xFF)
            {
                Color backColor = Color.FromArgb(0xFF, dataGridViewCellStyle.BackColor);
                this.BackColor = backColor;
                dataGridView.EditingPanel.BackColor = backColor;
            }
            else
            {
                this.BackColor = dataGridViewCellStyle.BackColor;
            }
            this.ForeColor = dataGridViewCellStyle.ForeColor;
        }
        #region DataGridViewControlHelper

        private static readonly DataGridViewContentAlignment anyRight = DataGridViewContentAlignment.TopRight | DataGridViewContentAlignment.MiddleRight | DataGridViewContentAlignment.BottomRight;
        private static readonly DataGridViewContentAlignment anyCenter = DataGridViewContentAlignment.TopCenter | DataGridViewContentAlignment.MiddleCenter | DataGridViewContentAlignment.BottomCenter;
        /// <summary>
        /// Any Top, Middle or Bottom Right alignment maps to Right, and any Center alignment maps
        /// to Center; everything else, including NotSet, falls to Left. For example, MiddleRight
        /// &amp; anyRight is nonzero, so the result is Right.
        /// </summary>
        private static HorizontalAlignment TranslateAlignment(DataGridViewContentAlignment align)
        {
            if ((align & anyRight) != (DataGridViewContentAlignment)0) return HorizontalAlignment.Right;
            if ((align & anyCenter) != (DataGridViewContentAlignment)0) return HorizontalAlignment.Center;
            return HorizontalAlignment.Left;
        }

        #endregion

        #region IDataGridViewEditingControl 成员

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            NotifyDataGridViewOfValueChange();
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            NotifyDataGridViewOfValueChange();
        }
        /// <summary>
        /// Called by both change overrides and by the formatted-value setter; marking the cell
        /// dirty lets the grid commit the edit when the cell is left.
        /// </summary>
        private void NotifyDataGridViewOfValueChange()
        {
            valueChanged = true;
            //通知当前单元格一个值已经变化
            dataGridView.NotifyCurrentCellDirty(true);
        }

        public System.Windows.Forms.Cursor EditingPanelCursor
        {
            get { return Cursors.IBeam; }
        }

        public DataGridView EditingControlDataGridView
        {
            get
            {
                return dataGridView;
            }
            set
            {
                dataGridView = value;
            }
        }

        public object EditingControlFormattedValue
        {
            get
            {
                return Text;
            }
            set
            {
                // The assigned value must not be null, because ToString is called on it directly.
                Text = value.ToString();
                NotifyDataGridViewOfValueChange();
            }
        }

        public virtual object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return Text;
        }

        public bool EditingControlWantsInputKey(System.Windows.Forms.Keys key, bool dataGridViewWantsInputKey)
        {
            // Masking with KeyCode drops Shift, Ctrl and Alt, so Shift+Down still counts as Down.
            // Paging and arrow keys stay with the combo box to move its selection; every other
            // key, such as Tab or Enter, goes to the grid whatever dataGridViewWantsInputKey says.
            switch (key & Keys.KeyCode)
            {
                case Keys.Prior:
                case Keys.Next:
                case Keys.End:
                case Keys.Home:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    return true;
                default:
                    return false;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        /// <summary>
        /// Returning false means the grid keeps the control where it is when the value changes.
        /// </summary>
        public virtual bool RepositionEditingControlOnValueChange
        {
            get
            {
                return false;
            }
        }

        public int EditingControlRowIndex
        {
            get
            {
                return rowIndex;
            }
            set
            {
                rowIndex = value;
            }
        }

        public bool EditingControlValueChanged
        {
            get
            {
                return valueChanged;
            }
            set
            {
                valueChanged = value;
            }
        }

        #endregion
    }
}
