/*
 * Adds an AdvancedEdited event to the base object editor. Its handlers are stored in the inherited
 * Events list under a private static key, and subclasses raise it through the protected virtual
 * OnAdvancedEdited hook.
 */
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Editors
{
    /// <summary>
    /// 提供可绑定到<see cref="AdvancedEdit"/>的对象编辑类
    /// </summary>
    public class AdvancedEditableObjectEditor : ObjectEditorBase,IAdvancedEditable
    {
        private static readonly object EventAdvancedEdited = new object();

        #region IAdvancedEditable 成员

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
            // The lookup gives null when no handler is attached, and in that case the event is
            // simply not raised.
            var handler = this.Events[EventAdvancedEdited] as AdvancedEditEventHandler;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion
    }
}
