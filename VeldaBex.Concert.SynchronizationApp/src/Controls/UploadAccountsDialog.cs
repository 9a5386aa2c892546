/*
 * Shows a modal list of the accounts from SEMObjectSynchronizationUtils.GetAccounts, one row each
 * with a checkbox, a search-engine icon and the account name, and turns the checked rows into
 * upload jobs. The constructor fills the icon map before loading rows, because AddAccount looks up
 * each row's icon there. Checkbox edits are committed as soon as they happen, so CellValueChanged
 * runs on each click and keeps the header checkbox and the OK button matched to the number of
 * checked rows. Once the dialog has closed, GetJobs reads the checked rows and wraps each account
 * in an UploadAccountObject.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using VeldaBex.Concert.Cache;
using VeldaBex.Concert.StringManagement.Crossover;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SynchronizationApp.Utils;
using VeldaBex.Concert.SynchronizationApp.Task;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Search.Presentation;
using VeldaBex.Concert.Static.Properties;

namespace VeldaBex.Concert.SynchronizationApp.Controls
{
    public partial class UploadAccountsDialog : SageForm
    {
        #region Fields

        /// <summary>
        /// Created empty by InitDate; GetJobs appends to it for each checked row.
        /// </summary>
        private List<SEMObjectBase> selectedAccounts;

        /// <summary>
        /// Set while CellValueChanged runs, so value changes made inside that handler return at
        /// once instead of being handled again.
        /// </summary>
        private bool ignoreEvent = false;
        private bool isShow = false;
        /// <summary>
        /// AddAccount indexes this map directly, so an account whose SearchEngineID is not one of
        /// the three keys added in InitSearchEngineICO makes it throw KeyNotFoundException.
        /// </summary>
        private Dictionary<SearchEngineType, Image> dicSearchEngineImages;

        #endregion

        #region Constructors

        public UploadAccountsDialog()
        {
            InitializeComponent();
            ApplyStringResource();

            isShow = true;
            if (isShow)
            {
                InitSearchEngineICO();
            }

            // Must come after InitSearchEngineICO, since the rows added here need
            // dicSearchEngineImages already filled.
            InitDate();
        }

        #endregion

        #region Properties

        public List<SEMObjectBase> SelectedAccounts
        {
            get { return this.selectedAccounts; }
            set { selectedAccounts = value; }
        }

        #endregion

        #region Methods

        private void ApplyStringResource()
        {
            this.Text = SR.GetString("UploadAccount_FormText");
            this.selectLabel.Text = SR.GetString("UploadAccount_SelectLabel");
            this.nameColumn.HeaderText = SR.GetString("UploadAccount_AccountNameColumn");
            this.buttonOK.Text = SR.GetString("OkayButtonText");
            this.buttonCancel.Text = SR.GetString("CancelButtonText");
        }

        #region Private Methods

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitDate()
        {
            selectedAccounts = new List<SEMObjectBase>();
            dgCheckBoxHeader = new DataGridViewCheckBoxHeaderCell();
            if (isShow)
            {
                // The header becomes a checkbox cell with empty text, and its click handler sets
                // every row to the header's state.
                selectCheckColumn.HeaderCell = dgCheckBoxHeader;
                selectCheckColumn.HeaderText = "";
                dgCheckBoxHeader.OnCheckBoxClicked += new DataGridViewCheckBoxHeaderCell.DataGridViewCheckBoxHeaderEventHander(dgCheckBoxHeader_OnCheckBoxClicked);
                accountsDataGridView.Rows.Clear();

                IEnumerable<SEMAccountBase> accounts = SEMObjectSynchronizationUtils.GetAccounts();
                foreach (SEMAccountBase account in accounts)
                {
                    AddAccount(account);
                }
                // With no accounts, OK is disabled and the dialog can only be cancelled.
                if (accountsDataGridView.Rows.Count == 0) this.buttonOK.Enabled = false;
            }
        }

        /// <summary>
        /// 初始化搜索引擎的图片
        /// </summary>
        private void InitSearchEngineICO()
        {
            VeldaBex.Search.Presentation.Theme theme = ThemeService.Default.Theme;

            dicSearchEngineImages = new Dictionary<SearchEngineType, Image>();
            dicSearchEngineImages.Add(SearchEngineType.Phoenix, theme.GetPixel16Image("Phoenix_16"));
            dicSearchEngineImages.Add(SearchEngineType.Fenvitor, Resources.Fenvitor_16);
            dicSearchEngineImages.Add(SearchEngineType.Sogou, Resources.Sogou_16);
        }

        private void accountsDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (accountsDataGridView.IsCurrentCellDirty && isShow)
            {
                // A checkbox cell does not raise CellValueChanged until its edit is committed, so
                // committing on the dirty notification makes each click raise it right away.
                accountsDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void accountsDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (ignoreEvent || !isShow)
                return;

            ignoreEvent = true;
            // Only data rows in the checkbox column count, since the header row has index -1.
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                int checkNumber = 0;
                foreach (DataGridViewRow row in accountsDataGridView.Rows)
                {
                    DataGridViewCheckBoxCell checkBox = row.Cells[0] as DataGridViewCheckBoxCell;
                    if (checkBox.Value != null && (bool)checkBox.Value) checkNumber++;
                }

                // Example: with 3 rows and 2 checked, checkNumber is 2, the header is set
                // unchecked because 2 != 3, and OK is enabled; checking the third row sets the
                // header checked.
                if (checkNumber > 0)
                {
                    (selectCheckColumn.HeaderCell as DataGridViewCheckBoxHeaderCell).
                        SetCheckBox(checkNumber == accountsDataGridView.Rows.Count);
                    accountsDataGridView.Refresh();
                    this.buttonOK.Enabled = true;
                }
                else
                {
                    this.buttonOK.Enabled = false;
                }
            }
            ignoreEvent = false;
        }

        private void AddAccount(SEMAccountBase account)
        {
            int index = accountsDataGridView.Rows.Add();
            DataGridViewRow row = accountsDataGridView.Rows[index];
            row.Cells[0].Value = false;
            row.Cells[1].Value = dicSearchEngineImages[account.SearchEngineID];
            row.Cells[2].Value = account.Name;
            row.Tag = account;
        }

        private void dgCheckBoxHeader_OnCheckBoxClicked(object sender, DataGridViewCheckboxHeaderEventArgs e)
        {
            if (!isShow)
                return;
            foreach (DataGridViewRow row in accountsDataGridView.Rows)
            {
                // Each assignment raises CellValueChanged for that row, which recounts the checked
                // rows and updates the header and OK.
                row.Cells[0].Value = e.CheckedState;
            }
            this.buttonCancel.Focus();
            this.accountsDataGridView.Focus();
        }

        #endregion

        #endregion

        #region Controller

        public List<JobBaseObject> GetJobs()
        {
            // Returns null unless the dialog closed with OK, so callers must check for null.
            if (this.DialogResult == DialogResult.OK)
            {
                SEMAccountBase account;
                foreach (DataGridViewRow row in accountsDataGridView.Rows)
                {
                    // The cast relies on every checkbox holding a bool, which AddAccount sets by
                    // giving each row false.
                    if ((bool)row.Cells[0].Value)
                    {
                        account = (SEMAccountBase)row.Tag;
                        SelectedAccounts.Add(account);
                    }
                }

                List<JobBaseObject> jobs = new List<JobBaseObject>();
                foreach (SEMAccountBase selectedAccount in selectedAccounts)
                {
                    // The as-cast passes null as the user when an account's Parent is not a
                    // SEMUserBase.
                    jobs.Add(new UploadAccountObject(selectedAccount.Parent as SEMUserBase, selectedAccount));
                }
                return jobs;
            }
            return null;
        }
        #endregion
    }
}
