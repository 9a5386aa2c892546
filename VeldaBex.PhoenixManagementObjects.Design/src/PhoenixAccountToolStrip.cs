/*
 * Builds an account toolbar that discards the items the base class creates and shows a single
 * revert button bound to the revert-account command.
 */
using System.Drawing;
using System.Windows.Forms;
using VeldaBex.SEMObjects.Design;
using VeldaBex.Shared;


namespace VeldaBex.PhoenixManagementObjects.Design
{
	public partial class PhoenixAccountToolStrip : SEMObjectToolStripBase
	{
		ToolStripButton revertButton;

		public PhoenixAccountToolStrip()
		{
			InitializeComponent();
		}

		protected override void BuildMenuItems()
		{
			base.BuildMenuItems();
			// Clearing after the base call removes every base item, leaving only the revert button
			// added below.
			this.ToolStrip.Items.Clear();

			revertButton = new ToolStripButton();
			revertButton.Text = SR.Account_ToolStrip_Revert;
			revertButton.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.RevertAccount];
			revertButton.ToolTipText = SR.Account_ToolStrip_Revert;

			commandService.AddUICommand(revertButton, SEMObjectDesignUtils.REVERT_ACCOUNT_COMMAND);

			this.ToolStrip.Items.Add(revertButton);
		}
	}
}
