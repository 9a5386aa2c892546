using System.Globalization;
using System.Windows.Forms;

namespace VeldaBex.Concert.Common.UI
{
    /// <summary>
    /// Text box for a number: typed characters other than digits, one decimal separator and
    /// control keys are ignored.
    /// </summary>
    public class NumericTextBox : TextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            bool isSeparator = e.KeyChar.ToString() == separator && !Text.Contains(separator);
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && !isSeparator)
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}
