namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    partial class RegionEditForAll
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
            this.tvwAll.OptionsBehavior.Editable = false;
            this.tvwAll.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tvwAll.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.tvwAll.OptionsView.ShowCheckBoxes = true;
            this.tvwAll.OptionsView.ShowColumns = false;
            this.tvwAll.OptionsView.ShowFocusedFrame = false;
            this.tvwAll.OptionsView.ShowHorzLines = false;
            this.tvwAll.OptionsView.ShowIndicator = false;
            this.tvwAll.OptionsView.ShowVertLines = false;
            this.tvwAll.Size = new System.Drawing.Size(401, 278);
            this.tvwAll.TabIndex = 0;
            this.tvwAll.BeforeCheckNode += new DevExpress.XtraTreeList.CheckNodeEventHandler(this.tvwAll_BeforeCheckNode);
            // 
            // RegionEditForAll
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tvwAll);
            this.Name = "RegionEditForAll";
            this.Size = new System.Drawing.Size(401, 278);
            ((System.ComponentModel.ISupportInitialize)(this.tvwAll)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTreeList.TreeList tvwAll;
    }
}
