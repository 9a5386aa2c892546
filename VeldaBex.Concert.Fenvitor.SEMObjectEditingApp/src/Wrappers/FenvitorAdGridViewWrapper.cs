/*
 * Builds and configures the ad grid. The constructor creates the text editors, status combo boxes
 * and columns once. The base wrapper receives those columns through GetObjectColumns and
 * GetPerformanceColumns. The column fields are shared state: OnCustomColumnFilterPopup compares
 * the event's column against them by reference to pick a text, enum or numeric filter popup.
 * Validating handlers on the editors close the in-place editor once a value passes.
 * CustomCellShowingEditor limits the new-item row to the title cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.Handlers;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.ObjectUtils;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.Extension;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls;
using VeldaBex.Concert.StringManagement.Fenvitor;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.CustomColumnFilterPopup;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Wrappers
{
    /// <summary>
    /// Specialises the generic grid wrapper with FenvitorAd as the row item type, so the base
    /// passes FenvitorAd instances to CustomCellShowingEditor.
    /// </summary>
    public class FenvitorAdGridViewWrapper : FenvitorGridViewWrapperBase<FenvitorAd>
    {
        /// <summary>
        /// Text editors for the editable ad fields; InitializeComponent wires each one's Validating
        /// event to the matching handler below.
        /// </summary>
        RepositoryItemTextEdit txtTitle;
        GridColumn colTitle;
        RepositoryItemTextEdit txtDescription1;
        RepositoryItemTextEdit txtLinkUrl;
        RepositoryItemTextEdit txtShowUrl;
        /// <summary>
        /// These combos show a description for a stored status value; the ad group and campaign
        /// combos hold each option key cast to int.
        /// </summary>
        RepositoryItemImageComboBox cboAdGroupStatus;
        RepositoryItemImageComboBox cboCampaignStatus;
        /// <summary>
        /// Holds five fixed items with int values 0 to 4, one per FenvitorAdStatus value from 0 to
        /// 4.
        /// </summary>
        RepositoryItemImageComboBox cboStatus;
        /// <summary>
        /// Built from StatusOptions with the keys kept as they are, not cast, so the paused filter
        /// popup can reuse the same keys.
        /// </summary>
        RepositoryItemImageComboBox cboPaused;
        /// <summary>
        /// Column fields are matched by reference in OnCustomColumnFilterPopup, so a custom popup
        /// appears only when the event's column is this exact instance.
        /// </summary>
        GridColumn colCampaignName;
        GridColumn colAdGroupName;
        GridColumn colAdGroupStatus;
        GridColumn colCampaignStatus;
        GridColumn colDescription1;
        GridColumn colLinkUrl;
        GridColumn colShowUrl;
        GridColumn colStatus;
        GridColumn colPaused;
        GridColumn colConversions;
        GridColumn colAveragePosition;
        GridColumn colConversionRate;
        GridColumn colCostPerConversion;

        /// <summary>
        /// The grid view passed in is handed to the base wrapper, which owns the binding to the
        /// view.
        /// </summary>
        public FenvitorAdGridViewWrapper(GridView gridView)
            : base(gridView)
        {
            // Editors, combos and columns are all built once here, when the wrapper is created for
            // the given view.
            InitializeComponent();
        }

        /// <summary>
        /// Each column with a custom popup sets Handled so the grid does not show its own filter
        /// dropdown for it.
        /// </summary>
        protected override void OnCustomColumnFilterPopup(CustomColumnFilterPopupEventArgs e)
        {
            // Columns matched by no branch keep the popup behaviour the base class provides.
            if (e.Column == colCampaignName)
            {
                // Text columns get a free-text filter whose caption names the field being
                // filtered.
                e.CustomPopup = new Controls.CustomColumnFilterTextEditingControl() { Caption = "推广计划名称" };
                // Each matched branch creates a new popup control every time the event fires, so
                // the popup is built fresh for each opening.
                e.Handled = true;
            }
            else if (e.Column == colAdGroupName)
            {
                e.CustomPopup = new Controls.CustomColumnFilterTextEditingControl() { Caption = "推广组名称" };
                e.Handled = true;
            }
            else if (e.Column == colTitle)
            {
                e.CustomPopup = new Controls.CustomColumnFilterTextEditingControl() { Caption = "创意标题" };
                e.Handled = true;
            }
            else if (e.Column == colDescription1)
            {
                e.CustomPopup = new Controls.CustomColumnFilterTextEditingControl() { Caption = "创意描述" };
                e.Handled = true;
            }
            else if (e.Column == colLinkUrl)
            {
                e.CustomPopup = new Controls.CustomColumnFilterTextEditingControl() { Caption = "链接网址" };
                e.Handled = true;
            }
            else if (e.Column == colShowUrl)
            {
                e.CustomPopup = new Controls.CustomColumnFilterTextEditingControl() { Caption = "显示网址" };
                e.Handled = true;
            }
            else if (e.Column == colPaused)
            {
                // The paused filter lists the options from StatusOptions, keyed by the same values
                // as the paused column editor, with the same display text as the pick list.
                List<CustomColumnFilterObject> custs = new List<CustomColumnFilterObject>();
                // Filter entries are added in the order StatusOptions enumerates them, which is
                // the order the user sees them in the popup.
                foreach (var kv in FenvitorObjectEditingUtils.StatusOptions)
                {
                    custs.Add(new CustomColumnFilterObject() { DisplayText = kv.Value, Value = kv.Key });
                }
                // Enum filters offer one entry per option; each entry's Value is the raw key
                // compared against the cell value.
                e.CustomPopup = new CustomColumnFilterPopup.CustomcolumnFilterEnumEditingControl(custs) { Title = "启用/暂停信息" };
                e.Handled = true;
            }
            else if (e.Column == colStatus)
            {
                // The status filter is built from DicAdStatus, whose keys are plain ints, matching
                // the int values stored in the status combo items.
                List<CustomColumnFilterObject> custs = new List<CustomColumnFilterObject>();
                // Walks DicAdStatus in enumeration order, one filter entry per pair; an empty
                // table gives a popup with no entries.
                foreach (KeyValuePair<int, string> kv in FenvitorAdEditingUtils.DicAdStatus)
                {
                    custs.Add(new CustomColumnFilterObject() { DisplayText = kv.Value, Value = kv.Key });
                }
                // Unlike the paused popup, whose title is a literal, this title comes from SR
                // under the same key as the status column caption.
                e.CustomPopup = new CustomColumnFilterPopup.CustomcolumnFilterEnumEditingControl(custs) { Title = SR.GetString("AdColumn_Status") };
                e.Handled = true;
            }
            else if (e.Column == colAdGroupStatus)
            {
                // Ad group and campaign status filters use the enum keys from their option tables,
                // while the combo editors store those keys cast to int.
                List<CustomColumnFilterObject> custs = new List<CustomColumnFilterObject>();
                foreach (KeyValuePair<FenvitorAdGroupStatus, string> kv in FenvitorAdGroupEditingUtils.AdGroupStatusOptions)
                {
                    custs.Add(new CustomColumnFilterObject() { DisplayText = kv.Value, Value = kv.Key });
                }
                e.CustomPopup = new CustomColumnFilterPopup.CustomcolumnFilterEnumEditingControl(custs) { Title = SR.GetString("AdGroupGrid_StatusCaption") };
                e.Handled = true;
            }
            else if (e.Column == colCampaignStatus)
            {
                List<CustomColumnFilterObject> custs = new List<CustomColumnFilterObject>();
                foreach (KeyValuePair<FenvitorCampaignStatus, string> kv in FenvitorCampaignEditingUtils.CampaignStatusOptions)
                {
                    custs.Add(new CustomColumnFilterObject() { DisplayText = kv.Value, Value = kv.Key });
                }
                e.CustomPopup = new CustomColumnFilterPopup.CustomcolumnFilterEnumEditingControl(custs) { Title = SR.GetString("CampaignGrid_StatusCaption") };
                e.Handled = true;
            }
            else if (e.Column == colClicks)
            {
                // Counts filter as integers with no decimals; cost and CPC use currency with 2
                // decimals; CTR and conversion rate use percent with 2 decimals.
                e.CustomPopup = new Controls.CustomColumnFilterNumericEditingControl(Controls.CustomColumnFilterNumericEditingControl.NumericEditType.Integer, 0) { Caption = e.Column.Caption };
                e.Handled = true;
            }
            else if (e.Column == colImpressions)
            {
                e.CustomPopup = new Controls.CustomColumnFilterNumericEditingControl(Controls.CustomColumnFilterNumericEditingControl.NumericEditType.Integer, 0) { Caption = e.Column.Caption };
                e.Handled = true;
            }
            else if (e.Column == colConversions)
            {
                e.CustomPopup = new Controls.CustomColumnFilterNumericEditingControl(Controls.CustomColumnFilterNumericEditingControl.NumericEditType.Integer, 0) { Caption = e.Column.Caption };
                e.Handled = true;
            }
            else if (e.Column == colTotalCost)
            {
                e.CustomPopup = new Controls.CustomColumnFilterNumericEditingControl(Controls.CustomColumnFilterNumericEditingControl.NumericEditType.Currency, 2) { Caption = e.Column.Caption };
                e.Handled = true;
            }
            else if (e.Column == colAveragePosition)
            {
                // Average position uses the overload that takes only a precision, here 1 decimal.
                e.CustomPopup = new Controls.CustomColumnFilterNumericEditingControl(1) { Caption = e.Column.Caption };
                e.Handled = true;
            }
            else if (e.Column == colCTR)
            {
                e.CustomPopup = new Controls.CustomColumnFilterNumericEditingControl(Controls.CustomColumnFilterNumericEditingControl.NumericEditType.Percent, 2) { Caption = e.Column.Caption };
                e.Handled = true;
            }
            else if (e.Column == colCPC)
            {
                e.CustomPopup = new Controls.CustomColumnFilterNumericEditingControl(Controls.CustomColumnFilterNumericEditingControl.NumericEditType.Currency, 2) { Caption = e.Column.Caption };
                e.Handled = true;
            }
            else if (e.Column == colConversionRate)
            {
                e.CustomPopup = new Controls.CustomColumnFilterNumericEditingControl(Controls.CustomColumnFilterNumericEditingControl.NumericEditType.Percent, 2) { Caption = e.Column.Caption };
                e.Handled = true;
            }
            else if (e.Column == colCostPerConversion)
            {
                e.CustomPopup = new Controls.CustomColumnFilterNumericEditingControl(Controls.CustomColumnFilterNumericEditingControl.NumericEditType.Currency, 2) { Caption = e.Column.Caption };
                e.Handled = true;
            }
            // The base handler runs after every branch, including those that set Handled, so it
            // sees the popup chosen here.
            base.OnCustomColumnFilterPopup(e);
        }

        /// <summary>
        /// Builds the editors before the columns, because each column's ColumnEdit points at an
        /// editor created above. The ad group and campaign combos store each enum key cast to int,
        /// while cboPaused keeps the StatusOptions keys as they are. The five status items take
        /// their text from GetAdStatus on FenvitorAdStatus 0 through 4. visibleIndex starts at 2
        /// and is incremented after each assignment, so the fifteen columns take positions 2
        /// through 16 in the order written, from title at 2 to CPC at 16. The status column binds
        /// to "StatusExtension", not to a FenvitorAdProperty name. The performance columns are
        /// read-only and take their format string and editor from helpers keyed by the property
        /// name.
        /// </summary>
        private void InitializeComponent()
        {
            txtTitle = new RepositoryItemTextEdit();
            txtTitle.Validating += new System.ComponentModel.CancelEventHandler(ValidatingTitle);
            txtDescription1 = new RepositoryItemTextEdit();
            txtDescription1.Validating += new System.ComponentModel.CancelEventHandler(ValidatingDescription1);
            txtLinkUrl = new RepositoryItemTextEdit();
            txtLinkUrl.Validating += new System.ComponentModel.CancelEventHandler(ValidatingLinkUrl);
            txtShowUrl = new RepositoryItemTextEdit();
            txtShowUrl.Validating += new System.ComponentModel.CancelEventHandler(ValidatingShowUrl);
            cboAdGroupStatus = new RepositoryItemImageComboBox();
            cboAdGroupStatus.Items.AddRange(FenvitorAdGroupEditingUtils.AdGroupStatusOptions.Select(
                p =>
                    {
                        ImageComboBoxItem item = new ImageComboBoxItem();
                        item.Value = (int)p.Key;
                        item.Description = p.Value;
                        return item;
                    }).ToArray());
            cboCampaignStatus = new RepositoryItemImageComboBox();
            cboCampaignStatus.Items.AddRange(FenvitorCampaignEditingUtils.CampaignStatusOptions.Select(
                p =>
                    {
                        ImageComboBoxItem item = new ImageComboBoxItem();
                        item.Value = (int)p.Key;
                        item.Description = p.Value;
                        return item;
                    }).ToArray());
            cboStatus = new RepositoryItemImageComboBox();
            cboStatus.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem() { Description = ((FenvitorAdStatus?)0).GetAdStatus(), Value = 0 });
            cboStatus.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem() { Description = ((FenvitorAdStatus?)1).GetAdStatus(), Value = 1 });
            cboStatus.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem() { Description = ((FenvitorAdStatus?)2).GetAdStatus(), Value = 2 });
            cboStatus.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem() { Description = ((FenvitorAdStatus?)3).GetAdStatus(), Value = 3 });
            cboStatus.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem() { Description = ((FenvitorAdStatus?)4).GetAdStatus(), Value = 4 });
            cboStatus.Validating += new System.ComponentModel.CancelEventHandler(ValidatingStatus);
            cboPaused = ColumnEditors.CreateComboBoxEditor(TextEditStyles.HideTextEditor, FenvitorObjectEditingUtils.StatusOptions.Select(
                p =>
                    {
                        ImageComboBoxItem item = new ImageComboBoxItem();
                        item.Description = p.Value;
                        item.Value = p.Key;
                        return item;
                    }).ToArray());
            colPaused = new GridColumn();
            colPaused.Caption = SR.GetString("AdColumn_Pause");
            colPaused.ToolTip = SR.GetString("AdColumn_Pause");
            colPaused.FieldName = FenvitorAdProperty.IsPaused.ToString();
            colPaused.SortMode = ColumnSortMode.Value;
            colPaused.Width = 85;
            colPaused.ColumnEdit = cboPaused;

            int visibleIndex = 2;
            #region columns

            colTitle = new GridColumn();
            colTitle.Caption = SR.GetString("AdColumn_Title"); 
            colTitle.ToolTip = colTitle.Caption;
            colTitle.Width = 150;
            colTitle.FieldName = FenvitorAdProperty.Title.ToString();
            colTitle.ColumnEdit = txtTitle;
            colTitle.VisibleIndex = visibleIndex++;
            colTitle.Visible = true;
            colTitle.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            colDescription1 = new GridColumn();
            colDescription1.Caption = "创意描述"; 
            colDescription1.ToolTip = colDescription1.Caption;
            colDescription1.Width = 150;
            colDescription1.FieldName = FenvitorAdProperty.Description1.ToString();
            colDescription1.ColumnEdit = txtDescription1;
            colDescription1.VisibleIndex = visibleIndex++;
            colDescription1.Visible = true;
            colDescription1.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            colLinkUrl = new GridColumn();
            colLinkUrl.Caption = "链接网址"; 
            colLinkUrl.ToolTip = colLinkUrl.Caption;
            colLinkUrl.Width = 150;
            colLinkUrl.FieldName = FenvitorAdProperty.LinkUrl.ToString();
            colLinkUrl.ColumnEdit = txtLinkUrl;
            colLinkUrl.VisibleIndex = visibleIndex++;
            colLinkUrl.Visible = true;
            colLinkUrl.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            colShowUrl = new GridColumn();
            colShowUrl.Caption = "显示网址"; 
            colShowUrl.ToolTip = colShowUrl.Caption;
            colShowUrl.Width = 150;
            colShowUrl.FieldName = FenvitorAdProperty.ShowUrl.ToString();
            colShowUrl.ColumnEdit = txtShowUrl;
            colShowUrl.VisibleIndex = visibleIndex++;
            colShowUrl.Visible = true;
            colShowUrl.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            colStatus = new GridColumn();
            colStatus.Caption = SR.GetString("AdColumn_Status");
            colStatus.ToolTip = colStatus.Caption;
            colStatus.Width = 80;
            colStatus.FieldName = "StatusExtension";
            colStatus.ColumnEdit = cboStatus;
            colStatus.VisibleIndex = visibleIndex++;
            colStatus.Visible = true;
            colStatus.OptionsColumn.AllowEdit = false;
            colStatus.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            colPaused = new GridColumn();
            colPaused.Caption = SR.GetString("AdColumn_Pause");
            colPaused.ToolTip = colPaused.Caption;
            colPaused.Width = 100;
            colPaused.FieldName = FenvitorAdProperty.IsPaused.ToString();
            colPaused.ColumnEdit = cboPaused;
            colPaused.VisibleIndex = visibleIndex++;
            colPaused.Visible = true;
            colPaused.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            colCampaignName = new GridColumn();
            colCampaignName.Caption = SR.GetString("AdColumn_CampaignName");
            colCampaignName.ToolTip = colCampaignName.Caption;
            colCampaignName.Width = 150;
            colCampaignName.FieldName = FenvitorAdProperty.CampaignName.ToString();
            colCampaignName.VisibleIndex = visibleIndex++;
            colCampaignName.OptionsColumn.AllowEdit = false;
            colCampaignName.Visible = true;
            colCampaignName.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            colAdGroupName = new GridColumn();
            colAdGroupName.Caption = SR.GetString("AdColumn_AdGroupName");
            colAdGroupName.ToolTip = colAdGroupName.Caption;
            colAdGroupName.Width = 150;
            colAdGroupName.FieldName = FenvitorAdProperty.AdGroupName.ToString();
            colAdGroupName.VisibleIndex = visibleIndex++;
            colAdGroupName.OptionsColumn.AllowEdit = false;
            colAdGroupName.Visible = true;
            colAdGroupName.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            colAdGroupStatus = new GridColumn();
            colAdGroupStatus.Caption = SR.GetString("AdColumn_AdGroupStatus");
            colAdGroupStatus.ToolTip = colAdGroupStatus.Caption;
            colAdGroupStatus.Width = 80;
            colAdGroupStatus.FieldName = FenvitorAdProperty.AdGroupStatus.ToString();
            colAdGroupStatus.ColumnEdit = cboAdGroupStatus;
            colAdGroupStatus.VisibleIndex = visibleIndex++;
            colAdGroupStatus.Visible = true;
            colAdGroupStatus.OptionsColumn.AllowEdit = false;
            colAdGroupStatus.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            colCampaignStatus = new GridColumn();
            colCampaignStatus.Caption = "推广计划状态";
            colCampaignStatus.ToolTip = colCampaignStatus.Caption;
            colCampaignStatus.Width = 80;
            colCampaignStatus.FieldName = FenvitorAdProperty.CampaignStatus.ToString();
            colCampaignStatus.ColumnEdit = cboCampaignStatus;
            colCampaignStatus.VisibleIndex = visibleIndex++;
            colCampaignStatus.Visible = true;
            colCampaignStatus.OptionsColumn.AllowEdit = false;
            colCampaignStatus.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            colClicks = new GridColumn();
            colClicks.Caption = SR.GetString("PerformanceColumn_Clicks");
            colClicks.ToolTip = colClicks.Caption;
            colClicks.FieldName = FenvitorAdProperty.Clicks.ToString();
            colClicks.Width = 80;
            colClicks.VisibleIndex = visibleIndex++;
            colClicks.OptionsColumn.AllowEdit = false;
            colClicks.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            colClicks.DisplayFormat.FormatString = FenvitorObjectEditingUtils.GetPerformanceFormat(FenvitorAdProperty.Clicks.ToString());
            colClicks.Visible = true;
            colClicks.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(FenvitorAdProperty.Clicks.ToString());
            colClicks.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            colImpressions = new GridColumn();
            colImpressions.Caption = SR.GetString("PerformanceColumn_Impressions");
            colImpressions.ToolTip = colImpressions.Caption;
            colImpressions.FieldName = FenvitorAdProperty.Impressions.ToString();
            colImpressions.Width = 80;
            colImpressions.VisibleIndex = visibleIndex++;
            colImpressions.OptionsColumn.AllowEdit = false;
            colImpressions.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            colImpressions.DisplayFormat.FormatString = FenvitorObjectEditingUtils.GetPerformanceFormat(FenvitorAdProperty.Impressions.ToString());
            colImpressions.Visible = true;
            colImpressions.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(FenvitorAdProperty.Impressions.ToString());
            colImpressions.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            colTotalCost = new GridColumn();
            colTotalCost.Caption = SR.GetString("PerformanceColumn_TotalCost");
            colTotalCost.ToolTip = colTotalCost.Caption;
            colTotalCost.FieldName = FenvitorAdProperty.TotalCost.ToString();
            colTotalCost.Width = 80;
            colTotalCost.VisibleIndex = visibleIndex++;
            colTotalCost.OptionsColumn.AllowEdit = false;
            colTotalCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            colTotalCost.DisplayFormat.FormatString = FenvitorObjectEditingUtils.GetPerformanceFormat(FenvitorAdProperty.TotalCost.ToString());
            colTotalCost.Visible = true;
            colTotalCost.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(FenvitorAdProperty.TotalCost.ToString());
            colTotalCost.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            colCTR = new GridColumn();
            colCTR.Caption = SR.GetString("PerformanceColumn_CTR");
            colCTR.ToolTip = colCTR.Caption;
            colCTR.FieldName = FenvitorAdProperty.CTR.ToString();
            colCTR.Width = 100;
            colCTR.VisibleIndex = visibleIndex++;
            colCTR.OptionsColumn.AllowEdit = false;
            colCTR.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            colCTR.DisplayFormat.FormatString = FenvitorObjectEditingUtils.GetPerformanceFormat(FenvitorAdProperty.CTR.ToString());
            colCTR.Visible = true;
            colCTR.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(FenvitorAdProperty.CTR.ToString());
            colCTR.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            colCPC = new GridColumn();
            colCPC.Caption = SR.GetString("PerformanceColumn_CPC");
            colCPC.ToolTip = colCPC.Caption;
            colCPC.FieldName = FenvitorAdProperty.CPC.ToString();
            colCPC.VisibleIndex = visibleIndex++;
            colCPC.OptionsColumn.AllowEdit = false;
            colCPC.Visible = true;
            colCPC.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            colCPC.DisplayFormat.FormatString = FenvitorObjectEditingUtils.GetPerformanceFormat(FenvitorAdProperty.CPC.ToString());
            colCPC.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(FenvitorAdProperty.CPC.ToString());
            colCPC.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;
            #endregion
        }

        /// <summary>
        /// Each text editor hides itself once validation passes, so a valid edit closes the
        /// in-place editor straight away.
        /// </summary>
        void ValidatingTitle(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The as-cast gives null when the sender is not a TextEdit, and the check below then
            // skips the Hide call.
            TextEdit txt = sender as TextEdit;
            // The editor closes only when validation has not already been cancelled; a cancelled
            // check leaves it open so the user can correct the value.
            if (txt != null && e.Cancel == false)
            {
                // Hide ends in-place editing for this cell.
                txt.Hide();
            }
        }
        /// <summary>
        /// Follows the same rule as ValidatingTitle for the description editor: it closes only when
        /// validation has not been cancelled.
        /// </summary>
        void ValidatingDescription1(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextEdit txt = sender as TextEdit;
            if (txt != null && e.Cancel == false)
            {
                txt.Hide();
            }
        }
        void ValidatingDescription2(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextEdit txt = sender as TextEdit;
            if (txt != null && e.Cancel == false)
            {
                txt.Hide();
            }
        }
        /// <summary>
        /// Handles the link URL editor the same way: a non-cancelled validation hides it.
        /// </summary>
        void ValidatingLinkUrl(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextEdit txt = sender as TextEdit;
            if (txt != null && e.Cancel == false)
            {
                txt.Hide();
            }
        }
        /// <summary>
        /// Handles the show URL editor the same way: a non-cancelled validation hides it.
        /// </summary>
        void ValidatingShowUrl(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextEdit txt = sender as TextEdit;
            if (txt != null && e.Cancel == false)
            {
                txt.Hide();
            }
        }
        void ValidatingStatus(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Status and paused cells use image combo editors, so the sender is cast to that type;
            // any other sender is ignored.
            ImageComboBoxEdit cbo = sender as ImageComboBoxEdit;
            if (cbo != null && e.Cancel == false)
            {
                cbo.Hide();
            }
        }
        void ValidatingPaused(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ImageComboBoxEdit cbo = sender as ImageComboBoxEdit;
            if (cbo != null && e.Cancel == false)
            {
                cbo.Hide();
            }
        }
        /// <summary>
        /// The order of this array is separate from the VisibleIndex values set in
        /// InitializeComponent. Campaign name comes first here but sits at position 8 on screen.
        /// </summary>
        protected override GridColumn[] GetObjectColumns()
        {
            // Union drops duplicate columns, so a column the base already returns is listed once;
            // the base columns come first, then these in the order given.
            return base.GetObjectColumns().Union(new GridColumn[]{
                    colCampaignName,colAdGroupName,colAdGroupStatus,colCampaignStatus,colTitle,colDescription1,colLinkUrl,colShowUrl,colStatus,colPaused}).ToArray();
        }

        /// <summary>
        /// The five columns go in the same order as their VisibleIndex values, 12 through 16, after
        /// whatever the base returns.
        /// </summary>
        protected override GridColumn[] GetPerformanceColumns()
        {
            // Performance columns are joined to the base set the same way, with duplicates removed
            // by Union.
            return base.GetPerformanceColumns().Union(new GridColumn[] {
                colClicks,colImpressions,colTotalCost,colCTR,colCPC}).ToArray();
        }

        /// <summary>
        /// The base wrapper uses this column as the starting column of the new-item row, so it must
        /// be one that CustomCellShowingEditor allows on negative row handles.
        /// </summary>
        protected override GridColumn GetDefaultAddNewRowColumn()
        {
            // The title is the one column editable on the new-item row, so focus starts there when
            // a row is added.
            return colTitle;
        }

        /// <summary>
        /// Only forwards to the base. The SR captions read in InitializeComponent are not re-read
        /// by this override.
        /// </summary>
        protected override void OnCultureChanged(EventArgs e)
        {
            base.OnCultureChanged(e);
        }

        /// <summary>
        /// The return value decides whether the cell for fieldName on rowHandle may open an editor.
        /// </summary>
        protected override bool CustomCellShowingEditor(FenvitorAd item, string fieldName, object value, int rowHandle)
        {
            // Negative row handles are grid service rows such as the new-item row; there only the
            // title cell opens an editor, so a new ad starts from its title. Existing rows defer
            // to the base rule.
            if (rowHandle < 0)
            {
                // For example, on the new-item row a "Title" cell returns true, while a "LinkUrl"
                // or "IsPaused" cell returns false and stays closed.
                if (fieldName == FenvitorAdProperty.Title.ToString())
                    return true;
                else
                    return false;
            }
            else
            {
                // Rows with a handle of zero or more follow whatever the base rule returns for the
                // item and field.
                return base.CustomCellShowingEditor(item, fieldName, value, rowHandle);
            }
        }
    }
}
