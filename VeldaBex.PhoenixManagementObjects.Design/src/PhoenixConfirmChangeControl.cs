/*
 * A control with publish-status color keys and a close button. The key colors come from
 * ServerStatusColorDefinition and replace the designer's colors. Clicking close hides the control
 * and raises ConfirmChanged.
 */
using System;
using System.Windows.Forms;
using VeldaBex.SEMObjects;
using VeldaBex.SEMObjects.Design;

namespace VeldaBex.PhoenixManagementObjects.Design
{
	/// <summary>
	/// ConfirmChangeControl to Publish objects
	/// </summary>
	public partial class PhoenixConfirmChangeControl : DoubleLayoutControlBase
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public PhoenixConfirmChangeControl()
		{
			InitializeComponent();

			// This must follow InitializeComponent, which sets its own BackColor values that these
			// lines overwrite.
			this.colorKeyPublished.BackColor = ServerStatusColorDefinition.Publish;
			this.colorKeyUnpublished.BackColor = ServerStatusColorDefinition.Unpublish;
			this.colorKeyConflict.BackColor = ServerStatusColorDefinition.Conflict;
		}

		public event EventHandler ConfirmChanged;

		protected virtual void OnConfirmChanged()
		{
			if (this.ConfirmChanged != null)
			{
				this.ConfirmChanged(this, new EventArgs());
			}
		}

		#region Events

		protected virtual void btClose_Click(object sender, EventArgs e)
		{
			// The control is hidden before the event is raised, so handlers already see Visible as
			// false.
			this.Visible = false;
			OnConfirmChanged();
		}
		#endregion
	}
}
