namespace VeldaBex.Search.AdManagement
{
    partial class CampaignSelectDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CampaignSelectDialog));
            this.rbAllCampaigns = new System.Windows.Forms.RadioButton();
            this.rbRecentCampaigns = new System.Windows.Forms.RadioButton();
            this.labCaption = new System.Windows.Forms.Label();
            this.btnOK = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.btnCancel = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.dgvCampaigns = new VeldaBex.Search.Presentation.Controls.SageGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCampaigns)).BeginInit();
            this.SuspendLayout();
            // 
            // rbAllCampaigns
            // 
            resources.ApplyResources(this.rbAllCampaigns, "rbAllCampaigns");
            this.rbAllCampaigns.Name = "rbAllCampaigns";
            this.rbAllCampaigns.TabStop = true;
            this.rbAllCampaigns.UseVisualStyleBackColor = true;
            this.rbAllCampaigns.CheckedChanged += new System.EventHandler(this.rbAllCampaigns_CheckedChanged);
            // 
            // rbRecentCampaigns
            // 
            resources.ApplyResources(this.rbRecentCampaigns, "rbRecentCampaigns");
            this.rbRecentCampaigns.Name = "rbRecentCampaigns";
            this.rbRecentCampaigns.TabStop = true;
            this.rbRecentCampaigns.UseVisualStyleBackColor = true;
            // 
            // labCaption
            // 
            resources.ApplyResources(this.labCaption, "labCaption");
            this.labCaption.Name = "labCaption";
            // 
            // btnOK
            // 
            this.btnOK.DescriptionFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.TextFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DescriptionFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TextFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dgvCampaigns
            // 
            this.dgvCampaigns.AllowSelect = false;
            this.dgvCampaigns.AllowUserToAddRows = false;
            this.dgvCampaigns.AllowUserToDeleteRows = false;
            this.dgvCampaigns.AllowUserToOrderColumns = true;
            this.dgvCampaigns.AllowUserToResizeRows = false;
            this.dgvCampaigns.ColumnHeadersVisible = false;
            this.dgvCampaigns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            resources.ApplyResources(this.dgvCampaigns, "dgvCampaigns");
            this.dgvCampaigns.Name = "dgvCampaigns";
            this.dgvCampaigns.StyleName = "DisibleGridView";
            this.dgvCampaigns.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCampaigns_CellClick);
            this.dgvCampaigns.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvCampaigns_CurrentCellDirtyStateChanged);
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // CampaignSelectDialog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.dgvCampaigns);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.labCaption);
            this.Controls.Add(this.rbRecentCampaigns);
            this.Controls.Add(this.rbAllCampaigns);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CampaignSelectDialog";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.dgvCampaigns)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rbAllCampaigns;
        private System.Windows.Forms.RadioButton rbRecentCampaigns;
        private System.Windows.Forms.Label labCaption;
        private VeldaBex.Search.Presentation.Controls.SageButton btnOK;
        private VeldaBex.Search.Presentation.Controls.SageButton btnCancel;
        private VeldaBex.Search.Presentation.Controls.SageGridView dgvCampaigns;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
    }
}
