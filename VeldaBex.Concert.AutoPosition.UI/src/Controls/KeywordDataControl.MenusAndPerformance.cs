/*
 * Builds and wires the keyword grid's toolbar. The drop-down menus for selecting, removing,
 * exporting, choosing columns and choosing a performance date range are built here. Each check
 * item is tagged with the quality score, match type or column name it stands for, and each menu is
 * attached to its drop-down button. It also fills the image combo editors for price change and
 * target positions, and draws a quality score as five star images followed by the number.
 * Performance figures are fetched through ThreadWorker.Start by keyword id and written onto each
 * bound row. The grid is then refreshed and a snapshot dictionary is stored. Hiding and showing
 * the five performance columns keeps their positions in each column's Tag, so they come back where
 * they were.
 */
#region
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.AutoPosition.Management;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition.UI.Common;
using VeldaBex.Concert.Configuration;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.PermissionManagement;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Static;
using VeldaBex.Logging;
using VeldaBex.Search.Presentation;
using VeldaBex.Threading;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System.Linq.Expressions;
using VeldaBex.Concert.Fenvitor.DradaLia;
using VeldaBex.Hosting;
using VeldaBex.Concert.Connector;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Search.Presentation.Controls;
using ImageComboBoxItem = DevExpress.XtraEditors.Controls.ImageComboBoxItem;

#endregion

namespace VeldaBex.Concert.AutoPosition.UI.Controls {
    /// <summary>
    /// 新版关键词数据控件，工具栏及数据Grid
    /// </summary>
    public partial class KeywordDataControl : UserControl {
        /// <summary>
        /// 价格变动图标初始化
        /// </summary>
        void InitializePriceChangeIcon() {
            // Image index 0 is the upward price icon and index 1 the downward one. The combo items
            // below refer to these indexes, so the order of the AddImage calls must stay as it is.
            _imageCollection = new ImageCollection();
            _imageCollection.AddImage(Resource.PriceChange_Upper_16);
            _imageCollection.AddImage(Resource.PriceChange_Down);
            // Cell value 0 shows no image (ImageIndex -1), 1 shows the up icon and 2 the down
            // icon. A cell value other than these three has no matching item.
            repositoryPriceChangeEdit.Items.Add(new ImageComboBoxItem() { ImageIndex = -1, Value = 0 });
            repositoryPriceChangeEdit.Items.Add(new ImageComboBoxItem() { ImageIndex = 0, Value = 1 });
            repositoryPriceChangeEdit.Items.Add(new ImageComboBoxItem() { ImageIndex = 1, Value = 2 });
            // Attaching the collection as SmallImages is what lets the ImageIndex values above
            // resolve to pictures.
            repositoryPriceChangeEdit.SmallImages = _imageCollection;
        }

        /// <summary>
        /// 初始化功能的下拉菜单
        /// </summary>
        void InitializePopupMenu() {
            // Each call builds one menu and hangs it on its drop-down button. The performance date
            // call also hides its button and moves two other buttons.
            InitializeSelectMenu();
            InitializeRemoveMenu();
            InitializeExportMenu();
            InitializeSetMenu();
            InitPerformanceDatePopup();
        }

        /// <summary>
        /// Items are fetched from barManager by their name strings, so these strings must match the
        /// Name of the bar items.
        /// </summary>
        void InitializeRemoveMenu() {
            PopupMenu popupMenu = new PopupMenu();
            popupMenu.Manager = barManager;
            popupMenu.ItemLinks.Add(barManager.Items["bbiRemoveFocused"]);
            popupMenu.ItemLinks.Add(barManager.Items["bbiRemoveAll"]);
            popupMenu.ItemLinks.Add(barManager.Items["bsiRemoveQuality"]);
            popupMenu.ItemLinks.Add(barManager.Items["bsiRemoveMatch"]);
            popupMenu.ItemLinks.Add(barManager.Items["bsiRemoveDuplicate"]);

            // Each remove check item carries in its Tag the QualityScore enum value it stands for.
            // Only Tags are set here; captions are left as designed.
            bciRemoveAllQuality1.Tag = QualityScore.QualityScore0;
            bciRemoveAllQuality2.Tag = QualityScore.QualityScore1Hard;
            bciRemoveAllQuality3.Tag = QualityScore.QualityScore1;

            bciRemoveQuality1Good.Tag = QualityScore.QualityScore1Good;
            bciRemoveQuality1Hard.Tag = QualityScore.QualityScore2Good;
            bciRemoveQuality2Good.Tag = QualityScore.QualityScore2Hard;
            bciRemoveQuality2Hard.Tag = QualityScore.QualityScore3;
            bciRemoveQuality3.Tag = QualityScore.QualityScore3Good;

            bciRemoveQuality1.Tag = QualityScore.QualityScore8;
            bciRemoveQuality9.Tag = QualityScore.QualityScore9;
            bciRemoveQuality10.Tag = QualityScore.QualityScore10;

            // Match types are stored in Tag as int, while quality scores are stored as the enum
            // value. Code reading a Tag must cast to the matching type.
            bciRemoveMatchExact.Tag = (int)MatchType.Exact;
            bciRemoveMatchPhrase.Tag = (int)MatchType.Phrase;
            bciRemoveMatchBroad.Tag = (int)MatchType.Broad;

            ddbRemoveKwd.DropDownControl = popupMenu;

            // The remove menu and the select menu share the same CloseUp handler.
            popupMenu.CloseUp += PopupMenu_CloseUp;
        }

        /// <summary>
        /// Score counts half stars: half = score / 2 full gold stars, with a half star when the
        /// score is odd. For example, score 7 gives half 3, so three gold, one half and one gray
        /// star. Score 10 gives five gold and no gray.
        /// </summary>
        void DrawQualityStars(int score, RowCellCustomDrawEventArgs e) {
            // Each star takes 15 pixels across, and startX moves by this amount after every image
            // so the stars sit side by side.
            int stepX = 15; //每步长度 =15个像素
            int marginHeightY = 4;

            int half = score / 2;

            // stepX / 4 is integer division, so the first star starts 3 pixels in from the cell's
            // left edge.
            int startX = e.Bounds.X + stepX / 4; //开始位置，增加 1/4步长
            int startY = e.Bounds.Y + marginHeightY;

            Image halfStar = Resource.PhoenixQualityScoreStar_Half;
            Image goldStar = Resource.PhoenixQualityScoreStar_Gold;
            Image gayStar = Resource.PhoenixQualityScoreStar_Gray;

            #region 画星星图标
            // A zero score draws five gray stars and no gold.
            if (score == 0) {
                //没有半星计数：空白
                for (int i = 0; i < 5; i++) {
                    e.Graphics.DrawImage(gayStar, new PointF(startX, startY));
                    startX += stepX;
                }
            } else if (score == 1) {
                //有半星计数：一半金色半灰色图片+四灰色图片
                e.Graphics.DrawImage(halfStar, new PointF(startX, startY));
                startX += stepX;
                // Here half is 0, so 4 - half draws four gray stars after the half star, making
                // five images in all.
                for (int i = 0; i < 4 - half; i++) {
                    e.Graphics.DrawImage(gayStar, new PointF(startX, startY));
                    startX += stepX;
                }
            } else {
                // Even scores draw gold then gray. For example, score 6 gives half 3, so three
                // gold stars and 5 - 3 = 2 gray.
                if (score % 2 == 0) {
                    for (int i = 0; i < half; i++) {
                        //先画一半计数的金色星星
                        e.Graphics.DrawImage(goldStar, new PointF(startX, startY));
                        startX += stepX;
                    }
                    for (int i = 0; i < 5 - half; i++) {
                        //再画灰色星星
                        e.Graphics.DrawImage(gayStar, new PointF(startX, startY));
                        startX += stepX;
                    }
                } else {
                    // Odd scores above 1 use the same arithmetic as the score-1 case. For example,
                    // score 9 gives half 4, so four gold, one half star and 4 - 4 = 0 gray.
                    for (int i = 0; i < half; i++) {
                        //先画一半计数的金色星星
                        e.Graphics.DrawImage(goldStar, new PointF(startX, startY));
                        startX += stepX;
                    }
                    e.Graphics.DrawImage(halfStar, new PointF(startX, startY));
                    startX += stepX;
                    for (int i = 0; i < 4 - half; i++) {
                        //再画灰色星星
                        e.Graphics.DrawImage(gayStar, new PointF(startX, startY));
                        startX += stepX;
                    }
                }
            }
            #endregion

            // By now startX is just past the fifth star. For every score except 10, a further
            // stepX / 3 = 5 pixels is added before the number is drawn.
            Brush brush = new SolidBrush(Color.Black);
            if (score != 10) {
                startX += stepX / 3;
            }
            // The number is drawn at the same Y as the stars, in the cell's own font, with a
            // leading space.
            e.Graphics.DrawString(" " + score, e.Appearance.Font, brush, new PointF(startX, startY));
        }

        /// <summary>
        /// Builds the select drop-down from named bar items and tags its quality and match-type
        /// check items with the values they select by.
        /// </summary>
        void InitializeSelectMenu() {
            PopupMenu popupMenu = new PopupMenu();
            popupMenu.Manager = barManager;
            popupMenu.ItemLinks.Add(barManager.Items["bbiSelectAll"]);
            popupMenu.ItemLinks.Add(barManager.Items["bbiSelectCancel"]);
            popupMenu.ItemLinks.Add(barManager.Items["bbiSelectRevert"]);
            popupMenu.ItemLinks.Add(barManager.Items["bbiSelectRepeated"]);
            popupMenu.ItemLinks.Add(barManager.Items["bsiSelectMatch"]);
            popupMenu.ItemLinks.Add(barManager.Items["bbiSelectPerformance"]);

            // Unlike the remove menu, these items also take their caption and fore colour from the
            // display helpers for the same score. Text, colour and Tag therefore all come from one
            // QualityScore value.
            bciSelectQuality1Hard.Tag = QualityScore.QualityScore1Hard;
            bciSelectQuality1Hard.Caption = EnumerationDisplayText.GetQuailtyScoreDisplayText(QualityScore.QualityScore1Hard);
            bciSelectQuality1Hard.Appearance.ForeColor = EnumerationDisplayText.GetQuailtyScoreColor(QualityScore.QualityScore1Hard);

            bciSelectQuality1.Tag = QualityScore.QualityScore1;
            bciSelectQuality1.Caption = EnumerationDisplayText.GetQuailtyScoreDisplayText(QualityScore.QualityScore1);
            bciSelectQuality1.Appearance.ForeColor = EnumerationDisplayText.GetQuailtyScoreColor(QualityScore.QualityScore1);

            bciSelectQuality2Good.Tag = QualityScore.QualityScore2Good;
            bciSelectQuality2Good.Caption = EnumerationDisplayText.GetQuailtyScoreDisplayText(QualityScore.QualityScore2Good);
            bciSelectQuality2Good.Appearance.ForeColor = EnumerationDisplayText.GetQuailtyScoreColor(QualityScore.QualityScore2Good);

            bciSelectQuality3.Tag = QualityScore.QualityScore3;
            bciSelectQuality3.Caption = EnumerationDisplayText.GetQuailtyScoreDisplayText(QualityScore.QualityScore3);
            bciSelectQuality3.Appearance.ForeColor = EnumerationDisplayText.GetQuailtyScoreColor(QualityScore.QualityScore3);

            // As in the remove menu, match types go into Tag as int.
            bciSelectMatchExact.Tag = (int)MatchType.Exact;
            bciSelectMatchPhrase.Tag = (int)MatchType.Phrase;
            bciSelectMatchBroad.Tag = (int)MatchType.Broad;

            ddbSelectKwd.DropDownControl = popupMenu;

            popupMenu.CloseUp += PopupMenu_CloseUp;
        }

        /// <summary>
        /// 初始化导出工具的下拉菜单
        /// </summary>
        void InitializeExportMenu() {
            // The export menu gets no CloseUp handler, unlike the select and remove menus.
            PopupMenu popupMenu = new PopupMenu();
            popupMenu.Manager = barManager;
            popupMenu.ItemLinks.Add(barManager.Items["bbiExportFocused"]);
            popupMenu.ItemLinks.Add(barManager.Items["bbiExportAll"]);
            popupMenu.ItemLinks.Add(barManager.Items["bbiExportCopy"]);

            ddbExportKwd.DropDownControl = popupMenu;
        }

        /// <summary>
        /// 初始化设置工具的下拉菜单中的栏
        /// </summary>
        private void InitializeSetMenu()
        {
            // Builds the column chooser. Each check item's Tag holds a grid column's Name, and its
            // Checked copies that column's current Visible, so the menu opens in step with the
            // grid layout.
            var popMenu = new PopupMenu
                   {
                       Manager = barManager
                   };
            popMenu.ItemLinks.Add(barManager.Items["bsiColumnBid"]);
            popMenu.ItemLinks.Add(barManager.Items["bsiColumnKeyword"]);

            // Reading Visible here reflects the layout at the time this runs. Later changes to
            // column visibility are not mirrored by this method.
            bciColCurrentPrice.Tag = gcPcCurrentPrice.Name;
            bciColCurrentPrice.Checked = gcPcCurrentPrice.Visible;

            bciColRawPrice.Tag = gcPcOriginalPrice.Name;
            bciColRawPrice.Checked = gcPcOriginalPrice.Visible;

            bciColBidChange.Tag = gcPriceChange.Name;
            bciColBidChange.Checked = gcPriceChange.Visible;

            bciColBidStatus.Tag = gcStatus.Name;
            bciColBidStatus.Checked = gcStatus.Visible;

            bciColCurrentRank.Tag = gcPcCurrentPosition.Name;
            bciColCurrentRank.Checked = gcPcCurrentPosition.Visible;

            bciColPromotionDesiredPosition.Tag = gcPromotionTargetPosition.Name;
            bciColPromotionDesiredPosition.Checked = gcPromotionTargetPosition.Visible;

            bciColPromotionMaxBid.Tag = gcPromotionMaxBid.Name;
            bciColPromotionMaxBid.Checked = gcPromotionMaxBid.Visible;

            bciColRawRank.Tag = gcPcOriginalPosition.Name;
            bciColRawRank.Checked = gcPcOriginalPosition.Visible;

            bciColMatchType.Tag = gcMatchType.Name;
            bciColMatchType.Checked = gcMatchType.Visible;

            bciColCampaignName.Tag = gcCampaignName.Name;
            bciColCampaignName.Checked = gcCampaignName.Visible;

            bciColAdgroupName.Tag = gcAdGroupName.Name;
            bciColAdgroupName.Checked = gcAdGroupName.Visible;

            bciColKeywordStatus.Tag = gcKeywordStatus.Name;
            bciColKeywordStatus.Checked = gcKeywordStatus.Visible;

            bciColImpression.Tag = gcImpression.Name;
            bciColImpression.Checked = gcImpression.Visible;

            bciColClick.Tag = gcClick.Name;
            bciColClick.Checked = gcClick.Visible;

            bciColCTR.Tag = gcCTR.Name;
            bciColCTR.Checked = gcCTR.Visible;

            bciColSpend.Tag = gcTotalCost.Name;
            bciColSpend.Checked = gcTotalCost.Visible;

            bciColAvgCPC.Tag = gcCPC.Name;
            bciColAvgCPC.Checked = gcCPC.Visible;

            bciColCurrentRank.Tag = gcPcCurrentPosition.Name;
            bciColCurrentRank.Checked = gcPcCurrentPosition.Visible;

            bciColCurrentStatus.Tag = gcKeywordPaused.Name;
            bciColCurrentStatus.Checked = gcKeywordPaused.Visible;

            bciColReplaceKeyword.Tag = gcReplaceKeyword.Name;
            bciColReplaceKeyword.Checked = gcReplaceKeyword.Visible;

            // Group items carry a group key string instead of a column name. ResetCheckAllBarItem
            // is called only after every column item above has its Checked value set.
            bciColAllKeyword.Tag = "KeywordGroup";
            ResetCheckAllBarItem(bsiColumnKeyword, bciColAllKeyword);

            bciColAllBid.Tag = "BidGroup";
            ResetCheckAllBarItem(bsiColumnBid, bciColAllBid);

            // The performance group item is only tagged here. No ResetCheckAllBarItem call is made
            // for it.
            bciColAllPerformance.Tag = "PerformanceGroup";

            ddbSetColumn.DropDownControl = popMenu;
        }

        /// <summary>
        /// Fills three target-position editors. Each starts with a "not set" entry of value 0,
        /// followed by numbered positions whose value equals the number shown.
        /// </summary>
        private void InitializeEditControl()
        {
            repositoryPromotionTargetPositionEdit.Items.Add(new ImageComboBoxItem()
            {
                Description = string.Format(SR.TargetPosition_NotSet),
                Value = 0
            });
            // i < 9 yields positions 1 through 8, so this editor ends up with nine items including
            // "not set".
            for (int i = 1; i < 9; i++)
            {
                repositoryPromotionTargetPositionEdit.Items.Add(new ImageComboBoxItem()
                {
                    Description = string.Format(SR.TargetPosition, i.ToString()),
                    Value = i
                });
            }

            repositoryRightTargetPositionEdit.Items.Add(new ImageComboBoxItem()
            {
                Description = string.Format(SR.TargetPosition_NotSet),
                Value = 0
            });
            // Same range as the promotion editor: values 0 to 8.
            for (int j = 1; j < 9; j++)
            {
                repositoryRightTargetPositionEdit.Items.Add(new ImageComboBoxItem()
               {
                   Description = string.Format(SR.TargetPosition, j.ToString()),
                   Value = j
               });
            }

            repositoryTopTargetPositionEdit.Items.Add(new ImageComboBoxItem()
            {
                Description = string.Format(SR.TargetPosition_NotSet),
                Value = 0
            });
            // k < 5 yields positions 1 through 4, so the top editor holds only five items.
            for (int k = 1; k < 5; k++)
            {
                repositoryTopTargetPositionEdit.Items.Add(new ImageComboBoxItem()
                {
                    Description = string.Format(SR.TargetPosition, k.ToString()),
                    Value = k
                });
            }
        }

        /// <summary>
        /// Four captions come from SEMEditingUtils. The 15-day caption is built here from
        /// DateTime.Now: it runs from today minus 15 days to yesterday. For example, on the 20th it
        /// shows the 5th to the 19th.
        /// </summary>
        void InitPerformanceDatePopup()
        {
            bciDisplayYesterday.Caption = SEMEditingUtils.GetDateTypeDisplayText(new DateRange(DateRangeType.Yesterday));
            bciDisplayLast3.Caption = SEMEditingUtils.GetDateTypeDisplayText(new DateRange(DateRangeType.LastThreeDays));
            bciDisplayLast7.Caption = SEMEditingUtils.GetDateTypeDisplayText(new DateRange(DateRangeType.LastSevenDays));
            bciDisplayLast30.Caption = SEMEditingUtils.GetDateTypeDisplayText(new DateRange(DateRangeType.LastThirtyDays));
            // The caption is fixed when this runs and does not change if the control stays open
            // into a new day.
            bciDisplayLast15.Caption = string.Format("最近 15 天 ({0} - {1})", DateTime.Now.AddDays(-15).ToString("yyyy/MM/dd"), DateTime.Now.AddDays(-1).ToString("yyyy/MM/dd"));

            PopupMenu menu = new PopupMenu() { Manager = barManager };
            menu.ItemLinks.Add(barManager.Items["bciDisplayNone"]);
            menu.ItemLinks.Add(barManager.Items["bciDisplayYesterday"]);
            menu.ItemLinks.Add(barManager.Items["bciDisplayLast3"]);
            menu.ItemLinks.Add(barManager.Items["bciDisplayLast7"]);
            menu.ItemLinks.Add(barManager.Items["bciDisplayLast15"]);
            menu.ItemLinks.Add(barManager.Items["bciDisplayLast30"]);
            ddbDisplayPerformance.DropDownControl = menu;

            // The performance button is hidden and its slot reused. The sync button takes the
            // refresh button's place, then the refresh button takes the performance button's
            // place. Swapping these two lines would put both buttons at the same spot.
            ddbDisplayPerformance.Visible = false;
            btnSyncKeywords.Location = ddbRefreshPosition.Location;
            ddbRefreshPosition.Location = ddbDisplayPerformance.Location;
        }

        /// <summary>
        /// 是否显示绩效列
        /// </summary>
        /// <param name="isVisible"></param>
        void SetPerformanceVisible(bool isVisible) {
            // gcClick alone decides whether anything changes. The other four columns follow it,
            // and nothing happens when gcClick already has the requested visibility.
            if (gcClick.Visible != isVisible) {
                if (!isVisible) { //由显示变为隐藏，记住当前位置
                    // Positions are read while the columns are still visible and kept in each
                    // column's Tag for the later show.
                    gcClick.Tag = gcClick.VisibleIndex;
                    gcCTR.Tag = gcCTR.VisibleIndex;
                    gcImpression.Tag = gcImpression.VisibleIndex;
                    gcTotalCost.Tag = gcTotalCost.VisibleIndex;
                    gcCPC.Tag = gcCPC.VisibleIndex;
                }
                gcClick.Visible = isVisible;
                gcCTR.Visible = isVisible;
                gcImpression.Visible = isVisible;
                gcTotalCost.Visible = isVisible;
                gcCPC.Visible = isVisible;
                // Indexes are restored only after Visible is set back to true. Convert.ToInt32 of
                // a null Tag gives 0, so a column never hidden through this method is placed at
                // index 0.
                if (isVisible) { //由隐藏转为显示，则恢复上一次的位置
                    try {
                        gcClick.VisibleIndex = Convert.ToInt32(gcClick.Tag);
                        gcCTR.VisibleIndex = Convert.ToInt32(gcCTR.Tag);
                        gcImpression.VisibleIndex = Convert.ToInt32(gcImpression.Tag);
                        gcTotalCost.VisibleIndex = Convert.ToInt32(gcTotalCost.Tag);
                        gcCPC.VisibleIndex = Convert.ToInt32(gcCPC.Tag);
                    } catch {
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes using the current data source and the stored performanceDate value.
        /// </summary>
        public void RefreshPerformance() {
            RefreshPerformance(_datasource, performanceDate);
        }

        /// <summary>
        /// Returns null both for an empty id list and when GetKeywordsPerformance throws. The
        /// caller treats null as "no data" for every row.
        /// </summary>
        IDictionary<long, SEMObjectPerformance> GetAjaxPerformance(IEnumerable<long> keywordIds) {
            if (keywordIds.Any()) {
                // A new business helper is created for every fetch.
                var businessHelper = new AutoPositionBusiness();
                try {
                    return businessHelper.GetKeywordsPerformance(_task.AccountId, keywordIds);
                } catch (Exception) {
                    return null;
                }
            } else {
                return null;
            }
        }

        void RefreshPerformance(IEnumerable<GridBindKeyword> keywords, int performanceDateCount) {
            // The input is turned into an array once, so Any, the id selection and the assignment
            // loop all work on the same rows without enumerating the source again.
            var gridBindKeywords = keywords as GridBindKeyword[] ?? keywords.ToArray();
            if (gridBindKeywords.Any()) {
                // The first delegate fetches and assigns performance. The second refreshes the
                // grid and stores the snapshot.
                ThreadWorker.Start(
                () => {
                    var performance = GetAjaxPerformance(gridBindKeywords.Select(keyword => keyword.KeywordId));
                    SEMObjectPerformance keywordPerformance;
                    foreach (var keyword in gridBindKeywords) {
                        // A row missing from the result, or every row when the fetch returned
                        // null, gets Performance set to null. No value from an earlier fetch
                        // remains on that row.
                        if (performance != null && performance.TryGetValue(keyword.KeywordId, out keywordPerformance)) {
                            keyword.Performance = keywordPerformance;
                        } else {
                            keyword.Performance = null;
                        }
                    }
                },
                args => {
                    // RefreshData goes through RunMethod with this control, so the grid reads the
                    // new Performance values through the control.
                    this.RunMethod(() => grvKeywords.RefreshData(), this);
                    // The snapshot is built from all of _datasource, not just the keywords passed
                    // in, and is keyed by KeywordId. ToDictionary throws if two rows share an id.
                    _storedPerformance = _datasource.ToDictionary(keyword => keyword.KeywordId, keyword => keyword.Performance);
                });
            }
        }

        /// <summary>
        /// Runs through RunMethod so the UI changes go through the control. It hides the five
        /// performance columns, saving their positions, and leaves only the "none" date item
        /// checked.
        /// </summary>
        void HiddenPerformance() {
            this.RunMethod(() => {
                this.SetPerformanceVisible(false);
                this.bciDisplayNone.Checked = true;
                this.bciDisplayYesterday.Checked = false;
                this.bciDisplayLast3.Checked = false;
                this.bciDisplayLast7.Checked = false;
                this.bciDisplayLast15.Checked = false;
                this.bciDisplayLast30.Checked = false;
            }, this);
        }

        #region
        private void grvKeywords_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Edits in the current price and replacement keyword columns stop here. Other columns
            // go on only for a GridBindKeyword row.
            if (e.Column == gcPcCurrentPrice || e.Column == gcReplaceKeyword)
            {
                return;
            }

            // "as" yields null when the row at this handle is not a GridBindKeyword, and the
            // method then returns.
            var keyword = grvKeywords.GetRow(e.RowHandle) as GridBindKeyword;
            if (keyword == null)
            {
                return;
            }

            new AutoPositionBusiness();
        }
        #endregion

    }
}
