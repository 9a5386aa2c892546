/*
 * Sets up a DevExpress grid view that lists keyword rows. It builds the keyword, parent ad group,
 * parent campaign and performance columns, and hooks the wrapped view's display-text, cell-draw
 * and editor events. The constructor creates every column before it subscribes any handler,
 * because each handler chooses what to do by comparing the event's column against these fields.
 * The overrides give the base wrapper the object and performance column sets, the filter popups,
 * the rule for whether an editor may open, and the tooltips. Most columns are read-only, and the
 * keyword word can be edited only while the row's LocalStatus is Editing.
 */
namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Wrappers
{
   using System;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Drawing;
   using System.Linq;
   using VeldaBex.Concert.Common.UI;
   using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
   using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.Extension;
   using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls;
   using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.CustomColumnFilterPopup;
   using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.ObjectUtils;
   using VeldaBex.Concert.SEMObjectEditing;
   using VeldaBex.Concert.SEMObjects;
   using VeldaBex.Concert.StringManagement.Fenvitor;
   using DevExpress.Utils;
   using DevExpress.XtraEditors;
   using DevExpress.XtraEditors.Controls;
   using DevExpress.XtraEditors.Repository;
   using DevExpress.XtraGrid;
   using DevExpress.XtraGrid.Columns;
   using DevExpress.XtraGrid.Views.Base;
   using DevExpress.XtraGrid.Views.Grid;

   /// <summary>
   /// Grid wrapper for FenvitorKeyword rows. Column identity is the shared state here: the filter
   /// popups, display text, editor gating and tooltips all find their column by reference or by
   /// FieldName against the fields set in InitializeColumns.
   /// </summary>
   public class FenvitorKeywordGridViewWrapper : FenvitorGridViewWrapperBase<FenvitorKeyword>
   {
       #region Columns

       /// <summary>
       /// Points to the same GridColumn object as colKeywordName. GetDefaultAddNewRowColumn returns
       /// it, and the keyword word is also the only field that CustomCellShowingEditor opens for
       /// negative row handles.
       /// </summary>
       private GridColumn defaultAddNewRowColumn;

       private GridColumn colKeywordName;

       private GridColumn colKeywordStatus;

       private GridColumn colPause;

       private GridColumn colBid;

       private GridColumn colQuality;

       private GridColumn colMatchType;

       private GridColumn colDestinationURL;

       private GridColumn colAdGroupName;

       private GridColumn colAdGroupStatus;

       private GridColumn colCampaignStatus;

       private GridColumn colCampaignName;
       #endregion

       public FenvitorKeywordGridViewWrapper(GridView gridView)
           : base(gridView)
       {
           // Columns must exist before the handlers below are attached, since every handler
           // compares e.Column against these fields; a null field would never match.
           this.InitializeColumns();
           this.Wrapping.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(Wrapping_CustomColumnDisplayText);
           this.Wrapping.CustomDrawCell += new RowCellCustomDrawEventHandler(Wrapping_CustomDrawCell);
           this.Wrapping.CustomRowCellEditForEditing += new CustomRowCellEditEventHandler(Wrapping_CustomRowCellEditForEditing);
       }

       /// <summary>
       /// Gives each known column its own filter popup and marks the event handled. Text columns
       /// get a captioned text filter. Bid, cost and CPC get a currency filter with 2 decimals,
       /// clicks and impressions an integer filter, and CTR a percent filter. Enum columns get a
       /// checked list built from an option dictionary. Columns not listed here fall straight
       /// through to the base handler.
       /// </summary>
       protected override void OnCustomColumnFilterPopup(CustomColumnFilterPopupEventArgs e)
       {
           if (e.Column == this.colKeywordName)
           {
               e.CustomPopup = new CustomColumnFilterTextEditingControl() { Caption = "关键词名称" };
               e.Handled = true;
           }
           else if (e.Column == this.colPause)
           {
               // Turns each dictionary entry into a filter option: the Key is the filter value and
               // the Value is the text the user sees. The same pattern is repeated for every enum
               // column below.
               var opts = new List<CustomColumnFilterObject>();
               foreach (var item in FenvitorCampaignEditingUtils.Pause)
               {
                   opts.Add(new CustomColumnFilterObject { DisplayText = item.Value, Value = item.Key });
               }

               e.CustomPopup = new CustomcolumnFilterEnumEditingControl(opts) { Title = "启用/暂停信息" };
               e.Handled = true;
           }
           else if (e.Column == this.colBid)
           {
               e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Currency, 2) { Caption = "出价" };
               e.Handled = true;
           }
           else if (e.Column == this.colQuality)
           {
               e.CustomPopup = new CustomColumnFilterQualityScoreEditingControl() { Caption = "质量度" };
               e.Handled = true;
           }
           else if (e.Column == this.colDestinationURL)
           {
               e.CustomPopup = new CustomColumnFilterTextEditingControl() { Caption = "链接网址" };
               e.Handled = true;
           }
           else if (e.Column == this.colCampaignName)
           {
               e.CustomPopup = new CustomColumnFilterTextEditingControl() { Caption = "推广计划名称" };
               e.Handled = true;
           }
           else if (e.Column == this.colAdGroupName)
           {
               e.CustomPopup = new CustomColumnFilterTextEditingControl() { Caption = "推广组名称" };
               e.Handled = true;
           }
           else if (e.Column == this.colAdGroupStatus)
           {
               var opts = new List<CustomColumnFilterObject>();
               foreach (var item in FenvitorAdGroupEditingUtils.AdGroupStatusOptions)
               {
                   opts.Add(new CustomColumnFilterObject { DisplayText = item.Value, Value = item.Key });
               }

               e.CustomPopup = new CustomcolumnFilterEnumEditingControl(opts) { Title = SR.GetString("AdGroupGrid_StatusCaption") };
               e.Handled = true;
           }
           else if (e.Column == this.colKeywordStatus)
           {
               var opts = new List<CustomColumnFilterObject>();
               foreach (var item in FenvitorKeywordEditingUtils.KeywordStatusOptions)
               {
                   opts.Add(new CustomColumnFilterObject { DisplayText = item.Value, Value = item.Key });
               }

               e.CustomPopup = new CustomcolumnFilterEnumEditingControl(opts) { Title = SR.GetString("KeywordGrid_StatusCaption") };
               e.Handled = true;
           }
           else if (e.Column == this.colMatchType)
           {
               var opts = new List<CustomColumnFilterObject>();
               foreach (var item in FenvitorKeywordEditingUtils.MatchTypeOptions)
               {
                   opts.Add(new CustomColumnFilterObject { DisplayText = item.Value, Value = item.Key });
               }

               e.CustomPopup = new CustomcolumnFilterEnumEditingControl(opts) { Title = SR.GetString("KeywordGrid_MatchTypeCaption") };
               e.Handled = true;
           }
           else if (e.Column == this.colCampaignStatus)
           {
               var opts = new List<CustomColumnFilterObject>();
               foreach (var item in FenvitorCampaignEditingUtils.CampaignStatusOptions)
               {
                   opts.Add(new CustomColumnFilterObject { DisplayText = item.Value, Value = item.Key });
               }

               e.CustomPopup = new CustomcolumnFilterEnumEditingControl(opts) { Title = SR.GetString("CampaignGrid_StatusCaption") };
               e.Handled = true;
           }
           else if (e.Column == this.colClicks)
           {
               // Performance columns take their popup caption from the column's own caption, which
               // InitializeColumns reads from localized strings.
               e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Integer, 0) { Caption = e.Column.Caption };
               e.Handled = true;
           }
           else if (e.Column == this.colImpressions)
           {
               e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Integer, 0) { Caption = e.Column.Caption };
               e.Handled = true;
           }
           else if (e.Column == this.colTotalCost)
           {
               e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Currency, 2) { Caption = e.Column.Caption };
               e.Handled = true;
           }
           else if (e.Column == this.colCTR)
           {
               e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Percent, 2) { Caption = e.Column.Caption };
               e.Handled = true;
           }
           else if (e.Column == this.colCPC)
           {
               e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Currency, 2) { Caption = e.Column.Caption };
               e.Handled = true;
           }

           // The base runs for every column, including ones handled above, so it sees e.Handled
           // and e.CustomPopup already set.
           base.OnCustomColumnFilterPopup(e);
       }

       /// <summary>
       /// Runs when the view picks an editor for a cell. It toggles AllowEdit on the shared
       /// keyword-name column per row, so the setting left behind is the one from the row the view
       /// asked about last.
       /// </summary>
       private void Wrapping_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
       {
           if (e.Column == this.colKeywordName)
           {
               // The row is cast to FenvitorAdGroup even though this grid shows FenvitorKeyword rows. When
               // the cast yields null, the handler returns and the column's AllowEdit is left as
               // it was.
               var row = this.Wrapping.GetRow(e.RowHandle) as FenvitorAdGroup;
               if (row == null)
               {
                   return;
               }

               // Editable only while the row is in the Editing local state; any other status makes
               // the name column read-only.
               e.Column.OptionsColumn.AllowEdit = row.LocalStatus == SEMObjectStatus.Editing;
           }
       }

       /// <summary>
       /// Matches the bid column by field name, MaxPrice, and greys out bids that are missing or
       /// not positive, for example a cell value of 0 or -1.5. These are the same bids that the
       /// display-text handler replaces with the inherit-price text.
       /// </summary>
       void Wrapping_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
       {
           if (string.Compare(e.Column.FieldName, FenvitorKeywordProperty.MaxPrice.ToString()) == 0)
           {
               if ((e.CellValue == null || Convert.ToDouble(e.CellValue) <= 0))
               {
                   e.Appearance.ForeColor = Color.Gray;
               }
           }
       }
   
       /// <summary>
       /// Adds nothing of its own; all cell styling comes from the base implementation.
       /// </summary>
       protected override void CustomCellStyle(FenvitorKeyword item, string fieldName, object cellValue, AppearanceObject appearance)
       {
           base.CustomCellStyle(item, fieldName, cellValue, appearance);
       }

       /// <summary>
       /// Rewrites the shown text of the pause, match type, URL and bid columns from the keyword
       /// object itself rather than from the raw cell value. Every other column keeps the text the
       /// view produced.
       /// </summary>
       private void Wrapping_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
       {
           // Skips events for columns with a negative handle, so only columns with a valid handle
           // get custom text.
           if (e.Column.ColumnHandle < 0)
           {
               return;
           }

           // Rows that do not resolve to a FenvitorKeyword keep their default text.
           var obj = this.Wrapping.GetRow(e.RowHandle) as FenvitorKeyword;
           if (obj == null)
           {
               return;
           }

           if (e.Column == this.colPause)
           {
               e.DisplayText = obj.Pause.GetPause();
           }
           else if (e.Column == this.colMatchType)
           {
               e.DisplayText = obj.MatchType.GetMatchType();
           }
           else if (e.Column == this.colDestinationURL)
           {
               // An empty URL and the literal "-1" are both shown as a blank cell; any other URL
               // keeps its default text.
               if (string.IsNullOrEmpty(obj.DestinationUrl) || string.Compare(obj.DestinationUrl, "-1") == 0)
               {
                   e.DisplayText = string.Empty;
               }
           }
           else if (e.Column == this.colBid)
           {
               // A null or non-positive Price shows the inherit-price text, for example Price = 0
               // gives KeywordEditing_InheritPrice. A positive Price, such as 1.5, is formatted by
               // GetPriceDisplayText.
               if (obj.Price == null || obj.Price <= 0)
               {
                   e.DisplayText = SR.GetString("KeywordEditing_InheritPrice");
               }
               else
               {
                   e.DisplayText = FenvitorKeywordEditingUtils.GetPriceDisplayText((double)obj.Price);
               }
           }

       }

       /// <summary>
       /// The base wrapper uses this column when adding a new row; here it is the keyword name.
       /// </summary>
       protected override GridColumn GetDefaultAddNewRowColumn()
       {
           return this.defaultAddNewRowColumn;
       }

       /// <summary>
       /// In-place validator for the keyword name editor. It closes the editor once validation is
       /// not cancelled and ignores any sender that is not a TextEdit.
       /// </summary>
       private void ValidateName(object sender, CancelEventArgs e)
       {
           var txt = sender as TextEdit;
           if (txt != null)
           {
               if (!e.Cancel)
               {
                   txt.Hide();
               }
           }
       }

       /// <summary>
       /// Builds every column and assigns visible indexes in creation order, starting at 2. That
       /// gives name 2, status 3, pause 4, bid 5, quality 6, match type 7, URL 8, campaign name 9,
       /// ad group name 10, ad group status 11, campaign status 12, clicks 13, impressions 14,
       /// total cost 15, CTR 16 and CPC 17. Inserting a column in the middle shifts the index of
       /// every column after it.
       /// </summary>
       private void InitializeColumns()
       {
           var nextVisibleIndex = 2;
           ColumnEditors.CreateComboBoxEditor(TextEditStyles.DisableTextEditor, new[] {
               new ImageComboBoxItem("已跟踪", true),
               new ImageComboBoxItem("未跟踪", false) }
               );

           // The same object is stored as both the name column and the default add-new-row column,
           // so a change made through either field affects both.
           this.defaultAddNewRowColumn = colKeywordName = new GridColumn()
           {
               Caption = SR.GetString("KeywordGrid_NameCaption"),
               ToolTip = SR.GetString("KeywordGrid_NameToolTip"),
               FieldName = FenvitorKeywordProperty.Word.ToString(),
               Width = 150,
               VisibleIndex = nextVisibleIndex++,
               ColumnEdit = ColumnEditors.CreateTextEditor(DefaultBoolean.False, 100, ValidateName)
           };

           colKeywordName.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

           var repositoryEnumComboBox = new RepositoryItemImageComboBox();
           // The combo items use the option key cast to int as their value, so a cell value is
           // shown by its description only when StatusExtension yields a matching int.
           repositoryEnumComboBox.Items.AddRange(FenvitorKeywordEditingUtils.KeywordStatusOptions.Select(p => new ImageComboBoxItem { Value = (int)p.Key, Description = p.Value }).ToArray());

           colKeywordStatus = new GridColumn
           {
               Caption = SR.GetString("KeywordGrid_StatusCaption"),
               ToolTip = SR.GetString("KeywordGrid_StatusToolTip"),
               FieldName = "StatusExtension",
               ColumnEdit = repositoryEnumComboBox,
               Width = 80,
               VisibleIndex = nextVisibleIndex++
           };
           colKeywordStatus.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;
           // Status is display-only; users cannot change it from the grid.
           colKeywordStatus.OptionsColumn.AllowEdit = false;

           var repositoryPauseGenericData = ColumnEditors.CreateComboBoxEditor(TextEditStyles.DisableTextEditor, FenvitorObjectEditingUtils.StatusOptions.Select(p => new ImageComboBoxItem { Description = p.Value, Value = p.Key }).ToArray());

           // SortMode is Value, so rows sort by the underlying pause value rather than by the text
           // the display-text handler writes.
           colPause = new GridColumn
           {
               Caption = SR.GetString("AdColumn_Pause"),
               ToolTip = SR.GetString("AdColumn_Pause"),
               FieldName = FenvitorKeywordProperty.Pause.ToString(),
               SortMode = ColumnSortMode.Value,
               Width = 85,
               VisibleIndex = nextVisibleIndex++,
               ColumnEdit = repositoryPauseGenericData
           };
           colPause.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

           // Two-decimal number editor for the bid; ValidateBid closes it once validation passes.
           var numberEditor = ColumnEditors.CreateNumberEditor(2, ValidateBid);

           colBid = new GridColumn
           {
               Caption = SR.GetString("KeywordGrid_BidCaption"),
               ToolTip = SR.GetString("KeywordGrid_BidToolTip"),
               FieldName = FenvitorKeywordProperty.MaxPrice.ToString(),
               Width = 80,
               VisibleIndex = nextVisibleIndex++,
               ColumnEdit = numberEditor
           };
           colBid.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;
           // The bid column is added to ImeOffColumns, which the base wrapper provides.
           ImeOffColumns.Add(colBid);

           var repositoryQualityScore = new RepositoryItemImageComboBox();

           repositoryQualityScore.Items.AddRange(FenvitorKeywordEditingUtils.KeywordQualityOptions.Select(p => new ImageComboBoxItem { Value = (int)p.Key, Description = p.Value }).ToArray());

           // The quality column shows an image, QualityScoreImage. NullText is a single space, so
           // a row without an image shows a blank cell.
           var repositoryFactor = new RepositoryItemPictureEdit { NullText = " " };

           colQuality = new GridColumn
           {
               Caption = SR.GetString("KeywordGrid_QualityCaption"),
               ToolTip = SR.GetString("KeywordGrid_QualityToolTip"),
               FieldName = "QualityScoreImage",
               FieldNameSortGroup = FenvitorKeywordProperty.QualityScore.ToString(),
               ColumnEdit = repositoryFactor,
               VisibleIndex = nextVisibleIndex++,
               Width = 80
           };
           // Fixed width and read-only: the quality score is only shown, never edited, in this
           // grid.
           colQuality.OptionsColumn.FixedWidth = true;
           colQuality.OptionsColumn.AllowEdit = false;
           // With FilterBySortField on, filtering uses the sort field rather than the image value.
           colQuality.OptionsFilter.FilterBySortField = DefaultBoolean.True;
           colQuality.OptionsColumn.AllowSort = DefaultBoolean.True;
           colQuality.FilterMode = ColumnFilterMode.Value;
           colQuality.OptionsFilter.AllowFilter = true;
           colQuality.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;
           // This replaces the FieldNameSortGroup set in the initializer, so sorting, grouping
           // and, through FilterBySortField, filtering all end up using QualityScoreSortBy.
           colQuality.FieldNameSortGroup = "QualityScoreSortBy";

           var repositoryQualityScoreAndExtension = ColumnEditors.CreateComboBoxEditor(TextEditStyles.DisableTextEditor, FenvitorKeywordEditingUtils.MatchTypeOptions.Select(p => new ImageComboBoxItem { Description = p.Value, Value = (int)p.Key }).ToArray());

           // MatchTypeExtension holds the value the combo matches against its int keys. The text
           // shown comes from GetMatchType in the display-text handler, and sorting uses the raw
           // value.
           colMatchType = new GridColumn
           {
               Caption = SR.GetString("KeywordGrid_MatchTypeCaption"),
               ToolTip = SR.GetString("KeywordGrid_MatchTypeToolTip"),
               FieldName = "MatchTypeExtension",
               SortMode = ColumnSortMode.Value,
               Width = 80,
               VisibleIndex = nextVisibleIndex++,
               ColumnEdit = repositoryQualityScoreAndExtension
           };
           colMatchType.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

           // The URL editor goes through ValidateURL, which stops a tracked keyword from having
           // its link cleared.
           var repositoryEditURL = ColumnEditors.CreateTextEditor(DefaultBoolean.False, 1024, ValidateURL);
           var repsitoryEditUrl = ColumnEditors.CreateTextEditor(DefaultBoolean.False, 1024, ValidateURL);
           colDestinationURL = new GridColumn
           {
               Caption = "链接网址",
               ToolTip = SR.GetString("KeywordGrid_DestinationURLToolTip"),
               FieldName = FenvitorKeywordProperty.DestinationUrl.ToString(),
               Width = 200,
               VisibleIndex = nextVisibleIndex++,
               ColumnEdit = repositoryEditURL
           };
           colDestinationURL.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

           // The campaign name column reads FenvitorCampaignName from each keyword through the
           // selector it is given. It is read-only, like the other parent ad group and campaign
           // columns below.
           colCampaignName = new ExtensionGridColumn<FenvitorKeyword>(FenvitorKeywordProperty.FenvitorCampaignName.ToString(), p => p.FenvitorCampaignName)
           {
               Caption = SR.GetString("CampaignGrid_NameCaption"),
               ToolTip = SR.GetString("CampaignGrid_NameToopTip"),
               FieldName = FenvitorKeywordProperty.FenvitorCampaignName.ToString(),
               Width = 100,
               VisibleIndex = nextVisibleIndex++
           };
           colCampaignName.OptionsColumn.AllowEdit = false;
           colCampaignName.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

           colAdGroupName = new ExtensionGridColumn<FenvitorKeyword>(FenvitorKeywordProperty.FenvitorAdGroupName.ToString(), p => p.FenvitorAdGroupName)
           {
               Caption = SR.GetString("AdGroupGrid_AdGroupNameCaption"),
               ToolTip = SR.GetString("AdGroupGrid_AdGroupNameToolTip"),
               FieldName = FenvitorKeywordProperty.FenvitorAdGroupName.ToString(),
               Width = 100,
               VisibleIndex = nextVisibleIndex++
           };
           colAdGroupName.OptionsColumn.AllowEdit = false;
           colAdGroupName.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

           // The ad group status combo maps the int-cast option key to its description, following
           // the same pattern as the keyword status column.
           var reposytoryRepositoryAdGroupStatus = new RepositoryItemImageComboBox();
           reposytoryRepositoryAdGroupStatus.Items.AddRange(FenvitorAdGroupEditingUtils.AdGroupStatusOptions.Select(p => new ImageComboBoxItem { Value = (int)p.Key, Description = p.Value }).ToArray());
           colAdGroupStatus = new ExtensionGridColumn<FenvitorKeyword>(FenvitorKeywordProperty.FenvitorAdGroupStatus.ToString(), p => p.FenvitorAdGroupStatus)
           {
               Caption = SR.GetString("KeywordGrid_AdGroupStatusCaption"),
               ToolTip = SR.GetString("KeywordGrid_AdGroupStatusCaption"),
               FieldName = FenvitorKeywordProperty.FenvitorAdGroupStatus.ToString(),
               ColumnEdit = reposytoryRepositoryAdGroupStatus,
               Width = 80,
               VisibleIndex = nextVisibleIndex++,
           };
           colAdGroupStatus.OptionsColumn.AllowEdit = false;
           colAdGroupStatus.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

           var reposytoryRepositoryCampaignStatus = new RepositoryItemImageComboBox();
           reposytoryRepositoryCampaignStatus.Items.AddRange(FenvitorCampaignEditingUtils.CampaignStatusOptions.Select(p => new ImageComboBoxItem { Value = (int)p.Key, Description = p.Value }).ToArray());
           // This caption and tooltip are literal text rather than a localized resource lookup.
           colCampaignStatus = new ExtensionGridColumn<FenvitorKeyword>(FenvitorKeywordProperty.FenvitorCampaignStatus.ToString(), p => p.FenvitorCampaignStatus)
           {
               Caption = "推广计划状态",
               ToolTip = "推广计划状态",
               FieldName = FenvitorKeywordProperty.FenvitorCampaignStatus.ToString(),
               ColumnEdit = reposytoryRepositoryCampaignStatus,
               Width = 80,
               VisibleIndex = nextVisibleIndex++,
           };
           colCampaignStatus.OptionsColumn.AllowEdit = false;
           colCampaignStatus.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

           // Each performance column is read-only. It takes its custom display format and its edit
           // repository from FenvitorObjectEditingUtils, keyed by the property name, so clicks and
           // cost can format differently.
           colClicks = new GridColumn
           {
               Caption = SR.GetString("PerformanceColumn_Clicks"),
               ToolTip = SR.GetString("PerformanceColumn_Clicks"),
               FieldName = FenvitorKeywordProperty.Clicks.ToString(),
               Width = 80,
               VisibleIndex = nextVisibleIndex++
           };
           colClicks.OptionsColumn.AllowEdit = false;
           colClicks.DisplayFormat.FormatType = FormatType.Custom;
           colClicks.DisplayFormat.FormatString = FenvitorObjectEditingUtils.GetPerformanceFormat(FenvitorKeywordProperty.Clicks.ToString());
           colClicks.Visible = true;
           colClicks.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(FenvitorKeywordProperty.Clicks.ToString());
           colClicks.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

           colImpressions = new GridColumn
           {
               Caption = SR.GetString("PerformanceColumn_Impressions"),
               ToolTip = SR.GetString("PerformanceColumn_Impressions"),
               FieldName = FenvitorKeywordProperty.Impressions.ToString(),
               Width = 80,
               VisibleIndex = nextVisibleIndex++
           };
           colImpressions.OptionsColumn.AllowEdit = false;
           colImpressions.DisplayFormat.FormatType = FormatType.Custom;
           colImpressions.DisplayFormat.FormatString = FenvitorObjectEditingUtils.GetPerformanceFormat(FenvitorKeywordProperty.Impressions.ToString());
           colImpressions.Visible = true;
           colImpressions.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(FenvitorKeywordProperty.Impressions.ToString());
           colImpressions.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

           colTotalCost = new GridColumn
           {
               Caption = SR.GetString("PerformanceColumn_TotalCost"),
               ToolTip = SR.GetString("PerformanceColumn_TotalCost"),
               FieldName = FenvitorKeywordProperty.Cost.ToString(),
               Width = 80,
               VisibleIndex = nextVisibleIndex++
           };
           colTotalCost.OptionsColumn.AllowEdit = false;
           colTotalCost.DisplayFormat.FormatType = FormatType.Custom;
           colTotalCost.DisplayFormat.FormatString = FenvitorObjectEditingUtils.GetPerformanceFormat(FenvitorKeywordProperty.Cost.ToString());
           colTotalCost.Visible = true;
           colTotalCost.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(FenvitorKeywordProperty.Cost.ToString());
           colTotalCost.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

           colCTR = new GridColumn
           {
               Caption = SR.GetString("PerformanceColumn_CTR"),
               ToolTip = SR.GetString("PerformanceColumn_CTR"),
               FieldName = FenvitorKeywordProperty.Ctr.ToString(),
               Width = 100,
               VisibleIndex = nextVisibleIndex++
           };
           colCTR.OptionsColumn.AllowEdit = false;
           colCTR.DisplayFormat.FormatType = FormatType.Custom;
           colCTR.DisplayFormat.FormatString = FenvitorObjectEditingUtils.GetPerformanceFormat(FenvitorKeywordProperty.Ctr.ToString());
           colCTR.Visible = true;
           colCTR.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(FenvitorKeywordProperty.Ctr.ToString());
           colCTR.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

           // Unlike the other performance columns, CPC sets no Width and keeps the column's
           // default width.
           colCPC = new GridColumn
           {
               Caption = SR.GetString("PerformanceColumn_CPC"),
               ToolTip = SR.GetString("PerformanceColumn_CPC"),
               FieldName = FenvitorKeywordProperty.PcCpc.ToString(),
               VisibleIndex = nextVisibleIndex++
           };
           colCPC.OptionsColumn.AllowEdit = false;
           colCPC.Visible = true;
           colCPC.DisplayFormat.FormatType = FormatType.Custom;
           colCPC.DisplayFormat.FormatString = FenvitorObjectEditingUtils.GetPerformanceFormat(FenvitorKeywordProperty.PcCpc.ToString());
           colCPC.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(FenvitorKeywordProperty.PcCpc.ToString());
           colCPC.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;
       }

       /// <summary>
       /// Appends this grid's object columns to the base set. Union keeps the base columns first,
       /// keeps each listed column only once, and drops any that the base list already holds.
       /// </summary>
       protected override GridColumn[] GetObjectColumns()
       {
           return base.GetObjectColumns().
               Union(new[] { this.colKeywordName, colKeywordStatus, colPause, colBid, colQuality, colMatchType, colDestinationURL, colAdGroupName, colAdGroupStatus, colCampaignStatus, colCampaignName }).ToArray();
       }

       /// <summary>
       /// Adds the five keyword performance columns to whatever performance columns the base
       /// supplies.
       /// </summary>
       protected override GridColumn[] GetPerformanceColumns()
       {
           return base.GetPerformanceColumns().Union(new[] { this.colClicks, colImpressions, colTotalCost, colCTR, colCPC }).ToArray();
       }

       /// <summary>
       /// Decides whether a cell may open an editor. Negative row handles allow only the Word
       /// field. On data rows the keyword name is blocked unless the item is in Editing status, and
       /// every other case is passed to the base.
       /// </summary>
       protected override bool CustomCellShowingEditor(FenvitorKeyword item, string fieldName, object value, int rowHandle)
       {
           if (rowHandle < 0)
           {
               // The name column's FieldName is Word, so this is the same column
               // GetDefaultAddNewRowColumn returns.
               if (fieldName == FenvitorKeywordProperty.Word.ToString())
               {
                   return true;
               }

               return false;
           }

           // Compared ignoring case. A null item is not blocked here and is left to the base
           // decision.
           if (string.Equals(this.colKeywordName.FieldName, fieldName, StringComparison.InvariantCultureIgnoreCase))
           {
               if (item != null)
               {
                   if (item.LocalStatus != SEMObjectStatus.Editing)
                   {
                       return false;
                   }
               }
           }

           return base.CustomCellShowingEditor(item, fieldName, value, rowHandle);
       }

       /// <summary>
       /// Adds nothing to the base culture handling. Captions and tooltips are read from resources
       /// only once, in InitializeColumns.
       /// </summary>
       protected override void OnCultureChanged(EventArgs e)
       {
           base.OnCultureChanged(e);
       }

       /// <summary>
       /// For the quality column this returns the item's HTML tooltip. If that tooltip is null, or
       /// for any other column, it falls back to the base tooltip.
       /// </summary>
       protected override string GetTooltip(FenvitorKeyword item, string fieldName)
       {
           string tip = null;
           // The null check on colQuality guards calls that arrive before InitializeColumns has
           // run.
           if (item != null && this.colQuality != null && fieldName == this.colQuality.FieldName)
           {
               tip = item.QualityScoreHtmlToolTip;
           }

           return tip ?? base.GetTooltip(item, fieldName);
       }

       /// <summary>
       /// Bid editor validator: once validation is not cancelled it closes the CalcEdit; other
       /// sender types are ignored.
       /// </summary>
       private void ValidateBid(object sender, CancelEventArgs e)
       {
           var edit = sender as CalcEdit;
           if (edit != null)
           {
               if (!e.Cancel)
               {
                   edit.Hide();
               }
           }
       }

       /// <summary>
       /// URL editor validator. When the focused keyword has a TrackingId and the user has emptied
       /// the URL, it shows a warning naming the keyword and undoes the edit. It never sets
       /// e.Cancel itself, so the editor then closes holding the restored text.
       /// </summary>
       private void ValidateURL(object sender, CancelEventArgs e)
       {
           TextEdit edit = sender as TextEdit;
           if (edit != null)
           {
               // The keyword is read from the focused row, which is the row whose URL cell is
               // being edited.
               FenvitorKeyword keyword = this.Wrapping.GetRow(this.Wrapping.FocusedRowHandle) as FenvitorKeyword;
               if (keyword.TrackingId != null && string.IsNullOrEmpty(edit.Text))
               {
                   // The message format gets the keyword's Word as its argument, and the box has
                   // OK only with a warning icon.
                   SimpleMessageBox.Show(string.Format(SR.GetString("KeywordGrid_Delete_Link_URL_Error"), keyword.Word), SR.GetString("Warning"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                   edit.Undo();
               }

               if (!e.Cancel)
               {
                   edit.Hide();
               }
           }
       }
   }
}
