/*
 * Sets up a DevExpress GridView to list and edit FenvitorAdGroup rows. The constructor builds
 * every column once, then hooks a display-text handler and a cell-draw handler on the wrapped
 * view. The name, pause, bid and negative-keyword columns are editable; the campaign name, status
 * and five performance columns are read-only. The base class gets these columns from
 * GetObjectColumns and GetPerformanceColumns, asks OnCustomColumnFilterPopup for a filter popup
 * per column, and asks CustomCellShowingEditor whether a cell may open an editor. The
 * negative-keyword editor writes the dialog's results straight onto the selected ad group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.ObjectUtils;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.CustomColumnFilterPopup;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.Extension;
using VeldaBex.Concert.StringManagement.Fenvitor;
using DevExpress.XtraGrid.Views.Grid;
namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Wrappers
{
    /// <summary>
    /// 360推广单元列表封装
    /// </summary>
    public class FenvitorAdGroupGridViewWrapper : FenvitorGridViewWrapperBase<FenvitorAdGroup>
    {
        /// <summary>
        /// InitializeColumns points this at the same object as colAdGroupName.
        /// GetDefaultAddNewRowColumn hands it to the base class.
        /// </summary>
        private GridColumn defaultAddNewRowColumn;
        /// <summary>
        /// Column fields are kept so the event handlers and overrides can recognise a column by
        /// reference equality. They stay null until InitializeColumns runs.
        /// </summary>
        GridColumn colCampaignName;
        GridColumn colAdGroupName;
        GridColumn colAdGroupStatus;
        GridColumn colPause;
        GridColumn colBid;
        GridColumn colNagativeKeywords;

        #region ctor
        /// <summary>
        /// Creates a new grid wrapper with a specified GridView object
        /// </summary>
        /// <param name="gridView">grid view object</param>
        public FenvitorAdGroupGridViewWrapper(GridView gridView)
            : base(gridView)
        {
            // Columns are built before the handlers are attached, because both handlers compare
            // e.Column against the column fields.
            this.InitializeColumns();
            Wrapping.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(Wrapping_CustomColumnDisplayText);
            Wrapping.CustomDrawCell += new RowCellCustomDrawEventHandler(Wrapping_CustomDrawCell);
        }
        #endregion
        /// <summary>
        /// Picks a popup by column reference: a text popup for the two name columns, a value-list
        /// popup for pause and status, and a numeric popup for bid and the performance columns.
        /// Each matched branch sets Handled. The base is still called for every column, so it sees
        /// Handled already true when a branch matched. Unmatched columns are left entirely to the
        /// base.
        /// </summary>
        protected override void OnCustomColumnFilterPopup(CustomColumnFilterPopupEventArgs e)
        {
            if (e.Column == colAdGroupName)
            {
                e.CustomPopup = new CustomColumnFilterTextEditingControl()
                {
                    Caption = e.Column.Caption,
                };
                e.Handled = true;
            }
            else if (e.Column == colCampaignName)
            {
                e.CustomPopup = new CustomColumnFilterTextEditingControl()
                {
                    Caption = e.Column.Caption,
                };
                e.Handled = true;
            }
            else if (e.Column == colPause)
            {
                // Each dictionary entry becomes one choice: the key is the value compared during
                // filtering, and the text is what the list shows. The keys must match the values
                // the Pause property holds, or no rows will pass the filter.
                List<CustomColumnFilterObject> pauseOptions = new List<CustomColumnFilterObject>();
                foreach (var item in FenvitorCampaignEditingUtils.Pause)
                {
                    pauseOptions.Add(new CustomColumnFilterObject()
                    {
                        DisplayText = item.Value,
                        Value = item.Key
                    });
                }
                // The title is a literal string rather than an SR resource, so it does not follow
                // the culture the other captions use.
                e.CustomPopup = new CustomcolumnFilterEnumEditingControl(pauseOptions)
                {
                    Title = "启用/暂停信息"
                };
                e.Handled = true;
            }
            else if (e.Column == colBid)
            {
                // Currency with 2 decimals, so the filter input matches the bid column's N2
                // display format.
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Currency, 2)
                {
                    Caption = "出价"
                };
                e.Handled = true;
            }
            else if (e.Column == colAdGroupStatus)
            {
                List<CustomColumnFilterObject> statusOptions = new List<CustomColumnFilterObject>();
                foreach (var item in FenvitorAdGroupEditingUtils.AdGroupStatusOptions)
                {
                    statusOptions.Add(new CustomColumnFilterObject()
                    {
                        DisplayText = item.Value,
                        Value = item.Key
                    });
                }
                e.CustomPopup = new CustomcolumnFilterEnumEditingControl(statusOptions)
                {
                    Title = SR.GetString("AdGroupGrid_StatusCaption")
                };
                e.Handled = true;
            }
            else if (e.Column == colClicks)
            {
                // Clicks and impressions are whole counts, hence Integer with 0 decimals.
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Integer, 0)
                {
                    Caption = e.Column.Caption
                };
                e.Handled = true;
            }
            else if (e.Column == colImpressions)
            {
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Integer, 0)
                {
                    Caption = e.Column.Caption
                };
                e.Handled = true;
            }
            else if (e.Column == colTotalCost)
            {
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Currency, 2)
                {
                    Caption = e.Column.Caption
                };
                e.Handled = true;
            }
            else if (e.Column == colCTR)
            {
                // CTR is filtered as a percentage with 2 decimals.
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Percent, 2)
                {
                    Caption = e.Column.Caption
                };
                e.Handled = true;
            }
            else if (e.Column == colCPC)
            {
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Currency, 2)
                {
                    Caption = e.Column.Caption
                };
                e.Handled = true;
            }
            base.OnCustomColumnFilterPopup(e);
        }
        protected override GridColumn GetDefaultAddNewRowColumn()
        {
            return defaultAddNewRowColumn;
        }
        /// <summary>
        /// Runs as the bid editor's validation handler. The in-place editor is closed only when
        /// e.Cancel has not already been set, so a rejected value keeps the editor open for
        /// correction. A sender that is not a CalcEdit is ignored.
        /// </summary>
        private void ValidateBid(object sender, CancelEventArgs e)
        {
            CalcEdit edit = sender as CalcEdit;
            if (edit != null && !e.Cancel)
            {
                edit.Hide();
            }
        }
        /// <summary>
        /// Same close-on-success rule as ValidateBid, for the negative-keyword editor. Any sender
        /// that is not a ButtonEdit is ignored.
        /// </summary>
        private void ValidateNagativeKeywords(object sender, CancelEventArgs e)
        {
            ButtonEdit edit = sender as ButtonEdit;
            if (edit != null && !e.Cancel)
            {
                edit.Hide();
            }
        }
        private void InitializeColumns()
        {
            // Visible positions 0 and 1 are not assigned here. Each column takes the next index in
            // creation order: campaign 2, name 3, status 4, pause 5, bid 6, negative keywords 7,
            // clicks 8, impressions 9, cost 10, CTR 11, CPC 12. Moving a block therefore reorders
            // the grid.
            int colIndex = 2;
            // ValidateAdGroupName is wired in as this editor's validation handler.
            RepositoryItemTextEdit adGroupNameEdit = ColumnEditors.CreateTextEditor(DefaultBoolean.True, 100, ValidateAdGroupName);
            // The value is read through the lambda from CampaignNameExtension rather than a plain
            // property binding. The column is read-only and filters through a checked list.
            colCampaignName = new ExtensionGridColumn<FenvitorAdGroup>("CampaignNameExtension", p => p.CampaignNameExtension)
            {
                Caption = SR.GetString("CampaignGrid_NameCaption"),
                ToolTip = SR.GetString("CampaignGrid_NameToopTip"),
                FieldName = "CampaignNameExtension",
                Width = 150,
                VisibleIndex = colIndex++,
            };

            colCampaignName.OptionsColumn.AllowEdit = false;
            colCampaignName.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;

            // The chained assignment makes the name column the default add-new-row column as well.
            // Both fields refer to one object.
            defaultAddNewRowColumn = colAdGroupName = new GridColumn
            {
                Caption = SR.GetString("AdGroupGrid_AdGroupNameCaption"),
                ToolTip = SR.GetString("AdGroupGrid_AdGroupNameToolTip"),
                FieldName = FenvitorAdGroupProperty.Name.ToString(),
                Width = 150,
                VisibleIndex = colIndex++,
                ColumnEdit = adGroupNameEdit
            };
            colAdGroupName.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
            var adGroupStatusComboEdit = new RepositoryItemImageComboBox();
            // Each status key is stored as an int. The combo shows a description only when the
            // cell's StatusExtension value equals that boxed int.
            adGroupStatusComboEdit.Items.AddRange(FenvitorAdGroupEditingUtils.AdGroupStatusOptions.Select(p => { ImageComboBoxItem item = new ImageComboBoxItem(); item.Value = (int)p.Key; item.Description = p.Value; return item; }).ToArray());
            colAdGroupStatus = new GridColumn
            {
                Caption = SR.GetString("AdGroupGrid_StatusCaption"),
                ToolTip = SR.GetString("AdGroupGrid_StatusToolTip"),
                FieldName = "StatusExtension",
                ColumnEdit = adGroupStatusComboEdit,
                Width = 80,
                VisibleIndex = colIndex++,
            };
            // Status cannot be edited here; the combo only turns stored values into descriptions.
            colAdGroupStatus.OptionsColumn.AllowEdit = false;
            colAdGroupStatus.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;

            // Text typing is disabled, so only the listed options can be chosen. Unlike the status
            // combo, item values keep the key as it is, with no int cast.
            RepositoryItemImageComboBox pauseItem = ColumnEditors.CreateComboBoxEditor
                (DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor, FenvitorObjectEditingUtils.StatusOptions.Select(p =>
                    {
                        ImageComboBoxItem item = new ImageComboBoxItem()
                        {
                            Description = p.Value,
                            Value = p.Key
                        };
                        return item;
                    }).ToArray());
            // SortMode Value sorts by the stored pause value, not by the text that
            // Wrapping_CustomColumnDisplayText substitutes.
            colPause = new GridColumn
            {
                Caption = SR.GetString("AdGroupGrid_PauseCaption"),
                ToolTip = SR.GetString("AdGroupGrid_PauseToolTip"),
                FieldName = FenvitorAdGroupProperty.Pause.ToString(),
                SortMode = DevExpress.XtraGrid.ColumnSortMode.Value,
                Width = 85,
                ColumnEdit = pauseItem,
                VisibleIndex = colIndex++,
            };
            colPause.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
            // ValidateBid is attached so the editor closes once a valid bid is accepted.
            RepositoryItemCalcEdit bidEdit = ColumnEditors.CreateNumberEditor(2, ValidateBid);
            colBid = new GridColumn
            {
                Caption = SR.GetString("AdGroupGrid_BidCaption"),
                ToolTip = SR.GetString("AdGroupGrid_BidToolTip"),
                FieldName = FenvitorAdGroupProperty.Price.ToString(),
                Width = 80,
                ColumnEdit = bidEdit,
                VisibleIndex = colIndex++,
            };
            colBid.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colBid.DisplayFormat.FormatString = "N2";
            colBid.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
            ImeOffColumns.Add(colBid);
            // Clicking the hyperlink runs OpenNagativeKewordsEditor. The column reads
            // NegativeWords through its lambda, while FieldName is NagativeKeywordExtension.
            RepositoryItemHyperLinkEdit nagativeKeywords = ColumnEditors.CreateHypeLinkEditor(OpenNagativeKewordsEditor, ValidateNagativeKeywords);
            colNagativeKeywords = new ExtensionGridColumn<FenvitorAdGroup>("ExcludeWord", p => p.NegativeWords)
            {
                Caption = SR.GetString("AdGroupGrid_NagativeKeywordsCaption"),
                ToolTip = SR.GetString("AdGroupGrid_NagativeKeywordsToolTip"),
                Width = 150,
                FieldName = "NagativeKeywordExtension",
                VisibleIndex = colIndex++,
                ColumnEdit = nagativeKeywords,
            };
            // Filtering is turned off, which is why OnCustomColumnFilterPopup has no branch for
            // this column.
            colNagativeKeywords.OptionsFilter.AllowFilter = false;

            // The performance columns below are all read-only. Each takes its display format and
            // editor from FenvitorObjectEditingUtils, keyed by the same property name as its
            // FieldName, so the two must be changed together.
            colClicks = new GridColumn();
            colClicks.Caption = SR.GetString("PerformanceColumn_Clicks");
            colClicks.ToolTip = colClicks.Caption;
            colClicks.FieldName = FenvitorAdGroupProperty.Clicks.ToString();
            colClicks.Width = 80;
            colClicks.VisibleIndex = colIndex++;
            colClicks.OptionsColumn.AllowEdit = false;
            colClicks.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colClicks.DisplayFormat.FormatString = FenvitorObjectEditingUtils.GetPerformanceFormat(FenvitorAdGroupProperty.Clicks.ToString());
            colClicks.Visible = true;
            colClicks.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(FenvitorAdGroupProperty.Clicks.ToString());
            colClicks.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;

            colImpressions = new GridColumn();
            colImpressions.Caption = SR.GetString("PerformanceColumn_Impressions");
            colImpressions.ToolTip = colImpressions.Caption;
            colImpressions.FieldName = FenvitorAdGroupProperty.Exposures.ToString();
            colImpressions.Width = 80;
            colImpressions.VisibleIndex = colIndex++;
            colImpressions.OptionsColumn.AllowEdit = false;
            colImpressions.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colImpressions.DisplayFormat.FormatString = FenvitorObjectEditingUtils.GetPerformanceFormat(FenvitorAdGroupProperty.Exposures.ToString());
            colImpressions.Visible = true;
            colImpressions.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(FenvitorAdGroupProperty.Exposures.ToString());
            colImpressions.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;

            colTotalCost = new GridColumn();
            colTotalCost.Caption = SR.GetString("PerformanceColumn_TotalCost");
            colTotalCost.ToolTip = colTotalCost.Caption;
            colTotalCost.FieldName = FenvitorAdGroupProperty.Cost.ToString();
            colTotalCost.Width = 80;
            colTotalCost.VisibleIndex = colIndex++;
            colTotalCost.OptionsColumn.AllowEdit = false;
            colTotalCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colTotalCost.DisplayFormat.FormatString = FenvitorObjectEditingUtils.GetPerformanceFormat(FenvitorAdGroupProperty.Cost.ToString());
            colTotalCost.Visible = true;
            colTotalCost.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(FenvitorAdGroupProperty.Cost.ToString());
            colTotalCost.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;

            colCTR = new GridColumn();
            colCTR.Caption = SR.GetString("PerformanceColumn_CTR");
            colCTR.ToolTip = colCTR.Caption;
            colCTR.FieldName = FenvitorAdGroupProperty.Clicks2Exposures.ToString();
            colCTR.Width = 100;
            colCTR.VisibleIndex = colIndex++;
            colCTR.OptionsColumn.AllowEdit = false;
            colCTR.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colCTR.DisplayFormat.FormatString = FenvitorObjectEditingUtils.GetPerformanceFormat(FenvitorAdGroupProperty.Clicks2Exposures.ToString());
            colCTR.Visible = true;
            colCTR.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(FenvitorAdGroupProperty.Clicks2Exposures.ToString());
            colCTR.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;

            colCPC = new GridColumn();
            colCPC.Caption = SR.GetString("PerformanceColumn_CPC");
            colCPC.ToolTip = colCPC.Caption;
            colCPC.FieldName = FenvitorAdGroupProperty.PricePerClick.ToString();
            colCPC.VisibleIndex = colIndex++;
            colCPC.OptionsColumn.AllowEdit = false;
            colCPC.Visible = true;
            colCPC.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colCPC.DisplayFormat.FormatString = FenvitorObjectEditingUtils.GetPerformanceFormat(FenvitorAdGroupProperty.PricePerClick.ToString());
            colCPC.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(FenvitorAdGroupProperty.PricePerClick.ToString());
            colCPC.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
        }
        /// <summary>
        /// Union drops duplicate references, so a column the base already returns is not listed
        /// twice. Base columns come first, followed by this wrapper's columns in the listed order.
        /// </summary>
        protected override GridColumn[] GetObjectColumns()
        {
            return base.GetObjectColumns()
                .Union(new GridColumn[] { colCampaignName, colAdGroupName, colAdGroupStatus, colPause, colBid, colNagativeKeywords })
                .ToArray();
        }

        /// <summary>
        /// Same merge as GetObjectColumns, for the five performance columns.
        /// </summary>
        protected override GridColumn[] GetPerformanceColumns()
        {
            return base.GetPerformanceColumns()
                .Union(new GridColumn[] { colClicks, colImpressions, colTotalCost, colCTR, colCPC })
                .ToArray();
        }

        protected override void OnCultureChanged(EventArgs e)
        {
            base.OnCultureChanged(e);

        }

        /// <summary>
        /// Same close-on-success rule as ValidateBid, for the ad-group name editor.
        /// </summary>
        private void ValidateAdGroupName(object sender, CancelEventArgs e)
        {
            TextEdit edit = sender as TextEdit;
            if (edit != null && !e.Cancel)
            {
                edit.Hide();
            }
        }

        /// <summary>
        /// Opens the negative-keyword dialog for exactly one selected ad group. Zero or several
        /// selected rows, or a row that is not a FenvitorAdGroup, return without showing anything.
        /// </summary>
        private void OpenNagativeKewordsEditor(object sender, EventArgs e)
        {
            // Multi-selection is checked first, so a click with several rows selected does
            // nothing.
            int[] indices = Wrapping.GetSelectedRows();
            if (indices == null || indices.Length != 1)
            {
                return;
            }
            FenvitorAdGroup adGroup = Wrapping.GetRow(indices[0]) as FenvitorAdGroup;
            if (adGroup == null)
            {
                return;
            }
            // The dialog gets array copies of both word lists, so the ad group is unchanged unless
            // the user confirms with OK. The using block disposes the dialog on every path.
            using (NegativeKeywordSettingDialog dialog = new NegativeKeywordSettingDialog(adGroup.NegativeWords.ToArray(), adGroup.ExactNegativeWords.ToArray()))
            {
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {

                    // The clicked hyperlink editor is the sender. Its EditValue is set to the
                    // dialog's original keyword text so the cell shows the new value. The ad
                    // group's two lists are then replaced, and Hide closes the in-place editor.
                    BaseEdit edit = sender as BaseEdit;
                    edit.EditValue = dialog.OriginalNagativeKeywords;
                    adGroup.NegativeWords = dialog.NagativeKeywords;
                    adGroup.ExactNegativeWords = dialog.ExactNagativeKeywords;
                    edit.Hide();
                }
            }

        }

        /// <summary>
        /// Replaces the display text for the pause and bid columns. A negative ColumnHandle marks a
        /// column that is not part of the view, so those calls are skipped. Rows that are not
        /// FenvitorAdGroup keep their default text.
        /// </summary>
        private void Wrapping_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // The row is looked up only after this check, so columns outside the view never reach
            // GetRow.
            if (e.Column.ColumnHandle < 0) return;
            FenvitorAdGroup adGroup = Wrapping.GetRow(e.RowHandle) as FenvitorAdGroup;
            if (adGroup == null)
            {
                return;
            }

            if (e.Column == colPause)
            {
                // Pause text comes from the GetPause extension rather than from the editor's combo
                // items, so both must use the same wording.
                e.DisplayText = adGroup.Pause.GetPause();
            }
            else if (e.Column == colBid)
            {
                // A missing or non-positive price always shows "0.00": Price -5 shows "0.00" while
                // the stored value stays -5. A positive price keeps the N2 format, so 1.5 shows
                // "1.50".
                if (!adGroup.Price.HasValue || adGroup.Price.Value <= 0)
                {
                    e.DisplayText = "0.00";
                }
            }
        }

        void Wrapping_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == colBid)
            {
                if (e.CellValue == null || Convert.ToDouble(e.CellValue) <= 0)
                {
                    e.Appearance.ForeColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// A negative rowHandle is a special row, such as the add-new row. There only the Name
        /// field may open an editor, so a new ad group starts by typing its name. The literal
        /// "Name" matches the name column's FieldName, FenvitorAdGroupProperty.Name.ToString(), and
        /// the two must stay in sync.
        /// </summary>
        protected override bool CustomCellShowingEditor(FenvitorAdGroup item, string fieldName, object value, int rowHandle)
        {
            if (rowHandle < 0)
            {
                if (fieldName == "Name")
                {
                    return true;
                }
                return false;
            }
            // With more than one row selected, the name cell will not open, so one name is never
            // typed while several ad groups are selected. Every other field goes to the base rule.
            if (Wrapping.GetSelectedRows().Count() > 1 && fieldName == "Name")
                return false;
            return base.CustomCellShowingEditor(item, fieldName, value, rowHandle);
        }
    }
}
