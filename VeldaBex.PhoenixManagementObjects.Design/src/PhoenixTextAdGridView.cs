/*
 * Presents text ads in an editable grid and maps grid cells to ad properties and back. Every
 * column is named after a PhoenixAdProperty member, and each handler recovers the property by
 * parsing the column name. BuildColumns creates the ad columns, FillGridViewCell reads values from
 * the ad at a row, and GetSEMObjectByCell turns an edited cell into a property name and a
 * normalized, length-capped value. EnterCell stores the current property in editProperty, and
 * ShowEditControl reads it to fill the Paused drop-down, so the cell must be entered before its
 * editor is shown. BuildMenuItem creates the context menu items that SetMenuItemStatus later
 * enables or disables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.SEMObjects;
using VeldaBex.SEMObjects.Design;
using VeldaBex.SEMObjectManagement;

namespace VeldaBex.PhoenixManagementObjects.Design
{
    public class PhoenixTextAdGridView : PhoenixDataGridViewBase
    {
        /// <summary>
        /// Property of the cell entered last. EnterCell writes it and ShowEditControl reads it.
        /// </summary>
        private PhoenixAdProperty editProperty;
        /// <summary>
        /// These items are created in BuildMenuItem. SetMenuItemStatus dereferences deleteMenuItem
        /// and validationMenuItem, so it must not run before the menu is built.
        /// </summary>
        private ToolStripMenuItem addMenuItem;
        private ToolStripMenuItem deleteMenuItem;
        private ToolStripMenuItem validationMenuItem;
        private ToolStripMenuItem revertMenuItem;

        /// <summary>
        /// Delegates with no parent and an empty filter string.
        /// </summary>
        public PhoenixTextAdGridView()
            : this(null, string.Empty)
        {
        }

        public PhoenixTextAdGridView(SEMObjectBase parent, string filter)
            : base(SEMObjectDetailType.TextAd, null, parent, filter)
        {
        }

        public PhoenixTextAdGridView(QuickEditorSourceObject sourceObj)
            : base(sourceObj, SEMObjectDetailType.TextAd, null)
        { }

        protected override void EnterCell(DataGridViewCellEventArgs e)
        {
            // Enum.Parse throws ArgumentException when a column name is not a PhoenixAdProperty
            // member. Every column added to this grid therefore needs such a name, including the
            // required and parent columns.
            editProperty = (PhoenixAdProperty)Enum.Parse(typeof(PhoenixAdProperty), GridView.Columns[e.ColumnIndex].Name);
        }

        protected override void ShowEditControl(DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewComboxControl combox = e.Control as DataGridViewComboxControl;
            if (combox != null)
            {
                // The items are cleared each time an editor is shown, because DataGridView may
                // reuse one editing control across cells. Only the Paused case refills the list,
                // so any other combo cell gets an empty list.
                combox.Items.Clear();
                switch (editProperty)
                {
                    case PhoenixAdProperty.Paused:
                        combox.Items.AddRange(PhoenixObjectUtils.PAUSED);
                        break;
                }
            }
        }

        protected override DataGridViewColumn[] BuildColumns()
        {
            // Clearing first lets BuildColumns run again without duplicating columns.
            gridColumns.Clear();
            gridColumns.AddRange(GetRequiredColumn());
            // TITLE
            DataGridViewTextBoxColumn title = new DataGridViewTextBoxColumn();
            title.Name = PhoenixAdProperty.AdTitle.ToString();
            title.ToolTipText = title.HeaderText = SR.Ad_Column_Title;
            title.SortMode = DataGridViewColumnSortMode.Automatic;
            title.ReadOnly = false;
            // MaxInputLength limits only what is typed. GetSEMObjectByCell applies its own length
            // limits to committed values.
            title.MaxInputLength = 50;
            gridColumns.Add(title);
            // DESCRIPTION #1
            DataGridViewTextBoxColumn desc1 = new DataGridViewTextBoxColumn();
            desc1.Name = PhoenixAdProperty.AdDescription1.ToString();
            desc1.ToolTipText = desc1.HeaderText = SR.Ad_Column_Description1;
            desc1.SortMode = DataGridViewColumnSortMode.Automatic;
            desc1.ReadOnly = false;
            desc1.MaxInputLength = 80;
            gridColumns.Add(desc1);
            //--DESCRIPTION #2
            DataGridViewTextBoxColumn desc2 = new DataGridViewTextBoxColumn();
            desc2.Name = PhoenixAdProperty.AdDescription2.ToString();
            desc2.ToolTipText = desc2.HeaderText = SR.Ad_Column_Description2;
            desc2.SortMode = DataGridViewColumnSortMode.Automatic;
            desc2.ReadOnly = false;
            desc2.MaxInputLength = 80;
            gridColumns.Add(desc2);
            //--DESTINATION URL
            DataGridViewTextBoxColumn destinationUrl = new DataGridViewTextBoxColumn();
            destinationUrl.Name = PhoenixAdProperty.LinkUrl.ToString();
            destinationUrl.ToolTipText = destinationUrl.HeaderText = SR.Ad_Column_LinkUrl;
            destinationUrl.SortMode = DataGridViewColumnSortMode.Automatic;
            destinationUrl.ReadOnly = false;
            destinationUrl.MaxInputLength = 1024;
            gridColumns.Add(destinationUrl);
            //--SHOW URL
            DataGridViewTextBoxColumn showUrl = new DataGridViewTextBoxColumn();
            showUrl.Name = PhoenixAdProperty.AdShowUrl.ToString();
            showUrl.ToolTipText = showUrl.HeaderText = SR.Ad_Column_ShowUrl;
            showUrl.SortMode = DataGridViewColumnSortMode.Automatic;
            showUrl.ReadOnly = false;
            showUrl.MaxInputLength = 36;
            gridColumns.Add(showUrl);
            //--STATUS(readonly)
            DataGridViewTextBoxColumn status = new DataGridViewTextBoxColumn();
            status.Name = PhoenixAdProperty.AdStatus.ToString();
            status.ToolTipText = status.HeaderText = SR.Ad_Column_Status;
            status.SortMode = DataGridViewColumnSortMode.Automatic;
            // Status is shown but cannot be edited, and GetSEMObjectByCell has no case for it.
            status.ReadOnly = true;
            gridColumns.Add(status);
            //--PAUSED
            DataGridViewComboxEditColumn paused = new DataGridViewComboxEditColumn();
            paused.Name = PhoenixAdProperty.Paused.ToString();
            paused.ToolTipText = paused.HeaderText = SR.Ad_Column_Paused;
            paused.SortMode = DataGridViewColumnSortMode.Automatic;
            paused.ReadOnly = false;
            gridColumns.Add(paused);
            //Parent
            AppendParentColumns();

            return gridColumns.ToArray();
        }

        protected override bool GetSEMObjectByCell(int rowIndex, int columnIndex, string cellValue, out string propertyName, out object propertyValue)
        {
            // Properties with no case below, such as AdStatus, leave propertyValue as the empty
            // string, and the method still returns true.
            propertyValue = string.Empty;
            PhoenixAdProperty property = (PhoenixAdProperty)Enum.Parse(typeof(PhoenixAdProperty), GridView.Columns[columnIndex].Name);
            propertyName = property.ToString();
            // Normalization runs before the length is measured, so the limits apply to the
            // normalized text.
            cellValue = PhoenixObjectUtils.NormalizedString(cellValue);

            switch (property)
            {

                case PhoenixAdProperty.AdTitle:
                    // Example: a 60-character title keeps its first 50 characters, while a title
                    // of 50 characters or fewer is kept as is.
                    if (cellValue.Length > 50) { propertyValue = cellValue.Substring(0, 50); }
                    else { propertyValue = cellValue; }
                    break;
                case PhoenixAdProperty.AdDescription1:
                    if (cellValue.Length > 80) { propertyValue = cellValue.Substring(0, 80); }
                    else { propertyValue = cellValue; }
                    break;
                case PhoenixAdProperty.AdDescription2:
                // AdDescription2 and AdShowUrl share the same 80-character cut.
                case PhoenixAdProperty.AdShowUrl:
                    if (cellValue.Length > 80) { propertyValue = cellValue.Substring(0, 80); }
                    else { propertyValue = cellValue; }
                    break;
                case PhoenixAdProperty.Paused:
                    propertyValue = PhoenixObjectUtils.GetPaused(cellValue);
                    break;
                case PhoenixAdProperty.LinkUrl:
                    // The prefix is added before truncating, so any characters it adds count
                    // toward the 1024 limit.
                    cellValue = SEMObjectDesignUtils.AutoHttpPrefix(cellValue);
                    if (cellValue.Length > 1024) { propertyValue = cellValue.Substring(0, 1024); }
                    else { propertyValue = cellValue; }
                    break;
            }
            // Returns true on every path that does not throw. A bad column name surfaces only as
            // the exception from Enum.Parse.
            return true;
        }

        protected override void FillGridViewCell(DataGridViewCellValueEventArgs e)
        {
            PhoenixAd item = null;
            // A row index at or past the collection's count leaves e.Value unset.
            if (e.RowIndex < SEMObjectCollection.Count)
            {
                item = (PhoenixAd)SEMObjectCollection[e.RowIndex];
            }
            if (item != null)
            {
                PhoenixAdProperty property = (PhoenixAdProperty)Enum.Parse(typeof(PhoenixAdProperty), GridView.Columns[e.ColumnIndex].Name);
                switch (property)
                {
                    // Work cells receive no value.
                    case PhoenixAdProperty.Work:
                        return;
                    case PhoenixAdProperty.Pic:
                        string tooltip;
                        // The Pic cell also drives the row's display. It sets the cell tooltip and
                        // applies the FailedCommit style when the local commit failed or the
                        // server refused validation, or the Void style otherwise. It then colors
                        // the row and stores the ad in row.Tag.
                        e.Value = GetImageAndToolTipByState(item.LocalState, out tooltip);
                        DataGridViewRow row = GridView.Rows[e.RowIndex];
                        row.Cells[e.ColumnIndex].ToolTipText = tooltip;
                        if (item.LocalStatus == SEMObjectStatus.FailedCommit || item.ServerStatus == SEMObjectServerStatus.RefuseValidation)
                        {
                            SEMObjectDesignUtils.SetRowStyle(row, defaultCellStyle, SEMObjectStatus.FailedCommit);
                        }
                        else
                        {
                            SEMObjectDesignUtils.SetRowStyle(row, defaultCellStyle, SEMObjectStatus.Void);
                        }
                        ColorationRow(item, e);
                        row.Tag = item;
                        return;
                    case PhoenixAdProperty.Localstate:
                        // tooltip was declared in the Pic section. Switch sections share one
                        // scope, so the out argument reuses that variable.
                        e.Value = GetImageAndToolTipByLocalStatus(item.LocalStatus, out tooltip);
                        GridView[e.ColumnIndex, e.RowIndex].ToolTipText = tooltip;
                        return;
                    case PhoenixAdProperty.Account:
                        // Account shows the name of the ad's grandparent.
                        e.Value = item.Parent.Parent.Name;
                        return;
                    case PhoenixAdProperty.Campaign:
                        e.Value = item.Parent.Name;
                        return;
                    case PhoenixAdProperty.AdGroup:
                        // The AdGroup column shows the ad group's name.
                        e.Value = item.ParentAdGroup.Name;
                        return;
                    case PhoenixAdProperty.AdTitle:
                        e.Value = item.Name;
                        return;
                    case PhoenixAdProperty.AdDescription1:
                        e.Value = item.Description1;
                        return;
                    case PhoenixAdProperty.AdDescription2:
                        e.Value = item.Description2;
                        return;
                    case PhoenixAdProperty.AdStatus:
                        e.Value = item.Status;
                        return;
                    case PhoenixAdProperty.AdShowUrl:
                        e.Value = item.ShowUrl;
                        return;
                    case PhoenixAdProperty.LinkUrl:
                        e.Value = item.LinkUrl;
                        return;
                    case PhoenixAdProperty.Paused:
                        // Shows item.Pause through PhoenixObjectUtils.GetPaused.
                        // GetSEMObjectByCell calls the same method name on the cell text when a
                        // value is committed.
                        e.Value = PhoenixObjectUtils.GetPaused(item.Pause);
                        return;
                }
            }
        }

        protected override void GotoParent(DataGridViewCellMouseEventArgs e)
        {
            // Only rows backed by an ad react, and the ad's Parent is passed on to be shown.
            if (e.RowIndex < SEMObjectCollection.Count)
            {
                PhoenixAd item = (PhoenixAd)SEMObjectCollection[e.RowIndex];
                OnNeedShowSpecifySemObject(item.Parent);
            }
        }

        protected override void BuildMenuItem()
        {
            // Clearing first keeps rebuilds from duplicating menu entries.
            base.ContentContextMenuStrip.Items.Clear();
            #region --Section-1--
            addMenuItem = new ToolStripMenuItem();
            addMenuItem.Text = SR.Ad_ToolStrip_Add;
            addMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Add];
            addMenuItem.ToolTipText = SR.Ad_ToolStrip_Add;
            // Add, delete and revert are bound to command service commands. Validation, below,
            // instead wires a click handler from the base class directly.
            commandService.AddUICommand(addMenuItem, SEMObjectDesignUtils.ADD_AD_COMMAND);
            deleteMenuItem = new ToolStripMenuItem();
            deleteMenuItem.Text = SR.Ad_ToolStrip_Delete;
            deleteMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Delete];
            deleteMenuItem.ToolTipText = SR.Ad_ToolStrip_Delete;
            commandService.AddUICommand(deleteMenuItem, SEMObjectDesignUtils.DELETE_AD_COMMAND);
            #endregion
            #region --Section-4--
            validationMenuItem = new ToolStripMenuItem(SR.Ad_ToolStrip_Validate);
            validationMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Validation];
            validationMenuItem.Click += base.validationSEMObjectMenu_Click;
            #endregion
            #region --Section-5--
            revertMenuItem = new ToolStripMenuItem(SR.Ad_ToolStrip_Revert);
            revertMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Revert];
            commandService.AddUICommand(revertMenuItem, SEMObjectDesignUtils.REVERT_SEMOBJECT_COMMAND);
            #endregion
            base.ContentContextMenuStrip.Items.Add(addMenuItem);
            base.ContentContextMenuStrip.Items.Add(deleteMenuItem);
            base.ContentContextMenuStrip.Items.Add(new ToolStripSeparator());
            base.ContentContextMenuStrip.Items.Add(validationMenuItem);
            base.ContentContextMenuStrip.Items.Add(revertMenuItem);

            // The base call runs after this grid's items have been added to the strip.
            base.BuildMenuItem();
        }

        protected override void SetMenuItemStatus()
        {
            // The base status runs first, and then delete and validation are set here. This
            // override leaves add and revert as the base call left them.
            base.SetMenuItemStatus();
            deleteMenuItem.Enabled = CanDelete();
            validationMenuItem.Enabled = CanValidate();
        }
    }
}
