using System.Windows.Forms;

namespace VeldaBex.Concert.Common.UI
{
    /// <summary>
    /// The program's message box under the name its callers use; SimpleTextBox is the form.
    /// </summary>
    public static class SimpleMessageBox
    {
        public static DialogResult Show(string text)
        {
            return SimpleTextBox.Show(text);
        }

        public static DialogResult Show(IWin32Window owner, string text)
        {
            return SimpleTextBox.Show(owner, text);
        }

        public static DialogResult Show(string text, string caption)
        {
            return SimpleTextBox.Show(text, caption);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption)
        {
            return SimpleTextBox.Show(owner, text, caption);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return SimpleTextBox.Show(text, caption, buttons);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return SimpleTextBox.Show(owner, text, caption, buttons);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return SimpleTextBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return SimpleTextBox.Show(owner, text, caption, buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return SimpleTextBox.Show(text, caption, buttons, icon, defaultButton);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return SimpleTextBox.Show(owner, text, caption, buttons, icon, defaultButton);
        }
    }
}
