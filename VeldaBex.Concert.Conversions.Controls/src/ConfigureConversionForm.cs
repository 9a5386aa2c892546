/*
 * Dialog with two check boxes, each of which enables or disables the panel of group and item combo
 * boxes beneath it. Pressing Escape closes it as cancelled.
 */
using System;
using System.Windows.Forms;
using VeldaBex.Concert.StringManagement;
using VeldaBex.Hosting.TrackingObjectModel;

namespace VeldaBex.Concert.Conversions.Controls
{
	public partial class ConfigureConversionForm : DevExpress.XtraEditors.XtraForm
	{
		public ConfigureConversionForm()
		{
			InitializeComponent();
		}

		private void chkConversionData_CheckedChanged(object sender, EventArgs e)
		{
			// Both boxes start checked in the designer, so both panels start enabled. Unchecking
			// greys out both combos inside the panel.
			this.pnlConversionData.Enabled = this.chkConversionData.Checked;
		}

		private void chkSaleData_CheckedChanged(object sender, EventArgs e)
		{
			this.pnlSaleData.Enabled = this.chkSaleData.Checked;
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Escape is handled here, before the base dialog key handling, so it sets Cancel and
			// closes the form even though no CancelButton is assigned. Other keys pass through.
			if(keyData == Keys.Escape)
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
				return true;
			}
			else
				return base.ProcessDialogKey(keyData);
		}
	}
}
