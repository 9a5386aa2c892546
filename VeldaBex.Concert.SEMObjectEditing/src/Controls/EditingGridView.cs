/*
 * Extends a grid view so that pressing Delete with no modifier keys raises DeleteKeyPress before
 * the grid's usual key handling. AllowDeleteKeyPress switches this off and starts as true.
 */
using System;
using System.Windows.Forms;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    public class EditingGridView : SageGridView
    {
        public event EventHandler DeleteKeyPress;

        public EditingGridView()
        {
            AllowDeleteKeyPress = true;
        }
        public bool AllowDeleteKeyPress { get; set; }
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (AllowDeleteKeyPress && (e.KeyData == Keys.Delete))
            {
                EventHandler handler = DeleteKeyPress;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
            // Base handling still runs after the event, so subscribers cannot stop the grid's own
            // Delete behaviour.
            return base.ProcessDataGridViewKey(e);
        }
    }
}
