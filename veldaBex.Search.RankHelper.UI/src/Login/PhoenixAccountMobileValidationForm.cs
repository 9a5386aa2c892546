using System.Windows.Forms;
using Veldabex.Net.PhoenixLogin.UsingHttpWebRequest;

namespace veldaBex.Search.RankHelper.UI.Login
{
    /// <summary>
    /// Asks for the code sent to the account's phone during a web login.
    /// </summary>
    public class PhoenixAccountMobileValidationForm : Form
    {
        public PhoenixAccountMobileValidationForm(PhoenixAutoLogin login)
        {
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new TextBox { Dock = DockStyle.Top });
            Controls.Add(new Button { Text = "确定", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK });
        }
    }
}
