namespace VeldaBex.Search.AdManagement
{
    partial class PreviewRead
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewRead));
            this.panelBrowsing = new System.Windows.Forms.Panel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.sageGridViewParent = new VeldaBex.Search.Presentation.Controls.SageGridView();
            this.newParentLabel = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sageGridViewParent)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBrowsing
            // 
            resources.ApplyResources(this.panelBrowsing, "panelBrowsing");
            this.panelBrowsing.Name = "panelBrowsing";
            // 
            // panelTop
            // 
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.BackColor = System.Drawing.Color.White;
            this.panelTop.Controls.Add(this.sageGridViewParent);
            this.panelTop.Controls.Add(this.newParentLabel);
            this.panelTop.Name = "panelTop";
            // 
            // sageGridViewParent
            // 
            resources.ApplyResources(this.sageGridViewParent, "sageGridViewParent");
            this.sageGridViewParent.AllowSelect = false;
            this.sageGridViewParent.AllowUserToAddRows = false;
            this.sageGridViewParent.AllowUserToDeleteRows = false;
            this.sageGridViewParent.AllowUserToOrderColumns = true;
            this.sageGridViewParent.AllowUserToResizeRows = false;
            this.sageGridViewParent.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.sageGridViewParent.GridColor = System.Drawing.SystemColors.GrayText;
            this.sageGridViewParent.Name = "sageGridViewParent";
            this.sageGridViewParent.ReadOnly = true;
            this.sageGridViewParent.StyleName = "gridView";
            // 
            // newParentLabel
            // 
            resources.ApplyResources(this.newParentLabel, "newParentLabel");
            this.newParentLabel.ForeColor = System.Drawing.Color.DarkRed;
            this.newParentLabel.Name = "newParentLabel";
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // PreviewRead
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelBrowsing);
            this.Controls.Add(this.panelTop);
            this.Name = "PreviewRead";
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sageGridViewParent)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelBrowsing;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private VeldaBex.Search.Presentation.Controls.SageGridView sageGridViewParent;
        private System.Windows.Forms.Label newParentLabel;
    }
}
