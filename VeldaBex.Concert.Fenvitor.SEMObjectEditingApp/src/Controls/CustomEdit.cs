/*
 * A link label whose SetNoneValueText clears its displayed text to an empty string.
 */
using System.Windows.Forms;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    public class CustomEdit : LinkLabel
    {
        public CustomEdit()
        {
         
        }

        public void SetNoneValueText()
        {
            this.Text = string.Empty;
        }
    }
}
