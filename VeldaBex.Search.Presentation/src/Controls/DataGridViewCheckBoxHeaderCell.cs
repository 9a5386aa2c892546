/*
 * Draws a checkbox centred over the base header painting and toggles it when a click lands inside
 * the box. Paint works out the box's place from the cell bounds and keeps it, with the cell's
 * origin, in fields. OnMouseClick uses those fields to turn the cell-relative mouse point into the
 * same coordinates, so clicks are tested against the box from the latest paint. The state lives in
 * _checked and is set through SetCheckBox or by a click, and clicks are reported to
 * OnCheckBoxClicked subscribers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VeldaBex.Search.Presentation.Controls
{
    /// <summary>
    /// Custom header cell with a checkbox.
    /// </summary>
    public class DataGridViewCheckBoxHeaderCell : SageGridViewColumnHeaderCell
    {
        #region Delegate declaration

        /// <summary>
        /// Delegate declaration 
        /// </summary>
        public delegate void DataGridViewCheckBoxHeaderEventHander(object sender, DataGridViewCheckboxHeaderEventArgs e);

        #endregion

        #region Constructor

        public DataGridViewCheckBoxHeaderCell() { }

        #endregion

        #region Private Fields

        /// <summary>
        /// The cell origin, glyph place and glyph size from the latest Paint are shared with
        /// OnMouseClick for hit testing.
        /// </summary>
        private Point _cellLocation = new System.Drawing.Point();
        private Point checkBoxLocation;
        private Size checkBoxSize;
        private bool _checked;
        /// <summary>
        /// Records the visual state last drawn; Paint recomputes it each time from _checked and
        /// from whether the grid is enabled.
        /// </summary>
        private System.Windows.Forms.VisualStyles.CheckBoxState _cbState = System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;

        #endregion

        #region Property

        /// <summary>
        /// Toggle switch on/off for checkbox
        /// </summary>
        /// <param name="isChecked">default = false</param>
        public void SetCheckBox(bool isChecked)
        {
            // Only stores the flag; the box shows the new state the next time the cell is painted.
            _checked = isChecked;
        }

        #endregion

        #region Public Event

        public event DataGridViewCheckBoxHeaderEventHander OnCheckBoxClicked;

        #endregion

        #region Cell Paintings
        /// <summary>
        /// Paint customized header cell
        /// </summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds,
                                      Rectangle cellBounds, int rowIndex,
                                      DataGridViewElementStates dataGridViewElementState,
                                      object value, object formattedValue, string errorText,
                                      DataGridViewCellStyle cellStyle,
                                      DataGridViewAdvancedBorderStyle advancedBorderStyle,
                                      DataGridViewPaintParts paintParts)
        {
            // Paint the base content
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            // Calculate the location for the checkbox
            Point p = new Point();
            Size glyphSize = System.Windows.Forms.CheckBoxRenderer.GetGlyphSize(graphics, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
            // Centres the glyph in the cell and shifts it one pixel left. Example: a cell at X 100
            // with width 80 and a 13-pixel glyph gives 100 + 40 - 6 - 1 = 133, because integer
            // division drops the half pixel; at Y 0 with height 24 it gives 0 + 12 - 6 = 6.
            p.X = cellBounds.Location.X +
           (cellBounds.Width / 2) - (glyphSize.Width / 2) - 1;
            p.Y = cellBounds.Location.Y +
           (cellBounds.Height / 2) - (glyphSize.Height / 2);

            // Store the cell location
            _cellLocation = cellBounds.Location;

            // Store the checkbox's size & location
            checkBoxLocation = p;
            checkBoxSize = glyphSize;

            // Determine the checkbox's state
            if (this.DataGridView.Enabled)
            {
                if (_checked)
                {
                    _cbState = System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal;
                }
                else
                {
                    _cbState = System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;
                }
            }
            else
            {
                if (_checked)
                {
                    _cbState = System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled;
                }
                else
                {
                    _cbState = System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled;
                }
            }
            // Draw the checkbox
            System.Windows.Forms.CheckBoxRenderer.DrawCheckBox(graphics, checkBoxLocation, _cbState);
        }
        #endregion

        #region Mouse Clicked
        /// <summary>
        /// Performed when the mouse clicks the header cell
        /// </summary>
        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {

            // Get the mouse location
            Point p = new System.Drawing.Point(e.X + this._cellLocation.X, e.Y + this._cellLocation.Y);

            // See if the mouse is over the checkbox
            if (p.X >= checkBoxLocation.X && p.X <= checkBoxLocation.X + checkBoxSize.Width &&
                p.Y >= checkBoxLocation.Y && p.Y <= checkBoxLocation.Y + checkBoxSize.Height)
            {

                // Toggle the checkbox state
                _checked = !_checked;

                // Reached only when the translated point lies in the box. The bounds test is
                // inclusive at both ends, so the hit area is one pixel wider and taller than the
                // glyph. The event carries the toggled value.
                DataGridViewCheckboxHeaderEventArgs hea = new DataGridViewCheckboxHeaderEventArgs();
                hea.CheckedState = _checked;

                // Handlers receive this new object as sender, not the cell, so the sender does not
                // tell them which header raised the event.
                object o = new object();

                // Trigger the OnCheckBoxClicked event
                if (OnCheckBoxClicked != null)
                {
                    // The toggle above happens whether or not anyone is subscribed, but the cell
                    // is invalidated only here, after the handlers run, when there is a
                    // subscriber.
                    OnCheckBoxClicked(o, hea);
                    // Repaint the checkbox
                    this.DataGridView.InvalidateCell(this);
                } 
            }

            // Pass the event to the base class
            base.OnMouseClick(e);
        }
        #endregion
    }
}
