/*
 * Checks the changed ad objects of one account on a background worker, then publishes the ones
 * that passed and reports progress and errors. When the form becomes visible it picks a phase. If
 * UploadManager already holds a current account, it goes straight to the publish view. Otherwise
 * it starts validation, whose UploadObjectUtils callbacks update the shared UploadInfo counters
 * and marshal grid and progress updates to the UI thread. Publishing hands the validated objects
 * to UploadManager and listens to the online manager's events, and the virtual-mode publish grid
 * reads its rows from defaultPublishRowsText and UploadInfo.AllErrorMessages. FormClosing sets
 * isCanceled so that later events return early.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

using VeldaBex.Shared;
using VeldaBex.SEMObjects;
using VeldaBex.Search.Presentation;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.SEMObjectManagement;

namespace VeldaBex.Search.AdManagement
{
    public partial class UploadDialog : SageForm
    {
        #region Close X button control
        /// <summary>
        /// With bRevert 0, GetSystemMenu returns the handle of the window's own system menu, which
        /// EnableMenuItem can then change.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private extern static IntPtr GetSystemMenu(IntPtr hWnd, int bRevert);

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private extern static bool EnableMenuItem(IntPtr hMenu, int uIDEnableItem, int uEnable);

        /// <summary>
        /// Standard Win32 values: SC_CLOSE is the system-menu command for Close, and the MF_ values
        /// are states passed to EnableMenuItem.
        /// </summary>
        private const int SC_CLOSE = 0xF060;
        private const int MF_ENABLED = 0x00000000;
        private const int MF_GRAYED = 0x00000001;
        private const int MF_DISABLED = 0x00000002;

        /// <summary>
        /// Greys out and disables Close in the system menu, which also disables the title-bar X.
        /// The user then leaves through btnCancel or btnClose, which ask for confirmation while
        /// work is running. Reading Handle creates the window handle if it does not exist yet.
        /// </summary>
        private void DisableCloseButton()
        {
            IntPtr menuHandle = GetSystemMenu(this.Handle, 0);
            EnableMenuItem(menuHandle, SC_CLOSE, MF_GRAYED | MF_DISABLED);
        }
        #endregion

        #region fields
        /// <summary>
        /// Static, so it is shared by every instance of the dialog; it serializes the publish
        /// progress and error refreshes.
        /// </summary>
        private static readonly object syncObj = new object();

        /// <summary>
        /// Assigned only in InitOnlineManager, so it stays null during validation; FormClosing
        /// checks for that.
        /// </summary>
        private SEMOnlineManager onlineManager;

        private OnlineTaskObject uploadTask;

        private Theme theme;
        private UploadObjectUtils uploadUtils;
        private Image imgError;
        private BackgroundWorker backgroundWorker;
        /// <summary>
        /// Counters that the validation callbacks write and the publish view reads. InitPublishView
        /// reloads it from UploadManager.Manager.UploadInfo, the same source InitData uses.
        /// </summary>
        private UploadInfo uploadInfo;
        /// <summary>
        /// Counts both success and error callbacks; it is the numerator of the validation progress
        /// bar against uploadInfo.TotalCount.
        /// </summary>
        private int validationCompleteCount;
        /// <summary>
        /// Set when validation cancel is confirmed and in FormClosing. It makes the publish event
        /// handlers return early and makes RunWorkerCompleted close the form.
        /// </summary>
        private bool isCanceled;
        /// <summary>
        /// Set in RunWorkerCompleted; it decides whether btnCancel asks for confirmation or just
        /// closes.
        /// </summary>
        private bool isValidateComplete;

        /// <summary>
        /// Text for the first five rows of the virtual dgvPublish, one row each for account,
        /// campaign, ad group, keyword and text ad. Rows after index 4 map to error messages.
        /// </summary>
        private List<string> defaultPublishRowsText;

        #endregion

        /// <summary>
        /// Becomes true when the online manager reports WorkCompleted or Canceled; after that
        /// btnClose closes without asking.
        /// </summary>
        public bool IsPublishComplete { get; private set; }

        #region Constructor

        public UploadDialog()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it sets the Icon and reads Handle on the
            // built form.
            InitData();
        }
        #endregion

        #region Inilialized methods
        /// <summary>
        /// Only loads shared state and images; the validation or publish setup waits for
        /// OnVisibleChanged.
        /// </summary>
        private void InitData()
        {
            this.DisableCloseButton();
            this.theme = PresentationServiceContainer.GetService<ThemeService>().Theme;
            this.Icon = theme.GetPixel16Icon("Upload_16.png");
            this.imgError = theme.GetPixel16Image("Error_16.png");
            uploadTask = OnlineTaskObject.UploadTask;
            uploadInfo = UploadManager.Manager.UploadInfo;
        }

        /// <summary>
        /// Wires the UploadObjectUtils events and a BackgroundWorker, shows the checking title and
        /// fills both grids with five zero-count rows, then starts validation. The rows must exist
        /// before RunWorkerAsync, because the callbacks write into Rows[0] to Rows[4].
        /// </summary>
        private void InitValidateionView()
        {
            this.uploadUtils = new UploadObjectUtils();
            this.uploadUtils.FindChanges += new Action<int>(uploadUtils_FindChanges);
            this.uploadUtils.ValidateError += new Action<SEMObjectBase, string>(uploadUtils_ValidateError);
            this.uploadUtils.ValidateSuccess += new Action<SEMObjectBase>(uploadUtils_ValidateSuccess);
            this.backgroundWorker = new BackgroundWorker();
            this.backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            RefreshTitleMessage(SR.Upload_CheckMessage(SEMObjectUtils.GetObjectTypeText(uploadTask.WorkAccount.ObjectType), uploadTask.WorkAccount.Name));
            InitValidateView();
            // Only a starting value; the first callback replaces it with uploadInfo.TotalCount.
            this.validateProgress.Maximum = 100;
            this.backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Adds the number of changed objects found to TotalCount, which becomes the validation
        /// progress maximum. It touches no control, so it does no Invoke.
        /// </summary>
        private void uploadUtils_FindChanges(int count)
        {
            this.uploadInfo.TotalCount += count;
        }
        /// <summary>
        /// Raised once per object that passes. It bumps the per-type counter, then runs the
        /// progress and grid refresh on the UI thread. Invoke blocks the worker until the UI update
        /// ends.
        /// </summary>
        private void uploadUtils_ValidateSuccess(SEMObjectBase semObject)
        {
            switch (semObject.ObjectType)
            {
                case SEMObjectType.Account:
                    uploadInfo.ValidateSuccessAccounts += 1;
                    break;
                case SEMObjectType.Campaign:
                    uploadInfo.ValidateSuccessCampaigns += 1;
                    break;
                case SEMObjectType.AdGroup:
                    uploadInfo.ValidateSuccessAdGroups += 1;
                    break;
                case SEMObjectType.Keyword:
                    uploadInfo.ValidateSuccessKeywords += 1;
                    break;
                case SEMObjectType.TextAds:
                    uploadInfo.ValidateSuccessTextAds += 1;
                    break;
            }
            // Counts every passed object, including types with no case above, and later serves as
            // the publish progress maximum.
            uploadInfo.TotalPublishCount += 1;
            validationCompleteCount ++;
            Action action = new Action(() =>
            {
                RefreshValidateProgressStatus(validationCompleteCount, uploadInfo.TotalCount);
                RefreshValidateSuccessView();
            });
            if (this.InvokeRequired)
                this.Invoke(action);
            else
                action();
        }
        /// <summary>
        /// Same pattern for a failed object: per-type error counter, completion count, then a UI
        /// refresh that also appends an error row. It does not touch TotalPublishCount, so failed
        /// objects are left out of the publish total.
        /// </summary>
        private void uploadUtils_ValidateError(SEMObjectBase semObject, string errorMessage)
        {
            switch (semObject.ObjectType)
            {
                case SEMObjectType.Account:
                    uploadInfo.ValidateErrorAccounts += 1;
                    break;
                case SEMObjectType.Campaign:
                    uploadInfo.ValidateErrorCampaigns += 1;
                    break;
                case SEMObjectType.AdGroup:
                    uploadInfo.ValidateErrorAdGroups += 1;
                    break;
                case SEMObjectType.Keyword:
                    uploadInfo.ValidateErrorKeywords += 1;
                    break;
                case SEMObjectType.TextAds:
                    uploadInfo.ValidateErrorTextAds += 1;
                    break;
            }
            this.validationCompleteCount++;
            Action action = new Action(() =>
            {
                RefreshValidateProgressStatus(validationCompleteCount, uploadInfo.TotalCount);
                RefreshValidateErrorView();
                AddValidateErrorMessage(semObject, errorMessage);
            });
            if (this.InvokeRequired)
                this.Invoke(action);
            else
                action();
        }
        /// <summary>
        /// Adds five rows per grid in a fixed order: account, campaign, ad group, keyword, text ad.
        /// The refresh methods address them by index 0 to 4, so this order must match theirs. The
        /// image cell is null, and the designer's NullValue of null keeps it blank.
        /// </summary>
        private void InitValidateView()
        {
            dgvChanges.Rows.Add(new object[] { null, SR.Upload_AccountValidateInfo(uploadInfo.ValidateSuccessAccounts.ToString()) });
            dgvChanges.Rows.Add(new object[] { null, SR.Upload_CampaignValidateInfo(uploadInfo.ValidateSuccessCampaigns.ToString()) });
            dgvChanges.Rows.Add(new object[] { null, SR.Upload_AdGroupValidateInfo(uploadInfo.ValidateSuccessAdGroups.ToString()) });
            dgvChanges.Rows.Add(new object[] { null, SR.Upload_KeywordValidateInfo(uploadInfo.ValidateSuccessKeywords.ToString()) });
            dgvChanges.Rows.Add(new object[] { null, SR.Upload_TextAdValidateInfo(uploadInfo.ValidateSuccessTextAds.ToString()) });

            dgvValidationError.Rows.Add(new object[] { null, SR.Upload_AccountValidateInfo(uploadInfo.ValidateErrorAccounts.ToString()) });
            dgvValidationError.Rows.Add(new object[] { null, SR.Upload_CampaignValidateInfo(uploadInfo.ValidateErrorCampaigns.ToString()) });
            dgvValidationError.Rows.Add(new object[] { null, SR.Upload_AdGroupValidateInfo(uploadInfo.ValidateErrorAdGroups.ToString()) });
            dgvValidationError.Rows.Add(new object[] { null, SR.Upload_KeywordValidateInfo(uploadInfo.ValidateErrorKeywords.ToString()) });
            dgvValidationError.Rows.Add(new object[] { null, SR.Upload_TextAdValidateInfo(uploadInfo.ValidateErrorTextAds.ToString()) });
        }

        /// <summary>
        /// Rewrites only the text cell of the five summary rows and leaves the appended error rows
        /// alone.
        /// </summary>
        private void RefreshValidateSuccessView()
        {
            this.dgvChanges.Rows[0].Cells[1].Value = SR.Upload_AccountValidateInfo(uploadInfo.ValidateSuccessAccounts.ToString());
            this.dgvChanges.Rows[1].Cells[1].Value = SR.Upload_CampaignValidateInfo(uploadInfo.ValidateSuccessCampaigns.ToString());
            this.dgvChanges.Rows[2].Cells[1].Value = SR.Upload_AdGroupValidateInfo(uploadInfo.ValidateSuccessAdGroups.ToString());
            this.dgvChanges.Rows[3].Cells[1].Value = SR.Upload_KeywordValidateInfo(uploadInfo.ValidateSuccessKeywords.ToString());
            this.dgvChanges.Rows[4].Cells[1].Value = SR.Upload_TextAdValidateInfo(uploadInfo.ValidateSuccessTextAds.ToString());
        }

        private void RefreshValidateErrorView()
        {
            this.dgvValidationError.Rows[0].Cells[1].Value = SR.Upload_AccountValidateInfo(uploadInfo.ValidateErrorAccounts.ToString());
            this.dgvValidationError.Rows[1].Cells[1].Value = SR.Upload_CampaignValidateInfo(uploadInfo.ValidateErrorCampaigns.ToString());
            this.dgvValidationError.Rows[2].Cells[1].Value = SR.Upload_AdGroupValidateInfo(uploadInfo.ValidateErrorAdGroups.ToString());
            this.dgvValidationError.Rows[3].Cells[1].Value = SR.Upload_KeywordValidateInfo(uploadInfo.ValidateErrorKeywords.ToString());
            this.dgvValidationError.Rows[4].Cells[1].Value = SR.Upload_TextAdValidateInfo(uploadInfo.ValidateErrorTextAds.ToString());
        }

        /// <summary>
        /// Error rows go after the five summary rows, so the summary rows keep indexes 0 to 4.
        /// </summary>
        private void AddValidateErrorMessage(SEMObjectBase semObject, string message)
        {
            dgvValidationError.Rows.Add(new object[] { imgError, SR.Upload_ValidateFailedInfo(semObject.SEMObjectTypeName, semObject.Name, message) });
        }

        /// <summary>
        /// Sets Maximum before Value; for example, with 40 changes and 12 handled, the bar shows 12
        /// of 40.
        /// </summary>
        private void RefreshValidateProgressStatus(int count, int total)
        {
            this.validateProgress.Maximum = total;
            this.validateProgress.Value = count;
        }
        private void RefreshTitleMessage(string text)
        {
            this.lblCurrentInfo.Text = text;
        }

        /// <summary>
        /// Changes the button's label once validation ends; from then on btnCancel closes without
        /// asking.
        /// </summary>
        private void RefreshCancelButtonText()
        {
            this.btnCancel.Text = SR.Upload_CancelButtonText;
        }

        /// <summary>
        /// Publish is enabled only if at least one object of the five types passed. For example, if
        /// the only changes were two keywords and both failed, the button stays disabled.
        /// </summary>
        private void SetValidateButtonStatus()
        {
            if (uploadInfo.ValidateSuccessAccounts > 0
                || uploadInfo.ValidateSuccessCampaigns > 0
                || uploadInfo.ValidateSuccessAdGroups > 0
                || uploadInfo.ValidateSuccessKeywords > 0
                || uploadInfo.ValidateSuccessTextAds > 0)
                this.btnPublish.Enabled = true;
            else
                this.btnPublish.Enabled = false;
        }
        #endregion

        #region Validate changes

        /// <summary>
        /// Runs on a pool thread. The callbacks it triggers check InvokeRequired, so they update
        /// controls through Invoke.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            uploadUtils.ValidateChangedObjects(uploadTask.WorkAccount, uploadTask.WorkCampaings);
        }

        /// <summary>
        /// Fills the bar to its maximum, swaps the title and button text, and enables Publish if
        /// anything passed. If the user confirmed a cancel while the worker ran, the form closes
        /// only now, after the worker has stopped.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            RefreshTitleMessage(SR.Upload_CheckComplete);
            RefreshCancelButtonText();
            SetValidateButtonStatus();
            RefreshValidateProgressStatus(this.validateProgress.Maximum, this.validateProgress.Maximum);
            this.isValidateComplete = true;
            if (isCanceled)
                CloseForm();
        }

        /// <summary>
        /// While validation runs, a confirmed cancel stops uploadUtils and sets isCanceled, and
        /// RunWorkerCompleted then closes the form. The second isValidateComplete check covers
        /// validation finishing while the question box was open.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (!this.isValidateComplete)
            {
                if (DialogResult.Yes == SageMessageBox.Show(SR.Upload_CancelMessage, SR.MessageBox_Caption_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    if (this.isValidateComplete)
                        CloseForm();
                    RefreshTitleMessage(SR.Upload_CheckCanceled);
                    this.uploadUtils.Cancel();
                    this.isCanceled = true;
                    return;
                }
            }
            else
            {
                CloseForm();
            }
        }
        #endregion
        /// <summary>
        /// Subscribes to the online manager and builds the publish view before UploadAccount and
        /// UploadCampaigns start, so early events find defaultPublishRowsText already set. The
        /// validated objects are handed over first.
        /// </summary>
        private void btnPublish_Click(object sender, EventArgs e)
        {
            InitOnlineManager();
            InitPublishView();

            UploadManager.Manager.UploadObjects = uploadUtils.ValidateSuccessObjects;
            UploadManager.Manager.UploadAccount(uploadUtils.WorkingCampaigns);
            RefreshFormStatus();
            UploadManager.Manager.UploadCampaigns();
        }
        /// <summary>
        /// Hides the validation panel, shows the publish panel and retitles the dialog with the
        /// account's type and name.
        /// </summary>
        private void RefreshFormStatus()
        {
            this.panelValidation.Visible = false;
            this.panelPublish.Visible = true;
            this.Text = SR.Upload_DialogPublishText;
            RefreshTitleMessage(SR.Upload_PublishMessage(SEMObjectUtils.GetObjectTypeText(uploadTask.WorkAccount.ObjectType), uploadTask.WorkAccount.Name));
        }
        /// <summary>
        /// Seeds five zero rows, then refreshes them at once with the current counters. This
        /// matters when the dialog reopens while publishing is already under way. Finally it sizes
        /// the virtual grid to five plus the current error count.
        /// </summary>
        private void InitPublishView()
        {
            uploadInfo = UploadManager.Manager.UploadInfo;
            defaultPublishRowsText = new List<string>()
            {   SR.Upload_AccountPublishInfo("0", "0"),
                SR.Upload_CampaignPublishInfo("0", "0"),
                SR.Upload_AdGroupPublishInfo("0", "0"),
                SR.Upload_KeywordPublishInfo("0", "0"),
                SR.Upload_TextAdPublishInfo("0", "0")
            };
            this.publishProgress.Maximum = 100;
            RefreshPublishView();
            RefreshPublishStatus();
            RefreshPublishProgressStatus(uploadInfo.PublishCompleteCount, uploadInfo.TotalPublishCount);
            // Setting RowCount in virtual mode makes the grid fetch its cells through
            // dgvPublish_CellValueNeeded.
            this.dgvPublish.RowCount = defaultPublishRowsText.Count + UploadManager.Manager.UploadInfo.AllErrorMessages.Count;
        }

        /// <summary>
        /// Takes the shared PhoenixUploadOnlineManager and attaches the three handlers, each
        /// wrapped in EventHandlerForControl with this form.
        /// </summary>
        private void InitOnlineManager()
        {
            onlineManager = SEMOnlineManager.PhoenixUploadOnlineManager;
            onlineManager.ProgressChanged += new EventHandlerForControl<SEMManagementProgressEventArgs>(this, uploadManager_ProgressChanged).EventHandler;
            onlineManager.ErrorOccurred += new EventHandlerForControl<SEMManagementErrorEventArgs>(this, uploadManager_ErrorOccurred).EventHandler;
            onlineManager.StatusChanged += new EventHandlerForControl<EventArgs>(this, uploadManager_StatusChanged).EventHandler;
        }

        /// <summary>
        /// Each error refreshes the counters and grows the grid to include the new messages.
        /// AllErrorMessages.Count is read under UploadManager.SyncObj, and syncObj keeps this
        /// handler from running alongside ProgressChanged.
        /// </summary>
        private void uploadManager_ErrorOccurred(object sender, SEMManagementErrorEventArgs e)
        {
            if (this.isCanceled)
                return;
            lock (syncObj)
            {
                RefreshPublishView();
                RefreshPublishStatus();
                RefreshPublishProgressStatus(uploadInfo.PublishCompleteCount, uploadInfo.TotalPublishCount);
                lock (UploadManager.SyncObj)
                {
                    this.dgvPublish.RowCount = defaultPublishRowsText.Count + UploadManager.Manager.UploadInfo.AllErrorMessages.Count;
                }
            }
        }
        /// <summary>
        /// Same refresh as the error handler, except the row count stays the same, since no new
        /// message was added.
        /// </summary>
        private void uploadManager_ProgressChanged(object sender, SEMManagementProgressEventArgs e)
        {
            if (this.isCanceled)
                return;
            lock (syncObj)
            {
                RefreshPublishView();
                RefreshPublishStatus();
                RefreshPublishProgressStatus(uploadInfo.PublishCompleteCount, uploadInfo.TotalPublishCount);
            }
        }

        /// <summary>
        /// Does nothing after cancel or close; statuses other than the two cases below fall through
        /// the switch unhandled.
        /// </summary>
        private void uploadManager_StatusChanged(object sender, EventArgs e)
        {
            if (this.isCanceled)
                return;
            // On WorkCompleted, the dialog stays open with the results. Export is enabled only if
            // there are errors. On Canceled, IsPublishComplete is set before closing, so closing asks
            // nothing.
            switch (this.onlineManager.Status)
            {
                case OnlineManagerStatus.WorkCompleted:
                    RefreshPublishProgressStatus(uploadInfo.PublishCompleteCount, uploadInfo.TotalPublishCount);
                    RefreshTitleMessage(SR.Upload_PublishComplete);
                    RefreshCloseButtonText();
                    if (uploadInfo.AllErrorMessages.Count > 0)
                        SetExportButtonStatus(true);
                    IsPublishComplete = true;
                    break;
                case OnlineManagerStatus.Canceled:
                    IsPublishComplete = true;
                    CloseForm();
                    break;
            }
        }

        /// <summary>
        /// Opens account management as a modal dialog. This dialog closes only if the user confirms
        /// with OK and picks a current account different from the one being uploaded; picking the
        /// same account leaves it open.
        /// </summary>
        private void btnOpenOtherAccount_Click(object sender, EventArgs e)
        {
            using (AccountManagement.AccountManagementDialog frm = new AccountManagement.AccountManagementDialog())
            {
                DialogResult result = frm.ShowDialog();
                if (result == DialogResult.OK
                    && SEMObjectManagementManager.Manager.CurrentAccount != UploadManager.Manager.CurrentAccount)
                    this.Close();
            }
        }
        /// <summary>
        /// Mirrors btnCancel_Click for the publish phase. A confirmed cancel asks the online
        /// manager to stop, and the form closes when StatusChanged reports Canceled. The
        /// IsPublishComplete recheck covers publishing finishing while the question box was open.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (!IsPublishComplete)
            {
                if (DialogResult.Yes == SageMessageBox.Show(SR.Upload_CancelMessage
                    , SR.MessageBox_Caption_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    if (IsPublishComplete)
                    {
                        CloseForm();
                        return;
                    }
                    RefreshTitleMessage(SR.Upload_PublishCanceled);
                    this.onlineManager.Cancel();
                }
            }
            else
            {
                CloseForm();
            }
        }

        /// <summary>
        /// Calls itself again on the UI thread through Invoke, because RunWorkerCompleted and the
        /// status handler may call it from elsewhere.
        /// </summary>
        private void CloseForm()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(CloseForm));
                return;
            }
            this.Close();
        }

        /// <summary>
        /// Refills the same list instance that CellValueNeeded reads, with finished and failed
        /// counts per type. Refresh then makes the grid fetch the new text.
        /// </summary>
        private void RefreshPublishView()
        {
            this.defaultPublishRowsText.Clear();
            defaultPublishRowsText.AddRange(new string[] {
                      SR.Upload_AccountPublishInfo(uploadInfo.FinishedAccounts.ToString(), uploadInfo.FailedAccounts.ToString())
                    , SR.Upload_CampaignPublishInfo(uploadInfo.FinishedCampaigns.ToString(), uploadInfo.FailedCampaigns.ToString())
                    , SR.Upload_AdGroupPublishInfo(uploadInfo.FinishedAdGroups.ToString(), uploadInfo.FailedAdGroups.ToString())
                    , SR.Upload_KeywordPublishInfo(uploadInfo.FinishedKeywords.ToString(), uploadInfo.FailedKeywords.ToString())
                    , SR.Upload_TextAdPublishInfo(uploadInfo.FinishedTextAds.ToString(), uploadInfo.FailedTextAds.ToString())});
            this.dgvPublish.Refresh();
        }

        /// <summary>
        /// Each label pairs the processed count (finished plus failed) with the validated total.
        /// For example, 3 finished and 1 failed out of 5 validated keywords passes "4" and "5" to
        /// the format.
        /// </summary>
        private void RefreshPublishStatus()
        {
            this.lblPublishAccount.Text = SR.Upload_TotalPublishInfo(
                (uploadInfo.FinishedAccounts + uploadInfo.FailedAccounts).ToString(),
                uploadInfo.ValidateSuccessAccounts.ToString());

            this.lblPublishCampaign.Text = SR.Upload_TotalPublishInfo(
                (uploadInfo.FinishedCampaigns + uploadInfo.FailedCampaigns).ToString(),
                uploadInfo.ValidateSuccessCampaigns.ToString());

            this.lblPublishAdGroup.Text = SR.Upload_TotalPublishInfo(
                (uploadInfo.FinishedAdGroups + uploadInfo.FailedAdGroups).ToString(),
                uploadInfo.ValidateSuccessAdGroups.ToString());

            this.lblPublishKeyword.Text = SR.Upload_TotalPublishInfo(
                (uploadInfo.FinishedKeywords + uploadInfo.FailedKeywords).ToString(),
                uploadInfo.ValidateSuccessKeywords.ToString());

            this.lblPublishTextAd.Text = SR.Upload_TotalPublishInfo(
                (uploadInfo.FinishedTextAds + uploadInfo.FailedTextAds).ToString(),
                uploadInfo.ValidateSuccessTextAds.ToString());
        }

        private void RefreshPublishProgressStatus(int count, int total)
        {
            this.publishProgress.Maximum = total;
            this.publishProgress.Value = count;
        }

        /// <summary>
        /// Sets the same text the cancel button gets after validation; once publishing is complete,
        /// btnClose closes without asking.
        /// </summary>
        private void RefreshCloseButtonText()
        {
            this.btnClose.Text = SR.Upload_CancelButtonText;
        }
        private void SetExportButtonStatus(bool status)
        {
            this.btnExportError.Enabled = status;
        }

        /// <summary>
        /// Picks the phase each time the form becomes visible. A current account in UploadManager
        /// means validation already ran, so publishing resumes; otherwise validation starts.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                Action action = () =>
                {
                    if (UploadManager.Manager.CurrentAccount != null)//Validate current account changes completed.
                    {
                        RefreshFormStatus();
                        InitOnlineManager();
                        InitPublishView();
                    }
                    else
                        InitValidateionView();
                };
                if (this.InvokeRequired)
                    this.Invoke(action);
                else
                    action();
            }
        }

        /// <summary>
        /// Writes each collected error message as one line of the chosen file, encoded as UTF-8;
        /// the filter limits the picker to .txt files.
        /// </summary>
        private void btnExportError_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog fileDialog = new SaveFileDialog())
            {
                fileDialog.Filter = "文本文档(*.txt)|*.txt";
                fileDialog.FileName = string.Empty;
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    File.WriteAllLines(fileDialog.FileName, uploadInfo.AllErrorMessages.ToArray(), Encoding.UTF8);
                    SageMessageBox.Show(SR.Upload_ErrorInfoExportSuccess, SR.MessageBox_Caption_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Sets isCanceled after removing the handlers, so that any handler still called returns
        /// before touching the controls.
        /// </summary>
        private void UploadDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.onlineManager != null)
            {
                this.onlineManager.ProgressChanged -= new EventHandlerForControl<SEMManagementProgressEventArgs>(this, uploadManager_ProgressChanged).EventHandler;
                this.onlineManager.ErrorOccurred -= new EventHandlerForControl<SEMManagementErrorEventArgs>(this, uploadManager_ErrorOccurred).EventHandler;
                this.onlineManager.StatusChanged -= new EventHandlerForControl<EventArgs>(this, uploadManager_StatusChanged).EventHandler;
            }
            isCanceled = true;
        }


        #region DataGridView Events
        /// <summary>
        /// Supplies cells for the virtual grid. Rows 0 to 4 take their text from
        /// defaultPublishRowsText and leave column 0 empty. Later rows show the error icon and
        /// AllErrorMessages[row - 5], so row 7 shows message 2.
        /// </summary>
        private void dgvPublish_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < defaultPublishRowsText.Count)
            {
                if (e.ColumnIndex == 1)
                    e.Value = defaultPublishRowsText[e.RowIndex];
            }
            else
            {
                if (e.ColumnIndex == 0)
                    e.Value = this.imgError;
                else
                    e.Value = uploadInfo.AllErrorMessages[e.RowIndex - defaultPublishRowsText.Count];
            }
        }

        #endregion
    }
}
