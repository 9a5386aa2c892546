/*
 * Sets up a DevExpress grid view that lists keyword rows of type PhoenixOrderItem, with one column
 * per keyword field plus read-only performance figures. The constructor builds every column first
 * and only then subscribes the display-text, draw-cell and per-row edit handlers, because each
 * handler picks its case by comparing e.Column against the column fields by reference. The base
 * wrapper calls the protected overrides for filter popups, cell style, editor gating, tooltips,
 * culture changes and the lists of object and performance columns. The keyword name column is
 * shared state: it is also the new-row column and the only column whose editing depends on a row's
 * LocalStatus.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.CustomColumnFilterPopup;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.StringManagement;
using VeldaBex.Concert.StringManagement.Phoenix;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Collections.Generic;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Wrappers
{
    /// <summary>
    /// Adds keyword-specific columns and behaviour on top of the generic Phoenix grid wrapper. It
    /// works only through the base members Wrapping, ImeOffColumns and Culture, plus the overridden
    /// hooks.
    /// </summary>
    public class PhoenixKeywordGridViewWrapper : PhoenixGridViewWrapperBase<PhoenixOrderItem>
    {
        /// <summary>
        /// Holds the same GridColumn instance as colKeywordName once InitializeColumns has run.
        /// GetDefaultAddNewRowColumn hands it to the base.
        /// </summary>
        private GridColumn defaultAddNewRowColumn;
        /// <summary>
        /// Every column field is null until InitializeColumns assigns it in the constructor. The
        /// event handlers and overrides compare columns by reference, so each field must keep the
        /// instance that was built there.
        /// </summary>
        private GridColumn colKeywordName;
        private GridColumn colKeywordStatus;
        private GridColumn colPause;
        private GridColumn colBid;
        private GridColumn colQuality;
        private GridColumn colMatchType;
        private GridColumn colDestinationURL;
        private GridColumn colAdGroupName;
        private GridColumn colAdGroupStatus;
        private GridColumn colCampaignName;
        private GridColumn colTrackingURL;
        /// <summary>
        /// Read-only column that shows a "#" marker for tracked rows. Its text is set in two
        /// places: a custom display format and Wrapping_CustomColumnDisplayText.
        /// </summary>
        private GridColumn colTrackingStatus;
        private GridColumn colMDestinationURL;
        private GridColumn colMTrackingURL;
        /// <summary>
        /// From here to the end of the list are performance columns. They are all read-only and are
        /// reported through GetPerformanceColumns rather than GetObjectColumns.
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
        /// The base constructor runs before this body, so Wrapping can be used here. The columns
        /// have to exist before the handlers are attached. A handler that fired earlier would
        /// compare e.Column against null fields and match nothing.
        /// </summary>
        public PhoenixKeywordGridViewWrapper(GridView gridView)
            : base(gridView)
        {
            // Initialize columns
            InitializeColumns();

            // Hook up events
            Wrapping.CustomColumnDisplayText += Wrapping_CustomColumnDisplayText;
            // Greys out the bid cell when the price is missing or not positive. This matches the
            // inherit-price text that the display handler shows for the same values.
            Wrapping.CustomDrawCell += Wrapping_CustomDrawCell;
            // Switches AllowEdit on the keyword name column each time a cell editor is requested
            // for a row.
            Wrapping.CustomRowCellEditForEditing += Wrapping_CustomRowCellEditForEditing;
        }

        #region Custom Column Filter Popup
        /// <summary>
        /// Each listed column gets its own filter popup and is marked handled. The base handler
        /// still runs last for every column.
        /// </summary>
        protected override void OnCustomColumnFilterPopup(CustomColumnFilterPopupEventArgs e)
        {
            // Columns are matched by reference, in order. A column that matches none of the
            // branches leaves e.CustomPopup and e.Handled as they were, so the base handler alone
            // decides its popup.
            if (e.Column == colTrackingStatus)
            {
                // The captions and item texts of this popup are literal strings. They are not
                // looked up through SR, so they do not change with the resource language.
                e.CustomPopup = new CustomColumnFilterBooleanEditingControl
                {
                    Caption = "追踪状态",
                    ItemDescriptionAll = "全部",
                    ItemDescriptionTrue = "已追踪",
                    ItemDescriptionFalse = "未追踪"
                };
                e.Handled = true;
            }
            else if (e.Column == colKeywordName)
            {
                // Free-text filter for the keyword name. The other text columns below use the same
                // control with only the caption changed.
                e.CustomPopup = new CustomColumnFilterTextEditingControl
                {
                    Caption = "关键词名称"
                };
                e.Handled = true;
            }
            else if (e.Column == colPause)
            {
                // True is labelled as the paused state and False as the enabled state, so the
                // filter follows the row's Pause value directly.
                e.CustomPopup = new CustomColumnFilterBooleanEditingControl
                {
                    Caption = "启用/暂停信息",
                    ItemDescriptionAll = "全部",
                    ItemDescriptionTrue = "暂停",
                    ItemDescriptionFalse = "启用"
                };
                e.Handled = true;
            }
            else if (e.Column == colBid)
            {
                // Bid filters are entered as currency with two decimals, matching the bid editor's
                // precision.
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(
                        CustomColumnFilterNumericEditingControl.NumericEditType.Currency, 2)
                        {
                            Caption = "出价"
                        
                        };
                e.Handled = true;
            }
            else if (e.Column == colQuality)
            {
                // The quality column shows an image, so its filter uses a dedicated quality score
                // control and not a numeric or text one.
                e.CustomPopup = new CustomColumnFilterQualityScoreEditingControl
                {
                    Caption = "质量度"
                };
                e.Handled = true;
            }
            else if (e.Column == colDestinationURL)
            {
                e.CustomPopup = new CustomColumnFilterTextEditingControl()
                {
                    Caption = "访问URL"
                };
                e.Handled = true;
            }
            else if (e.Column == colMDestinationURL)
            {
                e.CustomPopup = new CustomColumnFilterTextEditingControl()
                {
                    Caption = "移动访问URL"
                };
                e.Handled = true;
            }
            else if (e.Column == colCampaignName)
            {
                e.CustomPopup = new CustomColumnFilterTextEditingControl()
                {
                    Caption = "推广计划名称"
                };
                e.Handled = true;
            }
            else if (e.Column == colAdGroupName)
            {
                e.CustomPopup = new CustomColumnFilterTextEditingControl()
                {
                    Caption = "推广单元名称"
                };
                e.Handled = true;
            }
            else if (e.Column == colAdGroupStatus)
            {
                // Enum-style filter popups list the same key and text pairs that the matching
                // columns use in their combo editors. The filter values therefore equal the stored
                // keys.
                var filterOptions = new List<CustomColumnFilterObject>();

                // Each key and text pair from AdGroupStatusOptions becomes one filter entry, kept
                // in the order the options are enumerated. An empty option set produces a popup
                // with no entries.
                foreach (var item in PhoenixAdGroupEditingUtils.AdGroupStatusOptions)
                {
                    filterOptions.Add(new CustomColumnFilterObject() { DisplayText = item.Value, Value = item.Key });
                }

                // The enum control takes its heading through Title, while the other controls use
                // Caption. The heading is the same resource string as the column caption.
                e.CustomPopup = new CustomcolumnFilterEnumEditingControl(filterOptions) { Title = SR.GetString("AdGroupGrid_StatusCaption") };
                e.Handled = true;
            }
            else if (e.Column == colKeywordStatus)
            {
                var filterOptions = new List<CustomColumnFilterObject>();

                foreach (var item in PhoenixKeywordEditingUtils.KeywordStatusOptions)
                {
                    filterOptions.Add(new CustomColumnFilterObject() { DisplayText = item.Value, Value = item.Key });
                }

                e.CustomPopup = new CustomcolumnFilterEnumEditingControl(filterOptions) { Title = SR.GetString("KeywordGrid_StatusCaption") };
                e.Handled = true;
            }
            else if (e.Column == colMatchType)
            {
                var filterOptions = new List<CustomColumnFilterObject>();

                foreach (var item in PhoenixKeywordEditingUtils.MatchTypeOptions)
                {
                    filterOptions.Add(new CustomColumnFilterObject() { DisplayText = item.Value, Value = item.Key });
                }

                e.CustomPopup = new CustomcolumnFilterEnumEditingControl(filterOptions) { Title = SR.GetString("KeywordGrid_MatchTypeCaption") };
                e.Handled = true;
            }
            else if (e.Column == colClicks)
            {
                // Integer counts are filtered with zero decimals. The popup caption is copied from
                // the column, which InitializeColumns already resolved through SR.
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
                // Total cost, CPC and cost per conversion all use the currency edit type with two
                // decimals. This matches the three columns whose formatter OnCultureChanged
                // updates.
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(CustomColumnFilterNumericEditingControl.NumericEditType.Currency, 2)
                {
                    Caption = e.Column.Caption
                };
                e.Handled = true;
            }
            else if (e.Column == colAveragePosition)
            {
                // Average position is filtered with one decimal place and no named edit type.
                e.CustomPopup = new CustomColumnFilterNumericEditingControl(1)
                {
                    Caption = e.Column.Caption
                };
                e.Handled = true;
            }
            else if (e.Column == colCTR)
            {
                // CTR and conversion rate are filtered as percentages with two decimals.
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
            // The base handler receives the same event args after this method has filled them in.
            // It therefore sees e.Handled already true for every listed column.
            base.OnCustomColumnFilterPopup(e);
        }
        #endregion

        /// <summary>
        /// Only the keyword name column is affected. AllowEdit belongs to the column, not to the
        /// cell, so it keeps the value set for the last row that raised this event until the event
        /// fires again.
        /// </summary>
        private void Wrapping_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column == colKeywordName)
            {
                var item = Wrapping.GetRow(e.RowHandle) as PhoenixAdGroup;
                if (item == null)
                {
                    return;
                }

                // Editing of the name column is switched per row. It is allowed only when the
                // row's LocalStatus is New, the same rule that CustomCellShowingEditor applies.
                e.Column.OptionsColumn.AllowEdit = item.LocalStatus == SEMObjectStatus.New;
            }
        }

        #region Custom Cell Display Text / Style
        /// <summary>
        /// Only the fore colour changes here. The text itself comes from
        /// Wrapping_CustomColumnDisplayText.
        /// </summary>
        private void Wrapping_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // The field name comparison is case-sensitive. The column is found by its field name
            // and not by reference to colBid.
            if (string.Compare(e.Column.FieldName,
                               PhoenixKeywordProperty.Price.ToString()) == 0)
            {
                if (e.CellValue == null || Convert.ToDouble(e.CellValue) <= 0)
                {
                    e.Appearance.ForeColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// The base style is applied first, so any quality colour set below replaces the fore
        /// colour that the base chose.
        /// </summary>
        protected override void CustomCellStyle(PhoenixOrderItem item, string fieldName, object cellValue, AppearanceObject appearance)
        {
            base.CustomCellStyle(item, fieldName, cellValue, appearance);

            // A quality score colour overrides the base fore colour only when one is set; an empty
            // colour leaves the base style in place.
            if (string.Equals(fieldName, colQuality.FieldName, StringComparison.InvariantCultureIgnoreCase) && item != null)
            {
                // The comparison ignores case and compares against the quality column's field
                // name. The colour is read from the item, not from cellValue.
                if (!item.QualityScoreColor.IsEmpty)
                {
                    appearance.ForeColor = item.QualityScoreColor;
                }
            }
        }

        /// <summary>
        /// Each branch either sets e.DisplayText and returns, or leaves the grid's formatted text
        /// unchanged. The order of the branches does not matter, because each one tests a different
        /// column.
        /// </summary>
        private void Wrapping_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Negative column handles are skipped so summary and footer text keep the grid's
            // default formatting.
            if (e.Column.ColumnHandle < 0)
            {
                //Reject Summary display
                return;
            }

            // Rows that are not PhoenixOrderItem, such as group rows, keep the default text.
            var row = Wrapping.GetRow(e.RowHandle) as PhoenixOrderItem;
            if (row == null)
            {
                return;
            }

            // The pause value is turned into text by the GetPause extension, not by the column's
            // combo editor.
            if (e.Column == colPause)
            {
                e.DisplayText = row.Pause.GetPause();
                return;
            }
            // The match type text comes from the GetMatchType extension on the row's MatchType
            // value.
            if (e.Column == colMatchType)
            {
                e.DisplayText = row.MatchType.GetMatchType();
                return;
            }
            if (e.Column == colDestinationURL)
            {
                // The value "-1" is treated like an empty link and shows a blank cell. Any other
                // value falls through with no return, and the grid's own text is kept.
                if (string.IsNullOrEmpty(row.PcLinkUrl)
                    || string.Compare(row.PcLinkUrl, "-1") == 0)
                {
                    e.DisplayText = string.Empty;
                    return;
                }
            }
            // This text overrides the number formatting of the bid editor. It works together with
            // the grey fore colour applied in Wrapping_CustomDrawCell.
            if (e.Column == colBid)
            {
                // A null, zero or negative price means the keyword has no bid of its own. It shows
                // the inherit-price text instead of a number, for example 0 displays that text and
                // 1.5 goes through GetPriceDisplayText.
                if (row.Price == null || row.Price <= 0)
                {
                    e.DisplayText = SR.GetString("KeywordEditing_InheritPrice");
                    return;
                }

                // Only prices above zero get here, so Price.Value cannot be null at this point.
                e.DisplayText = PhoenixKeywordEditingUtils.GetPriceDisplayText(row.Price.Value);
                return;
            }

            // The display text is set from IsTracking on the row, not from the cell value.
            if (e.Column == colTrackingStatus)
            {
                // Tracked rows show "#" and untracked rows a blank, as in the column's
                // BooleanFormatter.
                if (row.IsTracking)
                {
                    e.DisplayText = "#";
                }
                else
                {
                    e.DisplayText = string.Empty;
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns the keyword name column, so new rows are started on the name field.
        /// </summary>
        protected override GridColumn GetDefaultAddNewRowColumn()
        {
            return defaultAddNewRowColumn;
        }

        /// <summary>
        /// Called by the keyword name editor created in InitializeColumns. The cleaned text is
        /// written back to the editor before it is hidden.
        /// </summary>
        private void ValidateName(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextEdit editor = sender as TextEdit;
            if (editor != null)
            {
                // EditValue is assumed to be non-null here; a null value would throw at ToString.
                string content = (editor.EditValue).ToString();
                // Trims the name and collapses every run of whitespace into one space before
                // writing it back. For example "  red   shoes " becomes "red shoes".
                content = Regex.Replace(content.Trim(), @"\s+", " ");
                // The collapsed name replaces the editor's value. This happens whether or not
                // validation was cancelled.
                editor.EditValue = content;

                if (!e.Cancel)
                {
                    // The editor closes only when validation stands. A cancelled validation leaves
                    // it open in the cell.
                    editor.Hide();
                }
            }
        }

        /// <summary>
        /// Called by the bid number editor. It makes no value checks of its own and only closes the
        /// editor when validation was not cancelled.
        /// </summary>
        private void ValidateBid(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CalcEdit editor = sender as CalcEdit;
            if (editor != null)
            {
                if (!e.Cancel)
                {
                    editor.Hide();
                }
            }
        }

        /// <summary>
        /// Called by all four URL editors, both desktop and mobile, because each of them is created
        /// with ValidateURL.
        /// </summary>
        private void ValidateURL(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextEdit editor = sender as TextEdit;
            if (editor != null)
            {
                // The row comes from the focused row handle, so it is the row whose cell is being
                // edited.
                var row = Wrapping.GetRow(Wrapping.FocusedRowHandle) as PhoenixOrderItem;
                // Clearing a link while the keyword has a TrackingId is refused. The user is
                // warned and the editor reverts with Undo, so the old URL stays.
                if (row.TrackingId != null
                    && string.IsNullOrEmpty(editor.Text))
                {
                    // The warning text is a resource format string filled in with the row's Text.
                    SimpleMessageBox.Show(string.Format(SR.GetString("KeywordGrid_Delete_Link_URL_Error"), row.Text),
                                          SR.GetString("Warning"),
                                          System.Windows.Forms.MessageBoxButtons.OK,
                                          System.Windows.Forms.MessageBoxIcon.Warning);

                    // Undo restores the editor's previous value, so the blank entry is discarded
                    // before the editor is hidden.
                    editor.Undo();
                }

                // The editor is hidden only when validation was not cancelled. A cancelled
                // validation keeps focus in the cell.
                if (!e.Cancel)
                {
                    editor.Hide();
                }
            }
        }

        /// <summary>
        /// Columns are built in visible order, and index is increased once per column. For example,
        /// tracking status takes 2, keyword name 3, status 4 and bid 6, and the last performance
        /// column, cost per conversion, takes 24.
        /// </summary>
        private void InitializeColumns()
        {
            // Visible indexes start at 2, leaving the first positions for columns that the base
            // wrapper places.
            int index = 2;

            // Column Name: Tracking Status
            var colTrackingStatusEidtor = ColumnEditors.CreateComboBoxEditor(DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor,
                                                                             new[] { new ImageComboBoxItem("已跟踪", true),
                                                                             new ImageComboBoxItem("未跟踪", false) });
            // A narrow 30-pixel column that cannot be resized and shows no caption. Only the
            // marker in each cell is visible.
            colTrackingStatus = new GridColumn()
            {
                Caption = SR.GetString("KeywordGrid_TrackingStatusCaption"),
                ToolTip = SR.GetString("KeywordGrid_TrackingStatusToolTip"),
                FieldName = PhoenixKeywordProperty.TrackingStatus.ToString(),
                ColumnEdit = colTrackingStatusEidtor,
                Width =30,
                VisibleIndex = index++,
            };
            // The custom format type lets BooleanFormatter turn the boolean value into text.
            colTrackingStatus.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            // Shows "#" for tracked rows and nothing for untracked ones. The display-text handler
            // sets the same text, so the two stay in step.
            colTrackingStatus.DisplayFormat.Format = new BooleanFormatter("#", string.Empty);
            // Users cannot edit or resize this column. Its value changes only through the row
            // data.
            colTrackingStatus.OptionsColumn.AllowEdit = false;
            colTrackingStatus.OptionsColumn.AllowSize = false;
            colTrackingStatus.OptionsColumn.ShowCaption = false;
            colTrackingStatus.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colTrackingStatus.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            // The name editor is created with ValidateName, so every committed name is trimmed and
            // has its whitespace collapsed.
            var keywordNameTextEdit = ColumnEditors.CreateTextEditor(DefaultBoolean.False, 100, ValidateName);
            // Column Name: Keyword Name
            defaultAddNewRowColumn = colKeywordName = new GridColumn()
            {
                Caption = SR.GetString("KeywordGrid_NameCaption"),
                ToolTip = SR.GetString("KeywordGrid_NameToolTip"),
                FieldName = PhoenixKeywordProperty.Name.ToString(),
                Width = 150,
                VisibleIndex = index++,
                ColumnEdit = keywordNameTextEdit
            };
            colKeywordName.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            // Column Name: Keyword Status
            var textEdit = new RepositoryItemImageComboBox();
            // The combo items map each key of KeywordStatusOptions to its display text. A stored
            // status key therefore shows as readable text even though the column is read-only.
            textEdit.Items.AddRange(PhoenixKeywordEditingUtils.KeywordStatusOptions.Select(p => new ImageComboBoxItem() { Value = p.Key, Description = p.Value }).ToArray());

            // The status column is read-only. Its editor only translates stored keys into text.
            colKeywordStatus = new GridColumn()
            {
                Caption = SR.GetString("KeywordGrid_StatusCaption"),
                ToolTip = SR.GetString("KeywordGrid_StatusToolTip"),
                FieldName = PhoenixKeywordProperty.Status.ToString(),
                ColumnEdit = textEdit,
                Width = 80,
                VisibleIndex = index++
            };
            colKeywordStatus.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;
            colKeywordStatus.OptionsColumn.AllowEdit = false;
            // The editor for the pause column is filled from the shared StatusOptions of
            // PhoenixObjectEditingUtils, not from a keyword-specific list. Typing is disabled, so
            // only listed values can be picked.
            var keywordStatus = ColumnEditors.CreateComboBoxEditor(DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor,
                                                                                             PhoenixObjectEditingUtils.StatusOptions.Select(p => new ImageComboBoxItem() { Description = p.Value, Value = p.Key }).ToArray());

            // Column Name: Keyword Pause
            colPause = new GridColumn() { Caption = SR.GetString("AdColumn_Pause"), ToolTip = SR.GetString("AdColumn_Pause"), FieldName = PhoenixKeywordProperty.Pause.ToString(), 
                Width = 80, VisibleIndex = index++, ColumnEdit = keywordStatus };
            // All object columns use the checked-list filter mode. The custom popups from
            // OnCustomColumnFilterPopup are built on top of this.
            colPause.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;



            // Column Name: Keyword Bid
            var price = ColumnEditors.CreateNumberEditor(2, ValidateBid);
            
            // Column Name: Keyword Bid
            colBid = new GridColumn()
            {
                Caption = SR.GetString("KeywordGrid_BidCaption"),
                ToolTip = SR.GetString("KeywordGrid_BidToolTip"),
                FieldName = PhoenixKeywordProperty.Price.ToString(),
                Width = 80,
                VisibleIndex = index++, 
                ColumnEdit = price
            };
            // The bid filter uses the same checked-list mode, while its popup is replaced by the
            // currency control.
            colBid.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;
            // The bid column is registered so the input method is turned off while it is edited,
            // keeping numeric entry direct.
            ImeOffColumns.Add(colBid);
            // Column Name: Keyword Quality Score
            var qualityScore = new RepositoryItemImageComboBox();
            qualityScore.Items.AddRange(PhoenixKeywordEditingUtils.KeywordQualityOptions.Select(p => new ImageComboBoxItem() { Value = p.Key, Description = p.Value }).ToArray());

            // 设置为 PictureEdit 类型

            RepositoryItemPictureEdit qualityRepositoryItemPictureEdit = new RepositoryItemPictureEdit();
            // A single space as NullText keeps rows with no quality image blank, with no
            // placeholder text.
            qualityRepositoryItemPictureEdit.NullText = " ";


            // The cell shows an image bound to QualityScoreImage, so sorting and filtering are
            // pointed at separate fields; an image value cannot be ordered or compared.
            colQuality = new GridColumn()
            {
                Caption = SR.GetString("KeywordGrid_QualityCaption"),
                ToolTip = SR.GetString("KeywordGrid_QualityToolTip"),
                FieldName = "QualityScoreImage",
                FieldNameSortGroup = PhoenixKeywordProperty.QualityScore.ToString(),
                ColumnEdit = qualityRepositoryItemPictureEdit,
                VisibleIndex = index++,
                Width = 80
            };
            // The quality column has a fixed width, so its image cells keep one size. It is not
            // editable.
            colQuality.OptionsColumn.FixedWidth = true;
            colQuality.OptionsColumn.AllowEdit = false;
            // With FilterBySortField on, filter values come from the sort field instead of the
            // image, which is what makes the checked-list filter usable on this column.
            colQuality.OptionsFilter.FilterBySortField = DefaultBoolean.True;
            // Sorting is allowed, and the sort order comes from the sort field set below, not from
            // the image.
            colQuality.OptionsColumn.AllowSort = DefaultBoolean.True;
            // Value mode filters on the underlying values rather than on the display text. An
            // image has no useful display text.
            colQuality.FilterMode = ColumnFilterMode.Value;
            colQuality.OptionsFilter.AllowFilter = true;
            colQuality.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;
            // This later assignment replaces the FieldNameSortGroup given in the initializer, so
            // sorting and grouping on the quality column use QualityScoreSortBy rather than the
            // QualityScore property.
            colQuality.FieldNameSortGroup = "QualityScoreSortBy";

            // Typing is disabled in the match type editor. Values are chosen from
            // MatchTypeOptions, and each key is shown with its text.
            var matchType = ColumnEditors.CreateComboBoxEditor(DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor,
                                                                            PhoenixKeywordEditingUtils.MatchTypeOptions.Select(p => new ImageComboBoxItem() { Description = p.Value, Value = p.Key }).ToArray());


            // Column Name: Keyword Match Type
            colMatchType = new GridColumn()
            {
                Caption = SR.GetString("KeywordGrid_MatchTypeCaption"),
                ToolTip = SR.GetString("KeywordGrid_MatchTypeToolTip"),
                FieldName = PhoenixKeywordProperty.MatchType.ToString(),
                Width = 80,
                VisibleIndex = index++,
                ColumnEdit = matchType
            };
            // The checked-list mode applies here as well, and the enum popup is built from the
            // same MatchTypeOptions.
            colMatchType.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;
            // Column Name: Keyword Destination URL
            var pcLinkTextEdit = ColumnEditors.CreateTextEditor(DefaultBoolean.False, 1024, ValidateURL);
            // Each URL column gets its own editor instance, although the desktop pair is created
            // with the same arguments.
            var trackingUrlTextEdit = ColumnEditors.CreateTextEditor(DefaultBoolean.False, 1024, ValidateURL);
            // Column Name: Keyword Destination URL
            colDestinationURL = new GridColumn()
            {
                Caption = SR.GetString("KeywordGrid_DestinationURLCaption"),
                ToolTip = SR.GetString("KeywordGrid_DestinationURLToolTip"),
                FieldName = PhoenixKeywordProperty.PcLinkUrl.ToString(),
                Width = 200,
                VisibleIndex = index++,
                ColumnEdit = pcLinkTextEdit
            };
            // The desktop destination URL can be filtered and edited. The tracking URL column
            // defined next can do neither.
            colDestinationURL.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;
            

            // Column Name: Keyword Track URL
            colTrackingURL = new GridColumn()
            {
                Caption = SR.GetString("KeywordGrid_TrackingURLCaption"),
                ToolTip = SR.GetString("KeywordGrid_TrackingURLToolTip"),
                FieldName = PhoenixKeywordProperty.TrackingUrl.ToString(),
                Width = 200,
                VisibleIndex = index++,
                ColumnEdit = trackingUrlTextEdit
            };
            // The tracking URL is display-only: it allows no editing and no filtering, so
            // ValidateURL never runs for it through normal editing.
            colTrackingURL.OptionsColumn.AllowEdit = false;
            colTrackingURL.OptionsFilter.AllowFilter = false;
            // The mobile URL editors are created with a different argument than the desktop ones,
            // 1017 instead of 1024.
            var mbileTextEdit = ColumnEditors.CreateTextEditor(DefaultBoolean.False,1017, ValidateURL);
            var trackingUrlmobileTextEdit = ColumnEditors.CreateTextEditor(DefaultBoolean.False,1017, ValidateURL);
            // Column Name: Keyword Destination URL
            colMDestinationURL = new GridColumn()
            {
                Caption = SR.GetString("KeywordGrid_MDestinationURLCaption"),
                ToolTip = SR.GetString("KeywordGrid_MDestinationURLToolTip"),
                FieldName = PhoenixKeywordProperty.MLinkUrl.ToString(),
                Width = 200,
                VisibleIndex = index++,
                ColumnEdit = mbileTextEdit

            };
            // The mobile destination URL column is editable and filterable, like its desktop
            // counterpart.
            colMDestinationURL.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            // Column Name: Keyword Track URL
            colMTrackingURL = new GridColumn()
            {
                Caption = SR.GetString("KeywordGrid_MTrackingURLCaption"),
                ToolTip = SR.GetString("KeywordGrid_MTrackingURLToolTip"),
                FieldName = PhoenixKeywordProperty.MTrackUrl.ToString(),
                Width = 200,
                VisibleIndex = index++,
                ColumnEdit = trackingUrlmobileTextEdit
            };
            // The mobile tracking URL is display-only, with no editing and no filtering, like the
            // desktop tracking URL.
            colMTrackingURL.OptionsColumn.AllowEdit = false;
            colMTrackingURL.OptionsFilter.AllowFilter = false;



            // Column Name: Keyword Campaign Name
            colCampaignName = new ExtensionGridColumn<PhoenixOrderItem>(PhoenixKeywordProperty.CampaignName.ToString(), p => p.PhoenixCampaignName)
            {
                Caption = SR.GetString("CampaignGrid_NameCaption"),
                ToolTip = SR.GetString("CampaignGrid_NameToopTip"),
                FieldName = PhoenixKeywordProperty.CampaignName.ToString(),
                Width = 100,
                VisibleIndex = index++
            };
            // Campaign and ad group values are read from the row through the lambdas passed to
            // ExtensionGridColumn. These columns are view-only, but they can be filtered.
            colCampaignName.OptionsColumn.AllowEdit = false;
            colCampaignName.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;
            // Column Name: Keyword AdGroup Name
            colAdGroupName = new ExtensionGridColumn<PhoenixOrderItem>(PhoenixKeywordProperty.AdGroupName.ToString(),p => p.PhoenixAdGroupName)
            {
                Caption = SR.GetString("AdGroupGrid_AdGroupNameCaption"),
                ToolTip = SR.GetString("AdGroupGrid_AdGroupNameToolTip"),
                FieldName = PhoenixKeywordProperty.AdGroupName.ToString(),
                Width = 100,
                VisibleIndex = index++
            };
            // The ad group name comes from the row's PhoenixAdGroupName and cannot be edited.
            colAdGroupName.OptionsColumn.AllowEdit = false;
            colAdGroupName.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;
            // This combo maps ad group status keys to text. It uses the same options that the ad
            // group status filter popup lists.
            var adGroupStatus = new RepositoryItemImageComboBox();
            adGroupStatus.Items.AddRange(PhoenixAdGroupEditingUtils.AdGroupStatusOptions.Select(p => new ImageComboBoxItem() { Value = p.Key, Description = p.Value }).ToArray());
            // Column Name: Keyword AdGroup Status
            colAdGroupStatus = new ExtensionGridColumn<PhoenixOrderItem>(PhoenixKeywordProperty.AdGroupStatus.ToString(), p => p.PhoenixAdGroupStatus)
            {
                Caption = SR.GetString("KeywordGrid_AdGroupStatusCaption"),
                ToolTip = SR.GetString("KeywordGrid_AdGroupStatusCaption"),
                FieldName = PhoenixKeywordProperty.AdGroupStatus.ToString(),
                ColumnEdit = adGroupStatus,
                Width = 80,
                VisibleIndex = index++
            };
            // The ad group status is view-only and can be filtered with the enum popup.
            colAdGroupStatus.OptionsColumn.AllowEdit = false;
            colAdGroupStatus.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;
            // Each performance column takes its format string and edit repository from
            // PhoenixObjectEditingUtils, keyed by its property name. It is made visible and
            // read-only in the initializer.
            colClicks = new GridColumn()
            {
                Caption = SR.GetString("PerformanceColumn_Clicks"),
                FieldName = PhoenixKeywordProperty.Clicks.ToString(),
                VisibleIndex = index++,
                Visible = true,
                OptionsColumn = { AllowEdit = false },
                DisplayFormat = { FormatType = DevExpress.Utils.FormatType.Custom, FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixKeywordProperty.Clicks.ToString()) },
                ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixKeywordProperty.Clicks.ToString())
            };
            // The tooltip reuses the caption, which has already been resolved through SR at this
            // point.
            colClicks.ToolTip = colClicks.Caption;
            colClicks.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            // Column Name: Impressions
            colImpressions = new GridColumn()
            {
                Caption = SR.GetString("PerformanceColumn_Impressions"),
                FieldName = PhoenixKeywordProperty.Impressions.ToString(),
                VisibleIndex = index++,
                Visible = true,
                OptionsColumn = { AllowEdit = false },
                DisplayFormat = { FormatType = DevExpress.Utils.FormatType.Custom, FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixKeywordProperty.Impressions.ToString()) },
                ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixKeywordProperty.Impressions.ToString())
            };
            // Impressions follow the same pattern as clicks: read-only, with a format and
            // repository keyed by the Impressions property.
            colImpressions.ToolTip = colImpressions.Caption;
            colImpressions.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            // Column Name: Conversions
            colConversions = new GridColumn()
            {
                Caption = SR.GetString("PerformanceColumn_Conversions"),
                FieldName = "TrackingConversionsExtension",
                VisibleIndex = index++,
                Visible = true,
                OptionsColumn = { AllowEdit = false },
                DisplayFormat = { FormatType = DevExpress.Utils.FormatType.Custom, FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixKeywordProperty.Conversions.ToString()) },
                ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixKeywordProperty.Conversions.ToString())
            };
            // The conversions column binds to TrackingConversionsExtension, but its format and
            // repository are keyed by the Conversions property.
            colConversions.ToolTip = colConversions.Caption;
            colConversions.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;
            // Column Name: Cost
            colTotalCost = new GridColumn()
            {
                Caption = SR.GetString("PerformanceColumn_TotalCost"),
                FieldName = PhoenixKeywordProperty.Cost.ToString(),
                VisibleIndex = index++,
                Visible = true,
                OptionsColumn = { AllowEdit = false },
                DisplayFormat = { FormatType = DevExpress.Utils.FormatType.Custom, FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixKeywordProperty.Cost.ToString()) },
                ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixKeywordProperty.Cost.ToString())
            };
            // Total cost binds to the Cost property. Its DisplayFormat.Format is replaced with
            // Culture in OnCultureChanged.
            colTotalCost.ToolTip = colTotalCost.Caption;
            colTotalCost.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;
            // Column Name: Position
            colAveragePosition = new GridColumn()
            {
                Caption = SR.GetString("PerformanceColumn_AveragePosition"),
                FieldName = PhoenixKeywordProperty.Rank.ToString(),
                VisibleIndex = index++,
                Visible = true,
                OptionsColumn = { AllowEdit = false },
                DisplayFormat = { FormatType = DevExpress.Utils.FormatType.Custom, FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixKeywordProperty.Rank.ToString()) },
                ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixKeywordProperty.Rank.ToString())
            };
            // Average position binds to the Rank property, and its filter popup uses one decimal
            // place.
            colAveragePosition.ToolTip = colAveragePosition.Caption;
            colAveragePosition.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            // Column Name: CTR
            colCTR = new GridColumn()
            {
                Caption = SR.GetString("PerformanceColumn_CTR"),
                FieldName = PhoenixKeywordProperty.Ctr.ToString(),
                VisibleIndex = index++,
                Visible = true,
                OptionsColumn = { AllowEdit = false },
                DisplayFormat = { FormatType = DevExpress.Utils.FormatType.Custom, FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixKeywordProperty.Ctr.ToString()) },
                ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixKeywordProperty.Ctr.ToString())
            };
            // CTR binds to the Ctr property and is filtered as a percentage.
            colCTR.ToolTip = colCTR.Caption;
            colCTR.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            // Column Name: CPC
            colCPC = new GridColumn()
            {
                Caption = SR.GetString("PerformanceColumn_CPC"),
                FieldName = PhoenixKeywordProperty.CpcAvg.ToString(),
                VisibleIndex = index++,
                Visible = true,
                OptionsColumn = { AllowEdit = false },
                DisplayFormat = { FormatType = DevExpress.Utils.FormatType.Custom, FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixKeywordProperty.CpcAvg.ToString()) },
                ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixKeywordProperty.CpcAvg.ToString())
            };
            // CPC binds to CpcAvg. It is one of the three columns whose formatter follows Culture.
            colCPC.ToolTip = colCPC.Caption;
            colCPC.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            // Column Name: Conversion Rate
            colConversionRate = new GridColumn()
            {
                Caption = SR.GetString("PerformanceColumn_ConversionRate"),
                FieldName = PhoenixKeywordProperty.TrackingViewConversionRate.ToString(),
                VisibleIndex = index++,
                Visible = true,
                OptionsColumn = { AllowEdit = false },
                DisplayFormat = { FormatType = DevExpress.Utils.FormatType.Custom, FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixKeywordProperty.ConversionRate.ToString()) },
                ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixKeywordProperty.ConversionRate.ToString())
            };
            // The conversion rate column binds to TrackingViewConversionRate, while its format and
            // repository are keyed by ConversionRate.
            colConversionRate.ToolTip = colConversionRate.Caption;
            colConversionRate.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            // Column Name: Cost Per Conversion
            colCostPerConversion = new GridColumn()
            {
                Caption = SR.GetString("PerformanceColumn_CostPerConversion"),
                FieldName = PhoenixKeywordProperty.TrackingViewCostPerConversion.ToString(),
                VisibleIndex = index++,
                Visible = true,
                OptionsColumn = { AllowEdit = false },
                DisplayFormat = { FormatType = DevExpress.Utils.FormatType.Custom, FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixKeywordProperty.CostPerConversion.ToString()) },
                ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixKeywordProperty.CostPerConversion.ToString())
            };
            // Cost per conversion binds to TrackingViewCostPerConversion but is formatted through
            // the CostPerConversion key.
            colCostPerConversion.ToolTip = colCostPerConversion.Caption;
            colCostPerConversion.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;
        }

        /// <summary>
        /// Columns from the base come first, followed by this wrapper's object columns in the
        /// listed order. The performance columns are kept out of this list.
        /// </summary>
        protected override GridColumn[] GetObjectColumns()
        {
            // Union drops duplicates, so a column that the base already returns is listed only
            // once.
            return base.GetObjectColumns().Union(new GridColumn[]
                                                     {colTrackingStatus, colKeywordName, colKeywordStatus, colPause, colBid, colQuality, 
                                                         colMatchType, colDestinationURL,colTrackingURL,colMDestinationURL,colMTrackingURL, colAdGroupName, colAdGroupStatus, colCampaignName}).ToArray();
        }

        /// <summary>
        /// Union also drops duplicates here. The base performance columns come first, followed by
        /// the nine keyword performance columns.
        /// </summary>
        protected override GridColumn[] GetPerformanceColumns()
        {
            return base.GetPerformanceColumns().Union(new[]
                                                          {colClicks, colImpressions, colConversions, colTotalCost, colAveragePosition, 
              colCTR, colCPC, colConversionRate, colCostPerConversion}).ToArray();
        }

        /// <summary>
        /// Names can be edited only on rows created locally. Existing keywords keep their name, and
        /// every other field is left to the base rules.
        /// </summary>
        protected override bool CustomCellShowingEditor(PhoenixOrderItem item, string fieldName, object value, int rowHandle)
        {
            // The field name comparison ignores case. With a null item the check is skipped and
            // the base decides.
            if (string.Equals(colKeywordName.FieldName, fieldName, StringComparison.InvariantCultureIgnoreCase)
                && item != null)
            {
                // Any LocalStatus other than New blocks the editor. For example, a keyword loaded
                // from the server cannot be renamed here.
                if (item.LocalStatus != SEMObjectStatus.New)
                {
                    return false;
                }
            }
            // Every other case, including New rows on the name column, is decided by the base
            // rules.
            return base.CustomCellShowingEditor(item, fieldName, value, rowHandle);
        }

        protected override void OnCultureChanged(EventArgs e)
        {
            // Only the currency columns get the current Culture as their formatter, so cost
            // figures follow culture changes. This runs before the base handler.
            colTotalCost.DisplayFormat.Format = Culture;
            // Cost per conversion gets the same Culture object as its formatter.
            colCostPerConversion.DisplayFormat.Format = Culture;
            // CPC is the third currency column and is updated in the same way.
            colCPC.DisplayFormat.Format = Culture;
            base.OnCultureChanged(e);
        }

        /// <summary>
        /// The quality column shows the item's HTML tooltip. Any other field, or a null tooltip,
        /// falls back to the base tooltip.
        /// </summary>
        protected override string GetTooltip(PhoenixOrderItem item, string fieldName)
        {
            // Null stands for "no quality tooltip" until the check below sets a value.
            string result = null;
            // The null check on colQuality keeps a call made before the columns exist from
            // throwing. The field name comparison is exact and case-sensitive, unlike the one in
            // CustomCellStyle.
            if (item!=null&&colQuality!=null&&fieldName==colQuality.FieldName)
            {
                result = item.QualityScoreHtmlToolTip;
            }
            // The null-coalescing operator means an empty string from QualityScoreHtmlToolTip is
            // returned as it is. Only null falls back to the base tooltip.
            return result ?? base.GetTooltip(item, fieldName);
        }
    }
}
