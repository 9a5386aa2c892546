/*
 * Lets the user raise or lower the Price of the selected order items, by a percentage or a fixed
 * amount, with an optional ceiling when raising and an optional floor when lowering. OnLoad fills
 * both type lists and checks the increase option, and the radio and checkbox handlers keep only
 * the active side's inputs enabled. On Change, a new price is computed for each priced item and
 * all of them are passed to the object manager in one update before the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VeldaBex.Search.Presentation;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.SEMObjectManagement;
using VeldaBex.SEMObjects;
using VeldaBex.SEMObjects.Design;
using VeldaBex.Shared;


namespace VeldaBex.PhoenixManagementObjects.Design.EditTool
{
	public partial class AdvancedBidChangedDialog : SageForm
	{
		/// <summary>
		/// Holds the items whose prices are edited, from construction until Change is clicked.
		/// </summary>
		SelectedObject selectedObject;
		public AdvancedBidChangedDialog(SelectedObject selectedObject)
		    : base()
		{
            InitializeComponent();
			this.selectedObject = selectedObject;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Checking this raises rbIncrease_CheckedChanged, so the dialog opens with the
			// decrease inputs disabled.
			this.rbIncrease.Checked = true;
			this.cbIncreaseType.Items.Add(SR.EditTool_AdvancedBidChanged_Percent);
			this.cbIncreaseType.Items.Add(SR.EditTool_AdvancedBidChanged_CurrencyType);
			this.cbDecreaseType.Items.Add(SR.EditTool_AdvancedBidChanged_Percent);
			this.cbDecreaseType.Items.Add(SR.EditTool_AdvancedBidChanged_CurrencyType);
			this.cbIncreaseType.SelectedIndex = 0;
			// Selecting index 0 raises cbDecreaseType_SelectedIndexChanged, so the decrease amount
			// starts capped at 100.
			this.cbDecreaseType.SelectedIndex = 0;
		}

		private void rbIncrease_CheckedChanged(object sender, EventArgs e)
		{
			if (rbIncrease.Checked)
			{
				this.txtDecreaseValue.Enabled = this.cbDecreaseType.Enabled = this.cboxMinValue.Enabled = this.txtMinValue.Enabled = false;
				this.txtIncreaseValue.Enabled = this.cbIncreaseType.Enabled = this.cboxMaxValue.Enabled = true;
				// The ceiling field follows its checkbox rather than being enabled outright, and
				// the floor field does the same for decreases.
				this.txtMaxValue.Enabled = this.cboxMaxValue.Checked;
			}
		}

		private void rbDecrease_CheckedChanged(object sender, EventArgs e)
		{
			if (rbDecrease.Checked)
			{
				this.txtIncreaseValue.Enabled = this.cbIncreaseType.Enabled = this.cboxMaxValue.Enabled = this.txtMaxValue.Enabled = false;
				this.txtDecreaseValue.Enabled = this.cbDecreaseType.Enabled = this.cboxMinValue.Enabled = true;
				this.txtMinValue.Enabled = this.cboxMinValue.Checked;
			}
		}

		private void btnChange_Click(object sender, EventArgs e)
		{
			// Items without a price are left out, so they are neither updated nor counted in the
			// confirmation.
			List<SEMObjectBase> changeList = this.selectedObject.SEMObjects.Where(item => ((PhoenixOrderItem)item).Price != null).ToList();
			if (changeList.Count == 0)
			{
				EditToolUtils.ShowInvalidAdvancedEditMessage();
				return;
			}
			if (!EditToolUtils.ConfirmAdvancedEdit(changeList.Count))
				return;

			using (new WaitCursor(this))
			{
				// Holds one new price per entry of changeList, in the same order, because
				// UpdateObjects receives the two lists side by side.
				List<float?> results = new List<float?>();
				if (this.rbIncrease.Checked)
				{
					float floatValue = (float)this.txtIncreaseValue.Value;
					if (this.cbIncreaseType.Text == SR.EditTool_AdvancedBidChanged_Percent)
					{
						// A 10 percent increase gives a factor of 1.1, so 2.00 becomes 2.20, then
						// drops to the ceiling if that box is checked and the ceiling is lower.
						float percent = 1 + floatValue / 100;
						foreach (var item in changeList)
						{
							var temp = (item as PhoenixOrderItem).Price * percent;
							results.Add(this.cboxMaxValue.Checked ? temp > (float)this.txtMaxValue.Value ? (float)this.txtMaxValue.Value : temp : temp);
						}
					}
					else
					{
						float increaseValue = floatValue;
						foreach (var item in changeList)
						{
							var temp = (item as PhoenixOrderItem).Price + increaseValue;
							results.Add(this.cboxMaxValue.Checked ? temp > (float)this.txtMaxValue.Value ? (float)this.txtMaxValue.Value : temp : temp);
						}
					}
				}
				else
				{
					float floatValue = (float)this.txtDecreaseValue.Value;
					if (this.cbDecreaseType.Text == SR.EditTool_AdvancedBidChanged_Percent)
					{
						// The percent amount is capped at 100, so the factor runs from 1 down to
						// 0; a 100 percent decrease gives 0, which becomes null below.
						float percent = 1 - floatValue / 100;
						foreach (var item in changeList)
						{
							var tempValue = (item as PhoenixOrderItem).Price * percent;
							// With no floor, a negative result is raised to 0.
							float? temp = this.cboxMinValue.Checked ? tempValue < (float)this.txtMinValue.Value ? (float)this.txtMinValue.Value : tempValue : tempValue < 0 ? 0 : tempValue;
							// Any result of exactly 0, including one produced by a floor of 0, is
							// stored as null, clearing the price.
							temp = temp == 0 ? null : temp;
							results.Add(temp);
						}
					}
					else
					{
						float decreaseValue = -floatValue;
						foreach (var item in changeList)
						{
							var tempValue = (item as PhoenixOrderItem).Price + decreaseValue;
							// A price of 1.00 lowered by 1.50 gives -0.50, which becomes 0 and
							// then null.
							float? temp = this.cboxMinValue.Checked ? tempValue < (float)this.txtMinValue.Value ? (float)this.txtMinValue.Value : tempValue : tempValue < 0 ? 0 : tempValue;
							temp = temp == 0 ? null : temp;
							results.Add(temp);
						}
					}
				}
				// The update runs through TaskRunner while this thread blocks on the event;
				// setting it in finally lets the wait end even if UpdateObjects throws.
				var autoEvent = new AutoResetEvent(false);
				TaskRunner.TaskRunnerInstance.RunAction(delegate
                {
                    try
                    {
                        SEMObjectManagementManager.Manager.UpdateObjects(changeList, "Price", results);
                    }
                    finally
                    {
                        autoEvent.Set();
                    }
                }, false, true);
                autoEvent.WaitOne();
			}
			this.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void cboxMaxValue_CheckedChanged(object sender, EventArgs e)
		{
			this.txtMaxValue.Enabled = this.cboxMaxValue.Checked;
		}

		private void cboxMinValue_CheckedChanged(object sender, EventArgs e)
		{
			this.txtMinValue.Enabled = this.cboxMinValue.Checked;
		}

		private void cbDecreaseType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The Percent entry limits the amount to 100; the other type allows up to 999999.
			if (cbDecreaseType.Text == SR.EditTool_AdvancedBidChanged_Percent)
				this.txtDecreaseValue.Maximum = 100;
			else
				this.txtDecreaseValue.Maximum = 999999;
		}
    }
}
