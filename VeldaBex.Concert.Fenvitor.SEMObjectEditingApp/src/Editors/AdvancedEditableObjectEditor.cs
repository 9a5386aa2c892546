/*
 * Gives an object editor an AdvancedEdited event on top of the base editor's behaviour, keeping
 * its handlers in the control's shared Events list under a private static key and raising it
 * through OnAdvancedEdited.
 */
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Editors
{
    public class AdvancedEditableObjectEditor : ObjectEditorBase, IAdvancedEditable
    {
        private static readonly object EventAdvancedEdited = new object();

        public event AdvancedEditEventHandler AdvancedEdited
        {
            add
            {
                this.Events.AddHandler(EventAdvancedEdited, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventAdvancedEdited, value);
            }
        }

        protected virtual void OnAdvancedEdited(AdvancedEditEventArgs e)
        {
            // Handlers come from the Events list by key, so the lookup is null until at least one
            // handler has been added.
            AdvancedEditEventHandler eh = (AdvancedEditEventHandler)this.Events[EventAdvancedEdited];
            if (eh != null)
            {
                eh(this, e);
            }
        }
    }
}
