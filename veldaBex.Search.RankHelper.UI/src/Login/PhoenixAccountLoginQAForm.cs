using System.Windows.Forms;
using veldaBex.Search.RankHelper.Entity;
using Veldabex.Net.PhoenixLogin.UsingHttpWebRequest;

namespace veldaBex.Search.RankHelper.UI.Login
{
    /// <summary>
    /// Asks for the answer to the account's security question during a web login.
    /// </summary>
    public class PhoenixAccountLoginQAForm : Form
    {
        public PhoenixAccountLoginQAForm(PhoenixAutoLogin login, BaiduLoginAccount account)
        {
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new TextBox { Dock = DockStyle.Top, Text = account == null ? string.Empty : account.Answer });
            Controls.Add(new Button { Text = "确定", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK });
        }
    }
}
