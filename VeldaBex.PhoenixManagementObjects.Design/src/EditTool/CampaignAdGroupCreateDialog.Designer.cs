namespace VeldaBex.PhoenixManagementObjects.Design.EditTool
{
    partial class CampaignAdGroupCreateDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CampaignAdGroupCreateDialog));
            this.labCampaign = new System.Windows.Forms.Label();
            this.labAdGroup = new System.Windows.Forms.Label();
            this.btnCommit = new System.Windows.Forms.Button();
            this.labNote = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.createPhoenixAdGroup1 = new VeldaBex.PhoenixManagementObjects.Design.CreateObjectsControl.CreatePhoenixAdGroup();
            this.createPhoenixCampaign1 = new VeldaBex.PhoenixManagementObjects.Design.CreateObjectsControl.CreatePhoenixCampaign();
            this.SuspendLayout();
            // 
            // labCampaign
            // 
            resources.ApplyResources(this.labCampaign, "labCampaign");
            this.labCampaign.Name = "labCampaign";
            // 
            // labAdGroup
            // 
            resources.ApplyResources(this.labAdGroup, "labAdGroup");
            this.labAdGroup.Name = "labAdGroup";
            // 
            // btnCommit
            // 
            resources.ApplyResources(this.btnCommit, "btnCommit");
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.UseVisualStyleBackColor = true;
            this.btnCommit.Click += new System.EventHandler(this.btnCommit_Click);
            // 
            // labNote
            // 
            resources.ApplyResources(this.labNote, "labNote");
            this.labNote.Name = "labNote";
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Name = "btCancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // createPhoenixAdGroup1
            // 
            resources.ApplyResources(this.createPhoenixAdGroup1, "createPhoenixAdGroup1");
            this.createPhoenixAdGroup1.Name = "createPhoenixAdGroup1";
            // 
            // createPhoenixCampaign1
            // 
            resources.ApplyResources(this.createPhoenixCampaign1, "createPhoenixCampaign1");
            this.createPhoenixCampaign1.Name = "createPhoenixCampaign1";
            // 
            // CampaignAdGroupCreateDialog
            // 
            this.AcceptButton = this.btnCommit;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.Controls.Add(this.createPhoenixAdGroup1);
            this.Controls.Add(this.labAdGroup);
            this.Controls.Add(this.labNote);
            this.Controls.Add(this.btnCommit);
            this.Controls.Add(this.createPhoenixCampaign1);
            this.Controls.Add(this.labCampaign);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CampaignAdGroupCreateDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private VeldaBex.PhoenixManagementObjects.Design.CreateObjectsControl.CreatePhoenixAdGroup createPhoenixAdGroup1;
        private System.Windows.Forms.Label labCampaign;
        private System.Windows.Forms.Label labAdGroup;
        private VeldaBex.PhoenixManagementObjects.Design.CreateObjectsControl.CreatePhoenixCampaign createPhoenixCampaign1;
        private System.Windows.Forms.Button btnCommit;
        private System.Windows.Forms.Label labNote;
        private System.Windows.Forms.Button btCancel;
    }
}
