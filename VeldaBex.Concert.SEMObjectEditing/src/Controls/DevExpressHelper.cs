/*
 * Switches off IME input for DevExpress calculator and spin editors only.
 */
using DevExpress.XtraEditors;

namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    internal static class DevExpressHelper
    {
        public static void DisableIme(BaseEdit edit)
        {
            if (edit != null)
            {
                // Other editor kinds, and null, keep their current ImeMode.
                if (edit is CalcEdit || edit is SpinEdit)
                {
                    edit.ImeMode = System.Windows.Forms.ImeMode.Disable;
                }
            }
        }
    }
}
