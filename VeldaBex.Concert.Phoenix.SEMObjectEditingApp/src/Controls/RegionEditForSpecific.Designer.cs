namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    partial class RegionEditForSpecific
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
            this.tvwAll = new DevExpress.XtraTreeList.TreeList();
            ((System.ComponentModel.ISupportInitialize)(this.tvwAll)).BeginInit();
            this.SuspendLayout();
            // 
            // tvwAll
            // 
            this.tvwAll.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tvwAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwAll.Location = new System.Drawing.Point(0, 0);
            this.tvwAll.Name = "tvwAll";
            this.tvwAll.OptionsBehavior.AllowIndeterminateCheckState = true;
            this.tvwAll.OptionsBehavior.Editable = false;
            this.tvwAll.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tvwAll.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.tvwAll.OptionsView.ShowCheckBoxes = true;
            this.tvwAll.OptionsView.ShowColumns = false;
            this.tvwAll.OptionsView.ShowFocusedFrame = false;
            this.tvwAll.OptionsView.ShowHorzLines = false;
            this.tvwAll.OptionsView.ShowIndicator = false;
            this.tvwAll.OptionsView.ShowVertLines = false;
            this.tvwAll.Size = new System.Drawing.Size(523, 272);
            this.tvwAll.TabIndex = 1;
            this.tvwAll.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.tvwAll_AfterCheckNode);
            // 
            // RegionEditForSpecific
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tvwAll);
            this.Name = "RegionEditForSpecific";
            this.Size = new System.Drawing.Size(523, 272);
            ((System.ComponentModel.ISupportInitialize)(this.tvwAll)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraTreeList.TreeList tvwAll;
    }
}
