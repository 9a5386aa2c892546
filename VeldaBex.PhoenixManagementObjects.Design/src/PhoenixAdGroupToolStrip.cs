/*
 * Builds the toolstrip for ad groups, with four buttons: add, bulk add, delete and revert. Each
 * button takes its text and tooltip from an SR resource, its image from
 * SEMObjectDesignUtils.DicContextMenuImages keyed by a ContextMenuImage value, and is registered
 * with commandService under a command constant from SEMObjectDesignUtils. The base class's
 * BuildMenuItems runs first, and then its items are cleared so that only these four buttons
 * remain.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel;
using VeldaBex.Shared;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Search.Presentation;
using VeldaBex.SEMObjectManagement;
using VeldaBex.SEMObjects.Design;
using VeldaBex.SEMObjects;
using VeldaBex.PhoenixManagementObjects;

namespace VeldaBex.PhoenixManagementObjects.Design
{
	/// <summary>
	/// The toolstrip of AdGroup.
	/// </summary>
	public class PhoenixAdGroupToolStrip : VeldaBex.SEMObjects.Design.SEMObjectToolStripBase
	{
		private ToolStripButton addButton;
		private ToolStripButton addsButton;
		private ToolStripButton deleteButton;
		private ToolStripButton revertButton;
		/// <summary>
		/// Created in InitializeComponent and disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Constructor.
		/// </summary>
		public PhoenixAdGroupToolStrip()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Build the toolstrip's menu items
		/// </summary>
		protected override void BuildMenuItems()
		{
			base.BuildMenuItems();
			// Clearing after the base call drops any items the base added while still keeping its
			// other setup.
			this.ToolStrip.Items.Clear();
			addButton = new ToolStripButton();
			addButton.Text = SR.AdGroup_ToolStrip_Add;
			addButton.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.AddAdGroup];
			addButton.ToolTipText = SR.AdGroup_ToolStrip_Add;
			// commandService comes from the base class and links the button to the add command.
			commandService.AddUICommand(addButton, SEMObjectDesignUtils.ADD_ADGROUP_COMMAND);

			addsButton = new ToolStripButton();
			addsButton.Text = SR.AdGroup_ToolStrip_Adds;
			addsButton.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.BulkAddAdGroup];
			addsButton.ToolTipText = SR.AdGroup_ToolStrip_Adds;
			commandService.AddUICommand(addsButton, SEMObjectDesignUtils.BULK_ADD_ADGROUP_COMMAND);

			deleteButton = new ToolStripButton();
			deleteButton.Text = SR.AdGroup_ToolStrip_Delete;
			deleteButton.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.DeleteAdGroup];
			deleteButton.ToolTipText = SR.AdGroup_ToolStrip_Delete;
			commandService.AddUICommand(deleteButton, SEMObjectDesignUtils.DELETE_ADGROUP_COMMAND);

			revertButton = new ToolStripButton();
			revertButton.Text = SR.AdGroup_ToolStrip_Revert;
			revertButton.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.RevertAdGroup];
			revertButton.ToolTipText = SR.AdGroup_ToolStrip_Revert;
			commandService.AddUICommand(revertButton, SEMObjectDesignUtils.REVERT_ADGROUP_COMMAND);

			// The order of these Add calls sets the left-to-right order of the buttons on the
			// strip.
			this.ToolStrip.Items.Add(addButton);
			this.ToolStrip.Items.Add(addsButton);
			this.ToolStrip.Items.Add(deleteButton);
			this.ToolStrip.Items.Add(revertButton);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Only the container is released here; the base Dispose runs either way.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
	}
}
