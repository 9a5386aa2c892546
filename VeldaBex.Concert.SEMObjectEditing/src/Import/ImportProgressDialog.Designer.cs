namespace VeldaBex.Concert.SEMObjectEditing.Import
{
	partial class ImportProgressDialog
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportProgressDialog));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			this.labelProcessInfo = new System.Windows.Forms.Label();
			this.progreeInfoBar = new VeldaBex.Search.Presentation.Controls.CustomProgressBar();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.checkBoxExport = new System.Windows.Forms.CheckBox();
			this.sageGridView = new VeldaBex.Search.Presentation.Controls.SageGridView();
			this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Count = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.sageGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// labelProcessInfo
			// 
			resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
			this.labelProcessInfo.Name = "labelProcessInfo";
			// 
			// progreeInfoBar
			// 
			resources.ApplyResources(this.progreeInfoBar, "progreeInfoBar");
			this.progreeInfoBar.Animate = true;
			this.progreeInfoBar.BackColor = System.Drawing.Color.Transparent;
			this.progreeInfoBar.BarColor = System.Drawing.Color.FromArgb(0, 211, 40);
			this.progreeInfoBar.Maximum = 1000000;
			this.progreeInfoBar.Name = "progreeInfoBar";
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Name = "btnOK";
			// 
			// checkBoxExport
			// 
			resources.ApplyResources(this.checkBoxExport, "checkBoxExport");
			this.checkBoxExport.Name = "checkBoxExport";
			this.checkBoxExport.UseVisualStyleBackColor = true;
			// 
			// sageGridView
			// 
			this.sageGridView.AllowSelect = false;
			this.sageGridView.AllowUserToResizeColumns = false;
			resources.ApplyResources(this.sageGridView, "sageGridView");
			this.sageGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Type,
			this.Count});
			this.sageGridView.MultiSelect = false;
			this.sageGridView.Name = "sageGridView";
			this.sageGridView.ReadOnly = true;
			this.sageGridView.RowHeight = 25;
			// 
			// Type
			// 
			this.Type.DataPropertyName = "Type";
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
			this.Type.DefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(this.Type, "Type");
			this.Type.Name = "Type";
			this.Type.ReadOnly = true;
			this.Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Count
			// 
			this.Count.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Count.DataPropertyName = "Count";
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.Count.DefaultCellStyle = dataGridViewCellStyle2;
			resources.ApplyResources(this.Count, "Count");
			this.Count.Name = "Count";
			this.Count.ReadOnly = true;
			this.Count.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewTextBoxColumn1.DataPropertyName = "Status";
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
			this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle3;
			resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.DataPropertyName = "Success";
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle4;
			resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dataGridViewTextBoxColumn3
			// 
			this.dataGridViewTextBoxColumn3.DataPropertyName = "Failed";
			dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Red;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Red;
			this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle5;
			resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// ImportProgressDialog
			// 
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelProcessInfo);
			this.Controls.Add(this.progreeInfoBar);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.checkBoxExport);
			this.Controls.Add(this.sageGridView);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportProgressDialog";
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.sageGridView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label labelProcessInfo;
		private VeldaBex.Search.Presentation.Controls.CustomProgressBar progreeInfoBar;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private System.Windows.Forms.CheckBox checkBoxExport;
		private VeldaBex.Search.Presentation.Controls.SageGridView sageGridView;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private System.Windows.Forms.DataGridViewTextBoxColumn Type;
		private System.Windows.Forms.DataGridViewTextBoxColumn Count;
	}
}
