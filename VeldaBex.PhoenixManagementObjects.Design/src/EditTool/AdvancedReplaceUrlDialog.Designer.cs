namespace VeldaBex.PhoenixManagementObjects.Design.EditTool
{
	partial class AdvancedReplaceUrlDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedReplaceUrlDialog));
			this.label1 = new System.Windows.Forms.Label();
			this.rbReplaceUrl = new System.Windows.Forms.RadioButton();
			this.txtReplaceUrl = new VeldaBex.Search.Presentation.Controls.CustomTextBox();
			this.btnChange = new VeldaBex.Search.Presentation.Controls.SageButton();
			this.rbAppendText = new System.Windows.Forms.RadioButton();
			this.txtAppendText = new VeldaBex.Search.Presentation.Controls.CustomTextBox();
			this.rbRemoveParameter = new System.Windows.Forms.RadioButton();
			this.txtRemoveParameter = new VeldaBex.Search.Presentation.Controls.CustomTextBox();
			this.btnCancel = new VeldaBex.Search.Presentation.Controls.SageButton();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// rbReplaceUrl
			// 
			resources.ApplyResources(this.rbReplaceUrl, "rbReplaceUrl");
			this.rbReplaceUrl.Name = "rbReplaceUrl";
			this.rbReplaceUrl.UseVisualStyleBackColor = true;
			this.rbReplaceUrl.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// txtReplaceUrl
			// 
			resources.ApplyResources(this.txtReplaceUrl, "txtReplaceUrl");
			this.txtReplaceUrl.Name = "txtReplaceUrl";
			this.txtReplaceUrl.TextChanged += new System.EventHandler(this.txtReplaceUrl_TextChanged);
			// 
			// btnChange
			// 
			resources.ApplyResources(this.btnChange, "btnChange");
			this.btnChange.DescriptionFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnChange.Name = "btnChange";
			this.btnChange.TextFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnChange.UseVisualStyleBackColor = true;
			this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
			// 
			// rbAppendText
			// 
			resources.ApplyResources(this.rbAppendText, "rbAppendText");
			this.rbAppendText.Name = "rbAppendText";
			this.rbAppendText.TabStop = true;
			this.rbAppendText.UseVisualStyleBackColor = true;
			this.rbAppendText.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// txtAppendText
			// 
			resources.ApplyResources(this.txtAppendText, "txtAppendText");
			this.txtAppendText.Name = "txtAppendText";
			this.txtAppendText.TextChanged += new System.EventHandler(this.txtAppendText_TextChanged);
			// 
			// rbRemoveParameter
			// 
			resources.ApplyResources(this.rbRemoveParameter, "rbRemoveParameter");
			this.rbRemoveParameter.Name = "rbRemoveParameter";
			this.rbRemoveParameter.TabStop = true;
			this.rbRemoveParameter.UseVisualStyleBackColor = true;
			this.rbRemoveParameter.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// txtRemoveParameter
			// 
			resources.ApplyResources(this.txtRemoveParameter, "txtRemoveParameter");
			this.txtRemoveParameter.Name = "txtRemoveParameter";
			this.txtRemoveParameter.TextChanged += new System.EventHandler(this.txtRemoveParameter_TextChanged);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DescriptionFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TextFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// AdvancedReplaceUrlDialog
			// 
			this.AcceptButton = this.btnChange;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnChange);
			this.Controls.Add(this.txtRemoveParameter);
			this.Controls.Add(this.txtAppendText);
			this.Controls.Add(this.txtReplaceUrl);
			this.Controls.Add(this.rbRemoveParameter);
			this.Controls.Add(this.rbAppendText);
			this.Controls.Add(this.rbReplaceUrl);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AdvancedReplaceUrlDialog";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton rbReplaceUrl;
		private VeldaBex.Search.Presentation.Controls.CustomTextBox txtReplaceUrl;
		private VeldaBex.Search.Presentation.Controls.SageButton btnChange;
		private System.Windows.Forms.RadioButton rbAppendText;
		private VeldaBex.Search.Presentation.Controls.CustomTextBox txtAppendText;
		private System.Windows.Forms.RadioButton rbRemoveParameter;
		private VeldaBex.Search.Presentation.Controls.CustomTextBox txtRemoveParameter;
		private VeldaBex.Search.Presentation.Controls.SageButton btnCancel;
	}
}
