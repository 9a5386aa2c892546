namespace VeldaBex.PhoenixManagementObjects.Design.EditTool
{
	partial class AdvancedBidChangedDialog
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedBidChangedDialog));
			this.lblTitle = new System.Windows.Forms.Label();
			this.btnChange = new VeldaBex.Search.Presentation.Controls.SageButton();
			this.btnCancel = new VeldaBex.Search.Presentation.Controls.SageButton();
			this.rbIncrease = new System.Windows.Forms.RadioButton();
			this.txtIncreaseValue = new System.Windows.Forms.NumericUpDown();
			this.cbIncreaseType = new System.Windows.Forms.ComboBox();
			this.cboxMaxValue = new System.Windows.Forms.CheckBox();
			this.txtMaxValue = new System.Windows.Forms.NumericUpDown();
			this.txtMinValue = new System.Windows.Forms.NumericUpDown();
			this.cboxMinValue = new System.Windows.Forms.CheckBox();
			this.cbDecreaseType = new System.Windows.Forms.ComboBox();
			this.txtDecreaseValue = new System.Windows.Forms.NumericUpDown();
			this.rbDecrease = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.txtIncreaseValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDecreaseValue)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			resources.ApplyResources(this.lblTitle, "lblTitle");
			this.lblTitle.Name = "lblTitle";
			// 
			// btnChange
			// 
			this.btnChange.DescriptionFont = new System.Drawing.Font("Tahoma", 9F);
			resources.ApplyResources(this.btnChange, "btnChange");
			this.btnChange.Name = "btnChange";
			this.btnChange.TextFont = new System.Drawing.Font("Tahoma", 9F);
			this.btnChange.UseVisualStyleBackColor = true;
			this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DescriptionFont = new System.Drawing.Font("Tahoma", 9F);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TextFont = new System.Drawing.Font("Tahoma", 9F);
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// rbIncrease
			// 
			resources.ApplyResources(this.rbIncrease, "rbIncrease");
			this.rbIncrease.Name = "rbIncrease";
			this.rbIncrease.TabStop = true;
			this.rbIncrease.UseVisualStyleBackColor = true;
			this.rbIncrease.CheckedChanged += new System.EventHandler(this.rbIncrease_CheckedChanged);
			// 
			// txtIncreaseValue
			// 
			this.txtIncreaseValue.DecimalPlaces = 2;
			resources.ApplyResources(this.txtIncreaseValue, "txtIncreaseValue");
			this.txtIncreaseValue.Maximum = new decimal(new int[] {
			999999,
			0,
			0,
			0});
			this.txtIncreaseValue.Name = "txtIncreaseValue";
			// 
			// cbIncreaseType
			// 
			this.cbIncreaseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbIncreaseType.FormattingEnabled = true;
			resources.ApplyResources(this.cbIncreaseType, "cbIncreaseType");
			this.cbIncreaseType.Name = "cbIncreaseType";
			// 
			// cboxMaxValue
			// 
			resources.ApplyResources(this.cboxMaxValue, "cboxMaxValue");
			this.cboxMaxValue.Name = "cboxMaxValue";
			this.cboxMaxValue.UseVisualStyleBackColor = true;
			this.cboxMaxValue.CheckedChanged += new System.EventHandler(this.cboxMaxValue_CheckedChanged);
			// 
			// txtMaxValue
			// 
			this.txtMaxValue.DecimalPlaces = 2;
			resources.ApplyResources(this.txtMaxValue, "txtMaxValue");
			this.txtMaxValue.Maximum = new decimal(new int[] {
			999999,
			0,
			0,
			0});
			this.txtMaxValue.Name = "txtMaxValue";
			// 
			// txtMinValue
			// 
			this.txtMinValue.DecimalPlaces = 2;
			resources.ApplyResources(this.txtMinValue, "txtMinValue");
			this.txtMinValue.Maximum = new decimal(new int[] {
			999999,
			0,
			0,
			0});
			this.txtMinValue.Name = "txtMinValue";
			// 
			// cboxMinValue
			// 
			resources.ApplyResources(this.cboxMinValue, "cboxMinValue");
			this.cboxMinValue.Name = "cboxMinValue";
			this.cboxMinValue.UseVisualStyleBackColor = true;
			this.cboxMinValue.CheckedChanged += new System.EventHandler(this.cboxMinValue_CheckedChanged);
			// 
			// cbDecreaseType
			// 
			this.cbDecreaseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDecreaseType.FormattingEnabled = true;
			resources.ApplyResources(this.cbDecreaseType, "cbDecreaseType");
			this.cbDecreaseType.Name = "cbDecreaseType";
			this.cbDecreaseType.SelectedIndexChanged += new System.EventHandler(this.cbDecreaseType_SelectedIndexChanged);
			// 
			// txtDecreaseValue
			// 
			this.txtDecreaseValue.DecimalPlaces = 2;
			resources.ApplyResources(this.txtDecreaseValue, "txtDecreaseValue");
			this.txtDecreaseValue.Name = "txtDecreaseValue";
			// 
			// rbDecrease
			// 
			resources.ApplyResources(this.rbDecrease, "rbDecrease");
			this.rbDecrease.Name = "rbDecrease";
			this.rbDecrease.TabStop = true;
			this.rbDecrease.UseVisualStyleBackColor = true;
			this.rbDecrease.CheckedChanged += new System.EventHandler(this.rbDecrease_CheckedChanged);
			// 
			// AdvancedBidChangedDialog
			// 
			this.AcceptButton = this.btnChange;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.txtMinValue);
			this.Controls.Add(this.cboxMinValue);
			this.Controls.Add(this.cbDecreaseType);
			this.Controls.Add(this.txtDecreaseValue);
			this.Controls.Add(this.rbDecrease);
			this.Controls.Add(this.txtMaxValue);
			this.Controls.Add(this.cboxMaxValue);
			this.Controls.Add(this.cbIncreaseType);
			this.Controls.Add(this.txtIncreaseValue);
			this.Controls.Add(this.rbIncrease);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnChange);
			this.Controls.Add(this.lblTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AdvancedBidChangedDialog";
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.txtIncreaseValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDecreaseValue)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblTitle;
		private VeldaBex.Search.Presentation.Controls.SageButton btnChange;
		private VeldaBex.Search.Presentation.Controls.SageButton btnCancel;
		private System.Windows.Forms.RadioButton rbIncrease;
		private System.Windows.Forms.NumericUpDown txtIncreaseValue;
		private System.Windows.Forms.ComboBox cbIncreaseType;
		private System.Windows.Forms.CheckBox cboxMaxValue;
		private System.Windows.Forms.NumericUpDown txtMaxValue;
		private System.Windows.Forms.NumericUpDown txtMinValue;
		private System.Windows.Forms.CheckBox cboxMinValue;
		private System.Windows.Forms.ComboBox cbDecreaseType;
		private System.Windows.Forms.NumericUpDown txtDecreaseValue;
		private System.Windows.Forms.RadioButton rbDecrease;
	}
}
