using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SynchronizationApp.Task;

namespace VeldaBex.Concert.AutoPosition.UI
{
    /// <summary>
    /// 下载账户绩效：选择账户与日期范围
    /// </summary>
    public class DownloadPerformanceDialog : Form
    {
        private readonly CheckedListBox listAccounts = new CheckedListBox { CheckOnClick = true };
        private readonly DateTimePicker dateStart = new DateTimePicker { Format = DateTimePickerFormat.Short };
        private readonly DateTimePicker dateEnd = new DateTimePicker { Format = DateTimePickerFormat.Short };
        private readonly List<FenvitorAccount> accounts;

        public DownloadPerformanceDialog()
        {
            Text = "下载账户绩效";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(320, 270);
            accounts = AutoBidManagement.BaseForm == null || AutoBidManagement.BaseForm.Accounts == null
                ? new List<FenvitorAccount>()
                : AutoBidManagement.BaseForm.Accounts.ToList();
            foreach (var account in accounts)
            {
                listAccounts.Items.Add(account.Name, true);
            }
            listAccounts.SetBounds(12, 12, 296, 170);
            dateStart.Value = DateTime.Today.AddDays(-7);
            dateEnd.Value = DateTime.Today.AddDays(-1);
            dateStart.SetBounds(12, 194, 140, 22);
            dateEnd.SetBounds(168, 194, 140, 22);
            var ok = new Button { Text = "下载" };
            ok.SetBounds(152, 234, 75, 25);
            ok.Click += ok_Click;
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(233, 234, 75, 25);
            Controls.AddRange(new Control[] { listAccounts, dateStart, dateEnd, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Null until the dialog is closed with 下载.
        /// </summary>
        public List<JobBaseObject> DownloadJobs { get; private set; }

        private void ok_Click(object sender, EventArgs e)
        {
            if (dateStart.Value.Date > dateEnd.Value.Date)
            {
                MessageBox.Show(this, "开始日期不能晚于结束日期", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DownloadJobs = listAccounts.CheckedIndices.Cast<int>()
                .Select(i => (JobBaseObject)new DownloadPerformanceObject(accounts[i], dateStart.Value.Date, dateEnd.Value.Date)).ToList();
            DialogResult = DialogResult.OK;
        }
    }
}
