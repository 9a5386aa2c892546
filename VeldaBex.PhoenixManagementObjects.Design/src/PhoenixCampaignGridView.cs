/*
 * Shows Phoenix campaigns in an editable grid and turns cell edits back into named property
 * values. Each column is named after a PhoenixCampaignProperty member, and EnterCell,
 * FillGridViewCell and GetSEMObjectByCell all parse that name to decide how to handle a cell.
 * FillGridViewCell reads display values from SEMObjectCollection by row index. Schedule, region
 * target, excluded words and excluded IPs are edited only through dialogs opened on double-click;
 * the chosen array goes into the cell's Tag and display text into its Value, and
 * GetSEMObjectByCell later reads the Tag back. BuildMenuItem creates the context menu items that
 * SetMenuItemStatus then enables or disables.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VeldaBex.PhoenixManagementObjects.Design.EditTool;
using VeldaBex.SEMObjectManagement;
using VeldaBex.SEMObjects;
using VeldaBex.SEMObjects.Design;
using VeldaBex.SEMObjects.Design.CustomerDataGridColumn;
using VeldaBex.Shared.Extension;
using com.phoenix.v1;

namespace VeldaBex.PhoenixManagementObjects.Design
{
    public class PhoenixCampaignGridView : PhoenixDataGridViewBase
    {
        #region Private Fields

        /// <summary>
        /// Property of the column most recently entered, set by EnterCell; CellDoubleClick and
        /// ShowEditControl both switch on it, so they rely on EnterCell having run for the current
        /// cell first.
        /// </summary>
        private PhoenixCampaignProperty editProperty;
        private ToolStripMenuItem addMenuItem;
        private ToolStripMenuItem deleteMenuItem;
        private ToolStripMenuItem validationMenuItem;
        private ToolStripMenuItem revertMenuItem;

        #endregion Private Fields

        #region Constructor

        /// <summary>
        /// Chains to the two-argument constructor with no parent and an empty filter.
        /// </summary>
        public PhoenixCampaignGridView()
            : this(null, string.Empty)
        {
        }

        public PhoenixCampaignGridView(SEMObjectBase parent, string filter)
            : base(SEMObjectDetailType.PhoenixCampaignDetail, null, parent, filter)
        {
        }

        public PhoenixCampaignGridView(QuickEditorSourceObject sourceObj)
            : base(sourceObj, SEMObjectDetailType.PhoenixCampaignDetail, null)
        {
        }

        #endregion Constructor

        #region Protected Methods

        protected override void EnterCell(DataGridViewCellEventArgs e)
        {
            // Enum.Parse throws ArgumentException when the column name is not a
            // PhoenixCampaignProperty member, so every column added by BuildColumns, including the
            // required ones, needs such a name.
            editProperty = (PhoenixCampaignProperty)Enum.Parse(typeof(PhoenixCampaignProperty), GridView.Columns[e.ColumnIndex].Name);
        }

        protected override void CellDoubleClick(DataGridViewCellEventArgs e)
        {
            // Only the four dialog-edited properties react; a double-click on any other column
            // does nothing here.
            switch (editProperty)
            {
                case PhoenixCampaignProperty.ExcludeWord:
                    // The dialog is created from selectedObject, and the using block disposes it
                    // whether or not the user confirms.
                    using (PhoenixExcludeKeywordEditor dig = new PhoenixExcludeKeywordEditor(selectedObject))
                    {
                        DialogResult res = dig.ShowDialog();
                        if (res == DialogResult.OK)
                        {
                            // Tag keeps the raw array so GetSEMObjectByCell can read it back,
                            // while Value only gets text for display; on Cancel the cell is left
                            // unchanged.
                            GridView[e.ColumnIndex, e.RowIndex].Tag = dig.ExcludeWords;
                            GridView[e.ColumnIndex, e.RowIndex].Value = PhoenixObjectUtils.GetExcludeWordDisplayText(dig.ExcludeWords);
                        }
                    }
                    break;
                case PhoenixCampaignProperty.ExcludeIP:
                    using (PhoenixExcludeIPEditor dig = new PhoenixExcludeIPEditor(selectedObject))
                    {
                        DialogResult res = dig.ShowDialog();
                        if (res == DialogResult.OK)
                        {
                            GridView[e.ColumnIndex, e.RowIndex].Tag = dig.ExcludeIPs;
                            GridView[e.ColumnIndex, e.RowIndex].Value = PhoenixObjectUtils.GetExcludeIPDisplayText(dig.ExcludeIPs);
                        }
                    }
                    break;
                case PhoenixCampaignProperty.RegionTarget:
                    // Unlike the other editors, this one has a parameterless constructor, and
                    // SetSelectedItems preloads it with the current selection before it is shown.
                    using (PhoenixLocationEditor ple = new PhoenixLocationEditor())
                    {
                        ple.SetSelectedItems(selectedObject);
                        if (DialogResult.OK == ple.ShowDialog(this))
                        {
                            string[] regionTarget = ple.GetSelectedTargetings();

                            GridView[e.ColumnIndex, e.RowIndex].Tag = regionTarget;
                            GridView[e.ColumnIndex, e.RowIndex].Value = PhoenixObjectUtils.GetRegionTargetDisplayText(regionTarget);
                        }
                    }
                    break;
                case PhoenixCampaignProperty.Schedule:
                    using (PhoenixScheduleDialog dig = new PhoenixScheduleDialog(selectedObject))
                    {
                        if (DialogResult.OK == dig.ShowDialog(this))
                        {
                            // The schedule is kept as ScheduleTypeSchedule[] in the Tag, matching
                            // the type cast in GetSEMObjectByCell's Schedule case.
                            ScheduleTypeSchedule[] res = dig.CurrentSchedules;
                            GridView[e.ColumnIndex, e.RowIndex].Tag = res;
                            GridView[e.ColumnIndex, e.RowIndex].Value = PhoenixObjectUtils.GetScheduleDisplayText(res);
                        }
                    }
                    break;
            }
        }

        protected override DataGridViewColumn[] BuildColumns()
        {
            // The list is cleared first so that a second call does not add every column twice.
            gridColumns.Clear();

            // The columns from GetRequiredColumn come ahead of the campaign-specific ones, so they
            // appear leftmost.
            gridColumns.AddRange(GetRequiredColumn());

            //Campaign name column
            DataGridViewTextBoxColumn nameColumn = new DataGridViewTextBoxColumn
            {
                Name = PhoenixCampaignProperty.Name.ToString(),
                ToolTipText = SR.Campaign_Column_Name,
                HeaderText = SR.Campaign_Column_Name,
                SortMode = DataGridViewColumnSortMode.Automatic,
                ReadOnly = false,
                MaxInputLength = 30
            };
            gridColumns.Add(nameColumn);

            //Campaign status column
            DataGridViewTextBoxColumn statusColumn = new DataGridViewTextBoxColumn
            {
                Name = PhoenixCampaignProperty.Status.ToString(),
                ToolTipText = SR.Campaign_Column_Status,
                HeaderText = SR.Campaign_Column_Status,
                SortMode = DataGridViewColumnSortMode.Automatic,
                ReadOnly = true
            };
            gridColumns.Add(statusColumn);

            // This combo column starts with no choices of its own; ShowEditControl fills them from
            // PhoenixObjectUtils.PAUSED when it is edited.
            DataGridViewComboxEditColumn pausedCol = new DataGridViewComboxEditColumn
            {
                Name = PhoenixAdGroupProperty.Pause.ToString(),
                ToolTipText = SR.Keyword_Column_Paused,
                HeaderText = SR.Keyword_Column_Paused,
                SortMode = DataGridViewColumnSortMode.Automatic,
                ReadOnly = false
            };
            gridColumns.Add(pausedCol);

            //Campaign daily budget column
            DataGridViewTextBoxColumn budgetColumn = new DataGridViewTextBoxColumn
            {
                Name = PhoenixCampaignProperty.Budget.ToString(),
                ToolTipText = SR.Campaign_Column_DailyBudget,
                HeaderText = SR.Campaign_Column_DailyBudget,
                SortMode = DataGridViewColumnSortMode.Automatic,
                ReadOnly = false,
                MaxInputLength = 10
            };
            gridColumns.Add(budgetColumn);

            // Its choices come from PhoenixObjectUtils.SHOW_PROB, added in ShowEditControl.
            DataGridViewComboxEditColumn showprobCol = new DataGridViewComboxEditColumn
            {
                Name = PhoenixCampaignProperty.ShowProb.ToString(),
                ToolTipText = SR.Campaign_Column_ShowProb,
                HeaderText = SR.Campaign_Column_ShowProb,
                SortMode = DataGridViewColumnSortMode.Automatic,
                ReadOnly = false,
            };
            gridColumns.Add(showprobCol);

            // Campaign schedule column
            DataGridViewTextBoxColumn scheduleColumn = new DataGridViewTextBoxColumn
            {
                Name = PhoenixCampaignProperty.Schedule.ToString(),
                ToolTipText = SR.Campaign_Column_Schedule,
                HeaderText = SR.Campaign_Column_Schedule,
                SortMode = DataGridViewColumnSortMode.Automatic,
                ReadOnly = true,
                CellTemplate = new DataGridViewIgnoreCopyCell()
            };
            gridColumns.Add(scheduleColumn);

            // Campaign regionTarget column
            DataGridViewTextBoxColumn regionColumn = new DataGridViewTextBoxColumn
            {
                Name = PhoenixCampaignProperty.RegionTarget.ToString(),
                ToolTipText = SR.Campaign_Column_RegionTarget,
                HeaderText = SR.Campaign_Column_RegionTarget,
                SortMode = DataGridViewColumnSortMode.Automatic,
                ReadOnly = true,
                CellTemplate = new DataGridViewIgnoreCopyCell()
            };
            gridColumns.Add(regionColumn);

            // Campaign excludeWord column
            DataGridViewTextBoxColumn excludeWordColumn = new DataGridViewTextBoxColumn
            {
                Name = PhoenixCampaignProperty.ExcludeWord.ToString(),
                ToolTipText = SR.Campaign_Column_ExcludeWord,
                HeaderText = SR.Campaign_Column_ExcludeWord,
                SortMode = DataGridViewColumnSortMode.Automatic,
                ReadOnly = true,
                CellTemplate = new DataGridViewIgnoreCopyCell()
            };
            gridColumns.Add(excludeWordColumn);

            // Campaign excludeIP column
            DataGridViewTextBoxColumn excludeIPColumn = new DataGridViewTextBoxColumn
            {
                Name = PhoenixCampaignProperty.ExcludeIP.ToString(),
                ToolTipText = SR.Campaign_Column_ExcludeIP,
                HeaderText = SR.Campaign_Column_ExcludeIP,
                SortMode = DataGridViewColumnSortMode.Automatic,
                ReadOnly = true,
                CellTemplate = new DataGridViewIgnoreCopyCell()
            };
            gridColumns.Add(excludeIPColumn);

            return gridColumns.ToArray();
        }

        /// <summary>
        /// Supplies the value for one cell on request; rows at or beyond SEMObjectCollection.Count
        /// get no value, and the switch has no case for other properties, so those cells also stay
        /// empty.
        /// </summary>
        protected override void FillGridViewCell(DataGridViewCellValueEventArgs e)
        {
            PhoenixCampaign phoenixCampaign = null;
            if (e.RowIndex < SEMObjectCollection.Count)
            {
                phoenixCampaign = (PhoenixCampaign)SEMObjectCollection[e.RowIndex];
            }
            if (phoenixCampaign != null)
            {
                PhoenixCampaignProperty currentProperty = (PhoenixCampaignProperty)Enum.Parse(typeof(PhoenixCampaignProperty), GridView.Columns[e.ColumnIndex].Name);
                switch (currentProperty)
                {
                    // Only a State cell request also updates the row: it applies the deleted or
                    // normal row style and stores the campaign in the row's Tag.
                    case PhoenixCampaignProperty.State:
                        {
                            string localizedToolTip;
                            e.Value = GetImageAndToolTipByState(phoenixCampaign.LocalState, out localizedToolTip);

                            DataGridViewRow currentRow = GridView.Rows[e.RowIndex];
                            currentRow.Cells[e.ColumnIndex].ToolTipText = localizedToolTip;
                            // The style depends on LocalStatus, not LocalState; a Deleted status
                            // gives the deleted row style and any other status gives the normal
                            // style.
                            if (phoenixCampaign.LocalStatus == SEMObjectStatus.Deleted)
                            {
                                SEMObjectDesignUtils.SetRowStyle(currentRow, defaultCellStyle, SEMObjectStatus.Deleted);
                            }
                            else
                            {
                                SEMObjectDesignUtils.SetRowStyle(currentRow, defaultCellStyle, SEMObjectStatus.None);
                            }
                            currentRow.Tag = phoenixCampaign;
                            break;
                        }
                    case PhoenixCampaignProperty.LocalStatus:
                        string localizedTooltip;
                        e.Value = GetImageAndToolTipByLocalStatus(phoenixCampaign.LocalStatus, out localizedTooltip);
                        GridView[e.ColumnIndex, e.RowIndex].ToolTipText = localizedTooltip;
                        break;
                    case PhoenixCampaignProperty.Name:
                        e.Value = phoenixCampaign.Name;
                        break;
                    case PhoenixCampaignProperty.Status:
                        e.Value = phoenixCampaign.Status;
                        break;
                    case PhoenixCampaignProperty.Pause:
                        // Pause, Budget and ShowProb are turned into display text by
                        // PhoenixObjectUtils; GetSEMObjectByCell goes the other way with
                        // GetPaused, TryGetFloatValue and GetShowProb on the cell text.
                        e.Value = PhoenixObjectUtils.GetPaused(phoenixCampaign.Pause);
                        break;
                    case PhoenixCampaignProperty.Budget:
                        e.Value = PhoenixObjectUtils.GetCampaignPrice(phoenixCampaign.Budget);
                        break;
                    case PhoenixCampaignProperty.ShowProb:
                        e.Value = PhoenixObjectUtils.GetShowProb(phoenixCampaign.ShowProb);
                        break;
                    case PhoenixCampaignProperty.ExcludeWord:
                        // After a refill the cell shows the item count from GetCount, while a
                        // confirmed dialog in CellDoubleClick writes the text from
                        // GetExcludeWordDisplayText instead.
                        e.Value = phoenixCampaign.ExcludeWord.GetCount();
                        break;
                    case PhoenixCampaignProperty.ExcludeIP:
                        e.Value = phoenixCampaign.ExcludeIp.GetCount();
                        break;
                    case PhoenixCampaignProperty.RegionTarget:
                        e.Value = PhoenixObjectUtils.GetRegionTargetDisplayText(phoenixCampaign.RegionTarget);
                        break;
                    case PhoenixCampaignProperty.Schedule:
                        e.Value = PhoenixObjectUtils.GetScheduleDisplayText(phoenixCampaign.Schedule);
                        break;
                }
            }
        }

        /// <summary>
        /// Converts an edited cell into a property name and value. It returns false only when the
        /// budget text cannot be parsed, after showing an error; for columns without a case, such
        /// as Status, the value stays an empty string and it returns true.
        /// </summary>
        protected override bool GetSEMObjectByCell(int rowIndex, int columnIndex, string cellValue, out string propertyName, out object propertyValue)
        {
            propertyValue = string.Empty;
            // The property name passed back is the column name, which is the same member name
            // parsed from it.
            PhoenixCampaignProperty currentProperty = (PhoenixCampaignProperty)Enum.Parse(typeof(PhoenixCampaignProperty), GridView.Columns[columnIndex].Name);
            propertyName = currentProperty.ToString();
            switch (currentProperty)
            {
                case PhoenixCampaignProperty.Name:
                    // Normalized text over 80 characters keeps only its first 80; for example, a
                    // 95-character name is stored as characters 0 to 79.
                    cellValue = PhoenixObjectUtils.NormalizedString(cellValue);
                    if (cellValue.Length > 80)
                        propertyValue = cellValue.Substring(0, 80);
                    else
                        propertyValue = cellValue;
                    break;
                case PhoenixCampaignProperty.Budget:
                    // TryGetFloatValue sets propertyValue itself, so a successful parse needs no
                    // further assignment; text such as "abc" fails and triggers the currency
                    // validation message.
                    if (!PhoenixObjectUtils.TryGetFloatValue(cellValue, out propertyValue))
                    {
                        ShowError(SR.Validation_Currency(SR.Campaign_Column_DailyBudget, cellValue));
                        return false;
                    }
                    break;
                case PhoenixCampaignProperty.ShowProb:
                    propertyValue = PhoenixObjectUtils.GetShowProb(cellValue);
                    break;
                case PhoenixCampaignProperty.ExcludeWord:
                    // The value comes from the Tag set by the dialog, not from the cell text; if
                    // no dialog has stored a string array there, the as-cast yields null.
                    propertyValue = GridView[columnIndex, rowIndex].Tag as string[];
                    break;
                case PhoenixCampaignProperty.ExcludeIP:
                    propertyValue = GridView[columnIndex, rowIndex].Tag as string[];
                    break;
                case PhoenixCampaignProperty.RegionTarget:
                    propertyValue = GridView[columnIndex, rowIndex].Tag as string[];
                    break;
                case PhoenixCampaignProperty.Schedule:
                    propertyValue = GridView[columnIndex, rowIndex].Tag as ScheduleTypeSchedule[];
                    break;
                case PhoenixCampaignProperty.Pause:
                    propertyValue = PhoenixObjectUtils.GetPaused(cellValue);
                    break;
            }
            return true;
        }

        /// <summary>
        /// Runs when an editing control is shown; only the shared combo box control is handled, and
        /// it is emptied first so that choices from another column do not carry over.
        /// </summary>
        protected override void ShowEditControl(DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewComboxControl combox = e.Control as DataGridViewComboxControl;
            if (combox != null)
            {
                combox.Items.Clear();
                // Uses editProperty from EnterCell to choose the list; a combo box for any other
                // property is left empty.
                switch (editProperty)
                {
                    case PhoenixCampaignProperty.ShowProb:
                        combox.Items.AddRange(PhoenixObjectUtils.SHOW_PROB);
                        break;
                    case PhoenixCampaignProperty.Pause:
                        combox.Items.AddRange(PhoenixObjectUtils.PAUSED);
                        break;
                }
            }
        }

        /// <summary>
        /// parent must be a PhoenixAccount, since the as-cast gives null for any other type and the
        /// next line then dereferences it.
        /// </summary>
        protected override void AddSEMObjectRange(SEMObjectBase parent, IList<SEMObjectBase> defaultSemObject)
        {
            PhoenixAccount account = parent as PhoenixAccount;
            account.Campaigns.AddRange(defaultSemObject);
        }

        /// <summary>
        /// Only rows inside the collection count are handled, so header clicks (row -1) or rows
        /// past the data raise nothing; the campaign of the clicked row is passed to
        /// OnNeedShowSpecifySemObject.
        /// </summary>
        protected override void GotoParent(DataGridViewCellMouseEventArgs e)
        {
            PhoenixCampaign phoenixCampaign = null;
            if (e.RowIndex >= 0 && e.RowIndex < SEMObjectCollection.Count)
            {
                phoenixCampaign = (PhoenixCampaign)SEMObjectCollection[e.RowIndex];
                OnNeedShowSpecifySemObject(phoenixCampaign);
            }
        }

        protected override void BuildMenuItem()
        {
            // Clearing first means rebuilding the menu does not duplicate its items.
            ContentContextMenuStrip.Items.Clear();
            addMenuItem = new ToolStripMenuItem();
            addMenuItem.Text = SR.Campaign_ToolStrip_Add;
            addMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.NewObject];
            addMenuItem.ToolTipText = SR.Campaign_ToolStrip_Add;
            // Add, delete and revert are bound through commandService to command ids, whereas
            // validation is handled by its own Click handler.
            commandService.AddUICommand(addMenuItem, SEMObjectDesignUtils.ADD_CAMPAIGN_ADGROUP_COMMAND);

            deleteMenuItem = new ToolStripMenuItem();
            deleteMenuItem.Text = SR.Campaign_ToolStrip_Delete;
            deleteMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.DeleteObject];
            deleteMenuItem.ToolTipText = SR.Campaign_ToolStrip_Delete;
            commandService.AddUICommand(deleteMenuItem, SEMObjectDesignUtils.DELETE_CAMPAIGN_COMMAND);

            validationMenuItem = new ToolStripMenuItem(SR.Campaign_ToolStrip_Validate);
            validationMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Validate];
            validationMenuItem.Click += validationSEMObjectMenu_Click;

            revertMenuItem = new ToolStripMenuItem(SR.Campaign_ToolStrip_Revert);
            revertMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Revert];
            commandService.AddUICommand(revertMenuItem, SEMObjectDesignUtils.REVERT_SEMOBJECT_COMMAND);

            ContentContextMenuStrip.Items.Add(addMenuItem);
            ContentContextMenuStrip.Items.Add(deleteMenuItem);
            ContentContextMenuStrip.Items.Add(new ToolStripSeparator());
            ContentContextMenuStrip.Items.Add(validationMenuItem);
            ContentContextMenuStrip.Items.Add(revertMenuItem);

            // The base version is called only after these five entries, counting the separator,
            // have been added to the strip.
            base.BuildMenuItem();
        }

        protected override void SetMenuItemStatus()
        {
            // The base settings are applied first; only delete and validate are then overridden
            // here, from CanDelete and CanValidate, while add and revert are not touched.
            base.SetMenuItemStatus();
            deleteMenuItem.Enabled = CanDelete();
            validationMenuItem.Enabled = CanValidate();
        }

        #endregion Protected Methods
    }
}
