/*
 * Builds the keyword toolbar: BuildMenuItems lets the base build first, then clears the strip and
 * fills it with buttons that it binds to keyword commands through commandService. The buttons are
 * added in a fixed order, with bulk add and bulk delete under one drop-down and the activate
 * button after a separator. The constructor only creates the components container, which Dispose
 * releases.
 */
using System.ComponentModel;
using System.Windows.Forms;

using VeldaBex.SEMObjects.Design;
using VeldaBex.Search.Presentation;

namespace VeldaBex.PhoenixManagementObjects.Design
{
    public class PhoenixKeywordToolStrip : SEMObjectToolStripBase
    {
        private ToolStripButton addButton;
        private ToolStripButton deleteButton;
        private ToolStripDropDownButton multiButton;
        private ToolStripMenuItem addsButton;
        private ToolStripMenuItem deletesButton;
        private ToolStripButton revertButton;
        private ToolStripButton activeButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Created in InitializeComponent; Dispose releases it only when disposing is true.
        /// </summary>
        private IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        public PhoenixKeywordToolStrip()
        {
            this.InitializeComponent();
        }

        protected override void BuildMenuItems()
        {
            base.BuildMenuItems();

            // Clearing after the base call removes whatever the base added, so only the items
            // below remain.
            ToolStrip.Items.Clear();

            addButton = new ToolStripButton();
            addButton.Text = SR.Keyword_ToolStrip_Add;
            addButton.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.New];
            addButton.ToolTipText = SR.Keyword_ToolStrip_Add;
            commandService.AddUICommand(addButton, SEMObjectDesignUtils.ADD_KEYWORD_COMMAND);

            // The drop-down gets no command itself; it only holds the bulk add and bulk delete
            // items.
            multiButton = new ToolStripDropDownButton(SR.Keyword_ToolStrip_Multi, SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Multi]);

            addsButton = new ToolStripMenuItem(SR.Keyword_ToolStrip_Adds, SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Add]);
            commandService.AddUICommand(addsButton, SEMObjectDesignUtils.BULK_ADD_KEYWORD_COMMAND);

            deletesButton = new ToolStripMenuItem(SR.Keyword_ToolStrip_Deletes, SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Delete]);
            commandService.AddUICommand(deletesButton, SEMObjectDesignUtils.BULK_DELETE_KEYWORD_COMMAND);
       
            deleteButton = new ToolStripButton();
            deleteButton.Text = SR.Keyword_ToolStrip_Delete;
            deleteButton.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Cut];
            deleteButton.ToolTipText = SR.Keyword_ToolStrip_Delete;
            commandService.AddUICommand(deleteButton, SEMObjectDesignUtils.DELETE_KEYWORD_COMMAND);

            revertButton = new ToolStripButton();
            revertButton.Text = SR.Keyword_ToolStrip_Revert;
            revertButton.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Refresh];
            revertButton.ToolTipText = SR.Keyword_ToolStrip_Revert;
            commandService.AddUICommand(revertButton, SEMObjectDesignUtils.REVERT_KEYWORD_COMMAND);

            activeButton = new ToolStripButton();
            activeButton.Text = SR.Keyword_ToolStrip_Active;
            activeButton.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Reactive];
            activeButton.ToolTipText = SR.Keyword_ToolStrip_Active;
            // This button uses the shared activate command, not a keyword-specific one.
            commandService.AddUICommand(activeButton, SEMObjectDesignUtils.ACTIVE_SEMOBJECT_COMMAND);

            // The order of these calls sets the order on the strip: add, bulk drop-down, delete,
            // revert, separator, activate.
            ToolStrip.Items.Add(addButton);
            ToolStrip.Items.Add(multiButton);
            multiButton.DropDown.Items.Add(addsButton);
            multiButton.DropDown.Items.Add(deletesButton);
            ToolStrip.Items.Add(deleteButton);
            ToolStrip.Items.Add(revertButton);
            ToolStrip.Items.Add(new ToolStripSeparator());
            ToolStrip.Items.Add(activeButton); 

            
        }

    }
}
