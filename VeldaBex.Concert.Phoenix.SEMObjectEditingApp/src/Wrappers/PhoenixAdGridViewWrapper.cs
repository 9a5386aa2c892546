/*
 * Builds the editable grid for ad objects on top of a DevExpress GridView. The constructor creates
 * the in-place editors and columns once, and the base wrapper gets them back through
 * GetObjectColumns and GetPerformanceColumns. Text and combo editors close themselves after a
 * successful validation, while the status, name and performance columns are read-only. When a
 * column's filter popup opens, OnCustomColumnFilterPopup swaps in a text, boolean, enum or numeric
 * filter control suited to that column's data. A culture change points the three currency columns'
 * display format at the current culture.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.CustomColumnFilterPopup;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls;
using VeldaBex.Concert.StringManagement.Phoenix;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Wrappers
{
    public class PhoenixAdGridViewWrapper : PhoenixGridViewWrapperBase<PhoenixAd>
    {
        #region columns

        /// <summary>
        /// Shared in-place text editors for the ad text and URL columns. Each editor's Validating
        /// handler closes it once validation passes.
        /// </summary>
        private RepositoryItemTextEdit txtTitle;
        private RepositoryItemTextEdit txtDescription1;
        private RepositoryItemTextEdit txtDescription2;
        private RepositoryItemTextEdit txtLinkUrl;
        private RepositoryItemTextEdit txtMLinkUrl;
        private RepositoryItemTextEdit txtDefaultLinkUrl;

        private RepositoryItemTextEdit txtShowUrl;
        private RepositoryItemTextEdit txtMShowUrl;
        private RepositoryItemTextEdit txtDefaultShowUrl;

        /// <summary>
        /// Combo editors that show coded values as descriptions. Ad group status comes from the
        /// shared options dictionary, ad status from five fixed integer codes 51 to 55, and the
        /// paused flag maps false to enabled and true to paused.
        /// </summary>
        private RepositoryItemImageComboBox cboAdGroupStatus;
        private RepositoryItemImageComboBox cboStatus;
        private RepositoryItemImageComboBox cboPaused;

        /// <summary>
        /// Ad property columns. Status, campaign name, ad group name and ad group status are
        /// read-only; the rest can be edited.
        /// </summary>
        private GridColumn colCampaignName;
        private GridColumn colAdGroupName;
        private GridColumn colAdGroupStatus;
        private GridColumn colTitle;
        private GridColumn colDescription1;
        private GridColumn colDescription2;
        private GridColumn colLinkUrl;
        private GridColumn colShowUrl;
        private GridColumn colMLinkUrl;
        private GridColumn colMShowUrl;
        private GridColumn colStatus;
        private GridColumn colPaused;

        /// <summary>
        /// Performance columns, all read-only. Each takes its display format and editor from the
        /// performance helpers, keyed by a property name.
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

        #endregion

        #region construct and initialize

        /// <summary>
        /// Builds every editor and column once, after the base constructor has run. The column
        /// fields stay null until this call.
        /// </summary>
        public PhoenixAdGridViewWrapper(GridView gridView)
            : base(gridView)
        {
            InitializeComponent();
        }

        #endregion

        #region Protected functions

        /// <summary>
        /// Each recognized column gets its own popup and is marked handled; any other column is
        /// left untouched here. Plain-text columns get a free-text filter and the paused column a
        /// three-way boolean choice. The two status columns get a list of coded values, and the
        /// performance columns a numeric filter.
        /// </summary>
        protected override void OnCustomColumnFilterPopup(CustomColumnFilterPopupEventArgs e)
        {
            if (e.Column == colCampaignName)
            {
                e.CustomPopup = new CustomColumnFilterTextEditingControl
                                                        {
                                                            Caption = "推广计划名称"
                                                        };
                e.Handled = true;
            }
            else if (e.Column == colAdGroupName)
            {
                e.CustomPopup = new CustomColumnFilterTextEditingControl
                                                      {
                                                          Caption = "推广单元名称"
                                                      };
                e.Handled = true;
            }
            else if (e.Column == colTitle)
            {
                e.CustomPopup = new CustomColumnFilterTextEditingControl
                                                 {
                                                     Caption = "创意标题"
                                                 };
                e.Handled = true;
            }
            else if (e.Column == colDescription1)
            {
                e.CustomPopup = new CustomColumnFilterTextEditingControl
                                                       {
                                                           Caption = "创意描述1"
                                                       };
                e.Handled = true;
            }
            else if (e.Column == colDescription2)
            {
                e.CustomPopup = new CustomColumnFilterTextEditingControl
                                                       {
                                                           Caption = "创意描述2"
                                                       };
                e.Handled = true;
            }
            else if (e.Column == colLinkUrl)
            {
                e.CustomPopup = new CustomColumnFilterTextEditingControl
                {
                    Caption = "默认访问URL"
                };
                e.Handled = true;
            }
            else if (e.Column == colShowUrl)
            {
                e.CustomPopup = new CustomColumnFilterTextEditingControl
                                               {
                                                   Caption = "默认显示URL"
                                               };
                e.Handled = true;
            }
            else if (e.Column == colMLinkUrl)
            {
                e.CustomPopup = new CustomColumnFilterTextEditingControl
                                                {
                                                    Caption = "移动访问URL"
                                                };
                e.Handled = true;
            }
            else if (e.Column == colMShowUrl)
            {
                e.CustomPopup = new CustomColumnFilterTextEditingControl
                                                {
                                                    Caption = "移动显示URL"
                                                };
                e.Handled = true;
            }
            else if (e.Column == colPaused)
            {
                e.CustomPopup = new CustomColumnFilterBooleanEditingControl
                {
                    Caption = "启用/暂停信息",
                    ItemDescriptionAll = "全部",
                    ItemDescriptionTrue = "暂停",
                    ItemDescriptionFalse = "启用"
                };
                e.Handled = true;
            }
            else if (e.Column == colStatus)
            {
                // Filter choices come from the ad status dictionary, using the key as the stored
                // value and the dictionary value as the shown text. The result is one entry per
                // status code, in the dictionary's enumeration order.
                var items=new List<CustomColumnFilterObject>();
                foreach (var item in PhoenixAdEditingUtils.DicAdStatus)
                {
                    items.Add(new CustomColumnFilterObject()
                                  {
                                      DisplayText = item.Value,
                                      Value = item.Key
                                  });
                }
                // The enum filter control is labelled through Title rather than Caption, using
                // text from the localized string table.
                e.CustomPopup = new CustomcolumnFilterEnumEditingControl(items)
                                    {Title = SR.GetString("AdColumn_Status")};
                e.Handled = true;
            }
            else if (e.Column == colAdGroupStatus)
            {
                // Built from the same AdGroupStatusOptions as the cell combo, so the filter's
                // choices match what the column shows.
                var items = new List<CustomColumnFilterObject>();
                foreach (var item in PhoenixAdGroupEditingUtils.AdGroupStatusOptions)
                {
                    items.Add(new CustomColumnFilterObject()
                    {
                        DisplayText = item.Value,
                        Value = item.Key
                    });
                }
                e.CustomPopup = new CustomcolumnFilterEnumEditingControl(items)
                { Title = SR.GetString("AdGroupGrid_StatusCaption") };
                e.Handled = true;
            }
            else if (e.Column == colClicks)
            {
                // Counts filter as whole numbers with 0 decimal places. Costs further down use
                // currency with 2 places, and rates use percent with 2 places.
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
            else if (e.Column == colConversions)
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
            else if (e.Column == colAveragePosition)
            {
                // Average position uses the constructor that takes only a precision, here 1
                // decimal place.
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(1)
                                    {
                                        Caption = e.Column.Caption
                                    };
                e.Handled = true;
            }
            else if (e.Column == colCTR)
            {
                e.CustomPopup = new CustomColumnFilterNumericEditingControl (CustomColumnFilterNumericEditingControl.NumericEditType.Percent, 2)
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
            else if (e.Column == colConversionRate)
            {
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Percent, 2)
                                    {
                                        Caption = e.Column.Caption
                                    };
                e.Handled = true;
            }
            else if (e.Column == colCostPerConversion)
            {
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Currency, 2)
                                    {
                                        Caption = e.Column.Caption
                                    };
                e.Handled = true;
            }

            // The base is called for every column, matched or not, and sees e.Handled already set
            // whenever a custom popup was chosen above.
            base.OnCustomColumnFilterPopup(e);
        }
        #endregion

        #region Private functions

        /// <summary>
        /// Creates the editors first so the columns can reference them, then builds the columns.
        /// Visible indexes start at 2 and rise by one in creation order: title 2 through mobile
        /// show URL 8, status 9, paused 10, campaign name 11, ad group name 12 and ad group status
        /// 13, then clicks 14 up to cost per conversion 22. The mobile URL editors reuse the
        /// desktop URL validating handlers. Conversions, conversion rate and cost per conversion
        /// bind to tracking fields but take their format and editor from the TotalConversions,
        /// ConversionRate and CostPerConversion property names.
        /// </summary>
        private void InitializeComponent()
        {
            txtTitle = new RepositoryItemTextEdit();
            txtTitle.Validating += ValidatingTitle;

            txtDescription1 = new RepositoryItemTextEdit();
            txtDescription1.Validating += ValidatingDescription1;

            txtDescription2 = new RepositoryItemTextEdit();
            txtDescription2.Validating += ValidatingDescription2;

            txtLinkUrl = new RepositoryItemTextEdit();
            txtLinkUrl.Validating += ValidatingLinkUrl;

            txtShowUrl = new RepositoryItemTextEdit();
            txtShowUrl.Validating += ValidatingShowUrl;

            txtMLinkUrl = new RepositoryItemTextEdit();
            txtMLinkUrl.Validating += ValidatingLinkUrl;

            txtMShowUrl = new RepositoryItemTextEdit();
            txtMShowUrl.Validating += ValidatingShowUrl;


            cboAdGroupStatus = new RepositoryItemImageComboBox();
            cboAdGroupStatus.Items.AddRange(
                        PhoenixAdGroupEditingUtils.AdGroupStatusOptions  
                        .Select(option=>new ImageComboBoxItem()
                        {
                            Value = option.Key,
                            Description = option.Value
                        })
                        .ToArray());


            cboStatus = new RepositoryItemImageComboBox()
                            {
                                Items =
                                    {                                         
                                                    new ImageComboBoxItem()
                                                        {
                                                            Value=51,
                                                            Description = SR.GetString("AdStatus_Eligible")
                                                        },
                                                    new ImageComboBoxItem()
                                                        {
                                                            Value=52,
                                                            Description = SR.GetString("AdStatus_CreativePaused")
                                                        },
                                                     new ImageComboBoxItem()
                                                        {
                                                            Value=53,
                                                            Description = SR.GetString("AdStatus_Disapproved")
                                                        },
                                                      new ImageComboBoxItem()
                                                        {
                                                            Value=54,
                                                            Description = SR.GetString("AdStatus_ToBeActivated")
                                                        },
                                                      new ImageComboBoxItem()
                                                        {
                                                            Value=55,
                                                            Description = SR.GetString("AdStatus_UnderReview")
                                                        }
                                    }
                            };
            cboStatus.Validating += ValidatingStatus;


            cboPaused = new RepositoryItemImageComboBox()
                            {
                                Items =
                                    {                                         
                                                    new ImageComboBoxItem()
                                                        {
                                                            Value=false,
                                                            Description = SR.GetString("Enabled")
                                                        },
                                                    new ImageComboBoxItem()
                                                        {
                                                            Value=true,
                                                            Description = SR.GetString("Paused")
                                                        },
                                    }
                            };
            cboPaused.Validating += ValidatingPaused;
            var index = 2;

            #region Title

            colTitle = new GridColumn()
            {
                Caption = SR.GetString("AdColumn_Title"),
                ToolTip = SR.GetString("AdColumn_Title"),
                Width = 150,
                FieldName = PhoenixAdProperty.Title.ToString(),
                ColumnEdit = txtTitle,
                VisibleIndex = index++,
                Visible = true,
                OptionsFilter =
                {FilterPopupMode = FilterPopupMode.CheckedList},
                
            };
            #endregion

            #region Description 1

            colDescription1 = new GridColumn()
            {
                Caption = SR.GetString("AdColumn_Description1"),
                ToolTip = SR.GetString("AdColumn_Description1"),
                Width = 150,
                FieldName = PhoenixAdProperty.Description1.ToString(),
                ColumnEdit = txtDescription1,
                VisibleIndex = index++,
                Visible = true,
                OptionsFilter =
                {FilterPopupMode = FilterPopupMode.CheckedList},
                
            };
            #endregion

            #region Description 2

            colDescription2 = new GridColumn()
            {
                Caption = SR.GetString("AdColumn_Description2"),
                ToolTip = SR.GetString("AdColumn_Description2"),
                Width = 150,
                FieldName = PhoenixAdProperty.Description2.ToString(),
                ColumnEdit = txtDescription2,
                VisibleIndex = index++,
                Visible = true,
                OptionsFilter =
                {FilterPopupMode = FilterPopupMode.CheckedList},
                
            };
            #endregion

            #region Link URL

            colLinkUrl = new GridColumn()
            {
                Caption = SR.GetString("AdColumn_LinkUrl"),
                ToolTip = SR.GetString("AdColumn_LinkUrl"),
                Width = 150,
                FieldName = PhoenixAdProperty.LinkUrl.ToString(),
                ColumnEdit = txtLinkUrl,
                VisibleIndex = index++,
                Visible = true,
                OptionsFilter =
                {FilterPopupMode = FilterPopupMode.CheckedList},
                
            };
            #endregion

            #region Show URL

            colShowUrl = new GridColumn()
            {
                Caption = SR.GetString("AdColumn_ShowUrl"),
                ToolTip = SR.GetString("AdColumn_ShowUrl"),
                Width = 150,
                FieldName = PhoenixAdProperty.ShowUrl.ToString(),
                ColumnEdit = txtShowUrl,
                VisibleIndex = index++,
                Visible = true,
                OptionsFilter =
                {FilterPopupMode = FilterPopupMode.CheckedList},
                
            };
            #endregion

            #region Mobile Link URL

            colMLinkUrl = new GridColumn()
            {
                Caption = SR.GetString("AdColumn_MLinkUrl"),
                ToolTip = SR.GetString("AdColumn_MLinkUrl"),
                Width = 150,
                FieldName = PhoenixAdProperty.MobileLinkUrl.ToString(),
                ColumnEdit = txtMLinkUrl,
                VisibleIndex = index++,
                Visible = true,
                OptionsFilter =
                {FilterPopupMode = FilterPopupMode.CheckedList},
                
            };
            #endregion

            #region Mobile Show URL

            colMShowUrl = new GridColumn()
            {
                Caption = SR.GetString("AdColumn_MShowUrl"),
                ToolTip = SR.GetString("AdColumn_MShowUrl"),
                Width = 150,
                FieldName = PhoenixAdProperty.MobileShowUrl.ToString(),
                ColumnEdit = txtMShowUrl,
                VisibleIndex = index++,
                Visible = true,
                OptionsFilter =
                {FilterPopupMode = FilterPopupMode.CheckedList},
                
            };
            #endregion

            #region Status

            colStatus = new GridColumn()
            {
                Caption = SR.GetString("AdColumn_Status"),
                ToolTip = SR.GetString("AdColumn_Status"),
                Width = 80,
                FieldName = PhoenixAdProperty.Status.ToString(),
                ColumnEdit = cboStatus,
                VisibleIndex = index++,
                Visible = true,
                OptionsColumn = {AllowEdit = false},
                OptionsFilter =
                {FilterPopupMode = FilterPopupMode.CheckedList},
                
            };
            #endregion

            #region Pause

            colPaused = new GridColumn()
            {
                Caption = SR.GetString("AdColumn_Pause"),
                ToolTip = SR.GetString("AdColumn_Pause"),
                Width = 100,
                FieldName = PhoenixAdProperty.IsPaused.ToString(),
                ColumnEdit = cboPaused,
                VisibleIndex = index++,
                Visible = true,
                OptionsFilter =
                {FilterPopupMode = FilterPopupMode.CheckedList},
                
            };
            #endregion
            #region campaign name

            colCampaignName = new GridColumn()
            {
                Caption = SR.GetString("AdColumn_CampaignName"),
                ToolTip = SR.GetString("AdColumn_CampaignName"),
                Width = 150,
                FieldName = PhoenixAdProperty.CampaignName.ToString(),
                VisibleIndex = index++,
                OptionsColumn = { AllowEdit = false },
                Visible = true,
                OptionsFilter =
                {FilterPopupMode = FilterPopupMode.CheckedList},
                
            };
            #endregion

            #region ad group name

            colAdGroupName = new GridColumn()
            {
                Caption = SR.GetString("AdColumn_AdGroupName"),
                ToolTip = SR.GetString("AdColumn_AdGroupName"),
                Width = 150,
                FieldName = PhoenixAdProperty.AdGroupName.ToString(),
                VisibleIndex = index++,
                OptionsColumn = { AllowEdit = false },
                Visible = true,
                OptionsFilter =
                {FilterPopupMode = FilterPopupMode.CheckedList},
                
            };
            #endregion

            #region ad group status

            colAdGroupStatus = new GridColumn()
            {
                Caption = SR.GetString("AdColumn_AdGroupStatus"),
                ToolTip = SR.GetString("AdColumn_AdGroupStatus"),
                Width = 80,
                FieldName = PhoenixAdProperty.AdGroupStatus.ToString(),
                ColumnEdit = cboAdGroupStatus,
                VisibleIndex = index++,
                Visible = true,
                OptionsColumn = { AllowEdit = false },
                OptionsFilter =
                {FilterPopupMode = FilterPopupMode.CheckedList},
                
            };
            #endregion

            #region Clicks

            var p = PhoenixAdProperty.Clicks.ToString();
            colClicks = new GridColumn()
                            {
                                Caption = SR.GetString("PerformanceColumn_Clicks"),
                                ToolTip = SR.GetString("PerformanceColumn_Clicks"),
                                FieldName = p,
                                VisibleIndex = index++,
                                OptionsColumn = { AllowEdit = false },
                                Visible = true,
                                DisplayFormat = { FormatType = FormatType.Custom, FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(p) },
                                ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(p),
                                OptionsFilter =
                {FilterPopupMode = FilterPopupMode.CheckedList},
                                
                            };
            #endregion

            #region Impressions

            p = PhoenixAdProperty.Impressions.ToString();
            colImpressions = new GridColumn()
            {
                Caption = SR.GetString("PerformanceColumn_Impressions"),
                ToolTip = SR.GetString("PerformanceColumn_Impressions"),
                FieldName = p,
                VisibleIndex = index++,
                OptionsColumn = { AllowEdit = false },
                Visible = true,
                DisplayFormat = { FormatType = FormatType.Custom, FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(p) },
                ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(p),
                OptionsFilter =
                {FilterPopupMode = FilterPopupMode.CheckedList},
                
            };
            #endregion

            #region Conversions

            p = "TrackingConversionsExtension";
            colConversions = new GridColumn()
            {
                Caption = SR.GetString("PerformanceColumn_Conversions"),
                ToolTip = SR.GetString("PerformanceColumn_Conversions"),
                FieldName = p,
                VisibleIndex = index++,
                OptionsColumn = { AllowEdit = false },
                
                Visible = true,
                DisplayFormat = { FormatType = FormatType.Custom, FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixAdProperty.TotalConversions.ToString()) },
                ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixAdProperty.TotalConversions.ToString()),
                OptionsFilter =
                {FilterPopupMode = FilterPopupMode.CheckedList},
                
            };
            #endregion

            #region Total Cost

            p = PhoenixAdProperty.TotalCost.ToString();
            colTotalCost = new GridColumn()
            {
                Caption = SR.GetString("PerformanceColumn_TotalCost"),
                ToolTip = SR.GetString("PerformanceColumn_TotalCost"),
                FieldName = p,
                VisibleIndex = index++,
                OptionsColumn = { AllowEdit = false },
                Visible = true,
                DisplayFormat = { FormatType = FormatType.Custom, FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(p) },
                ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(p),
                OptionsFilter =
                {FilterPopupMode = FilterPopupMode.CheckedList},
                
            };
            #endregion

            #region Average Position

            p = PhoenixAdProperty.AveragePosition.ToString();
            colAveragePosition = new GridColumn()
            {
                Caption = SR.GetString("PerformanceColumn_AveragePosition"),
                ToolTip = SR.GetString("PerformanceColumn_AveragePosition"),
                FieldName = p,
                VisibleIndex = index++,
                OptionsColumn = { AllowEdit = false },
                Visible = true,
                DisplayFormat = { FormatType = FormatType.Custom, FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(p) },
                ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(p),
                OptionsFilter =
                {FilterPopupMode = FilterPopupMode.CheckedList},
                
            };
            #endregion

            #region Ctr

            p = PhoenixAdProperty.Ctr.ToString();
            colCTR = new GridColumn()
            {
                Caption = SR.GetString("PerformanceColumn_CTR"),
                ToolTip = SR.GetString("PerformanceColumn_CTR"),
                FieldName = p,
                VisibleIndex = index++,
                OptionsColumn = { AllowEdit = false },
                Visible = true,
                DisplayFormat = { FormatType = FormatType.Custom, FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(p) },
                ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(p),
                OptionsFilter =
                {FilterPopupMode = FilterPopupMode.CheckedList},
                
            };
            #endregion

            #region Cpc

            p = PhoenixAdProperty.Cpc.ToString();
            colCPC = new GridColumn()
            {
                Caption = SR.GetString("PerformanceColumn_CPC"),
                ToolTip = SR.GetString("PerformanceColumn_CPC"),
                FieldName = p,
                VisibleIndex = index++,
                OptionsColumn = { AllowEdit = false },
                Visible = true,
                DisplayFormat = { FormatType = FormatType.Custom, FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(p) },
                ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(p),
                OptionsFilter =
                {FilterPopupMode = FilterPopupMode.CheckedList},
                
            };
            #endregion

            #region Conversion Rate

            p = PhoenixAdProperty.TrackingConversionRate.ToString();
            colConversionRate = new GridColumn()
            {
                Caption = SR.GetString("PerformanceColumn_ConversionRate"),
                ToolTip = SR.GetString("PerformanceColumn_ConversionRate"),
                FieldName = p,
                VisibleIndex = index++,
                OptionsColumn = { AllowEdit = false },
                Visible = true,
                DisplayFormat = { FormatType = FormatType.Custom, FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixAdProperty.ConversionRate.ToString()) },
                ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixAdProperty.ConversionRate.ToString()),
                OptionsFilter =
                {FilterPopupMode = FilterPopupMode.CheckedList},
                
            };
            #endregion

            #region Cost Per Conversion

            p = PhoenixAdProperty.TrackingCostPerConversion.ToString();
            colCostPerConversion = new GridColumn()
            {
                Caption = SR.GetString("PerformanceColumn_CostPerConversion"),
                ToolTip = SR.GetString("PerformanceColumn_CostPerConversion"),
                FieldName = p,
                VisibleIndex = index++,
                OptionsColumn = { AllowEdit = false },
                Visible = true,
                DisplayFormat =
                    {
                        FormatType = FormatType.Custom,
                        FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(
                            PhoenixAdProperty.CostPerConversion.
                                ToString())
                    },
                ColumnEdit =
                    PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixAdProperty
                                                                                  .CostPerConversion.ToString()),
                OptionsFilter =
                {FilterPopupMode = FilterPopupMode.CheckedList},
                
            };

            #endregion
        }


        /// <summary>
        /// Closes the in-place title editor only when validation was not cancelled; after a cancel
        /// the editor stays open with its value. A sender that is not a TextEdit is ignored.
        /// </summary>
        private void ValidatingTitle(object sender, CancelEventArgs e)
        {
            var editor = sender as TextEdit;
            if (editor != null && e.Cancel == false)
                editor.Hide();
        }

        /// <summary>
        /// Same close-on-success rule as the title handler, for the first description editor.
        /// </summary>
        private void ValidatingDescription1(object sender, CancelEventArgs e)
        {
            var editor = sender as TextEdit;
            if (editor != null && e.Cancel == false)
                editor.Hide();
        }

        /// <summary>
        /// Same close-on-success rule, for the second description editor.
        /// </summary>
        private void ValidatingDescription2(object sender, CancelEventArgs e)
        {
            var editor = sender as TextEdit;
            if (editor != null && e.Cancel == false)
                editor.Hide();
        }

        /// <summary>
        /// Shared by the desktop and mobile link URL editors, with the same close-on-success rule
        /// as the title handler.
        /// </summary>
        private void ValidatingLinkUrl(object sender, CancelEventArgs e)
        {
            var editor = sender as TextEdit;
            if (editor != null && e.Cancel == false)
                editor.Hide();
        }

        /// <summary>
        /// Shared by the desktop and mobile show URL editors.
        /// </summary>
        private void ValidatingShowUrl(object sender, CancelEventArgs e)
        {
            var editor = sender as TextEdit;
            if (editor != null && e.Cancel == false)
                editor.Hide();
        }

        /// <summary>
        /// Combo-box counterpart of the text handlers. It casts the sender to ImageComboBoxEdit and
        /// hides it only after an uncancelled validation.
        /// </summary>
        private void ValidatingStatus(object sender, CancelEventArgs e)
        {

            var editor = sender as ImageComboBoxEdit;
            if (editor != null && e.Cancel == false)
                editor.Hide();
        }

        /// <summary>
        /// Same rule for the paused combo. This column stays editable, so a valid choice between
        /// enabled and paused closes the editor at once.
        /// </summary>
        private void ValidatingPaused(object sender, CancelEventArgs e)
        {
            var editor = sender as ImageComboBoxEdit;
            if (editor != null && e.Cancel == false)
                editor.Hide();
        }
        #endregion

        #region Constant uses

        /// <summary>
        /// Union merges this wrapper's twelve ad columns into the base list as a set. A column the
        /// base already returns is not listed twice, and the base columns keep their place at the
        /// front.
        /// </summary>
        protected override GridColumn[] GetObjectColumns()
        {
            return base.GetObjectColumns()
                .Union(new[]
                {
                    colCampaignName,colAdGroupName,
                    colAdGroupStatus,colTitle,colDescription1,colDescription2,colLinkUrl,
                    colShowUrl,colMLinkUrl,colMShowUrl,colStatus,colPaused
                })
                .ToArray();
        }

        /// <summary>
        /// Same union pattern for the nine performance columns, appended after whatever the base
        /// returns.
        /// </summary>
        protected override GridColumn[] GetPerformanceColumns()
        {
            return base.GetPerformanceColumns()
                .Union(new[]
                {
                    colClicks,colImpressions,colConversions,colTotalCost,colAveragePosition,colCTR,colCPC,colConversionRate,colCostPerConversion
                })
                .ToArray();
        }

        /// <summary>
        /// The title column is the one handed to the base wrapper for the add-new-row case.
        /// </summary>
        protected override GridColumn GetDefaultAddNewRowColumn()
        {
            return colTitle;
        }

        /// <summary>
        /// Only the three currency columns (total cost, cost per conversion and CPC) take the new
        /// culture as their format provider; counts and percentages keep their existing formatting.
        /// The base runs afterwards, with these formats already set.
        /// </summary>
        protected override void OnCultureChanged(EventArgs e)
        {
            this.colTotalCost.DisplayFormat.Format = this.Culture;
            this.colCostPerConversion.DisplayFormat.Format = this.Culture;
            this.colCPC.DisplayFormat.Format = this.Culture;
            base.OnCultureChanged(e);
        }
        #endregion
    }
}
