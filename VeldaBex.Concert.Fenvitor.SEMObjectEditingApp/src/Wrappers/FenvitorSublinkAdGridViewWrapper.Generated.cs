/*
 * Sets up a DevExpress grid view to show and edit sublink ad objects. The constructor hands the
 * view to the generic base wrapper, then builds the columns and their in-place editors. Each
 * column is bound by field name to a FenvitorSublinkAdProperty value, and lookup editors turn
 * stored integer codes into text from the editing-utility dictionaries. Overrides feed these
 * columns back to the base class, choose the column focused for new rows, allow only the title to
 * be edited on negative row handles, and swap in a filter popup for each column.
 */
namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Wrappers {
    using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls;
    using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
    using VeldaBex.Concert.StringManagement.Fenvitor;
    using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.ObjectUtils;
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using System.ComponentModel;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    
    
    public partial class FenvitorSublinkAdGridViewWrapper : FenvitorGridViewWrapperBase<FenvitorSublinkAd> {
        
        /// <summary>
        /// In-place editor for the title column; its Validating handler hides the editor once
        /// validation is not cancelled.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtTitle;
        
        /// <summary>
        /// Bound to Title. It is the default column for new rows and the only column
        /// CustomCellShowingEditor allows to be edited on negative row handles.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colSublinkTitle;
        
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtLinkUrl;
        
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtShowUrl;
        
        /// <summary>
        /// Lookup editor for ad group status codes. Its items come from AdGroupStatusOptions, with
        /// each key cast to int so it matches the stored value.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox cboAdGroupStatus;
        
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox cboCampaignStatus;
        
        /// <summary>
        /// Holds six fixed sublink status entries, each described by GetSublinkAdStatus. It is
        /// attached to the status column, which cannot be edited.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox cboStatus;
        
        /// <summary>
        /// Created through ColumnEditors.CreateComboBoxEditor with DisableTextEditor, so users pick
        /// from StatusOptions instead of typing. Unlike the other combo boxes, its keys are stored
        /// without a cast to int.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox cboPaused;
        
        private DevExpress.XtraGrid.Columns.GridColumn colCampaignName;
        
        private DevExpress.XtraGrid.Columns.GridColumn colAdGroupName;
        
        private DevExpress.XtraGrid.Columns.GridColumn colAdGroupStatus;
        
        private DevExpress.XtraGrid.Columns.GridColumn colCampaignStatus;
        
        private DevExpress.XtraGrid.Columns.GridColumn colSublinkUrl;
        
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        
        private DevExpress.XtraGrid.Columns.GridColumn colPaused;
        
        private DevExpress.XtraGrid.Columns.GridColumn colConversions;
        
        private DevExpress.XtraGrid.Columns.GridColumn colAveragePosition;
        
        private DevExpress.XtraGrid.Columns.GridColumn colConversionRate;
        
        private DevExpress.XtraGrid.Columns.GridColumn colCostPerConversion;
        
        public FenvitorSublinkAdGridViewWrapper(DevExpress.XtraGrid.Views.Grid.GridView gridView) : 
                base(gridView) {
            // The column and editor fields stay null until this call returns, and every override
            // below compares against or returns them.
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Chooses a replacement filter popup by comparing column references and marks the event
        /// Handled when one matches. Name, title and link columns get a free-text control. Pause
        /// and status columns get a checklist built from a dictionary. Metric columns get a numeric
        /// control set to a value kind and a number of decimal places. A column that matches none
        /// of these leaves e untouched.
        /// </summary>
        protected override void OnCustomColumnFilterPopup(CustomColumnFilterPopupEventArgs e) {
            if ((e.Column == this.colCampaignName)) {
                e.CustomPopup = new CustomColumnFilterTextEditingControl { Caption = "推广计划名称" };
                e.Handled = true;
            }
            else {
                if ((e.Column == this.colAdGroupName)) {
                    e.CustomPopup = new CustomColumnFilterTextEditingControl { Caption = "推广组名称" };
                    e.Handled = true;
                }
                else {
                    if ((e.Column == this.colSublinkTitle)) {
                        e.CustomPopup = new CustomColumnFilterTextEditingControl { Caption = "子链文字" };
                        e.Handled = true;
                    }
                    else {
                        if ((e.Column == this.colSublinkUrl)) {
                            e.CustomPopup = new CustomColumnFilterTextEditingControl { Caption = "子链链接" };
                            e.Handled = true;
                        }
                        else {
                            if ((e.Column == this.colPaused)) {
                                // Each dictionary entry becomes one selectable item: the key is
                                // the value the filter uses and the dictionary text is what the
                                // user sees.
                                List<CustomColumnFilterPopup.CustomColumnFilterObject> objects = new List<CustomColumnFilterPopup.CustomColumnFilterObject>();
                                foreach (var keyValue in FenvitorCampaignEditingUtils.Pause) {
                                    objects.Add(new CustomColumnFilterPopup.CustomColumnFilterObject() { DisplayText = keyValue.Value, Value = keyValue.Key });
                                }
                                e.CustomPopup = new CustomColumnFilterPopup.CustomcolumnFilterEnumEditingControl(objects) { Title = "启用/暂停信息" };
                                e.Handled = true;
                            }
                            else {
                                if ((e.Column == this.colStatus)) {
                                    List<CustomColumnFilterPopup.CustomColumnFilterObject> objects1 = new List<CustomColumnFilterPopup.CustomColumnFilterObject>();
                                    // The choices come from DicSublinkAdStatus rather than the six
                                    // items built into cboStatus, so the filter list and the
                                    // editor list are kept separately.
                                    foreach (var keyValue in FenvitorAdEditingUtils.DicSublinkAdStatus) {
                                        objects1.Add(new CustomColumnFilterPopup.CustomColumnFilterObject() { DisplayText = keyValue.Value, Value = keyValue.Key });
                                    }
                                    e.CustomPopup = new CustomColumnFilterPopup.CustomcolumnFilterEnumEditingControl(objects1) { Title = "比翼子链状态" };
                                    e.Handled = true;
                                }
                                else {
                                    if ((e.Column == this.colAdGroupStatus)) {
                                        List<CustomColumnFilterPopup.CustomColumnFilterObject> objects2 = new List<CustomColumnFilterPopup.CustomColumnFilterObject>();
                                        foreach (var keyValue in FenvitorAdGroupEditingUtils.AdGroupStatusOptions) {
                                            objects2.Add(new CustomColumnFilterPopup.CustomColumnFilterObject() { DisplayText = keyValue.Value, Value = keyValue.Key });
                                        }
                                        // The title comes from a resource string, while the text
                                        // and pause popups use literal captions.
                                        e.CustomPopup = new CustomColumnFilterPopup.CustomcolumnFilterEnumEditingControl(objects2) { Title = SR.GetString("AdGroupGrid_StatusCaption") };
                                        e.Handled = true;
                                    }
                                    else {
                                        if ((e.Column == this.colCampaignStatus)) {
                                            List<CustomColumnFilterPopup.CustomColumnFilterObject> objects3 = new List<CustomColumnFilterPopup.CustomColumnFilterObject>();
                                            foreach (var keyValue in FenvitorCampaignEditingUtils.CampaignStatusOptions) {
                                                objects3.Add(new CustomColumnFilterPopup.CustomColumnFilterObject() { DisplayText = keyValue.Value, Value = keyValue.Key });
                                            }
                                            e.CustomPopup = new CustomColumnFilterPopup.CustomcolumnFilterEnumEditingControl(objects3) { Title = SR.GetString("CampaignGrid_StatusCaption") };
                                            e.Handled = true;
                                        }
                                        else {
                                            if ((e.Column == this.colClicks)) {
                                                // Counts are filtered as whole numbers, with zero
                                                // decimal places.
                                                e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Integer, 0) { Caption = e.Column.Caption };
                                                e.Handled = true;
                                            }
                                            else {
                                                if ((e.Column == this.colImpressions)) {
                                                    e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Integer, 0) { Caption = e.Column.Caption };
                                                    e.Handled = true;
                                                }
                                                else {
                                                    if ((e.Column == this.colConversions)) {
                                                        e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Integer, 0) { Caption = e.Column.Caption };
                                                        e.Handled = true;
                                                    }
                                                    else {
                                                        if ((e.Column == this.colTotalCost)) {
                                                            // Money is filtered as Currency with two decimals,
                                                            // so a bound such as 12.50 keeps its cents.
                                                            e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Currency, 2) { Caption = e.Column.Caption };
                                                            e.Handled = true;
                                                        }
                                                        else {
                                                            if ((e.Column == this.colAveragePosition)) {
                                                                // Uses the constructor that takes only a decimal
                                                                // count: one place, so a position such as 2.3 can be
                                                                // entered.
                                                                e.CustomPopup = new CustomColumnFilterNumericEditingControl(1) { Caption = e.Column.Caption };
                                                                e.Handled = true;
                                                            }
                                                            else {
                                                                if ((e.Column == this.colCTR)) {
                                                                    // Ratios are filtered as Percent with two decimal
                                                                    // places.
                                                                    e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Percent, 2) { Caption = e.Column.Caption };
                                                                    e.Handled = true;
                                                                }
                                                                else {
                                                                    if ((e.Column == this.colCPC)) {
                                                                        e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Currency, 2) { Caption = e.Column.Caption };
                                                                        e.Handled = true;
                                                                    }
                                                                    else {
                                                                        if ((e.Column == this.colConversionRate)) {
                                                                            e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Percent, 2) { Caption = e.Column.Caption };
                                                                            e.Handled = true;
                                                                        }
                                                                        else {
                                                                            if ((e.Column == this.colCostPerConversion)) {
                                                                                e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Currency, 2) { Caption = e.Column.Caption };
                                                                                e.Handled = true;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The base handler runs for every column, including those given a popup above, after e
            // has been filled in.
            base.OnCustomColumnFilterPopup(e);
        }
        
        /// <summary>
        /// Creates the editors first, because the columns assigned later refer to them. The
        /// visible-index counter starts at 2 and gives title 2, link 3, status 4, paused 5,
        /// campaign name 6, ad group name 7, ad group status 8 and campaign status 9. Status, names
        /// and parent statuses set AllowEdit to false, which leaves title, link and paused editable
        /// in the grid. Captions mix literal text with SR resource lookups, and tooltips copy the
        /// caption.
        /// </summary>
        private void InitializeComponent() {
            this.txtTitle = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtTitle.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingTitle);
            this.txtLinkUrl = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtLinkUrl.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingLinkUrl);
            this.txtShowUrl = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtShowUrl.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingShowUrl);
            this.cboAdGroupStatus = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            cboAdGroupStatus.Items.AddRange(FenvitorAdGroupEditingUtils.AdGroupStatusOptions.Select(
                            p => new DevExpress.XtraEditors.Controls.ImageComboBoxItem {
                               Value  = (int)p.Key,
                               Description = p.Value
                            }).ToArray());
            this.cboCampaignStatus = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            cboCampaignStatus.Items.AddRange(FenvitorCampaignEditingUtils.CampaignStatusOptions.Select(
                            p => new DevExpress.XtraEditors.Controls.ImageComboBoxItem {
                               Value  = (int)p.Key,
                               Description = p.Value
                            }).ToArray());
            this.cboStatus = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.cboStatus.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem() { Description = FenvitorManagementObjects.Extension.ObjectExtensionUtils.GetSublinkAdStatus(FenvitorManagementObjects.FenvitorSublinkAdStatus.Normal), Value = (int)FenvitorManagementObjects.FenvitorSublinkAdStatus.Normal });
            this.cboStatus.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem() { Description = FenvitorManagementObjects.Extension.ObjectExtensionUtils.GetSublinkAdStatus(FenvitorManagementObjects.FenvitorSublinkAdStatus.EvaluationNotPassedAutoRejected), Value = (int)FenvitorManagementObjects.FenvitorSublinkAdStatus.EvaluationNotPassedAutoRejected });
            this.cboStatus.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem() { Description = FenvitorManagementObjects.Extension.ObjectExtensionUtils.GetSublinkAdStatus(FenvitorManagementObjects.FenvitorSublinkAdStatus.AuditNotPassedAutoRejected), Value = (int)FenvitorManagementObjects.FenvitorSublinkAdStatus.AuditNotPassedAutoRejected });
            this.cboStatus.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem() { Description = FenvitorManagementObjects.Extension.ObjectExtensionUtils.GetSublinkAdStatus(FenvitorManagementObjects.FenvitorSublinkAdStatus.AuditNotPassedManualRejected), Value = (int)FenvitorManagementObjects.FenvitorSublinkAdStatus.AuditNotPassedManualRejected });
            this.cboStatus.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem() { Description = FenvitorManagementObjects.Extension.ObjectExtensionUtils.GetSublinkAdStatus(FenvitorManagementObjects.FenvitorSublinkAdStatus.WaitEvaluation), Value = (int)FenvitorManagementObjects.FenvitorSublinkAdStatus.WaitEvaluation });
            this.cboStatus.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem() { Description = FenvitorManagementObjects.Extension.ObjectExtensionUtils.GetSublinkAdStatus(FenvitorManagementObjects.FenvitorSublinkAdStatus.WaitAudit), Value = (int)FenvitorManagementObjects.FenvitorSublinkAdStatus.WaitAudit });
            this.cboStatus.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingStatus);
            this.cboPaused = ColumnEditors.CreateComboBoxEditor(DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor, FenvitorObjectEditingUtils.StatusOptions.Select(
                            p => new DevExpress.XtraEditors.Controls.ImageComboBoxItem {
                               Description = p.Value,
                               Value  = p.Key
                            }).ToArray());
            this.colPaused = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaused.Caption = SR.GetString("AdColumn_Pause");
            this.colPaused.ToolTip = SR.GetString("AdColumn_Pause");
            this.colPaused.FieldName = FenvitorSublinkAdProperty.Paused.ToString();
            this.colPaused.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colPaused.Width = 85;
            this.colPaused.ColumnEdit = cboPaused;
            int numVisibleColumnIndex = 2;
            this.colSublinkTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSublinkTitle.Caption = "子链文字";
            this.colSublinkTitle.ToolTip = colSublinkTitle.Caption;
            this.colSublinkTitle.Width = 150;
            this.colSublinkTitle.FieldName = FenvitorSublinkAdProperty.Title.ToString();
            this.colSublinkTitle.ColumnEdit = this.txtTitle;
            this.colSublinkTitle.VisibleIndex = numVisibleColumnIndex++;
            this.colSublinkTitle.Visible = true;
            this.colSublinkTitle.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
            this.colSublinkUrl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSublinkUrl.Caption = "子链链接";
            this.colSublinkUrl.ToolTip = colSublinkUrl.Caption;
            this.colSublinkUrl.Width = 150;
            this.colSublinkUrl.FieldName = FenvitorSublinkAdProperty.LinkUrl.ToString();
            this.colSublinkUrl.ColumnEdit = this.txtLinkUrl;
            this.colSublinkUrl.VisibleIndex = numVisibleColumnIndex++;
            this.colSublinkUrl.Visible = true;
            this.colSublinkUrl.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus.Caption = "子链状态";
            this.colStatus.ToolTip = colStatus.Caption;
            this.colStatus.Width = 80;
            this.colStatus.FieldName = FenvitorSublinkAdProperty.Status.ToString();
            this.colStatus.ColumnEdit = this.cboStatus;
            this.colStatus.VisibleIndex = numVisibleColumnIndex++;
            this.colStatus.Visible = true;
            this.colStatus.OptionsColumn.AllowEdit = false;
            this.colStatus.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
            this.colPaused = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaused.Caption = SR.GetString("AdColumn_Pause");
            this.colPaused.ToolTip = colPaused.Caption;
            this.colPaused.Width = 100;
            this.colPaused.FieldName = FenvitorSublinkAdProperty.Paused.ToString();
            this.colPaused.ColumnEdit = cboPaused;
            this.colPaused.VisibleIndex = numVisibleColumnIndex++;
            this.colPaused.Visible = true;
            this.colPaused.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
            this.colCampaignName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCampaignName.Caption = SR.GetString("AdColumn_CampaignName");
            this.colCampaignName.ToolTip = colCampaignName.Caption;
            this.colCampaignName.Width = 150;
            this.colCampaignName.FieldName = FenvitorSublinkAdProperty.CampaignName.ToString();
            this.colCampaignName.VisibleIndex = numVisibleColumnIndex++;
            this.colCampaignName.OptionsColumn.AllowEdit = false;
            this.colCampaignName.Visible = true;
            this.colCampaignName.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
            this.colAdGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAdGroupName.Caption = SR.GetString("AdColumn_AdGroupName");
            this.colAdGroupName.ToolTip = colAdGroupName.Caption;
            this.colAdGroupName.Width = 150;
            this.colAdGroupName.FieldName = FenvitorSublinkAdProperty.AdGroupName.ToString();
            this.colAdGroupName.VisibleIndex = numVisibleColumnIndex++;
            this.colAdGroupName.OptionsColumn.AllowEdit = false;
            this.colAdGroupName.Visible = true;
            this.colAdGroupName.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
            this.colAdGroupStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAdGroupStatus.Caption = SR.GetString("AdColumn_AdGroupStatus");
            this.colAdGroupStatus.ToolTip = colAdGroupStatus.Caption;
            this.colAdGroupStatus.Width = 80;
            this.colAdGroupStatus.FieldName = FenvitorSublinkAdProperty.AdGroupStatus.ToString();
            this.colAdGroupStatus.ColumnEdit = this.cboAdGroupStatus;
            this.colAdGroupStatus.VisibleIndex = numVisibleColumnIndex++;
            this.colAdGroupStatus.Visible = true;
            this.colAdGroupStatus.OptionsColumn.AllowEdit = false;
            this.colAdGroupStatus.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
            this.colCampaignStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCampaignStatus.Caption = "推广计划状态";
            this.colCampaignStatus.ToolTip = colCampaignStatus.Caption;
            this.colCampaignStatus.Width = 80;
            this.colCampaignStatus.FieldName = FenvitorSublinkAdProperty.CampaignStatus.ToString();
            this.colCampaignStatus.ColumnEdit = this.cboCampaignStatus;
            this.colCampaignStatus.VisibleIndex = numVisibleColumnIndex++;
            this.colCampaignStatus.Visible = true;
            this.colCampaignStatus.OptionsColumn.AllowEdit = false;
            this.colCampaignStatus.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
        }
        
        /// <summary>
        /// The sender is the active in-place editor. Senders that are not a TextEdit are ignored,
        /// and the editor is hidden only when no earlier handler has set Cancel. The cast to
        /// Control works because TextEdit is a WinForms control.
        /// </summary>
        private void ValidatingTitle(object sender, CancelEventArgs e) {
            if (((sender as TextEdit) != null)) {
                if ((e.Cancel == false)) {
                    ((Control)(sender as TextEdit)).Hide();
                }
            }
        }
        
        /// <summary>
        /// Uses the same hide-on-success pattern as ValidatingTitle.
        /// </summary>
        private void ValidatingDescription1(object sender, CancelEventArgs e) {
            if (((sender as TextEdit) != null)) {
                if ((e.Cancel == false)) {
                    ((Control)(sender as TextEdit)).Hide();
                }
            }
        }
        
        /// <summary>
        /// Uses the same hide-on-success pattern as ValidatingTitle.
        /// </summary>
        private void ValidatingDescription2(object sender, CancelEventArgs e) {
            if (((sender as TextEdit) != null)) {
                if ((e.Cancel == false)) {
                    ((Control)(sender as TextEdit)).Hide();
                }
            }
        }
        
        /// <summary>
        /// Attached to txtLinkUrl. It hides the editor only when validation was not cancelled.
        /// </summary>
        private void ValidatingLinkUrl(object sender, CancelEventArgs e) {
            if (((sender as TextEdit) != null)) {
                if ((e.Cancel == false)) {
                    ((Control)(sender as TextEdit)).Hide();
                }
            }
        }
        
        /// <summary>
        /// Attached to txtShowUrl, and follows the same pattern as the link handler.
        /// </summary>
        private void ValidatingShowUrl(object sender, CancelEventArgs e) {
            if (((sender as TextEdit) != null)) {
                if ((e.Cancel == false)) {
                    ((Control)(sender as TextEdit)).Hide();
                }
            }
        }
        
        /// <summary>
        /// Attached to cboStatus. The type check is ImageComboBoxEdit, the in-place editor a
        /// RepositoryItemImageComboBox produces.
        /// </summary>
        private void ValidatingStatus(object sender, CancelEventArgs e) {
            if (((sender as ImageComboBoxEdit) != null)) {
                if ((e.Cancel == false)) {
                    ((Control)(sender as ImageComboBoxEdit)).Hide();
                }
            }
        }
        
        /// <summary>
        /// Uses the same hide-on-success check as ValidatingStatus, for an image combo box sender.
        /// </summary>
        private void ValidatingPaused(object sender, CancelEventArgs e) {
            if (((sender as ImageComboBoxEdit) != null)) {
                if ((e.Cancel == false)) {
                    ((Control)(sender as ImageComboBoxEdit)).Hide();
                }
            }
        }
        
        /// <summary>
        /// Union removes duplicate references, and the base columns come first. For example, if the
        /// base returns [X, colSublinkTitle], the result is X, colSublinkTitle, colCampaignName and
        /// so on, with the title listed only once.
        /// </summary>
        protected override GridColumn[] GetObjectColumns() {
            return base.GetObjectColumns().Union(new GridColumn[] {
                        this.colCampaignName,
                        this.colAdGroupName,
                        this.colAdGroupStatus,
                        this.colCampaignStatus,
                        this.colSublinkTitle,
                        this.colSublinkUrl,
                        this.colStatus,
                        this.colPaused}).ToArray();
        }
        
        /// <summary>
        /// Input for a new row starts at the title column, which matches CustomCellShowingEditor
        /// allowing only the title on negative row handles.
        /// </summary>
        protected override GridColumn GetDefaultAddNewRowColumn() {
            return this.colSublinkTitle;
        }
        
        /// <summary>
        /// The empty override does not call the base method, so none of the base culture handling
        /// runs. Captions stay as InitializeComponent set them.
        /// </summary>
        protected override void OnCultureChanged(EventArgs e) {
        }
        
        /// <summary>
        /// DevExpress uses negative row handles for the new-item row and for group rows. On such
        /// rows only the title opens an editor, and non-negative rows defer to the base rule.
        /// </summary>
        protected override bool CustomCellShowingEditor(FenvitorSublinkAd item, string fieldName, object value, int rowHandle) {
            if ((rowHandle < 0)) {
                // Compares against the enum name as a string, because the column FieldName was set
                // the same way. For example, rowHandle -2147483647 with "Title" returns true, and
                // with "LinkUrl" returns false.
                if ((fieldName == FenvitorSublinkAdProperty.Title.ToString())) {
                    return true;
                }
                else {
                    return false;
                }
            }
            return base.CustomCellShowingEditor(item, fieldName, value, rowHandle);
        }
    }
}
