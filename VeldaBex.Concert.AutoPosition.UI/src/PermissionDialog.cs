using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.Security;

namespace VeldaBex.Concert.AutoPosition.UI
{
    /// <summary>
    /// 账户权限提示：列出当前账户，并说明软件以免费版还是试用版运行
    /// </summary>
    public class PermissionDialog : Form
    {
        public PermissionDialog()
        {
            Text = "权限提示";
            StartPosition = FormStartPosition.CenterScreen;
            // Opened while the launcher's TopMost splash still stands: stays in front of it.
            TopMost = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(380, 200);
            var accounts = SecurityService.Default.CurrentAdvertiser == null || SecurityService.Default.CurrentAdvertiser.SEMAccountInfos == null
                ? new string[0]
                : SecurityService.Default.CurrentAdvertiser.SEMAccountInfos.Select(a => a.AccountName).ToArray();
            var message = new Label
            {
                Text = "账户：" + string.Join(" ", accounts) + "\n\n" + (AutoPositionBusiness.Default.isLimit
                    ? "15天免费试用已经到期或试用权限检查未通过，当前为免费版：不支持多任务和定时功能，并对任务中可运行的词数进行了限制。"
                    : "账户在15天免费试用期内。"),
                AutoSize = false
            };
            message.SetBounds(12, 12, 356, 140);
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            ok.SetBounds(293, 164, 75, 25);
            Controls.AddRange(new Control[] { message, ok });
            AcceptButton = ok;
        }
    }
}
