using System;
using System.Linq;
using VeldaBex.Concert.SEMObjectEditing.Clipboard;

namespace VeldaBex.Concert.SEMObjectEditing.ContentBase
{
    /// <summary>
    /// The item commands of an editing tab (copy, deep copy, copy as text, delete, revert), each
    /// acting on the selected items.
    /// </summary>
    public abstract partial class EditingApp<T, TCondition>
    {
        protected virtual void CopyItem(object sender, EventArgs e)
        {
            ClipboardEngine.Copy(SelectedItems, false);
        }

        protected virtual void DeepCopyItem(object sender, EventArgs e)
        {
            ClipboardEngine.Copy(SelectedItems, true);
        }

        /// <summary>
        /// Puts the names of the selected items on the clipboard as text, one per line.
        /// </summary>
        protected virtual void CopyItemText(object sender, EventArgs e)
        {
            if (SelectedItems.Length > 0)
            {
                System.Windows.Forms.Clipboard.SetText(string.Join(Environment.NewLine, SelectedItems.Select(item => item.Name)));
            }
        }

        protected virtual void DeleteItem(object sender, EventArgs e)
        {
            if (SelectedItems.Length > 0)
            {
                ObjectHandler.Delete(SelectedItems);
            }
        }

        protected virtual void RevertItem(object sender, EventArgs e)
        {
            if (SelectedItems.Length > 0)
            {
                ObjectHandler.Revert(SelectedItems);
            }
        }
    }
}
