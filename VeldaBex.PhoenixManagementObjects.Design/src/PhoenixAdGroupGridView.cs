/*
 * Provides the editable grid for ad group objects on top of PhoenixDataGridViewBase. It builds the
 * columns, supplies cell values on demand, turns edited cell text back into property name and
 * value pairs, and builds the context menu. Each column is named after a PhoenixAdGroupProperty
 * member, and the cell handlers map a column back to its property by parsing that name. EnterCell
 * stores the current cell's property in editProperty, which CellDoubleClick and ShowEditControl
 * read later. The exclude-word list moves through the cell Tag: the editor dialog writes it there
 * and GetSEMObjectByCell reads it back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VeldaBex.PhoenixManagementObjects.Design.EditTool;
using VeldaBex.SEMObjects;
using VeldaBex.SEMObjects.Design;
using VeldaBex.SEMObjects.Design.CustomerDataGridColumn;
using VeldaBex.SEMObjectManagement;

namespace VeldaBex.PhoenixManagementObjects.Design
{
    public class PhoenixAdGroupGridView : PhoenixDataGridViewBase
    {
        /// <summary>
        /// Property of the cell most recently entered. It is set by EnterCell and read by
        /// CellDoubleClick and ShowEditControl, so those two act on whatever cell was last entered.
        /// </summary>
        PhoenixAdGroupProperty editProperty;

        ToolStripMenuItem addMenuItem;
        ToolStripMenuItem deleteMenuItem;
        ToolStripMenuItem revertMenuItem;
        ToolStripMenuItem validationMenuItem;

        /// <summary>
        /// Creates a grid with no parent object and an empty filter.
        /// </summary>
        public PhoenixAdGroupGridView()
            : this(null, string.Empty)
        { }

        public PhoenixAdGroupGridView(SEMObjectBase parent, string filter)
            : base(SEMObjectDetailType.PhoenixAdGroup, null, parent, filter)
        { }

        public PhoenixAdGroupGridView(QuickEditorSourceObject sourceObj)
            : base(sourceObj, SEMObjectDetailType.PhoenixAdGroup, null)
        { }

        protected override void EnterCell(DataGridViewCellEventArgs e)
        {
            // Enum.Parse is case-sensitive here and throws if the column name is not a
            // PhoenixAdGroupProperty member. This applies to every column, including those added
            // by GetRequiredColumn and AppendParentColumns.
            editProperty = (PhoenixAdGroupProperty)Enum.Parse(typeof(PhoenixAdGroupProperty), GridView.Columns[e.ColumnIndex].Name);
        }

        protected override void CellDoubleClick(DataGridViewCellEventArgs e)
        {
            switch (editProperty)
            {
                // Only the exclude-word column reacts to a double-click. Any other property leaves
                // the switch without effect.
                case PhoenixAdGroupProperty.ExcludeWord:
                    using (PhoenixExcludeKeywordEditor editor = new PhoenixExcludeKeywordEditor(this.selectedObject))
                    {
                        DialogResult result = editor.ShowDialog();
                        // On Cancel, both the Tag and the displayed text keep their previous
                        // contents.
                        if (result == DialogResult.OK)
                        {
                            // The raw word array goes into the cell Tag so that GetSEMObjectByCell
                            // can pass it on when the edit is committed. The visible Value only
                            // gets display text.
                            GridView[e.ColumnIndex, e.RowIndex].Tag = editor.ExcludeWords;
                            GridView[e.ColumnIndex, e.RowIndex].Value = PhoenixObjectUtils.GetExcludeIPDisplayText(editor.ExcludeWords);
                        }
                    }
                    break;
            }
        }

        protected override DataGridViewColumn[] BuildColumns()
        {
            // Clearing first means repeated builds do not stack duplicate columns.
            gridColumns.Clear();
            
            // Columns appear in the order they are added: required columns first, then parent
            // columns, then the ad group columns below.
            gridColumns.AddRange(GetRequiredColumn());
            AppendParentColumns();

            DataGridViewTextBoxColumn adGroupNameColumn = new DataGridViewTextBoxColumn();
            adGroupNameColumn.Name = PhoenixAdGroupProperty.Name.ToString();
            adGroupNameColumn.ToolTipText = adGroupNameColumn.HeaderText = SR.AdGroup_Column_Name;
            adGroupNameColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            adGroupNameColumn.ReadOnly = false;
            adGroupNameColumn.Resizable = DataGridViewTriState.True;
            // Limits typed input in the name cell to 30 characters.
            adGroupNameColumn.MaxInputLength = 30;
            gridColumns.Add(adGroupNameColumn);

            DataGridViewTextBoxColumn statusColumn = new DataGridViewTextBoxColumn();
            statusColumn.Name = PhoenixAdGroupProperty.Status.ToString();
            statusColumn.ToolTipText = statusColumn.HeaderText = SR.AdGroup_Column_Status;
            statusColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            // Status is display-only and is filled from the object in FillGridViewCell.
            statusColumn.ReadOnly = true;
            gridColumns.Add(statusColumn);

            // Combo-edit column whose choices are loaded in ShowEditControl when editing starts.
            DataGridViewComboxEditColumn pausedColumn = new DataGridViewComboxEditColumn();
            pausedColumn.Name = PhoenixAdGroupProperty.Pause.ToString();
            pausedColumn.ToolTipText = pausedColumn.HeaderText = SR.Keyword_Column_Paused;
            pausedColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            pausedColumn.ReadOnly = false;
            gridColumns.Add(pausedColumn);

            DataGridViewTextBoxColumn maxPriceColumn = new DataGridViewTextBoxColumn();
            maxPriceColumn.Name = PhoenixAdGroupProperty.MaxPrice.ToString();
            maxPriceColumn.ToolTipText = maxPriceColumn.HeaderText = SR.AdGroup_Column_MaxPrice;
            maxPriceColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            maxPriceColumn.ReadOnly = false;
            // Typed price text is limited to 10 characters. It is parsed as a number in
            // GetSEMObjectByCell.
            maxPriceColumn.MaxInputLength = 10;
            gridColumns.Add(maxPriceColumn);

            DataGridViewTextBoxColumn excludeWordColumn = new DataGridViewTextBoxColumn();
            excludeWordColumn.Name = PhoenixAdGroupProperty.ExcludeWord.ToString();
            excludeWordColumn.ToolTipText = excludeWordColumn.HeaderText = SR.AdGroup_Column_ExcludeWord;
            excludeWordColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            // Read-only, so the exclude-word list cannot be typed in. It changes only through the
            // dialog opened by CellDoubleClick.
            excludeWordColumn.ReadOnly = true;
            excludeWordColumn.CellTemplate = new DataGridViewIgnoreCopyCell();
            gridColumns.Add(excludeWordColumn);

            return gridColumns.ToArray();
        }

        /// <summary>
        /// Supplies the value of one cell on request. Rows at or past the end of
        /// SEMObjectCollection, such as a new-row placeholder, stay empty.
        /// </summary>
        protected override void FillGridViewCell(DataGridViewCellValueEventArgs e)
        {
            PhoenixAdGroup adGroup = null;
            if (e.RowIndex < SEMObjectCollection.Count)
                adGroup = (PhoenixAdGroup)SEMObjectCollection[e.RowIndex];

            if (adGroup == null)
                return;

            PhoenixAdGroupProperty property = (PhoenixAdGroupProperty)Enum.Parse(typeof(PhoenixAdGroupProperty), GridView.Columns[e.ColumnIndex].Name);
            switch (property)
            {
                case PhoenixAdGroupProperty.ID:
                    {
                        string toolTip;
                        // The ID cell shows an image and tooltip for the local state. Filling it
                        // also styles the whole row and stores the ad group in row.Tag.
                        e.Value = GetImageAndToolTipByState(adGroup.LocalState, out toolTip);
                        DataGridViewRow row = GridView.Rows[e.RowIndex];
                        row.Cells[e.ColumnIndex].ToolTipText = toolTip;
                        // Synced objects get the synced row style; every other status gets the
                        // NoDefinition style.
                        if (adGroup.LocalStatus == SEMObjectStatus.Synced)
                            SEMObjectDesignUtils.SetRowStyle(row, defaultCellStyle, SEMObjectStatus.Synced);
                        else
                            SEMObjectDesignUtils.SetRowStyle(row, defaultCellStyle, SEMObjectStatus.NoDefinition);
                        row.Tag = adGroup;
                        break;
                    }

                case PhoenixAdGroupProperty.LocalStatus:
                    {
                        string toolTip;
                        e.Value = GetImageAndToolTipByLocalStatus(adGroup.LocalStatus, out toolTip);
                        GridView[e.ColumnIndex, e.RowIndex].ToolTipText = toolTip;
                        break;
                    }
                case PhoenixAdGroupProperty.Name:
                    e.Value = adGroup.AdGroupName;
                    break;
                case PhoenixAdGroupProperty.Parent:
                    e.Value = adGroup.Parent.Name;
                    break;
                case PhoenixAdGroupProperty.Status:
                    e.Value = adGroup.Status;
                    break;
                case PhoenixAdGroupProperty.Pause:
                    e.Value = PhoenixObjectUtils.GetPaused(adGroup.Pause);
                    break;
                case PhoenixAdGroupProperty.MaxPrice:
                    // A missing MaxPrice leaves the cell blank instead of showing zero.
                    e.Value = adGroup.MaxPrice.HasValue ? PhoenixObjectUtils.GetPrice(adGroup.MaxPrice.Value) : null;
                    break;
                case PhoenixAdGroupProperty.ExcludeWord:
                    // Shows how many exclude words there are, not the words themselves. For
                    // example, three words display as 3 and a null list displays as 0.
                    e.Value = adGroup.ExcludeWord == null ? 0 : adGroup.ExcludeWord.Length;
                    break;
            }
        }

        /// <summary>
        /// Converts a committed cell edit into a property name and value. It returns false, after
        /// showing an error, when the text cannot be converted. Properties without a case here
        /// return true with the initial propertyValue.
        /// </summary>
        protected override bool GetSEMObjectByCell(int rowIndex, int columnIndex, string cellValue, out string propertyName, out object propertyValue)
        {
            propertyValue = string.Empty;
            PhoenixAdGroupProperty property = (PhoenixAdGroupProperty)Enum.Parse(typeof(PhoenixAdGroupProperty), GridView.Columns[columnIndex].Name);
            propertyName = property.ToString();
            switch (property)
            {
                case PhoenixAdGroupProperty.Name:
                    cellValue = PhoenixObjectUtils.GetTrimString(cellValue);
                    // The name is trimmed, then cut to 80 characters. For example, a 95-character
                    // trimmed name keeps its first 80 characters.
                    propertyValue = cellValue.Length > 80 ? cellValue.Substring(0, 80) : cellValue;
                    break;

                case PhoenixAdGroupProperty.MaxPrice:
                    // Text that is not a valid number, such as "abc", shows a currency validation
                    // error and rejects the edit.
                    if (!PhoenixObjectUtils.TryGetFloatValue(cellValue, out propertyValue))
                    {
                        ShowError(SR.Validation_Currency(SR.AdGroup_Column_MaxPrice, cellValue));
                        return false;
                    }
                    break;

                case PhoenixAdGroupProperty.Pause:
                    propertyValue = PhoenixObjectUtils.GetPaused(cellValue);
                    break;
                case PhoenixAdGroupProperty.ExcludeWord:
                    // Reads the array stored by CellDoubleClick. If the Tag holds no string array,
                    // the value becomes null.
                    propertyValue = GridView[columnIndex, rowIndex].Tag as string[];
                    break;
            }
            return true;
        }

        /// <summary>
        /// Runs when an editing control is shown. The combo's items are cleared every time, so
        /// items from a previous cell do not carry over.
        /// </summary>
        protected override void ShowEditControl(DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewComboxControl editor = e.Control as DataGridViewComboxControl;
            if (editor != null)
            {
                editor.Items.Clear();
                switch (editProperty)
                {
                    // Only the Pause column gets choices. Any other combo column opens with an
                    // empty list.
                    case PhoenixAdGroupProperty.Pause:
                        editor.Items.AddRange(PhoenixObjectUtils.PAUSED);
                        break;
                }
            }
        }

        protected override void AddSEMObject<T>(SEMObjectBase parent, T defaultSemObject)
        {
            // Under a tracking parent, the new object's TrackingId is reset to 0 before the base
            // class adds it.
            if (parent.IsTracking)
                defaultSemObject.TrackingId = 0;
            base.AddSEMObject<T>(parent, defaultSemObject);
        }

        /// <summary>
        /// Opens the parent of the clicked ad group. Clicks on rows past the end of the collection
        /// do nothing.
        /// </summary>
        protected override void GotoParent(DataGridViewCellMouseEventArgs e)
        {
            PhoenixAdGroup adGroup = null;
            if (e.RowIndex < SEMObjectCollection.Count)
            {
                adGroup = (PhoenixAdGroup)SEMObjectCollection[e.RowIndex];
                OnNeedShowSpecifySemObject(adGroup);
            }
        }

        protected override void BuildMenuItem()
        {
            // The menu is cleared and rebuilt, so calling this again does not duplicate items.
            ContentContextMenuStrip.Items.Clear();

            addMenuItem = new ToolStripMenuItem();
            addMenuItem.Text = SR.AdGroup_ToolStrip_Add;
            addMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Add];
            addMenuItem.ToolTipText = SR.AdGroup_ToolStrip_Add;
            // Add, delete and revert are bound to shared commands through commandService.
            // Validate, below, uses a direct click handler instead.
            commandService.AddUICommand(addMenuItem, SEMObjectDesignUtils.ADD_ADGROUP_COMMAND);

            deleteMenuItem = new ToolStripMenuItem();
            deleteMenuItem.Text = SR.AdGroup_ToolStrip_Delete;
            deleteMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Delete];
            deleteMenuItem.ToolTipText = SR.AdGroup_ToolStrip_Delete;
            commandService.AddUICommand(deleteMenuItem, SEMObjectDesignUtils.DELETE_ADGROUP_COMMAND);

            validationMenuItem = new ToolStripMenuItem(SR.AdGroup_ToolStrip_Validate);
            validationMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Validate];
            validationMenuItem.Click += new EventHandler(validationSEMObjectMenu_Click);

            revertMenuItem = new ToolStripMenuItem(SR.AdGroup_ToolStrip_Revert);
            revertMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Revert];
            commandService.AddUICommand(revertMenuItem, SEMObjectDesignUtils.REVERT_SEMOBJECT_COMMAND);

            ContentContextMenuStrip.Items.Add(addMenuItem);
            ContentContextMenuStrip.Items.Add(deleteMenuItem);
            ContentContextMenuStrip.Items.Add(new ToolStripSeparator());
            ContentContextMenuStrip.Items.Add(validationMenuItem);
            ContentContextMenuStrip.Items.Add(revertMenuItem);

            // The base class runs after these items are in place.
            base.BuildMenuItem();
        }

        /// <summary>
        /// Runs the base logic first, then sets the delete and validate items' enabled state from
        /// CanDelete and CanValidate. It uses fields created in BuildMenuItem, so that method must
        /// have run first.
        /// </summary>
        protected override void SetMenuItemStatus()
        {
            base.SetMenuItemStatus();
            deleteMenuItem.Enabled = CanDelete();
            validationMenuItem.Enabled = CanValidate();
        }
    }
}
