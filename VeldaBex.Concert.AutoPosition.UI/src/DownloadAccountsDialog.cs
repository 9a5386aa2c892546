using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SynchronizationApp.Task;

namespace VeldaBex.Concert.AutoPosition.UI
{
    /// <summary>
    /// 下载账户物料：选择要下载的账户
    /// </summary>
    public class DownloadAccountsDialog : Form
    {
        private readonly CheckedListBox listAccounts = new CheckedListBox { CheckOnClick = true };
        private readonly CheckBox checkLocalOnly = new CheckBox { Text = "只下载本地已有的物料" };
        private readonly List<FenvitorAccount> accounts;

        public DownloadAccountsDialog()
        {
            Text = "下载账户物料";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(320, 260);
            accounts = AutoBidManagement.BaseForm == null || AutoBidManagement.BaseForm.Accounts == null
                ? new List<FenvitorAccount>()
                : AutoBidManagement.BaseForm.Accounts.ToList();
            foreach (var account in accounts)
            {
                listAccounts.Items.Add(account.Name, true);
            }
            listAccounts.SetBounds(12, 12, 296, 170);
            checkLocalOnly.SetBounds(12, 190, 296, 22);
            var ok = new Button { Text = "下载", DialogResult = DialogResult.OK };
            ok.SetBounds(152, 224, 75, 25);
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(233, 224, 75, 25);
            Controls.AddRange(new Control[] { listAccounts, checkLocalOnly, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public bool DownloadLocalExistsOnly
        {
            get { return checkLocalOnly.Checked; }
        }

        public List<JobBaseObject> GetJobs()
        {
            return listAccounts.CheckedIndices.Cast<int>().Select(i => (JobBaseObject)new DownloadAccountObject(accounts[i])).ToList();
        }
    }
}
