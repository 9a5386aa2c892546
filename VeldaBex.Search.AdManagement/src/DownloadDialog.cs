/*
 * Shows the progress of a download run by the program's shared online manager, and closes itself
 * when the run ends. On construction it subscribes to three manager events and caches the download
 * task and the download info. Every progress event goes through RefreshUIByProgress and
 * RefreshProgressBar, which move to the UI thread and rebuild the info grid, the label and the
 * bar. Status events switch the cancel button, disable the form while cancelling, and on
 * completion or cancellation show a result message and close. A close attempt during a running
 * download becomes a cancel prompt unless the user switched accounts, and a close that goes
 * through detaches the handlers and sets isClosed so that late updates are dropped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VeldaBex.Search.Presentation;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.SEMObjectManagement;
using VeldaBex.Shared;
using VeldaBex.SEMObjects;
using VeldaBex.Search.AdManagement.AccountManagement;

namespace VeldaBex.Search.AdManagement
{
    /// <summary>
    /// 下载对话框
    /// </summary>
    public class DownloadDialog : SageForm
    {
        #region Designer Members

        private System.ComponentModel.IContainer components = null;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewImageColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn colErrorMsg;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private SplitContainer splitContainer1;
        private SageGridView taskProgressGridView;
        private SageGridView infoGridView;
        private SageButton cancelButton;
        private Label lblCurrentInfo;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private SageProgressBar downloadProgress;
        private DataGridViewImageColumn colIcon;
        private DataGridViewImageColumn SearchEngineTypeIcon;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colProgress;
        private SageButton btnOpenOtherAccount;

        #endregion

        #region Members

        private static readonly object syncObj = new object();

        /// <summary>
        /// The shared manager whose events drive this dialog. Its Status decides the cancel button,
        /// the closing behaviour and the result message.
        /// </summary>
        private SEMOnlineManager onlineManager;
        /// <summary>
        /// Supplies WorkAccount, whose name is shown in the label and in the first grid row.
        /// Nothing is drawn while it is null.
        /// </summary>
        private OnlineTaskObject downloadTask;
        /// <summary>
        /// Holds the campaign, ad group, keyword and text ad counters and the error list that every
        /// refresh reads. It is fetched once in Initialize.
        /// </summary>
        private DownloadInfo downloadInfo;
        /// <summary>
        /// Set only by btnOpenOtherAccount_Click and read only by DownloadDialog_FormClosing.
        /// </summary>
        private bool isChangedAccount = false;
        private Theme theme;
        /// <summary>
        /// Set in FormClosing after the handlers are removed. UI updates that were queued earlier
        /// check it when they run, because they can still arrive after the form has closed.
        /// </summary>
        private bool isClosed = false;

        #endregion

        #region Protected Functions

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, and then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Text, sizes and positions come from the form's resource file through ApplyResources.
        /// Panel1 of the split container, which holds taskProgressGridView, starts collapsed, so
        /// only infoGridView is visible. The method also wires the two buttons and the
        /// VisibleChanged and FormClosing events.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadDialog));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.splitContainer1 = new SplitContainer();
            this.taskProgressGridView = new SageGridView();
            this.colIcon = new DataGridViewImageColumn();
            this.SearchEngineTypeIcon = new DataGridViewImageColumn();
            this.colName = new DataGridViewTextBoxColumn();
            this.colProgress = new DataGridViewTextBoxColumn();
            this.infoGridView = new SageGridView();
            this.dataGridViewImageColumn1 = new DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new DataGridViewImageColumn();
            this.cancelButton = new SageButton();
            this.lblCurrentInfo = new Label();
            this.downloadProgress = new SageProgressBar();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            this.colErrorMsg = new DataGridViewTextBoxColumn();
            this.btnOpenOtherAccount = new SageButton();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.taskProgressGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.taskProgressGridView);
            this.splitContainer1.Panel1Collapsed = true;
            this.splitContainer1.Panel2.Controls.Add(this.infoGridView);
            // 
            // taskProgressGridView
            // 
            this.taskProgressGridView.AllowUserToAddRows = false;
            this.taskProgressGridView.AllowUserToDeleteRows = false;
            this.taskProgressGridView.AllowUserToOrderColumns = true;
            this.taskProgressGridView.AllowUserToResizeRows = false;
            this.taskProgressGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.colIcon,
            this.SearchEngineTypeIcon,
            this.colName,
            this.colProgress});
            resources.ApplyResources(this.taskProgressGridView, "taskProgressGridView");
            this.taskProgressGridView.MultiSelect = false;
            this.taskProgressGridView.Name = "taskProgressGridView";
            this.taskProgressGridView.ReadOnly = true;
            // 
            // colIcon
            // 
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = null;
            this.colIcon.DefaultCellStyle = dataGridViewCellStyle1;
            this.colIcon.Frozen = true;
            resources.ApplyResources(this.colIcon, "colIcon");
            this.colIcon.Name = "colIcon";
            this.colIcon.ReadOnly = true;
            this.colIcon.Resizable = DataGridViewTriState.False;
            this.colIcon.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // SearchEngineTypeIcon
            // 
            resources.ApplyResources(this.SearchEngineTypeIcon, "SearchEngineTypeIcon");
            this.SearchEngineTypeIcon.Name = "SearchEngineTypeIcon";
            this.SearchEngineTypeIcon.ReadOnly = true;
            this.SearchEngineTypeIcon.Resizable = DataGridViewTriState.False;
            this.SearchEngineTypeIcon.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colName.FillWeight = 97.1831F;
            resources.ApplyResources(this.colName, "colName");
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colProgress
            // 
            this.colProgress.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colProgress.FillWeight = 105.6338F;
            resources.ApplyResources(this.colProgress, "colProgress");
            this.colProgress.Name = "colProgress";
            this.colProgress.ReadOnly = true;
            // 
            // infoGridView
            // 
            this.infoGridView.AllowUserToAddRows = false;
            this.infoGridView.AllowUserToDeleteRows = false;
            this.infoGridView.AllowUserToOrderColumns = true;
            this.infoGridView.AllowUserToResizeRows = false;
            this.infoGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.infoGridView.ColumnHeadersVisible = false;
            this.infoGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewImageColumn1,
            this.dataGridViewTextBoxColumn6});
            resources.ApplyResources(this.infoGridView, "infoGridView");
            this.infoGridView.EnableHeadersVisualStyles = false;
            this.infoGridView.MultiSelect = false;
            this.infoGridView.Name = "infoGridView";
            this.infoGridView.ReadOnly = true;
            // 
            // dataGridViewImageColumn1
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = null;
            this.dataGridViewImageColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewImageColumn1.Frozen = true;
            resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.dataGridViewTextBoxColumn6, "dataGridViewTextBoxColumn6");
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.NullValue = null;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn1.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DescriptionFont = new Font("Tahoma", 9F);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TextFont = new Font("Tahoma", 9F);
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // lblCurrentInfo
            // 
            resources.ApplyResources(this.lblCurrentInfo, "lblCurrentInfo");
            this.lblCurrentInfo.Name = "lblCurrentInfo";
            // 
            // downloadProgress
            // 
            resources.ApplyResources(this.downloadProgress, "downloadProgress");
            this.downloadProgress.BackColor = Color.Transparent;
            this.downloadProgress.BarColor = Color.FromArgb(0, 211, 40);
            this.downloadProgress.Name = "downloadProgress";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.FillWeight = 97.1831F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.FillWeight = 105.6338F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn4.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // colErrorMsg
            // 
            this.colErrorMsg.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.colErrorMsg, "colErrorMsg");
            this.colErrorMsg.Name = "colErrorMsg";
            this.colErrorMsg.ReadOnly = true;
            // 
            // btnOpenOtherAccount
            // 
            resources.ApplyResources(this.btnOpenOtherAccount, "btnOpenOtherAccount");
            this.btnOpenOtherAccount.DescriptionFont = new Font("Tahoma", 9F);
            this.btnOpenOtherAccount.Name = "btnOpenOtherAccount";
            this.btnOpenOtherAccount.TextFont = new Font("Tahoma", 9F);
            this.btnOpenOtherAccount.UseVisualStyleBackColor = true;
            this.btnOpenOtherAccount.Click += new EventHandler(this.btnOpenOtherAccount_Click);
            // 
            // DownloadDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnOpenOtherAccount);
            this.Controls.Add(this.downloadProgress);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.lblCurrentInfo);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadDialog";
            this.ShowInTaskbar = false;
            this.VisibleChanged += new EventHandler(this.DownloadDialog_VisibleChanged);
            this.FormClosing += new FormClosingEventHandler(this.DownloadDialog_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.taskProgressGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Public Constructor
        /// </summary>
        public DownloadDialog()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the controls already exist when the manager
            // events are subscribed and can start firing.
            Initialize();
        }

        private void Initialize()
        {
            // The handlers attached here are removed in RemoveOnlineManagerHandlers when the form
            // closes.
            onlineManager = SEMOnlineManager.PhoenixOnlineManager;
            onlineManager.ProgressChanged += new EventHandler<SEMManagementProgressEventArgs>(downloadManager_ProgressChanged);
            onlineManager.StatusChanged += new EventHandler(downloadManager_StatusChanged);
            onlineManager.ProgressChanging += new EventHandler<SEMManagementProgressEventArgs>(downloadManager_ProgressChanging);

            // The theme is kept in a field because each error row in the grid takes its icon from
            // it.
            theme = PresentationServiceContainer.GetService<ThemeService>().Theme;

            this.Icon = theme.GetPixel16Icon("Download_16.png");
            downloadTask = OnlineTaskObject.DownloadTask;
            downloadInfo = DownloadManager.Manager.DownloadInfo;
        }

        /// <summary>
        /// Called when the form becomes visible, so the dialog catches up with progress made before
        /// it was shown. Unlike the event handlers it uses the synchronous Invoke. Statuses not
        /// listed in the switch leave the cancel button as it is.
        /// </summary>
        private void RefreshUI()
        {
            // Nothing is drawn until a work account exists, because the info rows and label read
            // its name.
            if (downloadTask.WorkAccount != null)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(RefreshUI));
                    return;
                }

                // A null message makes the label show its default account or canceling text.
                RefreshUIByProgress(null);
                RefreshProgressBar();

                switch (onlineManager.Status)
                {
                    case OnlineManagerStatus.Working:
                        SetCancelButtonEnabled(true);
                        break;
                    case OnlineManagerStatus.WorkCompleted:
                    case OnlineManagerStatus.CancelPending:
                    case OnlineManagerStatus.Canceled:
                    case OnlineManagerStatus.NotNeedWork:
                        SetCancelButtonEnabled(false);
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// ProgressChanging carries a message for the label. ProgressChanged passes null, which
        /// falls back to the account or canceling text.
        /// </summary>
        private void downloadManager_ProgressChanging(object sender, SEMManagementProgressEventArgs e)
        {
            RefreshUIByProgress(e.Message);
            RefreshProgressBar();
        }


        private void downloadManager_StatusChanged(object sender, EventArgs e)
        {
            if (isClosed)
            {
                return;
            }
            // The online manager is a shared static instance. Status changes that arrive while
            // uploads are still queued are ignored, so they neither close this dialog nor change
            // its buttons.
            if (OnlineTaskQueue.UploadQueue.PendingObjects.Count > 0)
            {
                return;
            }
            // Both terminal cases close the dialog through CloseForm, which then shows the result
            // message that matches the status.
            switch (onlineManager.Status)
            {
                case OnlineManagerStatus.Working:
                    SetCancelButtonEnabled(true);
                    break;
                case OnlineManagerStatus.WorkCompleted:
                case OnlineManagerStatus.NotNeedWork:
                    SetCancelButtonEnabled(false);
                    // Forces the bar to full. Otherwise the last event could leave it short, for
                    // example at 11 of 12 campaigns.
                    SetProgressBar(100, 100);
                    RefreshUIByProgress(null);
                    // The BeginInvoke updates above are posted before CloseForm's synchronous
                    // Invoke, so the UI thread handles them first and the dialog is up to date
                    // when the message box appears.
                    CloseForm();
                    break;
                case OnlineManagerStatus.Canceled:
                    SetCancelButtonEnabled(false);
                    // Application.UseWaitCursor applies to the whole application, so it is reset
                    // here before the dialog goes away. EnableForm undoes the disable done on
                    // CancelPending.
                    WaitCursor(false);
                    EnableForm();
                    CloseForm();
                    break;
                case OnlineManagerStatus.CancelPending:
                    SetCancelButtonEnabled(false);
                    // The whole form is disabled while cancellation completes. It is enabled again
                    // on Canceled, just before closing.
                    DisibleForm();
                    RefreshLblCurrentInfo(null);

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Used for plain progress updates that carry no label message.
        /// </summary>
        private void downloadManager_ProgressChanged(object sender, SEMManagementProgressEventArgs e)
        {
            RefreshUIByProgress(null);
            RefreshProgressBar();
        }

        /// <summary>
        /// The manager outlives this dialog, so the handlers must be detached or its events would
        /// keep calling into a closed form. A new delegate detaches correctly because delegates
        /// compare equal by target and method.
        /// </summary>
        private void RemoveOnlineManagerHandlers()
        {
            onlineManager.ProgressChanged -= new EventHandler<SEMManagementProgressEventArgs>(downloadManager_ProgressChanged);
            onlineManager.StatusChanged -= new EventHandler(downloadManager_StatusChanged);
            onlineManager.ProgressChanging -= new EventHandler<SEMManagementProgressEventArgs>(downloadManager_ProgressChanging);
        }

        /// <summary>
        /// BeginInvoke passes enabled as the delegate argument, so the queued call re-enters this
        /// method on the UI thread with the same value.
        /// </summary>
        private void SetCancelButtonEnabled(bool enabled)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<bool>(SetCancelButtonEnabled), enabled);
                return;
            }
            this.cancelButton.Enabled = enabled;
        }

        /// <summary>
        /// Invoke is synchronous, so a worker thread that reports the final status waits until the
        /// user dismisses the message box and the form has closed. A canceled download closes
        /// silently. A Null status means there were no recent changes. Otherwise the result is
        /// failure if any error was recorded, and success if none was.
        /// </summary>
        private void CloseForm()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(CloseForm));
                return;
            }

            if (onlineManager.Status != OnlineManagerStatus.Canceled)
            {
                if (onlineManager.Status == OnlineManagerStatus.NotNeedWork)
                {
                    SageMessageBox.Show(this, SR.Download_Recent_Changed_Null_Result, SR.MessageBox_Caption_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (DownloadManager.Manager.DownloadInfo.ErrorMessages.Count > 0)
                {
                    SageMessageBox.Show(this, SR.Download_FailedInfo, SR.MessageBox_Caption_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    SageMessageBox.Show(this, SR.Download_SuccessInfo, SR.MessageBox_Caption_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            // Close raises FormClosing. The status is no longer Working, so the handler removes
            // the manager handlers and sets isClosed instead of prompting.
            this.Close();
        }



        /// <summary>
        /// Setting Enabled to false on the form also disables every child control, including both
        /// buttons.
        /// </summary>
        private void DisibleForm()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(DisibleForm));
                return;
            }

            this.Enabled = false;
        }

        private void EnableForm()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(EnableForm));
                return;
            }

            this.Enabled = true;
        }

        /// <summary>
        /// Posted with BeginInvoke, so the cursor change may happen after the caller has already
        /// moved on.
        /// </summary>
        private void WaitCursor(bool isWait)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<bool>(WaitCursor), isWait);
                return;
            }

            Application.UseWaitCursor = isWait;
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Returns a one-item list for a campaign and null for any other object, not an empty list.
        /// </summary>
        private List<SEMCampaignBase> GetWorkList(SEMObjectBase semObj)
        {
            List<SEMCampaignBase> ret = new List<SEMCampaignBase>();
            if (semObj is SEMCampaignBase)
            {
                ret.Add((SEMCampaignBase)semObj);
                return ret;
            }
            return null;
        }

        private void RefreshLblCurrentInfo(string message)
        {
            // An empty or null message selects the default text. That path reads WorkAccount.Name,
            // so a work account must be set.
            if (string.IsNullOrEmpty(message))
            {
                if (onlineManager.Status == OnlineManagerStatus.CancelPending)
                {
                    lblCurrentInfo.Text = SR.Download_IsCanceling;
                }
                else
                {
                    lblCurrentInfo.Text = SR.Download_AccountInfo(downloadTask.WorkAccount.Name);
                }
            }
            else
            {
                lblCurrentInfo.Text = message;
            }
        }

        private void RefreshProgressBar()
        {
            // Events can still be queued after the form has closed. This check drops them before
            // they touch disposed controls.
            if (isClosed)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(RefreshProgressBar));
                return;
            }

            // When the campaign total is known, the bar tracks finished campaigns, for example 3
            // of 12 campaigns shows as 25%. It is left untouched until the first campaign
            // finishes. When the total is still 0, the bar steps by one on a 0 to 100 scale for
            // each event, which only shows that work is ongoing.
            if (downloadInfo.TotalCampaigns > 0)
            {
                if (downloadInfo.FinishedCampaigns > 0)
                {
                    downloadProgress.Maximum = downloadInfo.TotalCampaigns;
                    downloadProgress.Value = downloadInfo.FinishedCampaigns;
                }
            }
            else
            {
                downloadProgress.Maximum = 100;
                downloadProgress.Value += 1;
            }
        }

        private void SetProgressBar(int current, int maximum)
        {
            Action action = () =>
                {
                    downloadProgress.Maximum = maximum;
                    downloadProgress.Value = current;
                };
            // BeginInvoke queues the update and returns at once, so a worker thread is never
            // blocked by a progress update.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
                return;
            }
            action();
        }

        /// <summary>
        /// The queued call re-enters this method, so it checks isClosed again on the UI thread. An
        /// update posted just before the form closed is therefore dropped rather than run on
        /// disposed controls.
        /// </summary>
        private void RefreshUIByProgress(string message)
        {
            if (isClosed)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(RefreshUIByProgress), message);
                return;
            }
            // The grid is rebuilt before the label is set. Both read WorkAccount.Name when the
            // message is empty.
            RefreshUIProgressReport();
            RefreshLblCurrentInfo(message);

        }

        /// <summary>
        /// Builds five fixed rows for the account, campaigns, ad groups, keywords and text ads,
        /// plus one row with an error icon per recorded error. With two errors, for example, the
        /// grid shows seven rows. Must run on the UI thread, and WorkAccount must be set.
        /// </summary>
        private void RefreshUIProgressReport()
        {
            // The grid is rebuilt from scratch on every refresh, so rows always match the current
            // counts and errors and never accumulate.
            this.infoGridView.Rows.Clear();

            this.infoGridView.Rows.Add(new object[] { null, SR.Download_AccountInfo(downloadTask.WorkAccount.Name) });
            this.infoGridView.Rows.Add(new object[] { null, SR.Download_PlanInfo(downloadInfo.TotalCampaigns.ToString(), downloadInfo.FinishedCampaigns.ToString()) });
            this.infoGridView.Rows.Add(new object[] { null, SR.Download_AdGroupInfo(downloadInfo.TotalAdGroups.ToString(), downloadInfo.FinishedAdGroups.ToString()) });
            this.infoGridView.Rows.Add(new object[] { null, SR.Download_KeywordInfo(downloadInfo.FinishedKeywords.ToString()) });
            this.infoGridView.Rows.Add(new object[] { null, SR.Download_TextAdInfo(downloadInfo.FinishedTextAds.ToString()) });

            // The error list is enumerated while holding DownloadManager.SyncObj. Keep the lock
            // across the whole loop, because a change to the list during foreach would throw.
            lock (DownloadManager.SyncObj)
            {
                if (downloadInfo.ErrorMessages.Count > 0)
                {
                    foreach (string msg in downloadInfo.ErrorMessages)
                    {
                        this.infoGridView.Rows.Add(new object[] { theme.GetPixel16Image("Error_16.png"), msg });
                    }
                }
            }
        }

        /// <summary>
        /// Reached from the cancel button and from FormClosing. The confirmation box is modal, and
        /// the status can change while it is open, which is why InnerCancelWork checks Working
        /// again.
        /// </summary>
        private void CancelWork()
        {
            // The confirmation is only asked while work is running. Once the status has moved on,
            // the click does nothing.
            if (onlineManager.Status == OnlineManagerStatus.Working
                    && DialogResult.Yes == SageMessageBox.Show(SR.Download_CancelWarning, SR.MessageBox_Caption_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                )
            {
                InnerCancelWork();
            }
        }

        /// <summary>
        /// The check before the lock skips locking when nothing is running. The check inside the
        /// lock is the one that decides.
        /// </summary>
        private void InnerCancelWork()
        {
            if (onlineManager.Status == OnlineManagerStatus.Working)
            {
                // Status is checked again after taking the lock, so two cancel requests racing
                // each other call Cancel only once.
                lock (onlineManager)
                {
                    if (onlineManager.Status == OnlineManagerStatus.Working)
                    {
                        onlineManager.Cancel();
                    }
                }
            }
        }

        #endregion

        #region Event Handlers

        private void cancelButton_Click(object sender, EventArgs e)
        {
            CancelWork();
        }

        /// <summary>
        /// Each time the form is shown it disables the window's close button and redraws from the
        /// current progress. Hiding the form does nothing here.
        /// </summary>
        private void DownloadDialog_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // The close button is disabled every time the form is shown. Closing goes through
                // the cancel button or the end of the download.
                ExternUtils.DisableCloseButton(this);
                RefreshUI();
            }
        }

        /// <summary>
        /// Closing while a download is running asks whether to cancel and keeps the dialog open.
        /// The only exception is after switching to another account, where the close goes straight
        /// through.
        /// </summary>
        private void DownloadDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Setting e.Cancel keeps the form open whether or not the user confirms. A confirmed
            // cancel later closes the form through the Canceled status.
            if (onlineManager.Status == OnlineManagerStatus.Working && !isChangedAccount)
            {
                CancelWork();
                e.Cancel = true;
                return;
            }
            // Only reached when nothing is running or the account was switched. From here on the
            // manager events no longer reach this form, and updates already queued see isClosed
            // and return.
            RemoveOnlineManagerHandlers();
            isClosed = true;
        }

        /// <summary>
        /// Shows the account management dialog modally and disposes it afterwards.
        /// </summary>
        private void btnOpenOtherAccount_Click(object sender, EventArgs e)
        {
            using (AccountManagementDialog accountDlg = new AccountManagementDialog())
            {
                DialogResult ret = accountDlg.ShowDialog();
                // If the user cancels the account dialog or keeps the same account, the download
                // dialog stays open and the download continues to be shown.
                if (ret == DialogResult.OK && SEMObjectManagementManager.Manager.CurrentAccount != downloadTask.WorkAccount)
                {
                    // This flag lets FormClosing close the dialog without offering to cancel a
                    // running download. It is set only when the user confirmed and picked a
                    // different account.
                    isChangedAccount = true;
                    this.Close();
                }
            }
        }

        #endregion
    }
}
