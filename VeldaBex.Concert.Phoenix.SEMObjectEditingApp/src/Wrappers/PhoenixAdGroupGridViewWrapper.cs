/*
 * Sets up a DevExpress GridView that lists PhoenixAdGroup rows, in a fixed column order, with
 * per-column editors, display formats and custom filter popups. The constructor builds every
 * column first and then hooks two view events: one rewrites the pause cell text from the row
 * object, and one grays out empty or zero bids. The columns are handed to the base wrapper in two
 * groups, the ad group's own settings and its read-only performance figures, through
 * GetObjectColumns and GetPerformanceColumns. The filter-popup override and the event handlers
 * find their column by comparing against the column fields, so those fields must be assigned
 * before any of them run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.SEMObjectEditing;
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.CustomColumnFilterPopup;
using VeldaBex.Concert.StringManagement.Phoenix;
using DevExpress.Utils;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension;
using System.Drawing;
namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Wrappers
{
    public class PhoenixAdGroupGridViewWrapper : PhoenixGridViewWrapperBase<PhoenixAdGroup>
    {
        /// <summary>
        /// Returned from GetDefaultAddNewRowColumn. InitializeColumns assigns it the same instance
        /// as colAdGroupName, so the two fields always refer to one column.
        /// </summary>
        private GridColumn defaultAddNewRowColumn;

        /// <summary>
        /// Columns for the ad group's own settings, returned together from GetObjectColumns.
        /// Campaign name and status are read-only. Name, pause, bid and negative keywords keep
        /// editing enabled.
        /// </summary>
        private GridColumn colCampaignName;
        private GridColumn colAdGroupName;
        private GridColumn colAdGroupStatus;
        private GridColumn colPause;
        private GridColumn colBid;
        private GridColumn colNagativeKeywords;

        /// <summary>
        /// Count-style performance columns. Each is read-only, and its filter popup takes integers
        /// with zero decimals.
        /// </summary>
        private GridColumn colClicks;
        private GridColumn colImpressions;
        private GridColumn colConversions;

        /// <summary>
        /// Cost, position and rate performance columns. Together with the counts above, they make
        /// up GetPerformanceColumns.
        /// </summary>
        private GridColumn colTotalCost;
        private GridColumn colAveragePosition;
        private GridColumn colCTR;
        private GridColumn colCPC;
        private GridColumn colConversionRate;
        private GridColumn colCostPerConversion;

        /// <summary>
        /// The base constructor runs before this body, so every column field is still null while it
        /// executes. The handlers hooked here compare e.Column against these fields.
        /// </summary>
        public PhoenixAdGroupGridViewWrapper(GridView gridView)
            : base(gridView)
        {
            // Runs before the event hooks so that the handlers never compare against unassigned
            // column fields.
            this.InitializeColumns();
            this.Wrapping.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(Wrapping_CustomColumnDisplayText);
            this.Wrapping.CustomDrawCell += new RowCellCustomDrawEventHandler(Wrapping_CustomDrawCell);
        }

        /// <summary>
        /// Picks a custom filter popup by matching e.Column, by reference, against each column
        /// field in turn. The first match sets CustomPopup and marks the event handled. Columns
        /// with no branch, such as negative keywords or any column added by the base, leave e
        /// unchanged. The base override is called at the end in every case.
        /// </summary>
        protected override void OnCustomColumnFilterPopup(CustomColumnFilterPopupEventArgs e)
        {
            // The ad group name and campaign name columns both get a free-text filter captioned
            // with the column's own caption.
            if (e.Column == this.colAdGroupName)
            {
                e.CustomPopup = new CustomColumnFilterTextEditingControl()
                {
                    Caption = e.Column.Caption
                };
                e.Handled = true;
            }
            else if (e.Column == this.colCampaignName)
            {
                e.CustomPopup = new CustomColumnFilterTextEditingControl()
                {
                    Caption = e.Column.Caption
                };
                e.Handled = true;
            }
            else if (e.Column == this.colPause)
            {
                // Pause is filtered as a boolean. The three literal labels name the all, true and
                // false choices shown in the popup.
                e.CustomPopup = new CustomColumnFilterBooleanEditingControl()
                {
                    Caption = e.Column.Caption,
                    ItemDescriptionAll = "全部",
                    ItemDescriptionTrue = "暂停",
                    ItemDescriptionFalse = "启用"
                };
                e.Handled = true;
            }
            else if (e.Column == this.colBid)
            {
                // Bid uses a currency filter with two decimals, matching the N2 display format.
                // Its caption is a fixed literal instead of the column caption.
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Currency, 2)
                {
                    Caption = "出价"
                };
                e.Handled = true;
            }
            else if (e.Column == this.colAdGroupStatus)
            {
                // Builds the choice list from the same AdGroupStatusOptions dictionary that fills
                // the status image combo in InitializeColumns. Each key becomes a filter value and
                // each value its display text, so the filter entries match the cell descriptions.
                var options = new List<CustomColumnFilterObject>();
                foreach (var kvp in PhoenixAdGroupEditingUtils.AdGroupStatusOptions)
                {
                    options.Add(new CustomColumnFilterObject()
                    {
                        DisplayText = kvp.Value,
                        Value = kvp.Key
                    });
                }
                // The title comes from the same resource key as the status column caption.
                e.CustomPopup = new CustomcolumnFilterEnumEditingControl(options)
                {
                    Title = SR.GetString("AdGroupGrid_StatusCaption")
                };
                e.Handled = true;
            }
            else if (e.Column == this.colClicks)
            {
                // Clicks, impressions and conversions all use integer filters with zero decimals.
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Integer, 0)
                {
                    Caption = e.Column.Caption
                };
                e.Handled = true;
            }
            else if (e.Column == this.colImpressions)
            {
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Integer, 0)
                {
                    Caption = e.Column.Caption
                };
                e.Handled = true;
            }
            else if (e.Column == this.colConversions)
            {
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Integer, 0)
                {
                    Caption = e.Column.Caption
                };
                e.Handled = true;
            }
            else if (e.Column == this.colTotalCost)
            {
                // Total cost, CPC and cost per conversion use currency filters with two decimals.
                // CTR and conversion rate use percent filters with two decimals.
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Currency, 2)
                {
                    Caption = e.Column.Caption
                };
                e.Handled = true;
            }
            else if (e.Column == this.colAveragePosition)
            {
                // Average position uses the single-argument constructor with 1, unlike the typed
                // constructors used for the other numeric columns.
                e.CustomPopup= new CustomColumnFilterNumericEditingControl(1)
                {
                    Caption = e.Column.Caption
                };
                e.Handled = true;
            }
            else if (e.Column == this.colCTR)
            {
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Percent, 2)
                {
                    Caption = e.Column.Caption
                };
                e.Handled = true;
            }
            else if (e.Column == this.colCPC)
            {
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Currency, 2) 
                { 
                    Caption = e.Column.Caption
                };
                e.Handled = true;
            }
            else if (e.Column == this.colConversionRate)
            {
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Percent, 2) 
                { 
                    Caption = e.Column.Caption
                };
                e.Handled = true;
            }
            else if (e.Column == this.colCostPerConversion)
            {
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Currency, 2) 
                { 
                    Caption = e.Column.Caption
                };
                e.Handled = true;
            }
            // Called even when a branch above has already set Handled.
            base.OnCustomColumnFilterPopup(e);

        }

        /// <summary>
        /// Only the bid column is restyled. Any other column keeps its default appearance.
        /// </summary>
        void Wrapping_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == this.colBid)
            {
                //a cost which is 0 will be treat as null,
                //so use gray diaplay
                if (e.CellValue == null || Convert.ToDouble(e.CellValue) <= 0)
                {
                    e.Appearance.ForeColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Replaces the pause cell's text with text computed from the row object's Pause value
        /// through GetPause, instead of the raw cell value.
        /// </summary>
        void Wrapping_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // A column with a negative handle is left untouched.
            if (e.Column.ColumnHandle < 0)
            {
                return;
            }
            // GetRow returns something other than a PhoenixAdGroup for rows that hold no ad group.
            // The cast then yields null and the text is not changed.
            PhoenixAdGroup adGroup = this.Wrapping.GetRow(e.RowHandle) as PhoenixAdGroup;
            if (adGroup == null)
                return;
            if (e.Column == this.colPause)
            {
                e.DisplayText = adGroup.Pause.GetPause();
            }
        }

        /// <summary>
        /// The ad group name column, which InitializeColumns stores in defaultAddNewRowColumn.
        /// </summary>
        protected override GridColumn GetDefaultAddNewRowColumn()
        {
            return this.defaultAddNewRowColumn;
        }

        /// <summary>
        /// Passed to ColumnEditors.CreateNumberEditor for the bid editor. When it runs and
        /// validation has not been cancelled, the CalcEdit is hidden. If e.Cancel is already set,
        /// the editor stays open so the value can be corrected.
        /// </summary>
        private void ValidateBid(object sender, CancelEventArgs e)
        {
            CalcEdit editor = sender as CalcEdit;
            if (editor != null && !e.Cancel)
                editor.Hide();
        }

        /// <summary>
        /// Wired as the click handler of the negative-keywords hyperlink editor. It acts only when
        /// exactly one row is selected, so no selection or a multi-row selection returns without
        /// opening anything.
        /// </summary>
        void OpenNagativeKewordsEditor(object sender, EventArgs e)
        {
            int[] rows = this.Wrapping.GetSelectedRows();
            if (rows == null || rows.Length != 1)
            {
                return;
            }
            PhoenixAdGroup adGroup = this.Wrapping.GetRow(rows[0]) as PhoenixAdGroup;
            if (adGroup == null)
            {
                return;
            }
            // The dialog is seeded with both keyword lists from the row and is disposed by the
            // using block whatever the result.
            using (NagativeKeywordSettingDialog dialog = new NagativeKeywordSettingDialog(adGroup.ExcludeWord, adGroup.ExactNegativeWord))
            {
                // Only OK writes the dialog's OriginalNagativeKeywords into the in-place editor
                // and closes it. Any other result leaves the cell value as it was.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    BaseEdit editor = sender as BaseEdit;
                    editor.EditValue = dialog.OriginalNagativeKeywords;
                    editor.Hide();
                }
            }
        }

        /// <summary>
        /// The validation counterpart for the hyperlink ButtonEdit. It follows the same rule as
        /// ValidateBid: the editor is hidden only when validation was not cancelled.
        /// </summary>
        private void ValidateNagativeKeywords(object sender, CancelEventArgs e)
        {
            ButtonEdit editor = sender as ButtonEdit;
            if (editor != null && !e.Cancel)
                editor.Hide();
        }

        /// <summary>
        /// Creates every column in display order. visibileIndex starts at 2 and each column takes
        /// the next value, so campaign name gets 2, ad group name 3, status 4, pause 5, bid 6,
        /// negative keywords 7, clicks 8, and so on up to cost per conversion at 16. Moving a block
        /// changes the on-screen order of every column after it.
        /// </summary>
        private void InitializeColumns()
        {
            int visibileIndex = 2;
            //campaign name
            this.colCampaignName = new ExtensionGridColumn<PhoenixAdGroup>("CampaignNameExtension", p => p.CampaignNameExtension)
            {
                Caption = SR.GetString("CampaignGrid_NameCaption"),
                ToolTip = SR.GetString("CampaignGrid_NameToopTip"),
                FieldName = "CampaignNameExtension",
                Width = 150,
                VisibleIndex = visibileIndex++
            };
            this.colCampaignName.OptionsColumn.AllowEdit = false;
            this.colCampaignName.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            //adgroup name
            this.defaultAddNewRowColumn = this.colAdGroupName = new GridColumn 
             { 
                 Caption = SR.GetString("AdGroupGrid_AdGroupNameCaption"),
                 ToolTip = SR.GetString("AdGroupGrid_AdGroupNameToolTip"),
                 FieldName = PhoenixAdGroupProperty.Name.ToString(),
                 Width = 150,
                 VisibleIndex = visibileIndex++
             };
            this.colAdGroupName.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            //status
            var imageEditor = new RepositoryItemImageComboBox();
            imageEditor.Items.AddRange(PhoenixAdGroupEditingUtils.AdGroupStatusOptions.Select(p=>
                new ImageComboBoxItem()
                {
                    Value = p.Key,
                    Description = p.Value
                }).ToArray());
            this.colAdGroupStatus = new GridColumn()
            {
                Caption = SR.GetString("AdGroupGrid_StatusCaption"),
                ToolTip = SR.GetString("AdGroupGrid_StatusToolTip"),
                FieldName = PhoenixAdGroupProperty.Status.ToString(),
                ColumnEdit = imageEditor,
                Width =80,
                VisibleIndex = visibileIndex++
            };
            this.colAdGroupStatus.OptionsColumn.AllowEdit = false;
            this.colAdGroupStatus.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            //pause
            var pauseComboEditor = ColumnEditors.CreateComboBoxEditor(TextEditStyles.Standard, PhoenixObjectEditingUtils.StatusOptions.Select(p =>
                new ImageComboBoxItem()
                {
                    Description = p.Value,
                    Value = p.Key
                }).ToArray());
            this.colPause = new GridColumn()
            {
                Caption = SR.GetString("AdGroupGrid_PauseCaption"),
                ToolTip = SR.GetString("AdGroupGrid_PauseToolTip"),
                FieldName =  PhoenixAdGroupProperty.Pause.ToString(),
                Width = 80,
                ColumnEdit = pauseComboEditor,
                VisibleIndex = visibileIndex++
            };
            this.colPause.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            //bid
            var bidEditor = ColumnEditors.CreateNumberEditor(2, this.ValidateBid);
            this.colBid = new GridColumn()
            {
                Caption = SR.GetString("AdGroupGrid_BidCaption"),
                ToolTip = SR.GetString("AdGroupGrid_BidToolTip"),
                FieldName = PhoenixAdGroupProperty.MaxPrice.ToString(),
                Width = 80,
                ColumnEdit = bidEditor,
                VisibleIndex = visibileIndex++
            };
            this.colBid.DisplayFormat.FormatType = FormatType.Numeric;
            this.colBid.DisplayFormat.FormatString = "N2";
            this.colBid.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;
            // Adds bid to the base's ImeOffColumns collection.
            this.ImeOffColumns.Add(this.colBid);

            //negative keyword
            var hyperlinkEditor = ColumnEditors.CreateHypeLinkEditor(this.OpenNagativeKewordsEditor, this.ValidateNagativeKeywords);
            // Its value comes from the row's ExcludeWord through the lambda, while the grid field
            // name is NagativeKeywordExtension.
            this.colNagativeKeywords = new ExtensionGridColumn<PhoenixAdGroup>("ExcludeWord", p =>
            {
                return p.ExcludeWord;
            })
            {
                Caption = SR.GetString("AdGroupGrid_NagativeKeywordsCaption"),
                ToolTip = SR.GetString("AdGroupGrid_NagativeKeywordsToolTip"),
                Width = 150,
                FieldName = "NagativeKeywordExtension",
                VisibleIndex = visibileIndex++,
                ColumnEdit = hyperlinkEditor,
            };
            // Filtering is disabled here, which is why OnCustomColumnFilterPopup has no branch for
            // this column.
            this.colNagativeKeywords.OptionsFilter.AllowFilter = false;

            //clicks
            this.colClicks = new GridColumn
            {
                Caption = SR.GetString("PerformanceColumn_Clicks"),
                ToolTip = SR.GetString("PerformanceColumn_Clicks"),
                FieldName = PhoenixAdGroupProperty.Clicks.ToString(),
                VisibleIndex = visibileIndex++,
                Visible = true
            };
            this.colClicks.OptionsColumn.AllowEdit = false;
            this.colClicks.DisplayFormat.FormatType = FormatType.Numeric;
            this.colClicks.DisplayFormat.FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixAdGroupProperty.Clicks.ToString());
            this.colClicks.ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixAdGroupProperty.Clicks.ToString());
            this.colClicks.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            //impressions
            this.colImpressions = new GridColumn
            {
                Caption = SR.GetString("PerformanceColumn_Impressions"),
                ToolTip = SR.GetString("PerformanceColumn_Impressions"),
                FieldName = PhoenixAdGroupProperty.Impressions.ToString(),
                VisibleIndex = visibileIndex++,
                Visible = true
            };
            this.colImpressions.OptionsColumn.AllowEdit = false;
            this.colImpressions.DisplayFormat.FormatType = FormatType.Numeric;
            this.colImpressions.DisplayFormat.FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixAdGroupProperty.Impressions.ToString());
            this.colImpressions.ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixAdGroupProperty.Impressions.ToString());
            this.colImpressions.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            //conversions
            this.colConversions = new GridColumn
            {
                Caption = SR.GetString("PerformanceColumn_Conversions"),
                ToolTip = SR.GetString("PerformanceColumn_Conversions"),
                FieldName = "TrackingConversionsExtension",
                VisibleIndex = visibileIndex++,
                Visible = true
            };
            this.colConversions.OptionsColumn.AllowEdit = false;
            this.colConversions.DisplayFormat.FormatType = FormatType.Numeric;
            // The format and editor are looked up with the Conversions key, while the column binds
            // TrackingConversionsExtension.
            this.colConversions.DisplayFormat.FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixAdGroupProperty.Conversions.ToString());
            this.colConversions.ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixAdGroupProperty.Conversions.ToString());
            this.colConversions.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            //TotalCost
            this.colTotalCost = new GridColumn
            {
                Caption = SR.GetString("PerformanceColumn_TotalCost"),
                ToolTip = SR.GetString("PerformanceColumn_TotalCost"),
                FieldName = PhoenixAdGroupProperty.Cost.ToString(),
                VisibleIndex = visibileIndex++,
                Visible = true
            };
            this.colTotalCost.OptionsColumn.AllowEdit = false;
            this.colTotalCost.DisplayFormat.FormatType = FormatType.Numeric;
            this.colTotalCost.DisplayFormat.FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixAdGroupProperty.Cost.ToString());
            this.colTotalCost.ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixAdGroupProperty.Cost.ToString());
            this.colTotalCost.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            //AveragePosition
            this.colAveragePosition = new GridColumn
            {
                Caption = SR.GetString("PerformanceColumn_AveragePosition"),
                ToolTip = SR.GetString("PerformanceColumn_AveragePosition"),
                FieldName = PhoenixAdGroupProperty.AvgPosition.ToString(),
                VisibleIndex = visibileIndex++,
                Visible = true
            };
            this.colAveragePosition.OptionsColumn.AllowEdit = false;
            this.colAveragePosition.DisplayFormat.FormatType = FormatType.Numeric;
            this.colAveragePosition.DisplayFormat.FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixAdGroupProperty.AvgPosition.ToString());
            this.colAveragePosition.ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixAdGroupProperty.AvgPosition.ToString());
            this.colAveragePosition.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            //CTR
            this.colCTR = new GridColumn
            {
                Caption = SR.GetString("PerformanceColumn_CTR"),
                ToolTip = SR.GetString("PerformanceColumn_CTR"),
                FieldName = PhoenixAdGroupProperty.CTR.ToString(),
                VisibleIndex = visibileIndex++,
                Visible = true
            };
            this.colCTR.OptionsColumn.AllowEdit = false;
            this.colCTR.DisplayFormat.FormatType = FormatType.Numeric;
            this.colCTR.DisplayFormat.FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixAdGroupProperty.CTR.ToString());
            this.colCTR.ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixAdGroupProperty.CTR.ToString());
            this.colCTR.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            //CPC
            this.colCPC = new GridColumn
            {
                Caption = SR.GetString("PerformanceColumn_CPC"),
                ToolTip = SR.GetString("PerformanceColumn_CPC"),
                FieldName = PhoenixAdGroupProperty.CPC.ToString(),
                VisibleIndex = visibileIndex++,
                Visible = true
            };
            this.colCPC.OptionsColumn.AllowEdit = false;
            this.colCPC.DisplayFormat.FormatType = FormatType.Numeric;
            this.colCPC.DisplayFormat.FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixAdGroupProperty.CPC.ToString());
            this.colCPC.ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixAdGroupProperty.CPC.ToString());
            this.colCPC.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            //ConversionRate
            this.colConversionRate = new GridColumn
            {
                Caption = SR.GetString("PerformanceColumn_ConversionRate"),
                ToolTip = SR.GetString("PerformanceColumn_ConversionRate"),
                FieldName = PhoenixAdGroupProperty.TrackingConversionRate.ToString(),
                VisibleIndex = visibileIndex++,
                Visible = true
            };
            this.colConversionRate.OptionsColumn.AllowEdit = false;
            this.colConversionRate.DisplayFormat.FormatType = FormatType.Numeric;
            // The lookups use the ConversionRate key, while the bound field is
            // TrackingConversionRate.
            this.colConversionRate.DisplayFormat.FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixAdGroupProperty.ConversionRate.ToString());
            this.colConversionRate.ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixAdGroupProperty.ConversionRate.ToString());
            this.colConversionRate.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            //CostPerConv
            this.colCostPerConversion = new GridColumn
            {
                Caption = SR.GetString("PerformanceColumn_CostPerConversion"),
                ToolTip = SR.GetString("PerformanceColumn_CostPerConversion"),
                FieldName = PhoenixAdGroupProperty.TrackingCostPerConversion.ToString(),
                VisibleIndex = visibileIndex++,
                Visible = true
            };
            this.colCostPerConversion.OptionsColumn.AllowEdit = false;
            this.colCostPerConversion.DisplayFormat.FormatType = FormatType.Numeric;
            // The lookups use the CostPerConversion key, while the bound field is
            // TrackingCostPerConversion.
            this.colCostPerConversion.DisplayFormat.FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixAdGroupProperty.CostPerConversion.ToString());
            this.colCostPerConversion.ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixAdGroupProperty.CostPerConversion.ToString());
            this.colCostPerConversion.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;
        }

        /// <summary>
        /// Union yields the base's columns first, then these in the listed order, and drops any
        /// column the default equality comparer finds already present. Each column therefore
        /// appears once.
        /// </summary>
        protected override GridColumn[] GetObjectColumns()
        {
            return base.GetObjectColumns().Union(new GridColumn[]
            {
                this.colCampaignName,
                this.colAdGroupName,
                this.colAdGroupStatus,
                this.colPause,
                this.colBid,
                this.colNagativeKeywords             
            }).ToArray();
        }

        /// <summary>
        /// Same merge as GetObjectColumns, applied to the nine performance columns.
        /// </summary>
        protected override GridColumn[] GetPerformanceColumns()
        {
            return base.GetPerformanceColumns().Union(new GridColumn[]
            {
                this.colClicks,
                this.colImpressions,
                this.colConversions,
                this.colTotalCost,
                this.colAveragePosition,
                this.colCTR,
                this.colCPC,
                this.colConversionRate,
                this.colCostPerConversion
            
            }).ToArray();

        }

        /// <summary>
        /// Gives the three cost columns the wrapper's current Culture as their format provider, so
        /// their numbers are formatted for that culture. Bid keeps its fixed N2 format and is not
        /// updated here. The base handler runs after these assignments.
        /// </summary>
        protected override void OnCultureChanged(EventArgs e)
        {
            this.colTotalCost.DisplayFormat.Format = this.Culture;
            this.colCostPerConversion.DisplayFormat.Format = this.Culture;
            this.colCPC.DisplayFormat.Format = this.Culture;
            base.OnCultureChanged(e);
        }
    }
}
