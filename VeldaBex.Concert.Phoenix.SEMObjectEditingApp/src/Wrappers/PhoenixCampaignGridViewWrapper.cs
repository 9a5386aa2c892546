/*
 * Configures a DevExpress grid view for editing and reviewing ad campaigns: the constructor builds
 * every column once and hooks two view events that rewrite and grey out budget and price-ratio
 * cells holding no positive value. The base class asks this wrapper, through its overrides, for
 * the object and performance column sets, the focus column for a new row, which cells may open an
 * editor, and a custom filter popup per column. The publish period, region, negative keyword and
 * excluded IP cells use hyperlink editors that open a modal dialog for the single selected
 * campaign, write the dialog's result into the in-place editor and then hide it.
 */
using System;
using System.Linq;
using System.Text;
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls;
using System.Collections.Generic;
using DevExpress.Utils;
using System.ComponentModel;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.StringManagement.Phoenix;
using VeldaBex.Concert.SEMObjects;
using DevExpress.XtraGrid.Views.Base;
using System.Windows.Forms;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.CustomColumnFilterPopup;
using System.Drawing;
using DevExpress.Utils.Menu;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Wrappers
{
    public class PhoenixCampaignGridViewWrapper : PhoenixGridViewWrapperBase<PhoenixCampaign>
    {
        /// <summary>
        /// Editable campaign property columns; each is created once in InitializeColumns and is
        /// compared by reference in the event handlers and overrides below.
        /// </summary>
        private GridColumn colCampaignName;
        private GridColumn colCampaignStatus;
        private GridColumn colPause;
        private GridColumn colDailyBudget;
        private GridColumn colPriceRatio;
        private GridColumn colCreativeDisplayStyle;
        private GridColumn colPublishPeriod;
        private GridColumn colPublishArea;
        private GridColumn colNagativeKeywords;
        private GridColumn colExcludedIPs;
        private GridColumn colReachBudgetFloor;

        /// <summary>
        /// Read-only performance columns whose display format and in-place editor come from
        /// PhoenixObjectEditingUtils, keyed by property name.
        /// </summary>
        private GridColumn colClicks;
        private GridColumn colImpressions;
        private GridColumn colConversions;
        private GridColumn colTotalCost;
        private GridColumn colAveragePosition;
        private GridColumn colCTR;
        private GridColumn colCPC;
        private GridColumn colConversionRate;
        private GridColumn colCostPerConversion;

        /// <summary>
        /// Column the base class focuses when a new row is added; InitializeColumns points it at
        /// the campaign name column.
        /// </summary>
        private GridColumn gridDefaultAddNewColumn;

        /// <summary>
        /// Columns must exist before the handlers are attached, because both handlers compare
        /// e.Column against these fields; attaching first would let early events see null fields
        /// and match nothing.
        /// </summary>
        public PhoenixCampaignGridViewWrapper(GridView gridView)
            : base(gridView)
        {
            InitializeColumns();

            Wrapping.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(Wrapping_CustomColumnDisplayText);
            Wrapping.CustomDrawCell += new RowCellCustomDrawEventHandler(Wrapping_CustomDrawCell);
        }

        /// <summary>
        /// Picks a filter popup by matching the column by reference, sets e.Handled for every
        /// matched column, then always passes the event to the base. Numeric popups take a value
        /// kind and a decimal count: currency and percent columns use 2 decimals, counts use
        /// Integer with 0, and the price ratio uses Normal with 2. Columns that match no branch
        /// (schedule, region, negative keywords, excluded IPs, reach budget floor) reach the base
        /// with e.Handled left as it came in.
        /// </summary>
        protected override void OnCustomColumnFilterPopup(CustomColumnFilterPopupEventArgs e)
        {
            if (e.Column == colCampaignName)
            {
                // The name column gets a free-text filter popup; its caption is a hard-coded
                // literal rather than a resource string.
                e.CustomPopup = new CustomColumnFilterTextEditingControl()
                {
                    Caption = "推广计划名称",
                };

                e.Handled = true;
            }
            else if (e.Column == colDailyBudget)
            {
                // Daily budget filters as currency with two decimals, so a bound such as 150 is
                // entered as 150.00.
                var popup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Currency, 2);

                popup.Caption = "每日预算";

                e.CustomPopup = popup;

                e.Handled = true;
            }
            else if (e.Column == colPriceRatio)
            {
                var popup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Normal, 2);

                popup.Caption = "移动出价比例";

                e.CustomPopup = popup;

                e.Handled = true;
            }
            else if (e.Column == colPause)
            {
                // Boolean filter over the paused flag with three choices: all rows, paused (true)
                // and enabled (false).
                e.CustomPopup = new CustomColumnFilterBooleanEditingControl()
                {
                    Caption = "启用/暂停信息",
                    ItemDescriptionAll = "全部",
                    ItemDescriptionTrue = "暂停",
                    ItemDescriptionFalse = "启用",
                };
                e.Handled = true;
            }
            else if (e.Column == colCampaignStatus)
            {
                // The status filter lists one entry per CampaignStatusOptions pair, with the
                // dictionary key as the filter value and its text as the label, so it stays in
                // step with the status column's image combo items.
                var list = new List<CustomColumnFilterPopup.CustomColumnFilterObject>();

                foreach (var pair in PhoenixCampaignEditingUtils.CampaignStatusOptions)
                {
                    list.Add(new CustomColumnFilterPopup.CustomColumnFilterObject()
                    {
                        DisplayText = pair.Value,
                        Value = pair.Key,
                    });
                }
                e.CustomPopup = new CustomcolumnFilterEnumEditingControl(list)
                { Title = SR.GetString("CampaignGrid_StatusCaption") };

                e.Handled = true;
            }
            else if (e.Column == colCreativeDisplayStyle)
            {
                // Same key-to-label mapping as the status filter, built from the creative display
                // style options.
                var list = new List<CustomColumnFilterPopup.CustomColumnFilterObject>();

                foreach (var pair in PhoenixCampaignEditingUtils.CampaignCreativeDisplayStyleOptions)
                {
                    list.Add(new CustomColumnFilterPopup.CustomColumnFilterObject()
                    {
                        DisplayText = pair.Value,
                        Value = pair.Key,
                    });
                }

                e.CustomPopup = new CustomcolumnFilterEnumEditingControl(list)
                { Title = SR.GetString("CampaignGrid_CreativeDisplayStyletCaption") };

                e.Handled = true;
            }
            else if (e.Column == colClicks)
            {
                // Clicks, impressions and conversions are whole counts, so they use Integer with
                // zero decimals; their captions reuse the column caption set in InitializeColumns.
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Integer, 0)
                { Caption = e.Column.Caption };

                e.Handled = true;
            }
            else if (e.Column == colImpressions)
            {
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Integer, 0)
                { Caption = e.Column.Caption };

                e.Handled = true;
            }
            else if (e.Column == colConversions)
            {
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Integer, 0)
                { Caption = e.Column.Caption };

                e.Handled = true;
            }
            else if (e.Column == colTotalCost)
            {
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Currency, 2)
                { Caption = e.Column.Caption };

                e.Handled = true;
            }
            else if (e.Column == colAveragePosition)
            {
                // Average position uses the single-argument constructor with 1, unlike the other
                // columns, which pass an explicit edit type.
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(1)
                { Caption = e.Column.Caption };

                e.Handled = true;
            }
            else if (e.Column == colCTR)
            {
                // CTR and conversion rate filter as percentages with two decimals.
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Percent, 2)
                { Caption = e.Column.Caption };

                e.Handled = true;
            }
            else if (e.Column == colCPC)
            {
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Currency, 2)
                { Caption = e.Column.Caption };

                e.Handled = true;
            }
            else if (e.Column == colConversionRate)
            {
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Percent, 2)
                { Caption = e.Column.Caption };

                e.Handled = true;
            }
            else if (e.Column == colCostPerConversion)
            {
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Currency, 2)
                {
                    Caption = e.Column.Caption,
                };

                e.Handled = true;
            }

            // Called after any branch above, so the base sees the popup and Handled flag chosen
            // here.
            base.OnCustomColumnFilterPopup(e);
        }


        /// <summary>
        /// Greys the text of daily budget and price ratio cells whose value is null or not above
        /// zero. It uses the same test as Wrapping_CustomColumnDisplayText, so exactly the cells
        /// showing substitute text are drawn grey.
        /// </summary>
        private void Wrapping_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == colDailyBudget || e.Column == colPriceRatio)
            {
                if (e.CellValue == null || Convert.ToDouble(e.CellValue) <= 0)
                {
                    e.Appearance.ForeColor = Color.Gray;
                }
            }
        }


        /// <summary>
        /// Swaps the formatted number for a resource text when budget or price ratio is null or not
        /// positive. For example Budget = 0 shows the "Unlimited" resource, and Budget = 50 keeps
        /// the column's F2 text "50.00". The check reads the bound PhoenixCampaign rather than
        /// e.Value.
        /// </summary>
        private void Wrapping_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // A negative column handle means the column is not part of the view's column
            // collection, so there is no row data worth reading.
            if (e.Column.ColumnHandle < 0)
            {
                return;
            }

            // GetRow can return null or another type for handles without a campaign behind them;
            // the as-cast and null check cover both.
            var row = Wrapping.GetRow(e.RowHandle) as PhoenixCampaign;

            if (row == null)
            {
                return;
            }

            // The two checks are independent ifs, but only one can match a given column.
            if (e.Column == colDailyBudget)
            {
                if (row.Budget == null || row.Budget <= 0)
                {
                    e.DisplayText = SR.GetString("Unlimited");
                }
            }

            if (e.Column == colPriceRatio)
            {
                if (row.PriceRatio == null || row.PriceRatio <= 0)
                {
                    e.DisplayText = SR.GetString("CampaignEditor_PriceRatioDefault");
                }
            }
        }

        /// <summary>
        /// Creates every column in display order. VisibleIndex starts at 2 and increases by one per
        /// column, so the column order below is the on-screen order after positions 0 and 1.
        /// Editable columns get editors with a validating callback that hides the editor once
        /// validation passes. Performance columns are all read-only, visible and filterable with a
        /// checked list.
        /// </summary>
        private void InitializeColumns()
        {
            int colIndex = 2;

            // The name editor takes ValidateCampaignName as its validator, which hides the editor
            // after a value passes validation.
            var colCampaignNameEditor = ColumnEditors.CreateTextEditor(DefaultBoolean.False, 100, ValidateCampaignName);

            colCampaignName = new GridColumn()
            {
                Caption = SR.GetString("CampaignGrid_NameCaption"),
                ToolTip = SR.GetString("CampaignGrid_NameToopTip"),
                FieldName = PhoenixCampaignProperty.CampaignName.ToString(),
                Width = 150,
                VisibleIndex = colIndex++,
                ColumnEdit = colCampaignNameEditor
            };

            // New rows start editing in the name column; CustomCellShowingEditor allows only this
            // field on negative row handles.
            gridDefaultAddNewColumn = colCampaignName;

            colCampaignName.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;

            // Built from the generic StatusOptions and then filled again with AddRange; the status
            // column below uses repositoryStatus instead.
            var editStatus = ColumnEditors.CreateComboBoxEditor(TextEditStyles.DisableTextEditor, PhoenixObjectEditingUtils.StatusOptions.Select(p => new ImageComboBoxItem() { Description = p.Value, Value = p.Key }).ToArray());

            editStatus.Items.AddRange(PhoenixObjectEditingUtils.StatusOptions);

            // Image combo mapping each campaign status key to its text, so the raw status value
            // shows as a readable description.
            var repositoryStatus = new RepositoryItemImageComboBox();
            repositoryStatus.Items.AddRange(PhoenixCampaignEditingUtils.CampaignStatusOptions.Select(p => new ImageComboBoxItem()
            {
                Value = p.Key,
                Description = p.Value
            }).ToArray());

            // Status is display-only: AllowEdit is turned off just after creation, and its filter
            // popup is replaced in OnCustomColumnFilterPopup.
            colCampaignStatus = new ExtensionGridColumn<PhoenixCampaign>("Status", p => p.Status)
            {
                Caption = SR.GetString("CampaignGrid_StatusCaption"),
                ToolTip = SR.GetString("CampaignGrid_StatusToolTip"),
                FieldName = PhoenixCampaignProperty.CampaignStatus.ToString(),
                ColumnEdit = repositoryStatus,
                Width = 150,
                VisibleIndex = colIndex++
            };
            colCampaignStatus.OptionsColumn.AllowEdit = false;
            colCampaignStatus.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;

            // The paused column's combo items come from the generic StatusOptions, mapping each
            // key to its description.
            var repositoryEnable = ColumnEditors.CreateComboBoxEditor(TextEditStyles.DisableTextEditor, PhoenixObjectEditingUtils.StatusOptions.Select(p => new ImageComboBoxItem() { Description = p.Value, Value = p.Key }).ToArray());

            colPause = new GridColumn()
            {
                Caption = SR.GetString("CampaignGrid_EnableCaption"),
                ToolTip = SR.GetString("CampaignGrid_EnableToolTip"),
                FieldName = PhoenixCampaignProperty.PausedStatus.ToString(),
                Width = 80,
                VisibleIndex = colIndex++,
                ColumnEdit = repositoryEnable
            };
            colPause.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;

            // Numeric editor with two decimals; MaxLength 10 limits the typed text, so
            // "1234567.89" (10 characters) is the longest entry accepted.
            var colDailyBudgetEditor = ColumnEditors.CreateNumberEditor(2, ValidateBudget);

            colDailyBudgetEditor.MaxLength = 10;

            colDailyBudget = new GridColumn()
            {
                Caption = SR.GetString("CampaignGrid_DailyBudgetCaption"),
                ToolTip = SR.GetString("CampaignGrid_DailyBudgetToolTip"),
                FieldName = PhoenixCampaignProperty.DailyBudget.ToString(),
                Width = 80,
                VisibleIndex = colIndex++,
                ColumnEdit = colDailyBudgetEditor
            };
            // F2 always shows two decimals, e.g. 100 becomes "100.00", unless
            // Wrapping_CustomColumnDisplayText replaces the text for values not above zero.
            colDailyBudget.DisplayFormat.FormatType = FormatType.Numeric;
            colDailyBudget.DisplayFormat.FormatString = "F2";
            colDailyBudget.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;

            // Added to the base class's ImeOffColumns collection; of the columns built here only
            // daily budget and price ratio are added.
            ImeOffColumns.Add(colDailyBudget);


            // Combo editor limited to the list items (text typing disabled), mapping each display
            // style key to its label.
            var repositoryCreativeDisplayStyle = ColumnEditors.CreateComboBoxEditor(TextEditStyles.DisableTextEditor, PhoenixCampaignEditingUtils.CampaignCreativeDisplayStyleOptions.Select(p => new ImageComboBoxItem()
            {
                Value = p.Key,
                Description = p.Value
            }).ToArray());

            colCreativeDisplayStyle = new GridColumn()
            {
                Caption = SR.GetString("CampaignGrid_CreativeDisplayStyletCaption"),
                ToolTip = SR.GetString("CampaignGrid_CreativeDisplayStyletToolTip"),
                FieldName = PhoenixCampaignProperty.DisplayStyle.ToString(),
                Width = 80,
                VisibleIndex = colIndex++,
                ColumnEdit = repositoryCreativeDisplayStyle
            };
            colCreativeDisplayStyle.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;

            // Hyperlink editor: clicking opens the schedule dialog through
            // OpenPublishPeriodEditor, and ValidatePublishPeriod hides the editor once validation
            // passes.
            var colPublishPeriodEditor = ColumnEditors.CreateHypeLinkEditor(OpenPublishPeriodEditor, ValidatePublishPeriod);

            // FieldName "ScheduleExtension" differs from the Schedule property that the column's
            // selector reads.
            colPublishPeriod = new ExtensionGridColumn<PhoenixCampaign>("Schedule", p => p.Schedule)
            {
                Caption = SR.GetString("CampaignGrid_PublishPeriodCaption"),
                ToolTip = SR.GetString("CampaignGrid_PublishPeriodToolTip"),
                FieldName = "ScheduleExtension",
                Width = 150,
                VisibleIndex = colIndex++,
                ColumnEdit = colPublishPeriodEditor
            };
            // Filtering is turned off on this and the other dialog-edited columns, which also have
            // no branch in OnCustomColumnFilterPopup.
            colPublishPeriod.OptionsFilter.AllowFilter = false;

            // Region cells open RegionTargetSettingDialog through OpenPublishArea.
            var colPublishAreaEditor = ColumnEditors.CreateHypeLinkEditor(OpenPublishArea, ValidatePublishArea);

            colPublishArea = new ExtensionGridColumn<PhoenixCampaign>("RegionTarget", p => p.RegionTarget)
            {
                Caption = SR.GetString("CampaignGrid_RegionTargetCaption"),
                ToolTip = SR.GetString("CampaignGrid_RegionTargetToolTip"),
                FieldName = "RegionTargetExtension",
                Width = 100,
                VisibleIndex = colIndex++,
                ColumnEdit = colPublishAreaEditor
            };
            colPublishArea.OptionsFilter.AllowFilter = false;

            // Negative keyword cells open NagativeKeywordSettingDialog through
            // OpenNagativeKewordsEditor.
            var colNagativeKeywordsEditor = ColumnEditors.CreateHypeLinkEditor(OpenNagativeKewordsEditor, ValidateNagativeKeywords);

            colNagativeKeywords = new ExtensionGridColumn<PhoenixCampaign>("ExcludeWord", p => p.ExcludeWord)
            {
                Caption = SR.GetString("CampaignGrid_NagativeKeywordCaption"),
                ToolTip = SR.GetString("CampaignGrid_NagativeKeywordToolTip"),
                Width = 150,
                FieldName = "NagativeKeywordExtension",
                VisibleIndex = colIndex++,
                ColumnEdit = colNagativeKeywordsEditor
            };
            colNagativeKeywords.OptionsFilter.AllowFilter = false;

            // Excluded IP cells open ExcludeIPSettingDialog through OpenExcludeIPsEditor.
            var colExludeIPsEditor = ColumnEditors.CreateHypeLinkEditor(OpenExcludeIPsEditor, ValidateExcludeIPs);

            colExcludedIPs = new ExtensionGridColumn<PhoenixCampaign>("ExcludeIp", p => p.ExcludeIp)
            {
                Caption = SR.GetString("CampaignGrid_ExcludeIPCaption"),
                ToolTip = SR.GetString("CampaignGrid_ExcludeIPToolTip"),
                FieldName = "ExcludeIPExtension",
                Width = 150,
                VisibleIndex = colIndex++,
                ColumnEdit = colExludeIPsEditor,
            };
            colExcludedIPs.OptionsFilter.AllowFilter = false;

            // The price ratio editor reuses ValidateBudget, whose only work is hiding a CalcEdit
            // after validation passes.
            var colPriceRatioEditor = ColumnEditors.CreateNumberEditor(2, ValidateBudget);

            // MaxLength 5 allows entries such as "12.50" but not "100.00".
            colPriceRatioEditor.MaxLength = 5;

            colPriceRatio = new GridColumn()
            {
                Caption = SR.GetString("CampaignGrid_PriceRadioCaption"),
                ToolTip = SR.GetString("CampaignGrid_PriceRadioCaption"),
                FieldName = PhoenixCampaignProperty.PriceRatio.ToString(),
                Width = 80,
                VisibleIndex = colIndex++,
                ColumnEdit = colPriceRatioEditor
            };
            colPriceRatio.DisplayFormat.FormatType = FormatType.Numeric;
            colPriceRatio.DisplayFormat.FormatString = "F2";
            colPriceRatio.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;

            ImeOffColumns.Add(colPriceRatio);

            // Display-only column; it does not appear in GetObjectColumns or
            // GetPerformanceColumns.
            colReachBudgetFloor = new GridColumn()
            {
                Caption = SR.GetString("CampaignGrid_ApprocheBudgetCountCaption"),
                ToolTip = SR.GetString("CampaignGrid_ApprocheBudgetCountToolTip"),
                FieldName = PhoenixCampaignProperty.ReachBudgetFloor.ToString(),
                Width = 80,
                VisibleIndex = colIndex++,
            };
            colReachBudgetFloor.OptionsColumn.AllowEdit = false;
  
            // Each performance column below follows one pattern: the caption doubles as the
            // tooltip, the column is read-only and visible, and the custom format string and
            // editor repository are looked up by property name.
            colClicks = new GridColumn();
            colClicks.Caption = SR.GetString("PerformanceColumn_Clicks");
            colClicks.ToolTip = colClicks.Caption;
            colClicks.FieldName = PhoenixCampaignProperty.Clicks.ToString();
            colClicks.VisibleIndex = colIndex++;
            colClicks.Visible = true;
            colClicks.OptionsColumn.AllowEdit = false;
            colClicks.DisplayFormat.FormatType = FormatType.Custom;
            colClicks.DisplayFormat.FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixCampaignProperty.Clicks.ToString());
            colClicks.ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixCampaignProperty.Clicks.ToString());
            colClicks.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;

            colImpressions = new GridColumn();
            colImpressions.Caption = SR.GetString("PerformanceColumn_Impressions");
            colImpressions.ToolTip = colImpressions.Caption;
            colImpressions.FieldName = PhoenixCampaignProperty.Impressions.ToString();
            colImpressions.VisibleIndex = colIndex++;
            colImpressions.Visible = true;
            colImpressions.OptionsColumn.AllowEdit = false;
            colImpressions.DisplayFormat.FormatType = FormatType.Custom;
            colImpressions.DisplayFormat.FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixCampaignProperty.Impressions.ToString());
            colImpressions.ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixCampaignProperty.Impressions.ToString());
            colImpressions.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;

            colConversions = new GridColumn();
            colConversions.Caption = SR.GetString("PerformanceColumn_Conversions");
            colConversions.ToolTip = colConversions.Caption;
            // The conversions column binds to "TrackingConversionsExtension", while its format and
            // repository are looked up under TrackingConversions.
            colConversions.FieldName = "TrackingConversionsExtension";
            colConversions.VisibleIndex = colIndex++;
            colConversions.Visible = true;
            colConversions.OptionsColumn.AllowEdit = false;
            colConversions.DisplayFormat.FormatType = FormatType.Custom;
            colConversions.DisplayFormat.FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixCampaignProperty.TrackingConversions.ToString());
            colConversions.ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixCampaignProperty.TrackingConversions.ToString());
            colConversions.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;

            colTotalCost = new GridColumn();
            colTotalCost.Caption = SR.GetString("PerformanceColumn_TotalCost");
            colTotalCost.ToolTip = colTotalCost.Caption;
            colTotalCost.FieldName = PhoenixCampaignProperty.TotalCost.ToString();
            colTotalCost.VisibleIndex = colIndex++;
            colTotalCost.Visible = true;
            colTotalCost.OptionsColumn.AllowEdit = false;
            colTotalCost.DisplayFormat.FormatType = FormatType.Custom;
            colTotalCost.DisplayFormat.FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixCampaignProperty.TotalCost.ToString());
            colTotalCost.ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixCampaignProperty.TotalCost.ToString());
            colTotalCost.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;

            // Average position has its own format string from GetPerformanceFormat and its own
            // single-argument filter popup.
            colAveragePosition = new GridColumn();
            colAveragePosition.Caption = SR.GetString("PerformanceColumn_AveragePosition");
            colAveragePosition.ToolTip = colAveragePosition.Caption;
            colAveragePosition.FieldName = PhoenixCampaignProperty.AveragePosition.ToString();
            colAveragePosition.VisibleIndex = colIndex++;
            colAveragePosition.Visible = true;
            colAveragePosition.OptionsColumn.AllowEdit = false;
            colAveragePosition.DisplayFormat.FormatType = FormatType.Custom;
            colAveragePosition.DisplayFormat.FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixCampaignProperty.AveragePosition.ToString());
            colAveragePosition.ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixCampaignProperty.AveragePosition.ToString());
            colAveragePosition.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;

            colCTR = new GridColumn();
            colCTR.Caption = SR.GetString("PerformanceColumn_CTR");
            colCTR.ToolTip = colCTR.Caption;
            colCTR.FieldName = PhoenixCampaignProperty.CTR.ToString();
            colCTR.VisibleIndex = colIndex++;
            colCTR.Visible = true;
            colCTR.OptionsColumn.AllowEdit = false;
            colCTR.DisplayFormat.FormatType = FormatType.Custom;
            colCTR.DisplayFormat.FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixCampaignProperty.CTR.ToString());
            colCTR.ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixCampaignProperty.CTR.ToString());
            colCTR.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;

            colCPC = new GridColumn();
            colCPC.Caption = SR.GetString("PerformanceColumn_CPC");
            colCPC.ToolTip = colCPC.Caption;
            colCPC.FieldName = PhoenixCampaignProperty.CPC.ToString();
            colCPC.VisibleIndex = colIndex++;
            colCPC.Visible = true;
            colCPC.OptionsColumn.AllowEdit = false;
            colCPC.DisplayFormat.FormatType = FormatType.Custom;
            colCPC.DisplayFormat.FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixCampaignProperty.CPC.ToString());
            colCPC.ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixCampaignProperty.CPC.ToString());
            colCPC.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;

            colConversionRate = new GridColumn();
            colConversionRate.Caption = SR.GetString("PerformanceColumn_ConversionRate");
            colConversionRate.ToolTip = colConversionRate.Caption;
            // Bound to TrackingConversionRate, while the format and repository lookups use
            // ConversionRate.
            colConversionRate.FieldName = PhoenixCampaignProperty.TrackingConversionRate.ToString();
            colConversionRate.VisibleIndex = colIndex++;
            colConversionRate.Visible = true;
            colConversionRate.OptionsColumn.AllowEdit = false;
            colConversionRate.DisplayFormat.FormatType = FormatType.Custom;
            colConversionRate.DisplayFormat.FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixCampaignProperty.ConversionRate.ToString());
            colConversionRate.ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixCampaignProperty.ConversionRate.ToString());
            colConversionRate.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;

            colCostPerConversion = new GridColumn();
            colCostPerConversion.Caption = SR.GetString("PerformanceColumn_CostPerConversion");
            colCostPerConversion.ToolTip = colCostPerConversion.Caption;
            // Bound to TrackingCostPerConversion, while the format and repository lookups use
            // CostPerConversion; OnCultureChanged sets this column's format provider.
            colCostPerConversion.FieldName = PhoenixCampaignProperty.TrackingCostPerConversion.ToString();
            colCostPerConversion.VisibleIndex = colIndex++;
            colCostPerConversion.Visible = true;
            colCostPerConversion.OptionsColumn.AllowEdit = false;
            colCostPerConversion.DisplayFormat.FormatType = FormatType.Custom;
            colCostPerConversion.DisplayFormat.FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixCampaignProperty.CostPerConversion.ToString());
            colCostPerConversion.ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixCampaignProperty.CostPerConversion.ToString());
            colCostPerConversion.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
        }

        /// <summary>
        /// Used by the base class when a new row is added; returns the name column assigned in
        /// InitializeColumns.
        /// </summary>
        protected override GridColumn GetDefaultAddNewRowColumn()
        {
            return gridDefaultAddNewColumn;
        }

        #region Campaign publish area editor

        /// <summary>
        /// Opens the region dialog for the one selected campaign and writes the chosen regions,
        /// encoded by XmlEncodingUtility.GetDBString, into the hyperlink editor. With zero or
        /// several rows selected it returns without showing anything. Any exception thrown inside
        /// is caught and discarded, so a failure ends the handler silently.
        /// </summary>
        private void OpenPublishArea(object sender, EventArgs e)
        {
            try
            {
                var rows = Wrapping.GetSelectedRows();

                // Requires exactly one selected row; selecting two rows returns here, because the
                // dialog edits a single campaign.
                if (rows == null || rows.Length != 1)
                {
                    return;
                }

                var row = Wrapping.GetRow(rows[0]) as PhoenixCampaign;

                if (row == null)
                {
                    return;
                }

                // The dialog receives the parent account's region target along with a resource
                // label, and starts with the campaign's own regions selected.
                using (RegionTargetSettingDialog dialog = new RegionTargetSettingDialog(SR.GetString("CampaignCommon_UseAccountRegionTarget"), row.ParentAccount.RegionTarget))
                {
                    dialog.SelectedRegions = row.RegionTarget;

                    DialogResult dialogResult = dialog.ShowDialog();

                    // Cancelling leaves the editor value as it was; only OK writes the new
                    // regions.
                    if (dialogResult == DialogResult.OK)
                    {
                        var txt = sender as HyperLinkEdit;
                        
                        txt.EditValue = XmlEncodingUtility.GetDBString(dialog.SelectedRegions);
                        // Hides the in-place editor once the new encoded value is in place.
                        txt.Hide();
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Hides the region editor once validation has not been cancelled; a cancelled validation
        /// leaves it open.
        /// </summary>
        private void ValidatePublishArea(object sender, CancelEventArgs e)
        {
            var editor = sender as ButtonEdit;

            if (editor != null && !e.Cancel)
            {
                editor.Hide();
            }
        }

        #endregion Campaign publish area editor

        #region validation

        /// <summary>
        /// Each validate handler below follows one rule: when the sender is the expected editor
        /// type and e.Cancel is still false, the editor is hidden; otherwise nothing happens.
        /// </summary>
        private void ValidateCampaignName(object sender, CancelEventArgs e)
        {
            var editor = sender as TextEdit;

            if (editor != null && !e.Cancel)
            {
                editor.Hide();
            }
        }

        /// <summary>
        /// Matches only a CalcEdit sender; any other editor type passes through unchanged.
        /// </summary>
        private void ValidateBudget(object sender, CancelEventArgs e)
        {
            var editor = sender as CalcEdit;

            if (editor != null && !e.Cancel)
            {
                editor.Hide();
            }
        }

        private void ValidatePublishPeriod(object sender, CancelEventArgs e)
        {
            var editor = sender as ButtonEdit;

            if (editor != null && !e.Cancel)
            {
                editor.Hide();
            }
        }

        #endregion validation

        #region Campaign publish period editor

        /// <summary>
        /// Same single-selection flow as OpenPublishArea, without the try/catch: the schedule
        /// dialog starts from row.Schedule, and on OK its Schedule is encoded with GetDBString into
        /// the editor, which is then hidden.
        /// </summary>
        private void OpenPublishPeriodEditor(object sender, EventArgs e)
        {
            var rows = Wrapping.GetSelectedRows();

            if (rows == null || rows.Length != 1)
            {
                return;
            }

            var row = Wrapping.GetRow(rows[0]) as PhoenixCampaign;

            if (row == null)
            {
                return;
            }

            using (PhoenixCampaignScheduleDialog dialog = new PhoenixCampaignScheduleDialog(row.Schedule))
            {
                DialogResult dialogResult = dialog.ShowDialog();

                if (dialogResult == DialogResult.OK)
                {
                    // The sender is cast with as and used without a null check, so this relies on
                    // the hyperlink editor raising the event.
                    var txt = sender as ButtonEdit;

                    txt.EditValue = XmlEncodingUtility.GetDBString(dialog.Schedule);
                    txt.Hide();
                }
            }
        }

        #endregion Campaign publish period editor

        #region Nagative keywords editor

        private void ValidateNagativeKeywords(object sender, CancelEventArgs e)
        {
            var editor = sender as ButtonEdit;

            if (editor != null && !e.Cancel)
            {
                editor.Hide();
            }
        }

        /// <summary>
        /// Same single-selection flow as the other dialog openers. The dialog receives both the
        /// exclude words and the exact negative words.
        /// </summary>
        private void OpenNagativeKewordsEditor(object sender, EventArgs e)
        {
            var rows = Wrapping.GetSelectedRows();

            if (rows == null || rows.Length != 1)
            {
                return;
            }

            var row = Wrapping.GetRow(rows[0]) as PhoenixCampaign;

            if (row == null)
            {
                return;
            }

            using (NagativeKeywordSettingDialog dialog = new NagativeKeywordSettingDialog(row.ExcludeWord, row.ExactNegativeWords))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    var editor = sender as BaseEdit;

                    // Unlike the other dialogs, the result is assigned as OriginalNagativeKeywords
                    // directly, without GetDBString encoding.
                    editor.EditValue = dialog.OriginalNagativeKeywords;
                    editor.Hide();
                }
            }
        }

        #endregion Nagative keywords editor

        #region Exclude IPs editor

        private void ValidateExcludeIPs(object sender, CancelEventArgs e)
        {
            var editor = sender as ButtonEdit;

            if (editor != null && !e.Cancel)
            {
                editor.Hide();
            }
        }

        /// <summary>
        /// Same single-selection flow; on OK the excluded IP list is encoded with GetDBString into
        /// the editor, which is then hidden.
        /// </summary>
        private void OpenExcludeIPsEditor(object sender, EventArgs e)
        {
            var rows = Wrapping.GetSelectedRows();

            if (rows == null || rows.Length != 1)
            {
                return;
            }

            var row = Wrapping.GetRow(rows[0]) as PhoenixCampaign;

            if (row == null)
            {
                return;
            }

            using (ExcludeIPSettingDialog dialog = new ExcludeIPSettingDialog(row.ExcludeIp))
            {
                DialogResult dialogResult = dialog.ShowDialog();

                if (dialogResult == DialogResult.OK)
                {
                    var editor = sender as BaseEdit;

                    editor.EditValue = XmlEncodingUtility.GetDBString(dialog.ExcludedIPs);
                    editor.Hide();
                }
            }
        }

        #endregion Exclude IPs editor

        /// <summary>
        /// Appends this wrapper's editable columns to the base set; Union drops any column the base
        /// already returns, by default equality, and keeps the base columns first.
        /// </summary>
        protected override GridColumn[] GetObjectColumns()
        {
            return base.GetObjectColumns().Union(new GridColumn[]
            {
                colCampaignName,
                colCampaignStatus,
                colPause,
                colDailyBudget,
                colCreativeDisplayStyle,
                colPublishPeriod,
                colPublishArea,
                colNagativeKeywords,
                colExcludedIPs,
                colPriceRatio
            }).ToArray();
        }

        /// <summary>
        /// Same merge for performance columns, keeping the base columns first and then the nine
        /// metric columns in display order.
        /// </summary>
        protected override GridColumn[] GetPerformanceColumns()
        {
            return base.GetPerformanceColumns().Union(new GridColumn[] 
            {
                colClicks,
                colImpressions,
                colConversions,
                colTotalCost,
                colAveragePosition,
                colCTR,
                colCPC,
                colConversionRate,
                colCostPerConversion
            }).ToArray();
        }

        /// <summary>
        /// A negative row handle, such as the new item row, allows an editor only for the campaign
        /// name field; every other field there returns false. Non-negative handles defer to the
        /// base.
        /// </summary>
        protected override bool CustomCellShowingEditor(PhoenixCampaign item, string fieldName, object value, int rowHandle)
        {
            if (rowHandle < 0)
            {
                if (fieldName == PhoenixCampaignProperty.CampaignName.ToString())
                {
                    return true; 
                }

                return false; 
            }

            return base.CustomCellShowingEditor(item, fieldName, value, rowHandle);
        }

        /// <summary>
        /// Delegates to the base without change.
        /// </summary>
        protected override void CustomCellStyle(PhoenixCampaign item, string fieldName, object cellValue, DevExpress.Utils.AppearanceObject appearance)
        {
            base.CustomCellStyle(item, fieldName, cellValue, appearance);
        }

        protected override void CustomRowStyle(PhoenixCampaign item, int rowHandle, DevExpress.XtraGrid.Views.Base.GridRowCellState rowState, DevExpress.Utils.AppearanceObject appearance)
        {
            base.CustomRowStyle(item, rowHandle, rowState, appearance);
        }

        protected override string GetTooltip(PhoenixCampaign item, string fieldName)
        {
            return base.GetTooltip(item, fieldName);
        }

        /// <summary>
        /// Gives the three currency columns (total cost, cost per conversion, CPC) the current
        /// Culture as their format provider before the base handles the change; the other columns
        /// keep their existing provider.
        /// </summary>
        protected override void OnCultureChanged(EventArgs e)
        {
            colTotalCost.DisplayFormat.Format = Culture;
            colCostPerConversion.DisplayFormat.Format = Culture;
            colCPC.DisplayFormat.Format = Culture;

            base.OnCultureChanged(e);
        }
    }
}
