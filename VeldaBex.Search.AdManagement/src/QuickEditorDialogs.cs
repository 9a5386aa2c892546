using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using com.phoenix.v1;
using VeldaBex.PhoenixManagementObjects;
using VeldaBex.Search.AdManagement.Filter;
using VeldaBex.Search.Presentation;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.Search.AdManagement
{
    /// <summary>
    /// Lays out the editor's small dialogs: a body filling the form over a row of buttons.
    /// </summary>
    internal static class DialogLayout
    {
        public static void Arrange(Form form, string text, Control body, params Button[] buttons)
        {
            form.Text = text;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            FlowLayoutPanel buttonRow = new FlowLayoutPanel();
            buttonRow.FlowDirection = FlowDirection.RightToLeft;
            buttonRow.Dock = DockStyle.Bottom;
            buttonRow.Height = 36;
            buttonRow.Controls.AddRange(Enumerable.Reverse(buttons).ToArray());
            body.Dock = DockStyle.Fill;
            form.Controls.Add(body);
            form.Controls.Add(buttonRow);
        }

        public static Button NewButton(DialogResult result)
        {
            return new Button() { Text = result.ToString(), DialogResult = result };
        }

        public static TableLayoutPanel NewFieldTable(params Control[] labelAndFieldPairs)
        {
            TableLayoutPanel table = new TableLayoutPanel();
            table.ColumnCount = 2;
            table.Padding = new Padding(8);
            for (int i = 0; i < labelAndFieldPairs.Length; i++)
            {
                labelAndFieldPairs[i].Dock = DockStyle.Fill;
                table.Controls.Add(labelAndFieldPairs[i], i % 2, i / 2);
            }
            return table;
        }
    }

    /// <summary>
    /// The product, its version and copyright.
    /// </summary>
    public class BaiduEditorAboutBox : SageForm
    {
        public BaiduEditorAboutBox()
        {
            Label info = new Label();
            info.Padding = new Padding(12);
            info.Text = string.Join(Environment.NewLine + Environment.NewLine, new string[]
            {
                SR.About_Product_Name,
                SR.About_Box_Version(typeof(BaiduEditorAboutBox).Assembly.GetName().Version.ToString()),
                SR.About_Copyright,
                SR.About_Description
            });
            Button btnOK = DialogLayout.NewButton(DialogResult.OK);
            DialogLayout.Arrange(this, SR.About_Product_Name, info, btnOK);
            this.AcceptButton = btnOK;
            this.Width = 420;
            this.Height = 300;
        }
    }

    /// <summary>
    /// The user agreement. It counts as accepted only when Yes is pressed; closing the dialog in
    /// any other way answers No.
    /// </summary>
    public class UserAgreementDialog : SageForm
    {
        public UserAgreementDialog()
        {
            TextBox agreement = new TextBox();
            agreement.Multiline = true;
            agreement.ReadOnly = true;
            agreement.ScrollBars = ScrollBars.Vertical;
            Button btnYes = DialogLayout.NewButton(DialogResult.Yes);
            Button btnNo = DialogLayout.NewButton(DialogResult.No);
            DialogLayout.Arrange(this, SR.About_Product_Name, agreement, btnYes, btnNo);
            this.CancelButton = btnNo;
            this.Width = 560;
            this.Height = 420;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.Yes)
            {
                this.DialogResult = DialogResult.No;
            }
            base.OnFormClosing(e);
        }
    }

    /// <summary>
    /// Asks again for the password of the user that manages the current account. OK is given
    /// only when it matches.
    /// </summary>
    public class AccountInfoConfirmDialog : SageForm
    {
        private readonly string password;
        private readonly TextBox txtPassword = new TextBox();

        public AccountInfoConfirmDialog(string userName, string password)
        {
            this.password = password;
            txtPassword.UseSystemPasswordChar = true;
            TextBox txtUserName = new TextBox() { Text = userName, ReadOnly = true };
            Button btnOK = DialogLayout.NewButton(DialogResult.None);
            btnOK.Text = DialogResult.OK.ToString();
            btnOK.Click += btnOK_Click;
            Button btnCancel = DialogLayout.NewButton(DialogResult.Cancel);
            DialogLayout.Arrange(this, SR.AccountManagement_CurrentAccountTitle(userName),
                DialogLayout.NewFieldTable(new Label(), txtUserName, new Label(), txtPassword), btnOK, btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Width = 360;
            this.Height = 170;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtPassword.Text == this.password)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                SageMessageBox.Show(this, SR.Invalid_User_Name_Password, SR.MessageBox_Caption_Error);
            }
        }
    }

    /// <summary>
    /// How duplicate keywords are searched; Yes stores the choice in FilterHelper.
    /// </summary>
    public class FindDuplicateKeywordDialog : SageForm
    {
        private readonly ComboBox cboScope = new ComboBox();
        private readonly CheckBox chkMatchType = new CheckBox();
        private readonly CheckBox chkDeleted = new CheckBox();
        private readonly CheckBox chkPaused = new CheckBox();
        private readonly SEMObjectType[] scopes = new SEMObjectType[] { SEMObjectType.Account, SEMObjectType.Campaign, SEMObjectType.AdGroup };

        public FindDuplicateKeywordDialog()
        {
            DuplicateKeywordCondition condition = FilterHelper.CustomFilter.DuplicateCondition;
            cboScope.DropDownStyle = ComboBoxStyle.DropDownList;
            cboScope.Items.AddRange(scopes.Select(scope => (object)SEMObjectUtils.GetObjectTypeText(scope)).ToArray());
            cboScope.SelectedIndex = Math.Max(0, Array.IndexOf(scopes, condition.Type));
            chkMatchType.Text = SR.Keys.GetString("FindDuplicateKeyword_MatchType");
            chkMatchType.Checked = condition.IsMatchType;
            chkDeleted.Text = SR.Keys.GetString("FindDuplicateKeyword_IgnoreDeleted");
            chkDeleted.Checked = condition.isMatchDeleted;
            chkPaused.Text = SR.Keys.GetString("FindDuplicateKeyword_IgnorePaused");
            chkPaused.Checked = condition.isMatchPaused;
            FlowLayoutPanel options = new FlowLayoutPanel() { FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            options.Controls.AddRange(new Control[] { cboScope, chkMatchType, chkDeleted, chkPaused });
            Button btnYes = DialogLayout.NewButton(DialogResult.Yes);
            Button btnCancel = DialogLayout.NewButton(DialogResult.Cancel);
            DialogLayout.Arrange(this, SR.Keys.GetString("FindDuplicateKeyword_Title"), options, btnYes, btnCancel);
            this.AcceptButton = btnYes;
            this.CancelButton = btnCancel;
            this.Width = 320;
            this.Height = 220;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.Yes)
            {
                DuplicateKeywordCondition condition = FilterHelper.CustomFilter.DuplicateCondition;
                condition.Type = scopes[cboScope.SelectedIndex];
                condition.IsMatchType = chkMatchType.Checked;
                condition.isMatchDeleted = chkDeleted.Checked;
                condition.isMatchPaused = chkPaused.Checked;
            }
            base.OnFormClosing(e);
        }
    }

    /// <summary>
    /// The progress of the download or upload that is running, refreshed every second.
    /// </summary>
    public class DownloadUploadProgressDialog : SageForm
    {
        private readonly ListBox lstProgress = new ListBox();
        private readonly Timer refreshTimer = new Timer();

        public DownloadUploadProgressDialog()
        {
            Button btnClose = DialogLayout.NewButton(DialogResult.Cancel);
            btnClose.Text = SR.UIText_Close;
            DialogLayout.Arrange(this, SR.Keys.GetString("DownloadUploadProgress_Title"), lstProgress, btnClose);
            this.CancelButton = btnClose;
            this.Width = 420;
            this.Height = 300;
            refreshTimer.Interval = 1000;
            refreshTimer.Tick += (sender, e) => RefreshProgress();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RefreshProgress();
            refreshTimer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                refreshTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void RefreshProgress()
        {
            List<string> lines = new List<string>();
            SEMObjectBase downloadAccount = DownloadManager.Manager.CurrentAccount;
            SEMObjectBase uploadAccount = UploadManager.Manager.CurrentAccount;
            if (downloadAccount != null)
            {
                lock (DownloadManager.SyncObj)
                {
                    DownloadInfo info = DownloadManager.Manager.DownloadInfo;
                    lines.Add(SR.Download_AccountInfo(downloadAccount.Name));
                    lines.Add(SR.Download_PlanInfo(info.TotalCampaigns.ToString(), info.FinishedCampaigns.ToString()));
                    lines.Add(SR.Download_AdGroupInfo(info.TotalAdGroups.ToString(), info.FinishedAdGroups.ToString()));
                    lines.Add(SR.Download_KeywordInfo(info.FinishedKeywords.ToString()));
                    lines.Add(SR.Download_TextAdInfo(info.FinishedTextAds.ToString()));
                }
            }
            else if (uploadAccount != null)
            {
                lock (UploadManager.SyncObj)
                {
                    UploadInfo info = UploadManager.Manager.UploadInfo;
                    lines.Add(SR.Download_AccountInfo(uploadAccount.Name));
                    lines.Add(SR.Upload_TotalPublishInfo(info.PublishCompleteCount.ToString(), info.TotalPublishCount.ToString()));
                    lines.Add(SR.Upload_CampaignPublishInfo(info.FinishedCampaigns.ToString(), info.FailedCampaigns.ToString()));
                    lines.Add(SR.Upload_AdGroupPublishInfo(info.FinishedAdGroups.ToString(), info.FailedAdGroups.ToString()));
                    lines.Add(SR.Upload_KeywordPublishInfo(info.FinishedKeywords.ToString(), info.FailedKeywords.ToString()));
                    lines.Add(SR.Upload_TextAdPublishInfo(info.FinishedTextAds.ToString(), info.FailedTextAds.ToString()));
                }
            }
            else
            {
                lines.Add(SR.DownloadUpload_NoActivityIsInProgress);
            }
            lstProgress.BeginUpdate();
            lstProgress.Items.Clear();
            lstProgress.Items.AddRange(lines.Cast<object>().ToArray());
            lstProgress.EndUpdate();
        }
    }
}

namespace VeldaBex.Search.AdManagement.AccountManagement
{
    /// <summary>
    /// Signs a Phoenix user in and fetches the accounts it manages. OK is given only when the
    /// service knows the user and returns an account not added yet.
    /// </summary>
    public class UserLoginDialog : SageForm
    {
        private readonly List<SEMObjectBase> addedAccounts;
        private readonly TextBox txtUserName = new TextBox();
        private readonly TextBox txtPassword = new TextBox();

        public UserLoginDialog(List<SEMObjectBase> addedAccounts)
        {
            this.addedAccounts = addedAccounts;
            txtPassword.UseSystemPasswordChar = true;
            Button btnOK = DialogLayout.NewButton(DialogResult.None);
            btnOK.Text = DialogResult.OK.ToString();
            btnOK.Click += btnOK_Click;
            Button btnCancel = DialogLayout.NewButton(DialogResult.Cancel);
            DialogLayout.Arrange(this, SR.About_Product_Name,
                DialogLayout.NewFieldTable(new Label(), txtUserName, new Label(), txtPassword), btnOK, btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Width = 360;
            this.Height = 170;
        }

        public PhoenixUser User { get; private set; }

        public IEnumerable<AccountListType> AccountsList { get; private set; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtUserName.Text.Trim().Length == 0)
            {
                SageMessageBox.Show(this, SR.AccountManagement_UserNameIsEmpty, SR.MessageBox_Caption_Warning);
                return;
            }
            if (txtPassword.Text.Length == 0)
            {
                SageMessageBox.Show(this, SR.AccountManagement_PasswordIsEmpty, SR.MessageBox_Caption_Warning);
                return;
            }
            PhoenixUser user = new PhoenixUser(txtUserName.Text.Trim(), txtPassword.Text);
            List<AccountListType> accountList;
            try
            {
                using (new WaitCursor(this))
                {
                    IEnumerable<AccountListType> managed = PhoenixOnlineService.OnlineService.GetManagedAccounts(user);
                    accountList = managed == null ? new List<AccountListType>() : managed.ToList();
                }
            }
            catch (Exception ex)
            {
                SageMessageBox.Show(this, SR.Invalid_User_Name_Password + Environment.NewLine + ex.Message, SR.MessageBox_Caption_Error);
                return;
            }
            if (accountList.Count == 0)
            {
                SageMessageBox.Show(this, SR.AccountManagement_NoAdded, SR.MessageBox_Caption_Information);
                return;
            }
            if (accountList.All(acc => addedAccounts.Exists(added => string.Equals(added.Name, acc.username, StringComparison.OrdinalIgnoreCase))))
            {
                SageMessageBox.Show(this, SR.AccountManagement_HasAdded, SR.MessageBox_Caption_Information);
                return;
            }
            this.User = user;
            this.AccountsList = accountList;
            this.DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// Picks which of the accounts a user manages to add; accounts already added are not offered.
    /// </summary>
    public class AdminAccountDialog : SageForm
    {
        private readonly CheckedListBox lstAccounts = new CheckedListBox();

        public AdminAccountDialog(IEnumerable<AccountListType> accountList, List<SEMObjectBase> addedAccounts)
        {
            lstAccounts.CheckOnClick = true;
            lstAccounts.DisplayMember = "username";
            lstAccounts.Items.AddRange(accountList
                .Where(acc => !addedAccounts.Exists(added => string.Equals(added.Name, acc.username, StringComparison.OrdinalIgnoreCase)))
                .Cast<object>().ToArray());
            Button btnOK = DialogLayout.NewButton(DialogResult.OK);
            Button btnCancel = DialogLayout.NewButton(DialogResult.Cancel);
            btnOK.Enabled = false;
            lstAccounts.ItemCheck += (sender, e) =>
                btnOK.Enabled = lstAccounts.CheckedItems.Count + (e.NewValue == CheckState.Checked ? 1 : -1) > 0;
            DialogLayout.Arrange(this, SR.About_Product_Name, lstAccounts, btnOK, btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Width = 360;
            this.Height = 320;
        }

        public IEnumerable<AccountListType> SelectAccountList
        {
            get { return lstAccounts.CheckedItems.Cast<AccountListType>().ToList(); }
        }
    }
}
