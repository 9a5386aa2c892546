/*
 * Configures a DevExpress GridView that lists FenvitorCampaign rows. The constructor builds every
 * column once through InitializeColumns and then hooks display-text and cell-draw handlers on the
 * wrapped view. Those handlers, the filter-popup override and the editing rules all find columns
 * by comparing against the column fields. Campaign columns (name, status, pause, daily budget,
 * schedule, regions) and read-only performance columns are handed back to the base wrapper by kind
 * through GetObjectColumns and GetPerformanceColumns. Schedule and region cells open modal dialogs
 * and write the result back to the in-place editor as an encoded string. A culture change is
 * pushed into the formats of the three currency columns.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;



using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;

using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Design;
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.ObjectUtils;
using VeldaBex.Concert.StringManagement.Fenvitor;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.CustomColumnFilterPopup;
using System.ComponentModel.Design;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.Common.UI;
using System.Windows.Forms.Design;
using VeldaBex.Concert.SEMObjects;
#endregion

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Wrappers
{
    /// <summary>
    /// This class wraps a GridView of FenvitorCampaign rows. It builds the campaign and performance
    /// columns, per-column filter popups, display text for the budget, and the dialogs for schedule
    /// and regions.
    /// </summary>
    public class FenvitorCampaignGridViewWrapper : FenvitorGridViewWrapperBase<FenvitorCampaign>
    {
        /// <summary>
        /// After InitializeColumns this refers to the same GridColumn object as colCampaignName,
        /// and GetDefaultAddNewRowColumn returns it, so the name column is the one given to the
        /// base wrapper as the default for a new row.
        /// </summary>
        private GridColumn gridDefaultAddNewColumn;
        
        //Campaign 常规
        GridColumn colCampaignName;
        /// <summary>
        /// Display-only column built as an ExtensionGridColumn over p.Status; its image combo box
        /// only turns stored values into descriptions.
        /// </summary>
        GridColumn colCampaignStatus;
        /// <summary>
        /// Bound to the Pause property. Its filter popup lists FenvitorCampaignEditingUtils.Pause
        /// entries, while its in-cell combo box is filled from
        /// FenvitorObjectEditingUtils.StatusOptions.
        /// </summary>
        GridColumn colPause;
        /// <summary>
        /// Bound to Budget. A value that is null, zero or negative is painted gray by
        /// Wrapping_CustomDrawCell and shown as the Unlimited resource text by
        /// Wrapping_CustomColumnDisplayText.
        /// </summary>
        GridColumn colDailyBudget;
        /// <summary>
        /// Schedule and region columns read p.Schedules and p.Regions through ExtensionGridColumn,
        /// edit through hyperlink editors that open dialogs, and have filtering turned off.
        /// </summary>
        GridColumn colPublishPeriod;
        GridColumn colPublishArea;


        //Campaign 效果，如果有新的在这里添加。GetPerformanceColumns 也要添加。
        GridColumn colConversions;
        /// <summary>
        /// Like the other performance columns these are read-only; each one's format and repository
        /// are looked up by a property name, which can differ from its FieldName.
        /// </summary>
        GridColumn colAveragePosition;
        GridColumn colConversionRate;
        GridColumn colCostPerConversion;

        #region ctor
        /// <summary>
        /// InitializeColumns runs before the handlers are attached, so the column fields that both
        /// handlers compare e.Column against are already set when the first event arrives.
        /// </summary>
        public FenvitorCampaignGridViewWrapper(GridView gridView)
            : base(gridView)
        {
            this.InitializeColumns();

            this.Wrapping.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(Wrapping_CustomColumnDisplayText);
            this.Wrapping.CustomDrawCell += new RowCellCustomDrawEventHandler(Wrapping_CustomDrawCell);
        }
        #endregion ctor

        #region Event Handler 
        /// <summary>
        /// Picks a replacement filter popup by comparing e.Column against the column fields. The
        /// name column gets a text popup, pause and status get checklists built from key/value
        /// option pairs, and budget and performance columns get numeric popups typed as integer,
        /// currency or percent. Every matching branch sets e.Handled. Columns without a branch,
        /// such as schedule and regions, pass through untouched, and the base method is reached on
        /// every path.
        /// </summary>
        protected override void OnCustomColumnFilterPopup(CustomColumnFilterPopupEventArgs e)
        {
            if (e.Column == this.colCampaignName)
            {
                // The caption here is a literal string, whereas the status popup takes its title
                // from a string resource.
                e.CustomPopup = new CustomColumnFilterTextEditingControl
                {
                    Caption = "推广计划名称",
                };
                //设置已完成,不继续调用默认的实现方法。
                e.Handled = true;
            }
            else if (e.Column == this.colDailyBudget)
            {
                // Currency type paired with 2, the same pairing used below for total cost, CPC and
                // cost per conversion.
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(
                    CustomColumnFilterNumericEditingControl.NumericEditType.Currency, 2)
                {
                    Caption = "每日预算",
                };
                e.Handled = true;
            }
            else
            {
                // Declared once, but the pause and status branches each assign a new list, so
                // entries never carry over between popups.
                List<CustomColumnFilterObject> items;

                if (e.Column == this.colPause)
                {
                    items = new List<CustomColumnFilterObject>();
                    // Each option pair becomes one checklist entry: the pair's value is the text
                    // the user sees and its key is the value filtered on.
                    foreach (var op in FenvitorCampaignEditingUtils.Pause)
                    {
                        items.Add(new CustomColumnFilterObject
                        {
                            DisplayText = op.Value,
                            Value = op.Key
                        });
                    }
                    // The title is a literal string, while the status branch below uses the same
                    // resource as the status column caption.
                    e.CustomPopup = new CustomcolumnFilterEnumEditingControl(items)
                    {
                        Title = "启用/暂停信息"
                    };
                    e.Handled = true;
                }
                else if (e.Column == this.colCampaignStatus)
                {
                    items = new List<CustomColumnFilterObject>();
                    // Status entries come from CampaignStatusOptions, the same source that fills
                    // the status column's image combo box in InitializeColumns.
                    foreach (var op in FenvitorCampaignEditingUtils.CampaignStatusOptions)
                    {
                        items.Add(new CustomColumnFilterObject
                        {
                            DisplayText = op.Value,
                            Value = op.Key
                        });
                    }
                    e.CustomPopup = new CustomcolumnFilterEnumEditingControl(items)
                    {
                        Title = SR.GetString("CampaignGrid_StatusCaption")
                    };
                    e.Handled = true;
                }
                else if (e.Column == this.colClicks)
                {
                    // Clicks, impressions and conversions all get integer popups with 0 as the
                    // second argument. The caption is copied from the column, so it follows the
                    // localized caption set in InitializeColumns.
                    e.CustomPopup = new CustomColumnFilterNumericEditingControl(
                        CustomColumnFilterNumericEditingControl.NumericEditType.Integer, 0)
                    {
                        Caption = e.Column.Caption,
                    };
                    e.Handled = true;
                }
                else if (e.Column == this.colImpressions)
                {
                    e.CustomPopup = new CustomColumnFilterNumericEditingControl(
                        CustomColumnFilterNumericEditingControl.NumericEditType.Integer, 0)
                    {
                        Caption = e.Column.Caption,
                    };
                    e.Handled = true;
                }
                else if (e.Column == this.colConversions)
                {
                    e.CustomPopup = new CustomColumnFilterNumericEditingControl(
                        CustomColumnFilterNumericEditingControl.NumericEditType.Integer, 0)
                    {
                        Caption = e.Column.Caption,
                    };
                    e.Handled = true;
                }
                else if (e.Column == this.colTotalCost)
                {
                    // Total cost, CPC and cost per conversion share the currency type with 2 as
                    // the second argument, matching the three columns that OnCultureChanged gives
                    // a culture.
                    e.CustomPopup = new CustomColumnFilterNumericEditingControl(
                        CustomColumnFilterNumericEditingControl.NumericEditType.Currency, 2)
                    {
                        Caption = e.Column.Caption,
                    };
                    e.Handled = true;
                }
                else if (e.Column == this.colAveragePosition)
                {
                    // Average position is the only numeric popup built with the overload that
                    // takes just 1 instead of an explicit edit type.
                    e.CustomPopup = new CustomColumnFilterNumericEditingControl(1)
                    {
                        Caption = e.Column.Caption,
                    };
                    e.Handled = true;
                }
                else if (e.Column == this.colCTR)
                {
                    // CTR and conversion rate use the percent type with 2 as the second argument.
                    e.CustomPopup = new CustomColumnFilterNumericEditingControl(
                        CustomColumnFilterNumericEditingControl.NumericEditType.Percent, 2)
                    {
                        Caption = e.Column.Caption,
                    };
                    e.Handled = true;
                }
                else if (e.Column == this.colCPC)
                {
                    e.CustomPopup = new CustomColumnFilterNumericEditingControl(
                        CustomColumnFilterNumericEditingControl.NumericEditType.Currency, 2)
                    {
                        Caption = e.Column.Caption,
                    };
                    e.Handled = true;
                }
                else if (e.Column == this.colConversionRate)
                {
                    e.CustomPopup = new CustomColumnFilterNumericEditingControl(
                        CustomColumnFilterNumericEditingControl.NumericEditType.Percent, 2)
                    {
                        Caption = e.Column.Caption,
                    };
                    e.Handled = true;
                }
                else if (e.Column == this.colCostPerConversion)
                {
                    e.CustomPopup = new CustomColumnFilterNumericEditingControl(
                        CustomColumnFilterNumericEditingControl.NumericEditType.Currency, 2)
                    {
                        Caption = e.Column.Caption,
                    };
                    e.Handled = true;
                }
            }

            //如果上边没有重新设置Popup，则展开标准Grid筛选窗口。
            base.OnCustomColumnFilterPopup(e);
        }

        /// <summary>
        /// Recolors only the daily budget cell. A budget of 0 or -5 draws gray, while 100 keeps the
        /// default color, and every other column keeps default drawing.
        /// </summary>
        void Wrapping_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == this.colDailyBudget)
            {
                if (e.CellValue == null || Convert.ToDouble(e.CellValue) <= 0)
                {
                    e.Appearance.ForeColor = Color.Gray;
                }
            }
        }
        /// <summary>
        /// Reads the row's bound FenvitorCampaign rather than e.Value and rewrites text only for
        /// the budget column; every other column keeps the grid's own formatted text.
        /// </summary>
        void Wrapping_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            //如果是一个被删除的行，CustomDisplayText事件会被反复的触发 直到动画消失
            if (e.Column.ColumnHandle < 0)
            {
                return;
            }

            // The as-cast plus null test skips row handles that yield no FenvitorCampaign, leaving
            // their text as the grid produced it.
            var campaign = this.Wrapping.GetRow(e.RowHandle) as FenvitorCampaign;
            if (campaign == null)
            {
                return;
            }
            if (e.Column == this.colDailyBudget)
            {
                // Uses the same threshold as the gray drawing: a Budget of null, 0 or -1 shows the
                // Unlimited resource text instead of the N0 number, while 500 keeps its formatted
                // text.
                if (campaign.Budget == null || campaign.Budget.Value <= 0)
                {
                    e.DisplayText = SR.GetString("Unlimited");
                }
                return;
            }
        }
        #endregion Event Handler

        #region methods
        //初始化Grid的Columns
        private void InitializeColumns()
        {
            // Counter that supplies each column's VisibleIndex and is incremented after each use.
            // Name gets 2, status 3, pause 4, daily budget 5, schedule 6 and regions 7; clicks
            // then gets 8, and the count runs through to cost per conversion at 16. Inserting a
            // column in the middle shifts every later index by one.
            int VisibleIndex = 2;

            #region Campaign 特有的部分

            // The ValidateCampaignName callback hides the in-place editor once validation finishes
            // without being cancelled.
            var ceditCampaignName = ColumnEditors.CreateTextEditor(DefaultBoolean.False, 100, this.ValidateCampaignName);
            //1.Name 推广计划名称
            this.colCampaignName = this.gridDefaultAddNewColumn = new GridColumn
            {
                Caption = SR.GetString("CampaignGrid_NameCaption"),
                ToolTip = SR.GetString("CampaignGrid_NameToopTip"),
                FieldName = FenvitorCampaignProperty.Name.ToString(),
                Width = 150,
                VisibleIndex = VisibleIndex++,
                ColumnEdit = ceditCampaignName,
            };
            // The chained assignment above leaves colCampaignName and gridDefaultAddNewColumn
            // holding one column object, so a setting changed through either field affects both.
            colCampaignName.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;


            //2.推广计划状态
            var editStatus = ColumnEditors.CreateComboBoxEditor(TextEditStyles.DisableTextEditor,
                FenvitorObjectEditingUtils.StatusOptions.Select(p =>
                {
                    ImageComboBoxItem item = new ImageComboBoxItem();
                    item.Description = p.Value;
                    item.Value = p.Key;
                    return item;
                }).ToArray());
            editStatus.Items.AddRange(FenvitorObjectEditingUtils.StatusOptions);

            //筛选,排序,都不建议用编辑器,而应该用原始值做它。

            //status
            var editCampaignStatus = new RepositoryItemImageComboBox();
            // Keys are cast to int before becoming item values. The image combo box shows a
            // description only for a cell value equal to one of these item values, so the cast
            // decides which values get text.
            editCampaignStatus.Items.AddRange(FenvitorCampaignEditingUtils.CampaignStatusOptions.Select(p =>
            {
                ImageComboBoxItem item = new ImageComboBoxItem();
                item.Value = (int)p.Key;
                item.Description = p.Value;
                return item;
            }).ToArray());
            //仅用来呈现属性值,而不能作为编辑器.
            colCampaignStatus = new ExtensionGridColumn<FenvitorCampaign>("Status",
                p => p.Status)
            {
                Caption = SR.GetString("CampaignGrid_StatusCaption"),
                ToolTip = SR.GetString("CampaignGrid_StatusToolTip"),
                FieldName = FenvitorCampaignProperty.Status.ToString(),
                ColumnEdit = editCampaignStatus,
                Width = 150,
                VisibleIndex = VisibleIndex++
            };
            // AllowEdit false is what keeps this column display-only. The CheckedList mode set
            // next still allows filtering, though OnCustomColumnFilterPopup replaces that popup
            // with the status checklist.
            colCampaignStatus.OptionsColumn.AllowEdit = false;

            colCampaignStatus.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            //3. 启用/暂停
            var editPause = ColumnEditors.CreateComboBoxEditor(TextEditStyles.DisableTextEditor,
                FenvitorObjectEditingUtils.StatusOptions.Select(p =>
                {
                    ImageComboBoxItem item = new ImageComboBoxItem();
                    item.Description = p.Value;
                    item.Value = p.Key;
                    return item;
                }).ToArray());
            // The pause editor disables free text, so a value can only be chosen from the listed
            // items.
            this.colPause = new GridColumn
            {
                Caption = SR.GetString("CampaignGrid_EnableCaption"),
                ToolTip = SR.GetString("CampaignGrid_EnableToolTip"),
                FieldName = FenvitorCampaignProperty.Pause.ToString(),
                Width = 85,
                VisibleIndex = VisibleIndex++,
                ColumnEdit = editPause
            };
            colPause.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;


            //4.DailyBudget/
            var editDailyBudget = ColumnEditors.CreateNumberEditor(0, this.ValidateBudget);
            // The mask holds up to eight digits, seven optional # places plus one required 0, so
            // the largest value typed is 99999999 and no decimals are accepted.
            editDailyBudget.Mask.EditMask = "#######0";
            editDailyBudget.Mask.MaskType = MaskType.Numeric;//使用 "d"or"n"会产生环绕现象
            this.colDailyBudget = new GridColumn
            {
                Caption = SR.GetString("CampaignGrid_DailyBudgetCaption"),
                ToolTip = SR.GetString("CampaignGrid_DailyBudgetToolTip"),
                FieldName = FenvitorCampaignProperty.Budget.ToString(),
                Width = 80,
                VisibleIndex = VisibleIndex++,
                ColumnEdit = editDailyBudget
            };
            // N0 shows group separators and no decimals, so 1234567 appears as 1,234,567 under a
            // culture that uses commas. Budgets of zero or less never show this number because the
            // display-text handler replaces them.
            this.colDailyBudget.DisplayFormat.FormatType = FormatType.Numeric;
            this.colDailyBudget.DisplayFormat.FormatString = "{0:N0}";
            this.colDailyBudget.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            this.ImeOffColumns.Add(colDailyBudget);
            
            //5. 投放时段 PublishPeriod
            var editPublishPeriod = ColumnEditors.CreateHypeLinkEditor(
                this.OpenPublishPeriodEditor, this.ValidatePublishPeriod);
            // Unlike the plain columns, the FieldName is a literal rather than a
            // FenvitorCampaignProperty name. The hyperlink editor calls OpenPublishPeriodEditor
            // when clicked and ValidatePublishPeriod on validation.
            this.colPublishPeriod = new ExtensionGridColumn<FenvitorCampaign>("Schedule",
                p => p.Schedules)
            {
                Caption = SR.GetString("CampaignGrid_PublishPeriodCaption"),
                ToolTip = SR.GetString("CampaignGrid_PublishPeriodToolTip"),
                FieldName = "ScheduleExtension",
                Width = 150,
                VisibleIndex = VisibleIndex++,
                ColumnEdit = editPublishPeriod
            };
            // Filtering is switched off here, and OnCustomColumnFilterPopup has no branch for this
            // column either; the region column below is set up the same way.
            this.colPublishPeriod.OptionsFilter.AllowFilter = false;

            // Region cells open OpenPublishArea, which writes the encoded region list back into
            // the editor.
            var editPublishArea = ColumnEditors.CreateHypeLinkEditor(
                this.OpenPublishArea, this.ValidatePublishArea);
            this.colPublishArea = new ExtensionGridColumn<FenvitorCampaign>("RegionTarget",
                p => p.Regions)
            {
                Caption = SR.GetString("CampaignGrid_RegionTargetCaption"),
                ToolTip = SR.GetString("CampaignGrid_RegionTargetToolTip"),
                FieldName = "RegionTargetExtension",
                Width = 100,
                VisibleIndex = VisibleIndex++,
                ColumnEdit = editPublishArea
            };
            this.colPublishArea.OptionsFilter.AllowFilter = false;
            #endregion Campaign 常规

            #region Campaign 效果 注意每个Column的new中有一个不同的FieldName.

            //colClicks 点击次数 Clicks
            this.colClicks = new GridColumn();
            // Every performance column below follows the same steps: the localized caption reused
            // as tooltip, the next visible index, read-only editing, a custom display format and
            // an editor repository both looked up by property name through
            // FenvitorObjectEditingUtils, and CheckedList filtering.
            colClicks.Caption = SR.GetString("PerformanceColumn_Clicks");
            colClicks.ToolTip = colClicks.Caption;
            colClicks.FieldName = FenvitorCampaignProperty.Clicks.ToString();
            colClicks.VisibleIndex = VisibleIndex++;
            colClicks.Visible = true;
            colClicks.OptionsColumn.AllowEdit = false;
            colClicks.DisplayFormat.FormatType = FormatType.Custom;
            colClicks.DisplayFormat.FormatString
                = FenvitorObjectEditingUtils.GetPerformanceFormat(FenvitorCampaignProperty.Clicks.ToString());
            colClicks.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(
                FenvitorCampaignProperty.Clicks.ToString());
            colClicks.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            //colImpressions 展现次数 Impressions
            this.colImpressions = new GridColumn();
            colImpressions.Caption = SR.GetString("PerformanceColumn_Impressions");
            colImpressions.ToolTip = colImpressions.Caption;
            colImpressions.FieldName = FenvitorCampaignProperty.Impressions.ToString();
            colImpressions.VisibleIndex = VisibleIndex++;
            colImpressions.Visible = true;
            colImpressions.OptionsColumn.AllowEdit = false;
            colImpressions.DisplayFormat.FormatType = FormatType.Custom;
            colImpressions.DisplayFormat.FormatString
                = FenvitorObjectEditingUtils.GetPerformanceFormat(FenvitorCampaignProperty.Impressions.ToString());
            colImpressions.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(
                FenvitorCampaignProperty.Impressions.ToString());
            colImpressions.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            //colConversions 转化量（自动跟踪） AutoTrackingConversions/ConversionTrackingConversions
            this.colConversions = new GridColumn();
            colConversions.Caption = SR.GetString("PerformanceColumn_Conversions");
            colConversions.ToolTip = colConversions.Caption;
            // The FieldName is the literal TrackingConversionsExtension, while the format and
            // repository are looked up under the Conversions name, so the bound value and its
            // formatting come from different names.
            colConversions.FieldName = "TrackingConversionsExtension";
            colConversions.VisibleIndex = VisibleIndex++;
            colConversions.Visible = true;
            colConversions.OptionsColumn.AllowEdit = false;
            colConversions.DisplayFormat.FormatType = FormatType.Custom;
            colConversions.DisplayFormat.FormatString
                = FenvitorObjectEditingUtils.GetPerformanceFormat(
                FenvitorCampaignProperty.Conversions.ToString());
            colConversions.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(
                FenvitorCampaignProperty.Conversions.ToString());
            colConversions.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;


           
            //colCampaignCost 总花费 TotalCost
            this.colTotalCost = new GridColumn();
            colTotalCost.Caption = SR.GetString("PerformanceColumn_TotalCost");
            colTotalCost.ToolTip = colTotalCost.Caption;
            colTotalCost.FieldName = FenvitorCampaignProperty.TotalCost.ToString();
            colTotalCost.VisibleIndex = VisibleIndex++;
            colTotalCost.Visible = true;
            colTotalCost.OptionsColumn.AllowEdit = false;
            colTotalCost.DisplayFormat.FormatType = FormatType.Custom;
            // Total cost's format object is later replaced with the current culture by
            // OnCultureChanged, as are those of CPC and cost per conversion.
            colTotalCost.DisplayFormat.FormatString
                = FenvitorObjectEditingUtils.GetPerformanceFormat(
                FenvitorCampaignProperty.TotalCost.ToString());
            colTotalCost.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(
                FenvitorCampaignProperty.TotalCost.ToString());
            colTotalCost.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            //colAveragePosition 平均排名 AveragePosition
            this.colAveragePosition = new GridColumn();
            colAveragePosition.Caption = SR.GetString("PerformanceColumn_AveragePosition");
            colAveragePosition.ToolTip = colAveragePosition.Caption;
            colAveragePosition.FieldName = FenvitorCampaignProperty.AveragePosition.ToString();
            colAveragePosition.VisibleIndex = VisibleIndex++;
            colAveragePosition.Visible = true;
            colAveragePosition.OptionsColumn.AllowEdit = false;
            colAveragePosition.DisplayFormat.FormatType = FormatType.Custom;
            colAveragePosition.DisplayFormat.FormatString
                = FenvitorObjectEditingUtils.GetPerformanceFormat(
                FenvitorCampaignProperty.AveragePosition.ToString());
            colAveragePosition.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(
                FenvitorCampaignProperty.AveragePosition.ToString());
            colAveragePosition.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            //colCTR 网站点击率 CTR
            this.colCTR = new GridColumn();
            colCTR.Caption = SR.GetString("PerformanceColumn_CTR");
            colCTR.ToolTip = colCTR.Caption;
            colCTR.FieldName = FenvitorCampaignProperty.CTR.ToString();
            colCTR.VisibleIndex = VisibleIndex++;
            colCTR.Visible = true;
            colCTR.OptionsColumn.AllowEdit = false;
            colCTR.DisplayFormat.FormatType = FormatType.Custom;
            colCTR.DisplayFormat.FormatString
                = FenvitorObjectEditingUtils.GetPerformanceFormat(
                FenvitorCampaignProperty.CTR.ToString());
            colCTR.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(
                FenvitorCampaignProperty.CTR.ToString());
            colCTR.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            //colCPC 平均网站访问价格 CPC
            this.colCPC = new GridColumn();
            colCPC.Caption = SR.GetString("PerformanceColumn_CPC");
            colCPC.ToolTip = colCPC.Caption;
            colCPC.FieldName = FenvitorCampaignProperty.CPC.ToString();
            colCPC.VisibleIndex = VisibleIndex++;
            colCPC.Visible = true;
            colCPC.OptionsColumn.AllowEdit = false;
            colCPC.DisplayFormat.FormatType = FormatType.Custom;
            colCPC.DisplayFormat.FormatString
                = FenvitorObjectEditingUtils.GetPerformanceFormat(
                FenvitorCampaignProperty.CPC.ToString());
            colCPC.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(
                FenvitorCampaignProperty.CPC.ToString());
            colCPC.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            //colConversionRate 转化率（自动跟踪） AutoTrackingCpmAvgPost/ConversionTrackingCpmAvgPost
            this.colConversionRate = new GridColumn();
            colConversionRate.Caption = SR.GetString("PerformanceColumn_ConversionRate");
            colConversionRate.ToolTip = colConversionRate.Caption;
            colConversionRate.FieldName = FenvitorCampaignProperty.ConversionRate.ToString();
            colConversionRate.VisibleIndex = VisibleIndex++;
            colConversionRate.Visible = true;
            colConversionRate.OptionsColumn.AllowEdit = false;
            colConversionRate.DisplayFormat.FormatType = FormatType.Custom;
            // The column binds to ConversionRate, but its format and repository are taken from the
            // AutoTrackingConversionRate entry.
            colConversionRate.DisplayFormat.FormatString
                = FenvitorObjectEditingUtils.GetPerformanceFormat(
                FenvitorCampaignProperty.AutoTrackingConversionRate.ToString());
            colConversionRate.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(
                FenvitorCampaignProperty.AutoTrackingConversionRate.ToString());
            colConversionRate.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            //colCostPerConversion 转化成本（自动跟踪）AutoTrackingCpmAvgCpc/ConversionTrackingCpmAvgCpc
            this.colCostPerConversion = new GridColumn();
            colCostPerConversion.Caption = SR.GetString("PerformanceColumn_CostPerConversion");
            colCostPerConversion.ToolTip = colCostPerConversion.Caption;
            colCostPerConversion.FieldName = FenvitorCampaignProperty.CostPerConversion.ToString();
            colCostPerConversion.VisibleIndex = VisibleIndex++;
            colCostPerConversion.Visible = true;
            colCostPerConversion.OptionsColumn.AllowEdit = false;
            colCostPerConversion.DisplayFormat.FormatType = FormatType.Custom;
            // The column binds to CostPerConversion, but its format and repository are taken from
            // the AutoTrackingCostPerConversion entry.
            colCostPerConversion.DisplayFormat.FormatString
                = FenvitorObjectEditingUtils.GetPerformanceFormat(
                FenvitorCampaignProperty.AutoTrackingCostPerConversion.ToString());
            colCostPerConversion.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(
                FenvitorCampaignProperty.AutoTrackingCostPerConversion.ToString());
            colCostPerConversion.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;
            #endregion Campaign 效果
        }
        #endregion methods

        /// <summary>
        /// Returns the campaign name column, because InitializeColumns assigned it to this field.
        /// </summary>
        protected override GridColumn GetDefaultAddNewRowColumn()
        {
            return this.gridDefaultAddNewColumn;
        }

        #region 投放地区
        /// <summary>
        /// 打开投放地区编辑器
        /// </summary>
        void OpenPublishArea(object sender, EventArgs e)
        {
            // Everything runs inside a try with an empty catch, so an exception from the selection
            // lookup, the dialog or the write-back ends the method with no message.
            try
            {
                int[] rows = this.Wrapping.GetSelectedRows();
                // With zero or several selected rows the dialog never opens, because it edits
                // exactly one campaign.
                if (rows == null || rows.Length != 1) // 修改单条
                {
                    return;
                }
                var campaign = this.Wrapping.GetRow(rows[0]) as FenvitorCampaign;
                if (campaign == null)
                {
                    return;
                }
                // The dialog gets a caption resource and an empty int array; the using block
                // disposes it whether or not OK was pressed.
                using (RegionTargetSettingDialog dlg = 
                    new RegionTargetSettingDialog(SR.GetString("CampaignCommon_UseAccountRegionTarget"), new int[] { }))
                {
                    // The campaign's current regions are copied into an array for the dialog, and
                    // a campaign whose Regions is null passes null.
                    dlg.SelectedRegions = campaign.Regions == null ? null : campaign.Regions.ToArray();
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        ButtonEdit edit = sender as ButtonEdit;
                        // On OK, SelectedRegions is encoded by XmlEncodingUtility.GetDBString into
                        // the editor's EditValue and the editor is hidden; Cancel leaves the cell
                        // as it was.
                        edit.EditValue = XmlEncodingUtility.GetDBString(dlg.SelectedRegions);
                        edit.Hide();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Hides the region editor after validation that nothing cancelled. If e.Cancel is already
        /// true or the sender is not a ButtonEdit, the editor stays open.
        /// </summary>
        void ValidatePublishArea(object sender, CancelEventArgs e)
        {
            ButtonEdit edit = sender as ButtonEdit;
            if (edit != null && !e.Cancel)
            {
                edit.Hide();
            }
        }
        #endregion

        #region 所有列有效性验证
        /// <summary>
        /// Name validation does no checks on the text itself; it only closes the TextEdit when
        /// validation was not cancelled.
        /// </summary>
        void ValidateCampaignName(object sender, CancelEventArgs e)
        {
            TextEdit edit = sender as TextEdit;

            if (edit != null && !e.Cancel)
            {
                edit.Hide();
            }
        }

        //Budget
        void ValidateBudget(object sender, CancelEventArgs e)
        {
            // The budget editor arrives as a CalcEdit, and it is hidden only when the cast
            // succeeds and validation was not cancelled.
            CalcEdit edit = sender as CalcEdit;
            if (edit != null && !e.Cancel)
            {
                edit.Hide();
            }
        }
        #endregion
        
        /// <summary>
        /// Closes the schedule hyperlink editor after validation that was not cancelled, just as
        /// the region validator does.
        /// </summary>
        void ValidatePublishPeriod(object sender, CancelEventArgs e)
        {
            ButtonEdit edit = sender as ButtonEdit;
            if (edit != null && !e.Cancel)
            {
                edit.Hide();
            }
        }

        /// <summary>
        /// 打开投放设置编辑器
        /// </summary>
        void OpenPublishPeriodEditor(object sender, EventArgs e)
        {
            // Applies the same one-row rule as OpenPublishArea but without a try block, so
            // exceptions from this path reach the caller.
            int[] rows = this.Wrapping.GetSelectedRows();
            if (rows == null || rows.Length != 1) // 修改单条
            {
                return;
            }
            var campaign = this.Wrapping.GetRow(rows[0]) as FenvitorCampaign;
            if (campaign == null)
            {
                return;
            }
            // The dialog starts from campaign.Schedules. On OK its Schedule is encoded into the
            // editor's EditValue and the editor is hidden, and the dialog is disposed on leaving
            // the using block.
            using (FenvitorCampaignScheduleCheckDialog dlg = new FenvitorCampaignScheduleCheckDialog(campaign.Schedules))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    ButtonEdit edit = sender as ButtonEdit;
                    edit.EditValue = XmlEncodingUtility.GetDBString(dlg.Schedule);
                    edit.Hide();
                }
            }
        }

        /// <summary>
        /// Hides a ButtonEdit after validation that was not cancelled, with the same pattern as the
        /// other validators.
        /// </summary>
        void ValidateNagativeKeywords(object sender, CancelEventArgs e)
        {
            ButtonEdit edit = sender as ButtonEdit;
            if (edit != null && !e.Cancel)
            {
                edit.Hide();
            }
        }

        /// <summary>
        /// Same pattern again: the editor closes only when the sender is a ButtonEdit and e.Cancel
        /// is false.
        /// </summary>
        void ValidateExcludeIPs(object sender, CancelEventArgs e)
        {
            ButtonEdit edit = sender as ButtonEdit;
            if (edit != null && !e.Cancel)
            {
                edit.Hide();
            }
        }

        #region Column Get
        /// <summary>
        /// Union yields the base columns first, then appends these six and drops any column already
        /// present, keeping first-occurrence order.
        /// </summary>
        protected override GridColumn[] GetObjectColumns()
        {
            return base.GetObjectColumns().Union(
                new GridColumn[]{ this.colCampaignName,this.colCampaignStatus,
                this.colPause,this.colDailyBudget,
                this.colPublishPeriod, this.colPublishArea}).ToArray();
        }
        /// <summary>
        /// Adds the nine performance columns after the base set, again removing duplicates through
        /// Union.
        /// </summary>
        protected override GridColumn[] GetPerformanceColumns()
        {
            return base.GetPerformanceColumns().Union(new GridColumn[]{ 
                this.colClicks, this.colImpressions, this.colConversions,
                this.colTotalCost, this.colAveragePosition, this.colCTR, this.colCPC,
                this.colConversionRate, this.colCostPerConversion}).ToArray();
        }
        #endregion

        #region CellStyle
        /// <summary>
        /// For a row handle below zero only the Name field may open an editor, so a new campaign's
        /// name can be typed while status or budget stay closed. The literal "Name" matches the
        /// column's FieldName, which comes from FenvitorCampaignProperty.Name.ToString().
        /// </summary>
        protected override bool CustomCellShowingEditor(FenvitorCampaign item, string fieldName,
            object value, int rowHandle)
        {
            if (rowHandle < 0)
            {
                if (fieldName == "Name")
                {
                    return true;
                }

                return false;
            }
            // When more than one row is selected the name editor is refused; every other field,
            // and Name with a single selection, is left to the base rules.
            if (this.Wrapping.GetSelectedRows().Count() > 1
            && fieldName == "Name")
            {
                return false;
            }

            return base.CustomCellShowingEditor(item, fieldName, value, rowHandle);

        }
        /// <summary>
        /// Forwards unchanged to the base implementation and adds no campaign-specific cell
        /// styling.
        /// </summary>
        protected override void CustomCellStyle(FenvitorCampaign item,
            string fieldName, object cellValue, AppearanceObject appearance)
        {
            base.CustomCellStyle(item, fieldName, cellValue, appearance);
        }
        /// <summary>
        /// Forwards unchanged to the base implementation; row appearance is decided entirely there.
        /// </summary>
        protected override void CustomRowStyle(FenvitorCampaign item, int rowHandle,
            GridRowCellState rowState, AppearanceObject appearance)
        {
            base.CustomRowStyle(item, rowHandle, rowState, appearance);
        }
        #endregion

        #region Tooltip
        /// <summary>
        /// Tooltips come wholly from the base implementation for every field.
        /// </summary>
        protected override string GetTooltip(FenvitorCampaign item, string fieldName)
        {
            return base.GetTooltip(item, fieldName);
        }
        #endregion

        /// <summary>
        /// Only the three currency columns (total cost, cost per conversion and CPC) get the
        /// wrapper's Culture as their format provider, and the other columns keep their formats.
        /// The base method runs after these assignments.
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
#pragma warning restore
