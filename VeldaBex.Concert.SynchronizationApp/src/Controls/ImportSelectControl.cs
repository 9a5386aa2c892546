/*
 * First step of an import wizard: the user picks a target account, then a source type offered for
 * that account's search engine, then a csv or txt file, and a host form reads the choices through
 * CurrentAccount, SelectedDataType and FilePath. Control flows from OnLoad into BindAccounts,
 * whose default selection fires cbTargetAccount_SelectedIndexChanged, which rebinds the source
 * types through BindSourceType, whose own default selection sets selectedDataType. After each
 * selection or file choice, RefreshNextButtonState recomputes whether Next is enabled. The host
 * handles NextButtonClicked and CancelButtonClicked, and can call ShowErrorMessage to show a
 * failure in the alert panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using VeldaBex.Concert.SEMObjectEditing.Excel;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.Static.Properties;
using VeldaBex.Concert.SynchronizationApp.Utils;
namespace VeldaBex.Concert.SynchronizationApp.Controls
{
    public partial class ImportSelectControl : UserControl
    {
        #region 事件

        public event EventHandler NextButtonClicked;
        public event EventHandler CancelButtonClicked;

        #endregion

        #region 字段

        /// <summary>
        /// Starts empty rather than null; CanNext uses IsNullOrEmpty, so both mean no file has been
        /// chosen yet.
        /// </summary>
        private string filePath = string.Empty;

        private SEMAccountBase currentAccount;
        /// <summary>
        /// Assigned to cbTargetAccount as its SmallImages, so BindAccounts picks each account's
        /// icon by its index in this list.
        /// </summary>
        private ImageList imageSearchTypeList = new ImageList();

        private ThirdPartyDataType selectedDataType;
        private ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Shows the full file name on hover, because lblFileName is capped at 200 pixels wide and
        /// cuts long names with an ellipsis.
        /// </summary>
        private ToolTip fileNameToolTip = new ToolTip();
        #endregion

        #region 构造函数

        public ImportSelectControl()
        {
            InitializeComponent();
            picTitle.Image = Resources.ImportStep1;
            picAlert.Image= global::VeldaBex.Concert.Static.Properties.Resources.Message_Error_16;
            panelAlert.Visible = false;

            // Image indexes follow insertion order, so Fenvitor is 0, Phoenix is 1 and Sogou is 2.
            // BindAccounts hard-codes these indexes, so adding or reordering images here must be
            // matched there.
            imageSearchTypeList.Images.Add(VeldaBex.Concert.Static.Properties.Resources.Fenvitor_16);
            imageSearchTypeList.Images.Add(Resources.Phoenix_16);
            imageSearchTypeList.Images.Add(Resources.Sogou_16);

            cbTargetAccount.Properties.SmallImages = imageSearchTypeList;

            btnNext.Click += btnNext_Click;
            btnCancel.Click += btnCancel_Click;
            btnBrowse.Click += btnBrowse_Click;
            cbTargetAccount.SelectedIndexChanged += cbTargetAccount_SelectedIndexChanged;
            cbSourceType.SelectedIndexChanged += cbSourceType_SelectedIndexChanged;
        }

        #endregion

        #region 公共属性

        /// <summary>
        /// The setters here and on the two properties below only store the value; they neither
        /// update the combo boxes nor refresh the Next button.
        /// </summary>
        public SEMAccountBase CurrentAccount
        {
            get { return currentAccount; }
            set { currentAccount = value; }
        }

        public ThirdPartyDataType SelectedDataType
        {
            get { return selectedDataType; }
            set { selectedDataType = value; }
        }

        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        #endregion

        #region 保护方法

        /// <summary>
        /// Accounts are bound here rather than in the constructor; selecting the first account sets
        /// off the whole selection chain.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            BindAccounts();
        }

        #endregion

        #region 事件处理方法

        private void btnNext_Click(object sender, EventArgs e)
        {
            // The null check keeps a click with no subscriber from throwing; the control itself is
            // passed as sender, not the button.
            if (NextButtonClicked != null)
            {
                NextButtonClicked(this, e);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (CancelButtonClicked != null)
            {
                CancelButtonClicked(this, e);
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = false;
            openFileDialog.AddExtension = true;
            openFileDialog.CheckFileExists = true;
            // The csv filter text from ExcelDataReader is joined by "|" to a "TXT(*.txt)|*.txt"
            // pair, so it must itself be a complete description|pattern pair for the dialog to
            // accept the filter.
            openFileDialog.Filter = ExcelDataReader.FileFilterCsv + "|"
                                    + string.Format("{0}|*.txt", "TXT(*.txt)");

            if (DialogResult.OK == openFileDialog.ShowDialog())
            {
                // The label shows only the name, via SafeFileName, while the full path in FileName
                // is what FilePath returns.
                lblFileName.Text = openFileDialog.SafeFileName;
                fileNameToolTip.SetToolTip(lblFileName, openFileDialog.SafeFileName);
                this.filePath = openFileDialog.FileName;
                RefreshNextButtonState();
                // A newly chosen file hides any error left over from an earlier attempt.
                this.panelAlert.Visible = false;
            }

        }

        private void cbTargetAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast relies on every item being an ImageComboBoxItem holding an SEMAccountBase,
            // which is the only kind BindAccounts adds. Source types are rebound before the field
            // is assigned, and that rebinding fires cbSourceType_SelectedIndexChanged.
            SEMAccountBase currentAccount = ((cbTargetAccount.SelectedItem as ImageComboBoxItem).Value) as SEMAccountBase;
            BindSourceType(currentAccount.SearchEngineID);
            this.currentAccount = currentAccount;
            RefreshNextButtonState();
        }

        private void cbSourceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unboxes the DataType value that BindSourceType stored in each item.
            this.selectedDataType = (ThirdPartyDataType)(((cbSourceType.SelectedItem as ImageComboBoxItem).Value));
            RefreshNextButtonState();
        }

        #endregion

        #region 私有方法

        private void BindAccounts()
        {
            // Sorted by engine and then by IdentityName, while the list displays Name, so the
            // shown order can differ from alphabetical order by label.
            List<SEMAccountBase> currentAccounts = SEMObjectSynchronizationUtils.GetSupportedAccounts()
                                        .OrderBy(p => p.SearchEngineID).ThenBy(p => p.IdentityName).ToArray().ToList();

            cbTargetAccount.Properties.Items.Clear();

            int i = 0;
            if(currentAccounts.Any())
            {
                foreach(SEMAccountBase account in currentAccounts)
                {
                    // Maps each engine to its index in imageSearchTypeList; any other engine falls
                    // back to index 0.
                    switch(account.SearchEngineID)
                    {
                        case SearchEngineType.Fenvitor:
                            i = 0;
                            break;
                        case SearchEngineType.Phoenix:
                            i = 1;
                            break;
                        case SearchEngineType.Sogou:
                            i = 2;
                            break;
                        default:
                            i = 0;
                            break;
                    }

                    cbTargetAccount.Properties.Items.Add(new ImageComboBoxItem(account.Name, account, i));
                }

                // Setting the index fires the account handler, so source types for the first
                // account are bound at once.
                cbTargetAccount.SelectedIndex = 0;
            }
            else
            {
                // With no accounts, no selection event fires and currentAccount stays null, so
                // CanNext returns false for as long as the list is empty.
                this.cbTargetAccount.Enabled = false;
            }
        }

        private void BindSourceType(SearchEngineType searchEngineType)
        {
            cbSourceType.Properties.Items.Clear();
            ThirdPartyDataType[] sourceTypes = SEMObjectSynchronizationUtils.DicSupportedEngineAndSourceType[searchEngineType].ToArray();

            // Data types that have no display name in SourceType are dropped, so the combo can
            // hold fewer entries than the engine supports.
            var sources = SourceType.GetSourceTypes(sourceTypes);

            foreach (var source in sources)
            {
                cbSourceType.Properties.Items.Add(new ImageComboBoxItem(source.DisplayName, source.DataType));
            }

            if (cbSourceType.Properties.Items.Count > 0)
            {
                cbSourceType.SelectedIndex = 0;
            }
        }

        private void RefreshNextButtonState()
        {
            btnNext.Enabled = CanNext();
        }

        private bool CanNext()
        {
            // The data type is not checked, because as an enum it always holds some value. For
            // example, with an account chosen and filePath still "", this returns false.
            return this.currentAccount != null && !string.IsNullOrEmpty(this.filePath);
        }

        public void ShowErrorMessage(Exception ex)
        {
            this.panelAlert.Visible = true;

            // Any IOException is shown with a fixed read-failure text, but the tooltip keeps the
            // original exception message.
            string errorMessage = ex.Message;
            if (ex is System.IO.IOException)
            {
                errorMessage = "文件读取失败";
            }

            this.lbInvaildMessage.Text = errorMessage;
            toolTip.SetToolTip(this.lbInvaildMessage, ex.Message);
        }

        #endregion

        /// <summary>
        /// Pairs a data type with the label shown in cbSourceType.
        /// </summary>
        private class SourceType
        {
            public SourceType(ThirdPartyDataType dataType, string displayName)
            {
                this.DataType = dataType;
                this.DisplayName = displayName;
            }

            public ThirdPartyDataType DataType
            {
                get;
                set;
            }

            public string DisplayName
            {

                get;
                set;
            }

            /// <summary>
            /// Only two data types have labels; every other type returns null.
            /// </summary>
            public static SourceType GetSourceType(ThirdPartyDataType dataType)
            {
                switch (dataType)
                {
                    case ThirdPartyDataType.BaiduCustomerManage:
                        return new SourceType(dataType, "百度推广客户端");
                    case ThirdPartyDataType.VeldabexTuiguangzhushou:
                        return new SourceType(dataType, "星河推广助手");
                    default:
                        return null;
                }
            }

            /// <summary>
            /// Keeps input order and skips unlabeled types: for [BaiduCustomerManage, an unlabeled
            /// type, VeldabexTuiguangzhushou], it returns two entries in that order.
            /// </summary>
            public static SourceType[] GetSourceTypes(ThirdPartyDataType[] dataTypes)
            {
                List<SourceType> sources = new List<SourceType>();
                foreach (var dataType in dataTypes)
                {
                    var source = GetSourceType(dataType);
                    if (source != null)
                    {
                        sources.Add(source);
                    }
                }
                return sources.ToArray();
            }

        }

    }
}
