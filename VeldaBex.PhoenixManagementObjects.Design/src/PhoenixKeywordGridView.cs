/*
 * Keyword grid whose cells are filled on demand: each request looks up the keyword by row index in
 * SEMObjectCollection and picks the value from the column name parsed into PhoenixKeywordProperty.
 * Edited text is turned back into a property name and value by GetSEMObjectByCell. EnterCell
 * records the column's property so that ShowEditControl can fill the combo editor with pause or
 * match-type choices. Context menu items are bound to command-service commands, except validation,
 * which uses a Click handler. Every column name must parse into PhoenixKeywordProperty, or
 * Enum.Parse throws ArgumentException.
 */
using VeldaBex.SEMObjects;
using System;
using VeldaBex.SEMObjects.Design;
using System.Windows.Forms;
using VeldaBex.SEMObjectManagement;

namespace VeldaBex.PhoenixManagementObjects.Design
{
    public class PhoenixKeywordGridView : PhoenixDataGridViewBase
    {
        /// <summary>
        /// Written by EnterCell and read by ShowEditControl, so a cell must be entered before its
        /// editor is shown for the right choices to appear.
        /// </summary>
        private PhoenixKeywordProperty editProperty;

        private ToolStripMenuItem addMenuItem;
        private ToolStripMenuItem deleteMenuItem;
        private ToolStripMenuItem validationMenuItem;
        private ToolStripMenuItem revertMenuItem;

        #region Initializations
        /// <summary>
        /// No parent and an empty filter.
        /// </summary>
        public PhoenixKeywordGridView()
            : this(null, string.Empty)
        {
        }

        public PhoenixKeywordGridView(SEMObjectBase parent, string filter)
            : base(SEMObjectDetailType.PhoenixKeywordGridView, null, parent, filter)
        {
        }

        public PhoenixKeywordGridView(QuickEditorSourceObject sourceObj)
            : base(sourceObj, SEMObjectDetailType.PhoenixKeywordGridView, null)
        {
        }
        #endregion

        protected override DataGridViewColumn[] BuildColumns()
        {
            // Clearing first keeps a repeated call from duplicating columns.
            this.gridColumns.Clear();

            // The status image columns come first in the returned array, then the keyword columns,
            // and the parent columns last.
            this.gridColumns.AddRange(this.GetRequiredColumn());

            #region 列

            //关键字文本
            DataGridViewTextBoxColumn columnName = new DataGridViewTextBoxColumn();
            columnName.Name = PhoenixKeywordProperty.KeywordName.ToString();
            columnName.ToolTipText = columnName.HeaderText = SR.Keyword_Column_Name;
            columnName.SortMode = DataGridViewColumnSortMode.Automatic;
            columnName.ReadOnly = false;
            columnName.Resizable = DataGridViewTriState.True;
            // Typing in the grid editor is capped at 40 characters; separately, GetSEMObjectByCell
            // truncates names at 80.
            columnName.MaxInputLength = 40;
            this.gridColumns.Add(columnName);

            //状态
            DataGridViewComboxEditColumn columnStatus = new DataGridViewComboxEditColumn();
            columnStatus.Name = PhoenixKeywordProperty.Status.ToString();
            columnStatus.ToolTipText = columnStatus.HeaderText = SR.Keyword_Column_Status;
            columnStatus.SortMode = DataGridViewColumnSortMode.Automatic;
            // Status is display-only; its value comes from semObj.Status and GetSEMObjectByCell
            // has no case for it.
            columnStatus.ReadOnly = true;
            this.gridColumns.Add(columnStatus);

            //Paused
            DataGridViewComboxEditColumn columnPaused = new DataGridViewComboxEditColumn();
            columnPaused.Name = PhoenixKeywordProperty.Paused.ToString();
            columnPaused.ToolTipText = columnPaused.HeaderText = SR.Keyword_Column_Paused;
            columnPaused.SortMode = DataGridViewColumnSortMode.Automatic;
            columnPaused.ReadOnly = false;
            this.gridColumns.Add(columnPaused);

            //竞价
            DataGridViewTextBoxColumn columnPrice = new DataGridViewTextBoxColumn();
            columnPrice.Name = PhoenixKeywordProperty.Price.ToString();
            columnPrice.ToolTipText = columnPrice.HeaderText = SR.Keyword_Column_Price;
            columnPrice.SortMode = DataGridViewColumnSortMode.Automatic;
            columnPrice.ReadOnly = false;
            // Price input is capped at 10 characters before it is parsed as a number.
            columnPrice.MaxInputLength = 10;
            this.gridColumns.Add(columnPrice);

            //Match type
            DataGridViewComboxEditColumn columnMatchType = new DataGridViewComboxEditColumn();
            columnMatchType.Name = PhoenixKeywordProperty.MatchType.ToString();
            columnMatchType.ToolTipText = columnMatchType.HeaderText = SR.Keyword_Column_Type;
            columnMatchType.SortMode = DataGridViewColumnSortMode.Automatic;
            columnMatchType.ReadOnly = false;
            this.gridColumns.Add(columnMatchType);

            //缺省网址
            DataGridViewTextBoxColumn columnLinkUrl = new DataGridViewTextBoxColumn();
            columnLinkUrl.Name = PhoenixKeywordProperty.LinkUrl.ToString();
            columnLinkUrl.ToolTipText = columnLinkUrl.HeaderText = SR.Keyword_Column_LinkUrl;
            columnLinkUrl.SortMode = DataGridViewColumnSortMode.Automatic;
            columnLinkUrl.ReadOnly = false;
            columnLinkUrl.Resizable = DataGridViewTriState.True;
            // The 1024-character cap matches the truncation applied to link URLs in
            // GetSEMObjectByCell.
            columnLinkUrl.MaxInputLength = 1024;
            this.gridColumns.Add(columnLinkUrl);

            #endregion

            this.AppendParentColumns();

            return this.gridColumns.ToArray();
        }

        #region FillGridViewCell

        protected override void FillGridViewCell(DataGridViewCellValueEventArgs e)
        {
            PhoenixOrderItem semObj = null;
            // Row indexes at or beyond the collection's Count leave e.Value unset.
            if (e.RowIndex < this.SEMObjectCollection.Count)
            {
                // The collection must hold PhoenixOrderItem objects, or this cast throws
                // InvalidCastException.
                semObj = (PhoenixOrderItem)this.SEMObjectCollection[e.RowIndex];
            }

            if (semObj != null)
            {
                PhoenixKeywordProperty property = (PhoenixKeywordProperty)Enum.Parse(typeof(PhoenixKeywordProperty), this.GridView.Columns[e.ColumnIndex].Name);
                switch (property)
                {
                    // The LocalState cell does work for the whole row: it sets the tooltip, the
                    // deleted or normal row style, the status colour and row.Tag. That work runs
                    // each time this cell's value is requested.
                    case PhoenixKeywordProperty.LocalState:
                        {
                            string dicKey;
                            e.Value = base.GetImageAndToolTipByState(semObj.LocalState, out dicKey);
                            DataGridViewRow row = this.GridView.Rows[e.RowIndex];
                            row.Cells[e.ColumnIndex].ToolTipText = dicKey;
                            // A keyword deleted locally or on the server gets the Deleted row
                            // style; every other keyword is reset to Original.
                            if (semObj.LocalStatus == SEMObjectStatus.Deleted || semObj.ServerStatus == SEMObjectServerStatus.Delete)
                            {
                                SEMObjectDesignUtils.SetRowStyle(row, this.defaultCellStyle, SEMObjectStatus.Deleted);
                            }
                            else
                            {
                                SEMObjectDesignUtils.SetRowStyle(row, this.defaultCellStyle, SEMObjectStatus.Original);
                            }

                            // Runs after SetRowStyle, so any back colour it assigns is the later
                            // write to the row.
                            this.ColorationRow(semObj, e);
                            row.Tag = semObj;
                        }
                        return;
                    case PhoenixKeywordProperty.LocalStatus:
                        {
                            string dicKey;
                            e.Value = base.GetImageAndToolTipByLocalStatus(semObj.LocalStatus, out dicKey);
                            this.GridView[e.ColumnIndex, e.RowIndex].ToolTipText = dicKey;
                        }
                        return;
                    case PhoenixKeywordProperty.ParentCampaignName:
                        // Goes up two levels, from the keyword to its ad group to the campaign.
                        // This case is reached only when AppendParentColumns added the column, and
                        // a missing parent would throw NullReferenceException.
                        e.Value = semObj.Parent.Parent.Name;
                        return;
                    case PhoenixKeywordProperty.ParentAdGroupName:
                        e.Value = semObj.Parent.Name;
                        return;
                    case PhoenixKeywordProperty.ParentAdGroupStatus:
                        e.Value = semObj.ParentAdGroup.Status;
                        return;
                    case PhoenixKeywordProperty.KeywordName:
                        DataGridViewCell cell = this.GridView[e.ColumnIndex, e.RowIndex];
                        // The keyword text is editable only while the keyword is New; every other
                        // local status makes the cell read-only.
                        PhoenixDataGridViewBase.CellStylize(cell, (semObj.LocalStatus != SEMObjectStatus.New));

                        e.Value = semObj.Name;
                        return;
                    case PhoenixKeywordProperty.Status:
                        e.Value = semObj.Status;
                        return;
                    case PhoenixKeywordProperty.Paused:
                        e.Value = PhoenixObjectUtils.GetPaused(semObj.Pause);
                        return;
                    case PhoenixKeywordProperty.Price:
                        e.Value = PhoenixObjectUtils.GetKeywordPrice(semObj);
                        return;
                    case PhoenixKeywordProperty.LinkUrl:
                        e.Value = semObj.LinkUrl;
                        return;
                    case PhoenixKeywordProperty.MatchType:
                        e.Value = PhoenixObjectUtils.GetKeywordType(semObj.MatchType);
                        return;
                }
            }
        }
        #endregion

        protected override void EnterCell(DataGridViewCellEventArgs e)
        {
            // Records which property the entered column edits, for ShowEditControl to read later.
            this.editProperty = (PhoenixKeywordProperty)Enum.Parse(typeof(PhoenixKeywordProperty), this.GridView.Columns[e.ColumnIndex].Name);
        }

        #region GetSEMObjectByCell

        protected override bool GetSEMObjectByCell(int rowIndex, int columnIndex, string cellValue, out string propertyName, out object propertyValue)
        {
            // Defaults to an empty string, so columns with no case below, such as Status, still
            // return true with an empty value.
            propertyValue = string.Empty;
            PhoenixKeywordProperty pro = (PhoenixKeywordProperty)Enum.Parse(typeof(PhoenixKeywordProperty), this.GridView.Columns[columnIndex].Name);
            propertyName = pro.ToString();

            // Normalized before any length check, so the limits below apply to the normalized
            // text.
            cellValue = PhoenixObjectUtils.NormalizedString(cellValue);
            switch (pro)
            {
                case PhoenixKeywordProperty.KeywordName:
                    // Longer names are cut rather than rejected: for example, a 95-character entry
                    // keeps its first 80 characters.
                    if (cellValue.Length > 80)
                    {
                        propertyValue = cellValue.Substring(0, 80);
                    }
                    else
                        propertyValue = cellValue;
                    break;
                case PhoenixKeywordProperty.Paused:
                    propertyValue = PhoenixObjectUtils.GetPaused(cellValue);
                    break;
                case PhoenixKeywordProperty.MatchType:
                    propertyValue = PhoenixObjectUtils.GetKeywordType(cellValue);
                    break;
                case PhoenixKeywordProperty.Price:
                    // A price that cannot be parsed shows an error naming the column and the
                    // entered text, then returns false to report the failure.
                    if (!PhoenixObjectUtils.TryGetFloatValue(cellValue, out propertyValue))
                    {
                        this.ShowError(SR.Validation_Currency(SR.Keyword_Column_Price, cellValue));
                        return false;
                    }
                    break;
                case PhoenixKeywordProperty.LinkUrl:
                    // The http prefix is added before the length check, so it counts toward the
                    // 1024-character limit and can push a long URL over it, in which case the end
                    // is cut off.
                    cellValue = SEMObjectDesignUtils.AutoHttpPrefix(cellValue);
                    if (cellValue.Length > 1024)
                    {
                        propertyValue = cellValue.Substring(0, 1024);
                    }
                    else
                    {
                        propertyValue = cellValue;
                    }
                    break;
            }
            return true;
        }

        #endregion

        protected override void ShowEditControl(DataGridViewEditingControlShowingEventArgs e)
        {
            // Only combo editors are filled; other editing controls are left as they are.
            var comboxControl = e.Control as DataGridViewComboxControl;
            if (comboxControl != null)
            {
                // Clearing first stops items from piling up over repeated edits; a property other
                // than Paused or MatchType leaves the list empty.
                comboxControl.Items.Clear();
                switch (editProperty)
                {
                    case PhoenixKeywordProperty.Paused:
                        comboxControl.Items.AddRange(PhoenixObjectUtils.PAUSED);
                        break;
                    case PhoenixKeywordProperty.MatchType:
                        comboxControl.Items.AddRange(PhoenixObjectUtils.KEYWORD_MATCHTYPE);
                        break;
                }
            }
        }

        #region GotoParent

        protected override void GotoParent(DataGridViewCellMouseEventArgs e)
        {
            PhoenixOrderItem semObj = null;
            // Only rows inside the collection raise the request to show the keyword's object.
            if (e.RowIndex < this.SEMObjectCollection.Count)
            {
                semObj = (PhoenixOrderItem)this.SEMObjectCollection[e.RowIndex];
                this.OnNeedShowSpecifySemObject(semObj);
            }
        }
        #endregion

        #region Build MenuItem

        protected override void BuildMenuItem()
        {
            // Clearing first keeps a rebuild from adding the items twice.
            this.ContentContextMenuStrip.Items.Clear();

            this.addMenuItem = new ToolStripMenuItem();
            this.addMenuItem.Text = SR.Keyword_ToolStrip_Add;
            this.addMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.ADD];
            this.addMenuItem.ToolTipText = SR.Keyword_ToolStrip_Add;
            // Add, delete and revert are bound to command-service commands, while validation is
            // wired to a direct Click handler.
            this.commandService.AddUICommand(addMenuItem, SEMObjectDesignUtils.ADD_KEYWORD_COMMAND);

            this.deleteMenuItem = new ToolStripMenuItem();
            this.deleteMenuItem.Text = SR.Keyword_ToolStrip_Delete;
            this.deleteMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.DELETE];
            this.deleteMenuItem.ToolTipText = SR.Keyword_ToolStrip_Delete;
            this.commandService.AddUICommand(deleteMenuItem, SEMObjectDesignUtils.DELETE_KEYWORD_COMMAND);

            this.validationMenuItem = new ToolStripMenuItem(SR.Keyword_ToolStrip_Validate);
            this.validationMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.VALIDATION];
            this.validationMenuItem.Click += new EventHandler(this.validationSEMObjectMenu_Click);

            this.revertMenuItem = new ToolStripMenuItem(SR.Keyword_ToolStrip_Revert);
            this.revertMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.REVERT];
            this.commandService.AddUICommand(revertMenuItem, SEMObjectDesignUtils.REVERT_SEMOBJECT_COMMAND);

            this.ContentContextMenuStrip.Items.Add(this.addMenuItem);
            this.ContentContextMenuStrip.Items.Add(this.deleteMenuItem);
            this.ContentContextMenuStrip.Items.Add(new ToolStripSeparator());
            this.ContentContextMenuStrip.Items.Add(this.validationMenuItem);
            this.ContentContextMenuStrip.Items.Add(this.revertMenuItem);

            // The base method runs after the keyword items are already in the strip.
            base.BuildMenuItem();
        }

        protected override void SetMenuItemStatus()
        {
            base.SetMenuItemStatus();
            // Runs after the base method, so these two settings are the last word for the delete
            // and validate items. BuildMenuItem must have run first, or these fields are null and
            // this throws NullReferenceException.
            this.deleteMenuItem.Enabled = this.CanDelete();
            this.validationMenuItem.Enabled = this.CanValidate();
        }
        #endregion


    }
}
