/*
 * Builds the drop-down menus of a keyword grid control from items held in one shared bar manager,
 * and handles the grid's mouse, column-visibility, search and menu-close events. The select and
 * remove menus store a quality score or match-type value in each check item's Tag. Both menus
 * share PopupMenu_CloseUp, which unchecks their check items whenever they close, so a check lasts
 * only while the menu is open. The column chooser and its select-all item work through the
 * IsPerformClick flag, which stops the select-all state from being recomputed while select-all
 * clicks each column item. ResetKeywordsRepeatStatus sets the duplicate flags that
 * SelectRepeatedRows reads, so it must run after keywords are added or removed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using veldaBex.Search.RankHelper.Business;
using veldaBex.Search.RankHelper.Entity;
using VeldaBex.Concert.Phoenix.OnlineProvider;
using veldaBex.Search.RankHelper.UI.Comm;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using System.Linq.Expressions;

namespace veldaBex.Search.RankHelper.UI.Controls
{
    public partial class KeywordDataControl : UserControl
    {
        #region User Operation
        /// <summary>
        /// Creates the selection drop-down by linking existing bar manager items by name and then
        /// tagging each check item with the value it stands for. The quality items and the
        /// M-quality items are separate items, but they receive the same six score values.
        /// </summary>
        private void InitializeSelectMenu()
        {
            PopupMenu menu = new PopupMenu();

            menu.Manager = this.barManager;

            //全选、取消选择、反向选择、选择关键词重复
            menu.ItemLinks.Add(this.barManager.Items["bbiSelectAll"]);
            menu.ItemLinks.Add(this.barManager.Items["bbiSelectCancel"]);
            menu.ItemLinks.Add(this.barManager.Items["bbiSelectRevert"]);
            menu.ItemLinks.Add(this.barManager.Items["bbiSelectRepeated"]);

            //质量度、目标质量度、匹配方式
            menu.ItemLinks.Add(this.barManager.Items["bsiSelectQuality"]);
            menu.ItemLinks.Add(this.barManager.Items["bsiSelectMQuality"]);
            menu.ItemLinks.Add(this.barManager.Items["bsiSelectMatch"]);

            #region set quality item
            // Tag holds the score value. The caption and the fore colour are both derived from
            // that same value, so an item's label and colour always agree with its tag.
            this.bciSelectQuality1Hard.Tag = QualityScore.QualityScore1Hard;
            this.bciSelectQuality1Hard.Caption = EnumerationDisplayText.GetQuailtyScoreDisplayText(QualityScore.QualityScore1Hard);
            this.bciSelectQuality1Hard.Appearance.ForeColor = EnumerationDisplayText.GetQuailtyScoreColor(QualityScore.QualityScore1Hard);

            this.bciSelectQuality1.Tag = QualityScore.QualityScore1;
            this.bciSelectQuality1.Caption = EnumerationDisplayText.GetQuailtyScoreDisplayText(QualityScore.QualityScore1);
            this.bciSelectQuality1.Appearance.ForeColor = EnumerationDisplayText.GetQuailtyScoreColor(QualityScore.QualityScore1);

            this.bciSelectQuality1Good.Tag = QualityScore.QualityScore1Good;
            this.bciSelectQuality1Good.Caption = EnumerationDisplayText.GetQuailtyScoreDisplayText(QualityScore.QualityScore1Good);
            this.bciSelectQuality1Good.Appearance.ForeColor = EnumerationDisplayText.GetQuailtyScoreColor(QualityScore.QualityScore1Good);

            this.bciSelectQuality2Hard.Tag = QualityScore.QualityScore2Hard;
            this.bciSelectQuality2Hard.Caption = EnumerationDisplayText.GetQuailtyScoreDisplayText(QualityScore.QualityScore2Hard);
            this.bciSelectQuality2Hard.Appearance.ForeColor = EnumerationDisplayText.GetQuailtyScoreColor(QualityScore.QualityScore2Hard);

            this.bciSelectQuality2Good.Tag = QualityScore.QualityScore2Good;
            this.bciSelectQuality2Good.Caption = EnumerationDisplayText.GetQuailtyScoreDisplayText(QualityScore.QualityScore2Good);
            this.bciSelectQuality2Good.Appearance.ForeColor = EnumerationDisplayText.GetQuailtyScoreColor(QualityScore.QualityScore2Good);

            this.bciSelectQuality3.Tag = QualityScore.QualityScore3;
            this.bciSelectQuality3.Caption = EnumerationDisplayText.GetQuailtyScoreDisplayText(QualityScore.QualityScore3);
            this.bciSelectQuality3.Appearance.ForeColor = EnumerationDisplayText.GetQuailtyScoreColor(QualityScore.QualityScore3);

            // These M-quality items carry exactly the same six tags as the quality items above. A
            // handler cannot tell the two sets apart from the Tag alone.
            this.bciSelectMQuality1Hard.Tag = QualityScore.QualityScore1Hard;
            this.bciSelectMQuality1Hard.Caption = EnumerationDisplayText.GetQuailtyScoreDisplayText(QualityScore.QualityScore1Hard);
            this.bciSelectMQuality1Hard.Appearance.ForeColor = EnumerationDisplayText.GetQuailtyScoreColor(QualityScore.QualityScore1Hard);

            this.bciSelectMQuality1.Tag = QualityScore.QualityScore1;
            this.bciSelectMQuality1.Caption = EnumerationDisplayText.GetQuailtyScoreDisplayText(QualityScore.QualityScore1);
            this.bciSelectMQuality1.Appearance.ForeColor = EnumerationDisplayText.GetQuailtyScoreColor(QualityScore.QualityScore1);

            this.bciSelectMQuality1Good.Tag = QualityScore.QualityScore1Good;
            this.bciSelectMQuality1Good.Caption = EnumerationDisplayText.GetQuailtyScoreDisplayText(QualityScore.QualityScore1Good);
            this.bciSelectMQuality1Good.Appearance.ForeColor = EnumerationDisplayText.GetQuailtyScoreColor(QualityScore.QualityScore1Good);

            this.bciSelectMQuality2Hard.Tag = QualityScore.QualityScore2Hard;
            this.bciSelectMQuality2Hard.Caption = EnumerationDisplayText.GetQuailtyScoreDisplayText(QualityScore.QualityScore2Hard);
            this.bciSelectMQuality2Hard.Appearance.ForeColor = EnumerationDisplayText.GetQuailtyScoreColor(QualityScore.QualityScore2Hard);

            this.bciSelectMQuality2Good.Tag = QualityScore.QualityScore2Good;
            this.bciSelectMQuality2Good.Caption = EnumerationDisplayText.GetQuailtyScoreDisplayText(QualityScore.QualityScore2Good);
            this.bciSelectMQuality2Good.Appearance.ForeColor = EnumerationDisplayText.GetQuailtyScoreColor(QualityScore.QualityScore2Good);

            this.bciSelectMQuality3.Tag = QualityScore.QualityScore3;
            this.bciSelectMQuality3.Caption = EnumerationDisplayText.GetQuailtyScoreDisplayText(QualityScore.QualityScore3);
            this.bciSelectMQuality3.Appearance.ForeColor = EnumerationDisplayText.GetQuailtyScoreColor(QualityScore.QualityScore3);
            #endregion

            #region set match item
            // Match tags are stored as the int of MatchTypes. SamePhrase, ExactPhrase and
            // CorePhrase all carry Phrase, so a reader of the Tag alone cannot tell those three
            // apart.
            this.bciSelectMatchExact.Tag = (int)MatchTypes.Exact;
            this.bciSelectMatchSamePhrase.Tag = (int)MatchTypes.Phrase;
            this.bciSelectMatchBroad.Tag = (int)MatchTypes.Broad;

            this.bciSelectMatchExactPhrase.Tag = (int)MatchTypes.Phrase;
            this.bciSelectMatchCorePhrase.Tag = (int)MatchTypes.Phrase;
            #endregion

            // The drop-down button shows this menu. Its CloseUp handler clears every check item in
            // the menu and in its first-level submenus.
            this.ddbSelectKwd.DropDownControl = menu;
            menu.CloseUp += new EventHandler(PopupMenu_CloseUp);
        }

        /// <summary>
        /// Builds the removal drop-down in the same way as the selection menu, and adds a duplicate
        /// submenu.
        /// </summary>
        private void InitializeRemoveMenu()
        {
            PopupMenu menu = new PopupMenu();

            menu.Manager = this.barManager;

            //删除选中的关键是、删除全部移除
            menu.ItemLinks.Add(this.barManager.Items["bbiRemoveFocused"]);
            menu.ItemLinks.Add(this.barManager.Items["bbiRemoveAll"]);

            //质量度、目标质量度、匹配方式、重复
            menu.ItemLinks.Add(this.barManager.Items["bsiRemoveQuality"]);
            menu.ItemLinks.Add(this.barManager.Items["bsiRemoveMQuality"]);
            menu.ItemLinks.Add(this.barManager.Items["bsiRemoveMatch"]);
            menu.ItemLinks.Add(this.barManager.Items["bsiRemoveDuplicate"]);

            #region set quality item
            // The "all" items group the scores by level, and each Tag holds an int array rather
            // than a single int. Level 1 covers three values (plain, good, hard), level 2 covers
            // two (good, hard) and level 3 covers one.
            this.bciRemoveAllQuality1.Tag = new int[] { QualityScore.QualityScore1, QualityScore.QualityScore1Good, QualityScore.QualityScore1Hard };
            this.bciRemoveAllQuality2.Tag = new int[] { QualityScore.QualityScore2Good, QualityScore.QualityScore2Hard };
            this.bciRemoveAllQuality3.Tag = new int[] { QualityScore.QualityScore3 };

            this.bciRemoveQuality1Hard.Tag = QualityScore.QualityScore1Hard;
            this.bciRemoveQuality1Hard.Caption = EnumerationDisplayText.GetQuailtyScoreDisplayText(QualityScore.QualityScore1Hard);
            this.bciRemoveQuality1Hard.Appearance.ForeColor = EnumerationDisplayText.GetQuailtyScoreColor(QualityScore.QualityScore1Hard);

            this.bciRemoveQuality1.Tag = QualityScore.QualityScore1;
            this.bciRemoveQuality1.Caption = EnumerationDisplayText.GetQuailtyScoreDisplayText(QualityScore.QualityScore1);
            this.bciRemoveQuality1.Appearance.ForeColor = EnumerationDisplayText.GetQuailtyScoreColor(QualityScore.QualityScore1);

            this.bciRemoveQuality1Good.Tag = QualityScore.QualityScore1Good;
            this.bciRemoveQuality1Good.Caption = EnumerationDisplayText.GetQuailtyScoreDisplayText(QualityScore.QualityScore1Good);
            this.bciRemoveQuality1Good.Appearance.ForeColor = EnumerationDisplayText.GetQuailtyScoreColor(QualityScore.QualityScore1Good);

            this.bciRemoveQuality2Hard.Tag = QualityScore.QualityScore2Hard;
            this.bciRemoveQuality2Hard.Caption = EnumerationDisplayText.GetQuailtyScoreDisplayText(QualityScore.QualityScore2Hard);
            this.bciRemoveQuality2Hard.Appearance.ForeColor = EnumerationDisplayText.GetQuailtyScoreColor(QualityScore.QualityScore2Hard);

            this.bciRemoveQuality2Good.Tag = QualityScore.QualityScore2Good;
            this.bciRemoveQuality2Good.Caption = EnumerationDisplayText.GetQuailtyScoreDisplayText(QualityScore.QualityScore2Good);
            this.bciRemoveQuality2Good.Appearance.ForeColor = EnumerationDisplayText.GetQuailtyScoreColor(QualityScore.QualityScore2Good);

            this.bciRemoveQuality3.Tag = QualityScore.QualityScore3;
            this.bciRemoveQuality3.Caption = EnumerationDisplayText.GetQuailtyScoreDisplayText(QualityScore.QualityScore3);
            this.bciRemoveQuality3.Appearance.ForeColor = EnumerationDisplayText.GetQuailtyScoreColor(QualityScore.QualityScore3);
            #endregion

            #region set match item
            // As in the selection menu, three phrase variants all carry MatchTypes.Phrase as their
            // tag.
            this.bciRemoveMatchExact.Tag = (int)MatchTypes.Exact;
            this.bciRemoveMatchSamePhrase.Tag = (int)MatchTypes.Phrase;
            this.bciRemoveMatchBroad.Tag = (int)MatchTypes.Broad;

            this.bciRemoveMatchExactPhrase.Tag = (int)MatchTypes.Phrase;
            this.bciRemoveMatchCorePhrase.Tag = (int)MatchTypes.Phrase;
            #endregion

            // Shares the CloseUp reset with the selection menu, so removal checks are cleared each
            // time this menu closes.
            this.ddbRemoveKwd.DropDownControl = menu;
            menu.CloseUp += new EventHandler(PopupMenu_CloseUp);
        }

        /// <summary>
        /// Export menu with two items. No CloseUp handler is attached, so nothing in it is reset
        /// when it closes.
        /// </summary>
        private void InitializeExportMenu()
        {
            PopupMenu menu = new PopupMenu();

            menu.Manager = this.barManager;

            menu.ItemLinks.Add(this.barManager.Items["bbiExportFocused"]);
            menu.ItemLinks.Add(this.barManager.Items["bbiExportAll"]);

            this.ddbExportKwd.DropDownControl = menu;
        }

        /// <summary>
        /// Column chooser. The true argument starts a new group at the select-all item. Each later
        /// item toggles one grid column, but only if its Name matches a case in
        /// grvKeywordSetColumnVisible_ItemClick. No CloseUp reset is attached, so the checks
        /// persist and stay in step with column visibility.
        /// </summary>
        private void InitializeSetMenu()
        {
            PopupMenu menu = new PopupMenu();
            menu.Manager = this.barManager;
            menu.ItemLinks.Add(this.barManager.Items["bciColumnSelectAll"], true);
            menu.ItemLinks.Add(this.barManager.Items["bciColCampaignName"]);
            menu.ItemLinks.Add(this.barManager.Items["bciColumnGroupName"]);
            menu.ItemLinks.Add(this.barManager.Items["bciColumnMatchType"]);
            menu.ItemLinks.Add(this.barManager.Items["bciColumnQualityScore"]);
            menu.ItemLinks.Add(this.barManager.Items["bciColumnMQualityScore"]);
            menu.ItemLinks.Add(this.barManager.Items["bciColumnCurrentBid"]);
            menu.ItemLinks.Add(this.barManager.Items["bciColumnMCurrentBid"]);
            menu.ItemLinks.Add(this.barManager.Items["bciColumnMPriceFactor"]);

            menu.ItemLinks.Add(this.barManager.Items["bciColumnPauseInfo"]);
            menu.ItemLinks.Add(this.barManager.Items["bciColumnStatusInfo"]);

            this.ddbSetColumn.DropDownControl = menu;
        }

        private void OpenContextMenu()
        {
            // Control.MousePosition is in screen coordinates, so the context menu opens at the
            // cursor.
            this.popupMenu.ShowPopup(System.Windows.Forms.Control.MousePosition);
        }

        /// <summary>
        /// Runs the action on the UI thread. Nothing happens until the handle exists, because
        /// Invoke needs one. Off-thread calls go through contol.Invoke, which blocks until the
        /// action finishes. An InvalidOperationException, such as Invoke raises when the handle has
        /// gone, is caught and the action is dropped.
        /// </summary>
        private void RunMethod(Action action, Control contol)
        {
            if (IsHandleCreated)
            {
                try
                {
                    if (this.InvokeRequired)
                    {
                        contol.Invoke(action);
                    }
                    else
                        action(); ;
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        private void UnSelectAllRows()
        {
            this.grvKeywords.ClearSelection();
        }

        /// <summary>
        /// 功能 ：
        ///         检查编辑菜单的主菜单下 已经打钩的次数
        /// 参数 :
        ///         subItem  编辑菜单主菜单
        /// 返回 : 
        ///         点击次数
        /// </summary>
        /// <returns></returns>
        private int GetCheckItemCount(BarSubItem subItem)
        {
            // Counts only BarCheckItem links that are checked and ignores every other item type. A
            // submenu with no such links gives 0.
            int i = 0;
            foreach (BarItemLink link in subItem.ItemLinks)
            {
                if (link.Item is BarCheckItem && (link.Item as BarCheckItem).Checked)
                {
                    i++;
                }
            }
            return i;
        }

        /// <summary>
        /// 功能 ：
        ///      选择重复的关键词记录
        /// </summary>
        private void SelectRepeatedRows()
        {
            // BeginUpdate and BeginSelection hold back redraws and selection events until the
            // matching End calls, which close in reverse order. Each row is set explicitly,
            // repeated rows selected and the rest unselected, so any earlier selection is fully
            // replaced. A row that isn't a GridBindKeyword is unselected.
            this.grvKeywords.BeginUpdate();
            this.grvKeywords.BeginSelection();
            for (int rowCount = this.grvKeywords.RowCount, rowIndex = 0; rowIndex < rowCount; rowIndex++)
            {
                GridBindKeyword keyword = this.grvKeywords.GetRow(rowIndex) as GridBindKeyword;
                if (keyword != null && keyword.IsKeywordNameRepeated)
                {
                    this.grvKeywords.SelectRow(rowIndex);
                }
                else
                {
                    this.grvKeywords.UnselectRow(rowIndex);
                }
            }
            this.grvKeywords.EndSelection();
            this.grvKeywords.EndUpdate();
        }
        #endregion

        #region Event
        private void grvKeywordSetColumnVisible_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Maps the clicked item's Name to its grid column. Names with no case, select-all
            // among them, leave grvColumn null and skip the visibility step.
            GridColumn grvColumn = null;

            switch (e.Item.Name)
            {
                case "bciColCampaignName":
                    grvColumn = this.gcCampaignName;
                    break;
                case "bciColumnGroupName":
                    grvColumn = this.gcGroup;
                    break;
                case "bciColumnMatchType":
                    grvColumn = this.gcMatchTypeString;
                    break;
                case "bciColumnQualityScore":
                    grvColumn = this.gcQualityScore;
                    break;
                case "bciColumnMQualityScore":
                    grvColumn = this.gcMQualityScore;
                    break;
                case "bciColumnCurrentBid":
                    grvColumn = this.gcPrice;
                    break;
                case "bciColumnMCurrentBid":
                    grvColumn = this.gcMCurrentBid;
                    break;
                case "bciColumnMPriceFactor":
                    grvColumn = this.gcMPriceFactor;
                    break;
                case "bciColumnPauseInfo":
                    grvColumn = this.gcPauseInfo;
                    break;
                case "bciColumnStatusInfo":
                    grvColumn = this.gcStatusInfo;
                    break;
            }
            if (grvColumn != null)
            {
                grvColumn.Visible = (e.Item as BarCheckItem).Checked;

                // Renumbers VisibleIndex in the order of the Columns collection, so a column that
                // is shown again returns to its collection position. Example: with A, B, C and B
                // hidden, A gets 0 and C gets 1; showing B again gives A 0, B 1 and C 2.
                var vindex = 0;
                foreach (GridColumn column in this.grvKeywords.Columns)
                {
                    if (column.Visible)
                    {
                        column.VisibleIndex = vindex++;
                    }
                }

                #region Set bciColumnSelectAll Checked Status
                // Skipped while select-all is clicking each item, so the intermediate clicks do
                // not flip select-all back and forth.
                if (!this.IsPerformClick)
                {
                    var checkedItemCount = 0;
                    var barMgrCategory = this.barManager.Categories["ColumnSetting"];
                    for (int index = 0; index < barMgrCategory.GetItemCount(); index++)
                    {
                        var colCheckItem = barMgrCategory.GetItem(index) as BarCheckItem;
                        if (colCheckItem != null && colCheckItem.Checked)
                        {
                            checkedItemCount += 1;
                        }
                    }

                    var allCheckItem = this.barManager.Items["bciColumnSelectAll"] as BarCheckItem;
                    // Select-all is checked only when the checked count equals the category's item
                    // count minus one and it is not already checked; in every other case it is
                    // cleared. Example: in a category of 11 items, 10 checked items with
                    // select-all unchecked turns select-all on.
                    if (checkedItemCount == barMgrCategory.GetItemCount() - 1 && !allCheckItem.Checked)
                    {
                        allCheckItem.Checked = true;
                    }
                    else
                    {
                        allCheckItem.Checked = false;
                    }
                }
                #endregion
            }

            // Select-all sets the flag, then programmatically clicks each category check item
            // whose state differs from select-all's. Each click toggles that item and comes back
            // through the column branch above. An item already matching, including select-all
            // itself if it belongs to the category, is left untouched.
            if (e.Item.Name == "bciColumnSelectAll")
            {
                var barMgrCategory = this.barManager.Categories["ColumnSetting"];

                this.IsPerformClick = true;

                for (int index = 0; index < barMgrCategory.GetItemCount(); index++)
                {
                    BarCheckItem colCheckItem = barMgrCategory.GetItem(index) as BarCheckItem;

                    if (colCheckItem != null && colCheckItem.Checked != (e.Item as BarCheckItem).Checked)
                    {
                        colCheckItem.PerformClick();
                    }
                }

                this.IsPerformClick = false;
            }
        }

        private void grvKeyword_MouseUp(object sender, MouseEventArgs e)
        {
            // The hit info is computed once, before the button is known, because both the
            // right-click branch and the header branch use it.
            GridHitInfo hitInfo = this.grvKeywords.CalcHitInfo(e.Location);

            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (hitInfo.InRow && e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // An existing selection is kept even if the right-click lands on an unselected
                    // row. Only when nothing is selected does the clicked row become focused and
                    // selected.
                    if (this.grvKeywords.SelectedRowsCount <= 0)
                    {
                        this.grvKeywords.FocusedRowHandle = hitInfo.RowHandle;
                        if (!this.grvKeywords.IsRowSelected(hitInfo.RowHandle))
                        {
                            this.grvKeywords.ClearSelection();
                            this.grvKeywords.SelectRow(hitInfo.RowHandle);
                        }
                    }

                    // Preview is only enabled for a single row, so it is turned off whenever more
                    // than one row is selected.
                    if (this.grvKeywords.SelectedRowsCount > 1)
                    {
                        this.BarButtonViewPreview.Enabled = false;
                    }
                    else
                    {
                        this.BarButtonViewPreview.Enabled = true;
                    }

                    OpenContextMenu();
                }
            }
            else if (hitInfo.HitTest == GridHitTest.Column)
            {
                SortSelectedRows();
            }
        }

        /// <summary>
        /// Sets the cursor on this control, not on the grid: a hand over column headers and an
        /// arrow elsewhere. Any exception from the hit test falls back to the arrow.
        /// </summary>
        private void grvKeywords_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                GridHitInfo hitinfo = this.grvKeywords.CalcHitInfo(e.Location);

                if (hitinfo.HitTest == GridHitTest.Column)
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    this.Cursor = Cursors.Arrow;
                }
            }
            catch
            {
                this.Cursor = Cursors.Arrow;
            }
        }

        private void PopupMenu_CloseUp(object sender, EventArgs e)
        {
            // Resets top-level check items and the check items one submenu level down. Items
            // nested any deeper are not reached.
            PopupMenu menu = sender as PopupMenu;
            foreach (BarItemLink link in menu.ItemLinks)
            {
                BarItem item = link.Item;
                if (item is BarCheckItem)
                {
                    (item as BarCheckItem).Checked = false;
                }
                else if (item is BarSubItem)
                {
                    BarSubItem subItem = item as BarSubItem;
                    foreach (BarItemLink subLink in subItem.ItemLinks)
                    {
                        if (subLink.Item is BarCheckItem)
                        {
                            (subLink.Item as BarCheckItem).Checked = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 功 能 ：
        ///           重置关键词重复状态，删除添加关键词之后，需要执行此函数
        /// </summary>
        private void ResetKeywordsRepeatStatus()
        {
            // Groups the data source by Keyword value. The explicit GridBindKeyword cast in the
            // query throws if any element is of another type.
            var grps = (from GridBindKeyword keyword in this._datasource
                        group keyword by keyword.Keyword);

            // IsKeywordNameRepeated ：关键词重复标志
            foreach (var gi in grps)
            {
                // A group with more than one member marks every member as repeated, and a single
                // member is cleared. Example: keywords "a", "b", "a" give true for both "a" rows
                // and false for "b".
                var isRepeat = gi.Count() > 1;

                foreach (GridBindKeyword keywordItem in gi)
                {
                    keywordItem.IsKeywordNameRepeated = isRepeat;
                }
            }

            // Validation runs only after every repeat flag has been refreshed.
            ValidateKeyword();
        }

        private void SearchTextBox_SearchButtonClicked(string obj)
        {
            // Null or empty text returns at once and leaves the current selection as it is.
            if (string.IsNullOrEmpty(obj))
            {
                return;
            }

            UnSelectAllRows();

            // The check box picks exact matching when checked and fuzzy matching when clear. The
            // selection is cleared first, so only the new matches remain selected.
            if (!this.checkEdit.Checked)
            {
                MatchItemByBlur(obj);
            }
            else
            {
                MatchItemByAccurate(obj);
            }

            // Focuses the grid, then scrolls the first selected row into view. When nothing
            // matched, no scrolling happens.
            this.grvKeywords.Focus();
            if (this.grvKeywords.SelectedRowsCount > 0)
            {
                this.grvKeywords.MakeRowVisible(this.grvKeywords.GetSelectedRows()[0], true);
            }
        }

        /// <summary>
        /// Reruns the search with the current text, so toggling the match mode updates the
        /// selection at once.
        /// </summary>
        private void Checked_Changed(object sender, EventArgs e)
        {
            SearchTextBox_SearchButtonClicked(this.searchTextBox.GetSearchTextBoxText());
        }
        #endregion
        /// <summary>
        /// The flag records which of the two remove-quality submenus opened last. Both carry the
        /// same six score tags, so the tags alone do not tell them apart.
        /// </summary>
        private void bsiRemoveMQuality_Popup(object sender, EventArgs e)
        {
            IsRemovePCQualityMenusPopup = false;
        }

        /// <summary>
        /// True marks the quality submenu and false marks the M-quality submenu.
        /// </summary>
        private void bsiRemoveQuality_Popup(object sender, EventArgs e)
        {
            IsRemovePCQualityMenusPopup = true;
        }
    }
}
