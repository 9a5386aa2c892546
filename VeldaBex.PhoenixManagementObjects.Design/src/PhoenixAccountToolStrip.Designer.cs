namespace VeldaBex.PhoenixManagementObjects.Design
{
	partial class PhoenixAccountToolStrip
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhoenixAccountToolStrip));
			this.SuspendLayout();
			// 
			// PhoenixAccountToolStrip
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "PhoenixAccountToolStrip";
			this.ResumeLayout(false);
		}
	}
}
