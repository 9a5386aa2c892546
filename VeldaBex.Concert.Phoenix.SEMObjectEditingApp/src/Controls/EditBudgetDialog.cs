using System;
using System.Windows.Forms;
using VeldaBex.Search.Presentation.Controls;
using PSR = VeldaBex.Concert.StringManagement.Phoenix.SR;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    /// <summary>
    /// Asks for a budget; an empty box means no budget is set.
    /// </summary>
    public class EditBudgetDialog : SageForm
    {
        private readonly TextBox txtBudget = new TextBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public EditBudgetDialog()
        {
            Text = PSR.GetString("BudgetEdit_ModifyLinkLabel");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(220, 70);
            txtBudget.SetBounds(10, 10, 200, 21);
            btnOK.Text = PSR.GetString("OkayButtonText");
            btnOK.SetBounds(70, 40, 65, 23);
            btnOK.Click += btnOK_Click;
            btnCancel.Text = PSR.GetString("CancelButtonText");
            btnCancel.SetBounds(145, 40, 65, 23);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { txtBudget, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public float? Budget
        {
            get
            {
                float value;
                return float.TryParse(txtBudget.Text.Trim(), out value) ? value : (float?)null;
            }
            set { txtBudget.Text = value.HasValue ? value.Value.ToString("0.##") : string.Empty; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            float value;
            string text = txtBudget.Text.Trim();
            if (text.Length > 0 && (!float.TryParse(text, out value) || value < 0))
            {
                txtBudget.Focus();
                txtBudget.SelectAll();
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
