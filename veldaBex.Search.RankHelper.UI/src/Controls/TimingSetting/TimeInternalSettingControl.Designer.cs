namespace veldaBex.Search.RankHelper.UI.Controls.TimingSetting
{
    partial class TimeInternalSettingControl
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.lblSelectAll = new System.Windows.Forms.LinkLabel();
            this.lblSelectWorkDay = new System.Windows.Forms.LinkLabel();
            this.lblSelectWeekend = new System.Windows.Forms.LinkLabel();
            this.lblResetAll = new System.Windows.Forms.LinkLabel();
            this.lblSplit1 = new System.Windows.Forms.Label();
            this.lblSplit2 = new System.Windows.Forms.Label();
            this.lblSplit3 = new System.Windows.Forms.Label();
            this.pnlPicSelectTimePoint = new System.Windows.Forms.Panel();
            this.pnlWeekTime = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lblSelectAll
            // 
            this.lblSelectAll.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(119)))), ((int)(((byte)(170)))));
            this.lblSelectAll.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(119)))), ((int)(((byte)(170)))));
            this.lblSelectAll.Location = new System.Drawing.Point(3, 0);
            this.lblSelectAll.Name = "lblSelectAll";
            this.lblSelectAll.Size = new System.Drawing.Size(55, 14);
            this.lblSelectAll.TabIndex = 0;
            this.lblSelectAll.TabStop = true;
            this.lblSelectAll.Text = "全部时间";
            this.lblSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDatePointSelectType_Click);
            // 
            // lblSelectWorkDay
            // 
            this.lblSelectWorkDay.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(119)))), ((int)(((byte)(170)))));
            this.lblSelectWorkDay.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(119)))), ((int)(((byte)(170)))));
            this.lblSelectWorkDay.Location = new System.Drawing.Point(74, 0);
            this.lblSelectWorkDay.Name = "lblSelectWorkDay";
            this.lblSelectWorkDay.Size = new System.Drawing.Size(43, 14);
            this.lblSelectWorkDay.TabIndex = 1;
            this.lblSelectWorkDay.TabStop = true;
            this.lblSelectWorkDay.Text = "工作日";
            this.lblSelectWorkDay.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDatePointSelectType_Click);
            // 
            // lblSelectWeekend
            // 
            this.lblSelectWeekend.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(119)))), ((int)(((byte)(170)))));
            this.lblSelectWeekend.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(119)))), ((int)(((byte)(170)))));
            this.lblSelectWeekend.Location = new System.Drawing.Point(135, 0);
            this.lblSelectWeekend.Name = "lblSelectWeekend";
            this.lblSelectWeekend.Size = new System.Drawing.Size(34, 14);
            this.lblSelectWeekend.TabIndex = 2;
            this.lblSelectWeekend.TabStop = true;
            this.lblSelectWeekend.Text = "周末";
            this.lblSelectWeekend.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDatePointSelectType_Click);
            // 
            // lblResetAll
            // 
            this.lblResetAll.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(119)))), ((int)(((byte)(170)))));
            this.lblResetAll.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(119)))), ((int)(((byte)(170)))));
            this.lblResetAll.Location = new System.Drawing.Point(186, 0);
            this.lblResetAll.Name = "lblResetAll";
            this.lblResetAll.Size = new System.Drawing.Size(35, 14);
            this.lblResetAll.TabIndex = 3;
            this.lblResetAll.TabStop = true;
            this.lblResetAll.Text = "重置";
            this.lblResetAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDatePointSelectType_Click);
            // 
            // lblSplit1
            // 
            this.lblSplit1.AutoSize = true;
            this.lblSplit1.Location = new System.Drawing.Point(59, 0);
            this.lblSplit1.Name = "lblSplit1";
            this.lblSplit1.Size = new System.Drawing.Size(11, 12);
            this.lblSplit1.TabIndex = 4;
            this.lblSplit1.Text = "|";
            // 
            // lblSplit2
            // 
            this.lblSplit2.AutoSize = true;
            this.lblSplit2.Location = new System.Drawing.Point(119, 0);
            this.lblSplit2.Name = "lblSplit2";
            this.lblSplit2.Size = new System.Drawing.Size(11, 12);
            this.lblSplit2.TabIndex = 5;
            this.lblSplit2.Text = "|";
            // 
            // lblSplit3
            // 
            this.lblSplit3.AutoSize = true;
            this.lblSplit3.Location = new System.Drawing.Point(169, 0);
            this.lblSplit3.Name = "lblSplit3";
            this.lblSplit3.Size = new System.Drawing.Size(11, 12);
            this.lblSplit3.TabIndex = 6;
            this.lblSplit3.Text = "|";
            // 
            // pnlPicSelectTimePoint
            // 
            this.pnlPicSelectTimePoint.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlPicSelectTimePoint.Location = new System.Drawing.Point(95, 26);
            this.pnlPicSelectTimePoint.Name = "pnlPicSelectTimePoint";
            this.pnlPicSelectTimePoint.Size = new System.Drawing.Size(804, 21);
            this.pnlPicSelectTimePoint.TabIndex = 7;
            // 
            // pnlWeekTime
            // 
            this.pnlWeekTime.Location = new System.Drawing.Point(5, 48);
            this.pnlWeekTime.Name = "pnlWeekTime";
            this.pnlWeekTime.Size = new System.Drawing.Size(895, 196);
            this.pnlWeekTime.TabIndex = 8;
            // 
            // TimeInternalSettingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlWeekTime);
            this.Controls.Add(this.pnlPicSelectTimePoint);
            this.Controls.Add(this.lblSplit3);
            this.Controls.Add(this.lblSplit2);
            this.Controls.Add(this.lblSplit1);
            this.Controls.Add(this.lblResetAll);
            this.Controls.Add(this.lblSelectWeekend);
            this.Controls.Add(this.lblSelectWorkDay);
            this.Controls.Add(this.lblSelectAll);
            this.Name = "TimeInternalSettingControl";
            this.Size = new System.Drawing.Size(902, 244);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.LinkLabel lblSelectAll;
        private System.Windows.Forms.LinkLabel lblSelectWorkDay;
        private System.Windows.Forms.LinkLabel lblSelectWeekend;
        private System.Windows.Forms.LinkLabel lblResetAll;
        private System.Windows.Forms.Label lblSplit1;
        private System.Windows.Forms.Label lblSplit2;
        private System.Windows.Forms.Label lblSplit3;
        private System.Windows.Forms.Panel pnlPicSelectTimePoint;
        private System.Windows.Forms.Panel pnlWeekTime;
    }
}
