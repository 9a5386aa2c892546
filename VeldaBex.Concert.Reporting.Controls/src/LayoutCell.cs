/*
 * Pairs a WinForms control with the number of layout columns it spans; the shared Empty cell holds
 * no control and spans one column.
 */
using System;
using System.Windows.Forms;

namespace VeldaBex.Concert.Reporting.Controls
{
    public class LayoutCell
    {
        public LayoutCell(Control control) : this(control, 1) { }
        private int columnSpan = 1;
        public LayoutCell(Control control, int columnSpan)
        {
            if(control == null) throw new ArgumentNullException("control");
            this.Control = control;
            this.ColumnSpan = columnSpan;
        }

        /// <summary>
        /// Shared placeholder built by the private constructor, so its Control is null and its span
        /// keeps the initial 1.
        /// </summary>
        public static LayoutCell Empty = new LayoutCell();
        private LayoutCell()
        {
        }
        public Control Control { get; private set; }

        public int ColumnSpan
        {
            get
            {
                return columnSpan;
            }
            set
            {
                // Values of 1 or less are ignored, so the span never drops below its initial 1;
                // for example, setting 3 and then 1 leaves it at 3.
                if(value > 1 && value != columnSpan)
                {
                    columnSpan = value;
                }
            }
        }
    }
}
