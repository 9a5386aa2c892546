namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    partial class RegionTargetSettingDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlRegion = new DevExpress.XtraEditors.PanelControl();
            this.rgeAll = new RegionEditForAll();
            this.rgeSpecific = new RegionEditForSpecific();
            this.rgeInherit = new RegionEditForInherit();
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.rdoSpecific = new System.Windows.Forms.RadioButton();
            this.rdoInherit = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRegion)).BeginInit();
            this.pnlRegion.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRegion
            // 
            this.pnlRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRegion.Controls.Add(this.rgeAll);
            this.pnlRegion.Controls.Add(this.rgeSpecific);
            this.pnlRegion.Controls.Add(this.rgeInherit);
            this.pnlRegion.Location = new System.Drawing.Point(12, 45);
            this.pnlRegion.Name = "pnlRegion";
            this.pnlRegion.Size = new System.Drawing.Size(526, 260);
            this.pnlRegion.TabIndex = 1;
            // 
            // rgeAll
            // 
            this.rgeAll.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rgeAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgeAll.Location = new System.Drawing.Point(2, 2);
            this.rgeAll.Name = "rgeAll";
            this.rgeAll.Size = new System.Drawing.Size(522, 256);
            this.rgeAll.TabIndex = 2;
            // 
            // rgeSpecific
            // 
            this.rgeSpecific.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rgeSpecific.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgeSpecific.Location = new System.Drawing.Point(2, 2);
            this.rgeSpecific.Name = "rgeSpecific";
            this.rgeSpecific.Size = new System.Drawing.Size(522, 256);
            this.rgeSpecific.TabIndex = 1;
            // 
            // rgeInherit
            // 
            this.rgeInherit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(230)))), ((int)(((byte)(235)))));
            this.rgeInherit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rgeInherit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgeInherit.Location = new System.Drawing.Point(2, 2);
            this.rgeInherit.Name = "rgeInherit";
            this.rgeInherit.Size = new System.Drawing.Size(522, 256);
            this.rgeInherit.TabIndex = 0;
            this.rgeInherit.Text = "";
            // 
            // btnAccept
            // 
            this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAccept.Location = new System.Drawing.Point(372, 315);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(80, 23);
            this.btnAccept.TabIndex = 2;
            this.btnAccept.Text = "确定(&O)";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(458, 315);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消(&C)";
            // 
            // rdoAll
            // 
            this.rdoAll.AutoSize = true;
            this.rdoAll.Checked = true;
            this.rdoAll.Location = new System.Drawing.Point(12, 12);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new System.Drawing.Size(73, 18);
            this.rdoAll.TabIndex = 4;
            this.rdoAll.TabStop = true;
            this.rdoAll.Text = "全部地域";
            this.rdoAll.UseVisualStyleBackColor = true;
            // 
            // rdoSpecific
            // 
            this.rdoSpecific.AutoSize = true;
            this.rdoSpecific.Location = new System.Drawing.Point(114, 12);
            this.rdoSpecific.Name = "rdoSpecific";
            this.rdoSpecific.Size = new System.Drawing.Size(73, 18);
            this.rdoSpecific.TabIndex = 5;
            this.rdoSpecific.Text = "指定地域";
            this.rdoSpecific.UseVisualStyleBackColor = true;
            // 
            // rdoInherit
            // 
            this.rdoInherit.AutoSize = true;
            this.rdoInherit.Location = new System.Drawing.Point(216, 12);
            this.rdoInherit.Name = "rdoInherit";
            this.rdoInherit.Size = new System.Drawing.Size(121, 18);
            this.rdoInherit.TabIndex = 6;
            this.rdoInherit.Text = "使用账户推广地域";
            this.rdoInherit.UseVisualStyleBackColor = true;
            this.rdoInherit.Visible = false;
            // 
            // RegionTargetSettingDialog
            // 
            this.AcceptButton = this.btnAccept;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(550, 350);
            this.Controls.Add(this.rdoInherit);
            this.Controls.Add(this.rdoSpecific);
            this.Controls.Add(this.rdoAll);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.pnlRegion);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegionTargetSettingDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "推广地域列表";
            ((System.ComponentModel.ISupportInitialize)(this.pnlRegion)).EndInit();
            this.pnlRegion.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlRegion;
        private DevExpress.XtraEditors.SimpleButton btnAccept;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.RadioButton rdoAll;
        private System.Windows.Forms.RadioButton rdoSpecific;
        private System.Windows.Forms.RadioButton rdoInherit;
        private RegionEditForAll rgeAll;
        private RegionEditForSpecific rgeSpecific;
        private RegionEditForInherit rgeInherit;
    }
}
