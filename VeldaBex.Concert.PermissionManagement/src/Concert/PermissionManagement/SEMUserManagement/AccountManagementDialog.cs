/*
 * Shows an account list in a resizable dialog and keeps it in step with the current advertiser. On
 * load the list is filled for the security service's current advertiser. A tree selection event
 * refreshes the list for the chosen advertiser, or clears it when the event has no advertiser.
 * RefreshAdvertiserData rebuilds the advertiser cache on a cancelable background worker, then
 * reports errors and hides the loading indicators when it finishes. Closing is refused while the
 * separate worker field reports Running.
 */
namespace VeldaBex.Concert.PermissionManagement.SEMUserManagement
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.ServiceModel;
    using System.Windows.Forms;
    using VeldaBex.Concert.Connector.Providers;
    using VeldaBex.Concert.Core.Command;
    using VeldaBex.Concert.SEMObjectManagement;
    using VeldaBex.Concert.SEMObjects;
    using VeldaBex.Concert.Security;
    using VeldaBex.Hosting.MembershipModel;
    using VeldaBex.Search.Presentation.Controls;
    using VeldaBex.Threading;
    using DevExpress.XtraEditors;

    public class AccountManagementDialog : SageForm
    {
        private IContainer components;
        private Panel panel1;
        private AccountListControl accountListControl;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ThreadWorker worker;
        private LoadingCircleDriver advertiserTreeLoading;
        private ICancelableThreadWorker loadAdvertiserThreadWorker;
        /// <summary>
        /// LoadAdvertisers rebuilds this list from a worker thread: it clears the list, then
        /// refills it with the fetched advertisers sorted by name.
        /// </summary>
        private List<AdvertiserInfoData> CacheAdvertisers = new List<AdvertiserInfoData>();
        private readonly object lockWorker = new object();

        public AccountManagementDialog()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the children are added and sized, then resumed at the end. The
        /// account list is built from the Owner field, so that field must be set before this runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.panel1 = new Panel();
            this.accountListControl = new AccountListControl(this.Owner);
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            this.panel1.Controls.Add(this.statusStrip1);
            this.panel1.Controls.Add(this.accountListControl);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(584, 362);
            this.panel1.TabIndex = 0;
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel1 });
            this.statusStrip1.Location = new Point(0, 498);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(659, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(368, 17);
            this.toolStripStatusLabel1.Text = "删除已逾期账户，重启软件后，剩余账户可以继续恢复全功能试用。";
            this.accountListControl.Cursor = Cursors.Default;
            this.accountListControl.Dock = DockStyle.Fill;
            this.accountListControl.Font = new Font("Tahoma", 9f);
            this.accountListControl.Location = new Point(0, 0);
            this.accountListControl.MinimumSize = new Size(467, 350);
            this.accountListControl.Name = "accountListControl";
            this.accountListControl.Size = new Size(584, 362);
            this.accountListControl.TabIndex = 1;
            this.AutoScaleDimensions = new SizeF(7f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(584, 362);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Tahoma", 9f);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(600, 400);
            this.Name = "AccountManagementDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "账户管理";
            this.panel1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The form is hidden before the running check, so a close that gets canceled still
            // takes the dialog off screen while it stays open.
            base.Hide();
            List<SEMObjectBase> newAccounts = this.accountListControl.NewAccounts;
            if ((newAccounts != null) && newAccounts.Any<SEMObjectBase>())
            {
                SEMObjectUtils.GetObjectDetailTypeDisplayText(newAccounts.First<SEMObjectBase>().ObjectDetailType);
            }
            // A running worker is asked to cancel and this close is refused; the form stays open
            // until a later close finds the worker no longer running.
            if ((this.worker != null) && (this.worker.Status == ThreadWorkerStatus.Running))
            {
                this.worker.Cancel();
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.accountListControl.RefreshData(SecurityService.Default.CurrentAdvertiser);
        }

        public void OnReloaded(object sender, EventArgs args)
        {
            this.accountListControl.SetbtnRemoveAccountEnable();
        }

        private void advertiserSearchTreeList_AfterSelectedNodeChanged(AdvertiserEventArgs obj)
        {
            // A selection event without advertiser data empties the list by refreshing with null.
            if (obj.AdvertiserData == null)
            {
                this.accountListControl.RefreshData(null);
            }
            else
            {
                this.accountListControl.RefreshData(obj.AdvertiserData.Advertiser);
            }
        }

        private void DownloadAccount(IEnumerable<SEMObjectBase> targetObjects)
        {
            // Null or empty input does nothing, and so does a missing command. Otherwise the
            // objects are passed as an array, with this dialog as sender.
            if ((targetObjects != null) && targetObjects.Any<SEMObjectBase>())
            {
                CommandBag constantCommand =
                    CommandService.Default.GetConstantCommand("DownloadAccountsCommand");
                if (constantCommand != null)
                {
                    constantCommand.Execute(this, new SelectedItemEventArgs(targetObjects.ToArray<SEMObjectBase>()));
                }
            }
        }

        /// <summary>
        /// 获取当前选中的账户
        /// </summary>
        public AdvertiserDefinition SelectedAdvertiser
        {
            get
            {
                return SecurityService.Default.CurrentAdvertiser;
            }
        }

        public void RefreshAdvertiserData()
        {
            this.advertiserTreeLoading.ShowLoading();
            // Any earlier load that is not completed is canceled first, so only the newest
            // worker's completion reaches the UI; a canceled one skips its whole callback.
            if ((this.loadAdvertiserThreadWorker != null) && (this.loadAdvertiserThreadWorker.Status != ThreadWorkerStatus.Completed))
            {
                this.loadAdvertiserThreadWorker.Cancel();
            }
            this.loadAdvertiserThreadWorker = ThreadWorker.Start(delegate
            {
                this.LoadAdvertisers();
            }, delegate(ThreadWorkerCompletedEventArg args) {
                if (!args.IsCancelled)
                {
                    if (args.Error != null)
                    {
                        string message = args.Error.Message;
                        // Web, socket, WCF communication and missing-endpoint failures show a
                        // fixed connection message instead of the exception text.
                        if (((args.Error is WebException) || (args.Error is SocketException)) || ((args.Error is CommunicationException) || (args.Error is EndpointNotFoundException)))
                        {
                            message = "无法连接到远程服务器，请检查您的网络连接或稍后再试。";
                        }
                        XtraMessageBox.Show(message, "消息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    // The indicators are hidden after any error message box is closed, as well as
                    // after a load that succeeded.
                    this.advertiserTreeLoading.HideLoading();
                    this.LoadedAdvertiser();
                }
            });
        }
        /// <summary>
        /// This field hides the inherited Form.Owner inside this class, and InitializeComponent
        /// passes it to the AccountListControl constructor.
        /// </summary>
        private Form Owner = null;
        public AccountManagementDialog(Form owner)
        {
            // It is set before InitializeComponent so the list control receives this form. The
            // parameterless constructor leaves it null.
            Owner = owner;
            this.InitializeComponent();
        }

        private void LoadAdvertisers()
        {
            // The cache is cleared before the fetch, so until this method returns readers may see
            // it empty or partly filled.
            this.CacheAdvertisers.Clear();
            var advertisers = AdvertiserClientProvider.Instance.GetAdvertisers(SecurityService.Default.CurrentUser.Id);
            IEnumerable<AdvertiserDefinition> list = advertisers;
            // A null or empty result leaves the cache empty. Otherwise each advertiser is wrapped
            // with 0 as its second argument.
            if((list != null) && list.Any<AdvertiserDefinition>())
                foreach (AdvertiserDefinition entity in from a in advertisers
                                               orderby a.Name
                                                        select a)
            {  
                    this.CacheAdvertisers.Add(new AdvertiserInfoData(entity, 0)); 
                }
        }

        private void LoadedAdvertiser()
        {
            this.accountListControl.HideLoading();
        }
    }
}
