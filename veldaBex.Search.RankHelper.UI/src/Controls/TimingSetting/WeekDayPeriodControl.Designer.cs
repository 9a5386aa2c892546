namespace veldaBex.Search.RankHelper.UI.Controls.TimingSetting
{
    partial class WeekDayPeriodControl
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
            this.cbxIsWeekDaySet = new DevExpress.XtraEditors.CheckEdit();
            this.pnlParent = new System.Windows.Forms.Panel();
            this.pnlDatePoint = new System.Windows.Forms.Panel();
            this.pnlCheck = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.cbxIsWeekDaySet.Properties)).BeginInit();
            this.pnlParent.SuspendLayout();
            this.pnlCheck.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxIsWeekDaySet
            // 
            this.cbxIsWeekDaySet.Location = new System.Drawing.Point(1, 1);
            this.cbxIsWeekDaySet.Name = "cbxIsWeekDaySet";
            this.cbxIsWeekDaySet.Properties.AllowFocused = false;
            this.cbxIsWeekDaySet.Properties.Caption = "星期一";
            this.cbxIsWeekDaySet.Size = new System.Drawing.Size(78, 19);
            this.cbxIsWeekDaySet.TabIndex = 0;
            // 
            // pnlParent
            // 
            this.pnlParent.Controls.Add(this.pnlDatePoint);
            this.pnlParent.Controls.Add(this.pnlCheck);
            this.pnlParent.Location = new System.Drawing.Point(0, 0);
            this.pnlParent.Margin = new System.Windows.Forms.Padding(0);
            this.pnlParent.Name = "pnlParent";
            this.pnlParent.Size = new System.Drawing.Size(885, 25);
            this.pnlParent.TabIndex = 1;
            // 
            // pnlDatePoint
            // 
            this.pnlDatePoint.Location = new System.Drawing.Point(89, 1);
            this.pnlDatePoint.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDatePoint.Name = "pnlDatePoint";
            this.pnlDatePoint.Size = new System.Drawing.Size(793, 24);
            this.pnlDatePoint.TabIndex = 2;
            // 
            // pnlCheck
            // 
            this.pnlCheck.Controls.Add(this.cbxIsWeekDaySet);
            this.pnlCheck.Location = new System.Drawing.Point(1, 1);
            this.pnlCheck.Name = "pnlCheck";
            this.pnlCheck.Size = new System.Drawing.Size(82, 21);
            this.pnlCheck.TabIndex = 0;
            // 
            // WeekDayPeriodControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlParent);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "WeekDayPeriodControl";
            this.Size = new System.Drawing.Size(890, 25);
            ((System.ComponentModel.ISupportInitialize)(this.cbxIsWeekDaySet.Properties)).EndInit();
            this.pnlParent.ResumeLayout(false);
            this.pnlCheck.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit cbxIsWeekDaySet;
        private System.Windows.Forms.Panel pnlParent;
        private System.Windows.Forms.Panel pnlCheck;
        private System.Windows.Forms.Panel pnlDatePoint;
    }
}
