namespace veldaBex.Search.RankHelper.UI.Controls
{
    partial class TaskMainControl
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
            this.components = new System.ComponentModel.Container();
            this.panelTask = new DevExpress.XtraEditors.PanelControl();
            this.splitCtrl_Left_Right = new DevExpress.XtraEditors.SplitContainerControl();
            this.keywordsAddControl = new KeywordsAddControl();
            this.keywordDataControl = new KeywordDataControl();
            this.panelTaskInfo = new DevExpress.XtraEditors.PanelControl();
            this.linkAlert = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pbAccount = new System.Windows.Forms.PictureBox();
            this.lblAccountName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblQASetted = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.pbTask = new System.Windows.Forms.PictureBox();
            this.lblTaskName = new System.Windows.Forms.Label();
            this.lblWarning = new System.Windows.Forms.Label();
            this.linkNegativeKeyword = new System.Windows.Forms.LinkLabel();
            this.lblTaskStatus = new System.Windows.Forms.Label();
            this.lblTaskScheduleEnabled = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbNKwd = new System.Windows.Forms.Label();
            this.splitCtrl_Top_Buttom = new DevExpress.XtraEditors.SplitContainerControl();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelTask)).BeginInit();
            this.panelTask.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitCtrl_Left_Right)).BeginInit();
            this.splitCtrl_Left_Right.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelTaskInfo)).BeginInit();
            this.panelTaskInfo.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitCtrl_Top_Buttom)).BeginInit();
            this.splitCtrl_Top_Buttom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTask
            // 
            this.panelTask.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelTask.Appearance.Options.UseBackColor = true;
            this.panelTask.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelTask.Controls.Add(this.splitCtrl_Left_Right);
            this.panelTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTask.Location = new System.Drawing.Point(0, 27);
            this.panelTask.Name = "panelTask";
            this.panelTask.Size = new System.Drawing.Size(1037, 519);
            this.panelTask.TabIndex = 4;
            // 
            // splitCtrl_Left_Right
            // 
            this.splitCtrl_Left_Right.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.splitCtrl_Left_Right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitCtrl_Left_Right.Location = new System.Drawing.Point(0, 0);
            this.splitCtrl_Left_Right.Name = "splitCtrl_Left_Right";
            this.splitCtrl_Left_Right.Panel1.Controls.Add(this.keywordsAddControl);
            this.splitCtrl_Left_Right.Panel1.MinSize = 310;
            this.splitCtrl_Left_Right.Panel1.Text = "Left";
            this.splitCtrl_Left_Right.Panel2.Controls.Add(this.keywordDataControl);
            this.splitCtrl_Left_Right.Panel2.Text = "Right";
            this.splitCtrl_Left_Right.Size = new System.Drawing.Size(1037, 519);
            this.splitCtrl_Left_Right.SplitterPosition = 310;
            this.splitCtrl_Left_Right.TabIndex = 0;
            // 
            // keywordsAddControl
            // 
            this.keywordsAddControl.BackColor = System.Drawing.Color.Transparent;
            this.keywordsAddControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keywordsAddControl.Font = new System.Drawing.Font("Tahoma", 9F);
            this.keywordsAddControl.Location = new System.Drawing.Point(0, 0);
            this.keywordsAddControl.Name = "keywordsAddControl";
            this.keywordsAddControl.Padding = new System.Windows.Forms.Padding(1);
            this.keywordsAddControl.ParentControl = null;
            this.keywordsAddControl.Size = new System.Drawing.Size(310, 519);
            this.keywordsAddControl.TabIndex = 0;
            // 
            // keywordDataControl
            // 
            this.keywordDataControl.AutoScroll = true;
            this.keywordDataControl.AutoScrollMinSize = new System.Drawing.Size(767, -1);
            this.keywordDataControl.AutoSize = true;
            this.keywordDataControl.BackColor = System.Drawing.Color.Transparent;
            this.keywordDataControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keywordDataControl.Location = new System.Drawing.Point(0, 0);
            this.keywordDataControl.Margin = new System.Windows.Forms.Padding(0);
            this.keywordDataControl.Name = "keywordDataControl";
            this.keywordDataControl.Padding = new System.Windows.Forms.Padding(1);
            this.keywordDataControl.ParentControl = null;
            this.keywordDataControl.Size = new System.Drawing.Size(722, 519);
            this.keywordDataControl.TabIndex = 1;
            // 
            // panelTaskInfo
            // 
            this.panelTaskInfo.Appearance.BackColor = System.Drawing.Color.White;
            this.panelTaskInfo.Appearance.BackColor2 = System.Drawing.Color.Gainsboro;
            this.panelTaskInfo.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelTaskInfo.Appearance.Options.UseBackColor = true;
            this.panelTaskInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelTaskInfo.Controls.Add(this.linkAlert);
            this.panelTaskInfo.Controls.Add(this.flowLayoutPanel1);
            this.panelTaskInfo.Controls.Add(this.linkNegativeKeyword);
            this.panelTaskInfo.Controls.Add(this.lblTaskStatus);
            this.panelTaskInfo.Controls.Add(this.lblTaskScheduleEnabled);
            this.panelTaskInfo.Controls.Add(this.label2);
            this.panelTaskInfo.Controls.Add(this.label1);
            this.panelTaskInfo.Controls.Add(this.lbNKwd);
            this.panelTaskInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTaskInfo.Location = new System.Drawing.Point(0, 0);
            this.panelTaskInfo.Name = "panelTaskInfo";
            this.panelTaskInfo.Padding = new System.Windows.Forms.Padding(1);
            this.panelTaskInfo.Size = new System.Drawing.Size(1037, 27);
            this.panelTaskInfo.TabIndex = 4;
            // 
            // linkAlert
            // 
            this.linkAlert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkAlert.AutoSize = true;
            this.linkAlert.BackColor = System.Drawing.Color.Transparent;
            this.linkAlert.Font = new System.Drawing.Font("Tahoma", 9F);
            this.linkAlert.LinkColor = System.Drawing.Color.Red;
            this.linkAlert.Location = new System.Drawing.Point(630, 6);
            this.linkAlert.Name = "linkAlert";
            this.linkAlert.Size = new System.Drawing.Size(50, 14);
            this.linkAlert.TabIndex = 7;
            this.linkAlert.TabStop = true;
            this.linkAlert.Text = "2条警告";
            this.linkAlert.Visible = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.pbAccount);
            this.flowLayoutPanel1.Controls.Add(this.lblAccountName);
            this.flowLayoutPanel1.Controls.Add(this.label4);
            this.flowLayoutPanel1.Controls.Add(this.lblQASetted);
            this.flowLayoutPanel1.Controls.Add(this.label3);
            this.flowLayoutPanel1.Controls.Add(this.pbTask);
            this.flowLayoutPanel1.Controls.Add(this.lblTaskName);
            this.flowLayoutPanel1.Controls.Add(this.lblWarning);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(1, 1);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(600, 25);
            this.flowLayoutPanel1.TabIndex = 5;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // pbAccount
            // 
            this.pbAccount.BackColor = System.Drawing.Color.Transparent;
            this.pbAccount.Location = new System.Drawing.Point(3, 6);
            this.pbAccount.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.pbAccount.Name = "pbAccount";
            this.pbAccount.Size = new System.Drawing.Size(16, 15);
            this.pbAccount.TabIndex = 1;
            this.pbAccount.TabStop = false;
            this.pbAccount.Visible = false;
            // 
            // lblAccountName
            // 
            this.lblAccountName.AutoSize = true;
            this.lblAccountName.BackColor = System.Drawing.Color.Transparent;
            this.lblAccountName.Location = new System.Drawing.Point(22, 7);
            this.lblAccountName.Margin = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.lblAccountName.Name = "lblAccountName";
            this.lblAccountName.Size = new System.Drawing.Size(0, 12);
            this.lblAccountName.TabIndex = 2;
            this.lblAccountName.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(22, 7);
            this.label4.Margin = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "密保:";
            this.label4.Visible = false;
            // 
            // lblQASetted
            // 
            this.lblQASetted.AutoSize = true;
            this.lblQASetted.Location = new System.Drawing.Point(60, 7);
            this.lblQASetted.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblQASetted.Name = "lblQASetted";
            this.lblQASetted.Size = new System.Drawing.Size(0, 12);
            this.lblQASetted.TabIndex = 9;
            this.lblQASetted.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblQASetted.Visible = false;
            this.lblQASetted.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblQASetted_LinkClicked);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(63, 7);
            this.label3.Margin = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "－";
            this.label3.Visible = false;
            // 
            // pbTask
            // 
            this.pbTask.BackColor = System.Drawing.Color.Transparent;
            this.pbTask.Location = new System.Drawing.Point(83, 6);
            this.pbTask.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.pbTask.Name = "pbTask";
            this.pbTask.Size = new System.Drawing.Size(16, 15);
            this.pbTask.TabIndex = 1;
            this.pbTask.TabStop = false;
            // 
            // lblTaskName
            // 
            this.lblTaskName.AutoEllipsis = true;
            this.lblTaskName.AutoSize = true;
            this.lblTaskName.Location = new System.Drawing.Point(105, 7);
            this.lblTaskName.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblTaskName.Name = "lblTaskName";
            this.lblTaskName.Size = new System.Drawing.Size(0, 12);
            this.lblTaskName.TabIndex = 7;
            // 
            // lblWarning
            // 
            this.lblWarning.AutoSize = true;
            this.lblWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarning.ForeColor = System.Drawing.Color.Red;
            this.lblWarning.Location = new System.Drawing.Point(111, 7);
            this.lblWarning.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(0, 16);
            this.lblWarning.TabIndex = 10;
            // 
            // linkNegativeKeyword
            // 
            this.linkNegativeKeyword.ActiveLinkColor = System.Drawing.Color.Blue;
            this.linkNegativeKeyword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkNegativeKeyword.AutoSize = true;
            this.linkNegativeKeyword.BackColor = System.Drawing.Color.Transparent;
            this.linkNegativeKeyword.Location = new System.Drawing.Point(748, 7);
            this.linkNegativeKeyword.Name = "linkNegativeKeyword";
            this.linkNegativeKeyword.Size = new System.Drawing.Size(0, 12);
            this.linkNegativeKeyword.TabIndex = 4;
            this.linkNegativeKeyword.Click += new System.EventHandler(this.linkNegativeKeyword_Click);
            // 
            // lblTaskStatus
            // 
            this.lblTaskStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTaskStatus.AutoSize = true;
            this.lblTaskStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblTaskStatus.Location = new System.Drawing.Point(954, 7);
            this.lblTaskStatus.Name = "lblTaskStatus";
            this.lblTaskStatus.Size = new System.Drawing.Size(77, 12);
            this.lblTaskStatus.TabIndex = 2;
            this.lblTaskStatus.Text = "等待定时运行";
            // 
            // lblTaskScheduleEnabled
            // 
            this.lblTaskScheduleEnabled.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTaskScheduleEnabled.AutoSize = true;
            this.lblTaskScheduleEnabled.BackColor = System.Drawing.Color.Transparent;
            this.lblTaskScheduleEnabled.Location = new System.Drawing.Point(853, 7);
            this.lblTaskScheduleEnabled.Name = "lblTaskScheduleEnabled";
            this.lblTaskScheduleEnabled.Size = new System.Drawing.Size(29, 12);
            this.lblTaskScheduleEnabled.TabIndex = 2;
            this.lblTaskScheduleEnabled.Text = "启用";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label2.Location = new System.Drawing.Point(891, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "运行状态：";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label1.Location = new System.Drawing.Point(790, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "定时运行：";
            // 
            // lbNKwd
            // 
            this.lbNKwd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNKwd.AutoSize = true;
            this.lbNKwd.BackColor = System.Drawing.Color.Transparent;
            this.lbNKwd.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lbNKwd.Location = new System.Drawing.Point(679, 7);
            this.lbNKwd.Name = "lbNKwd";
            this.lbNKwd.Size = new System.Drawing.Size(77, 12);
            this.lbNKwd.TabIndex = 3;
            this.lbNKwd.Text = "禁止关键词：";
            this.lbNKwd.Visible = false;
            // 
            // splitCtrl_Top_Buttom
            // 
            this.splitCtrl_Top_Buttom.Collapsed = true;
            this.splitCtrl_Top_Buttom.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
            this.splitCtrl_Top_Buttom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitCtrl_Top_Buttom.Horizontal = false;
            this.splitCtrl_Top_Buttom.Location = new System.Drawing.Point(0, 0);
            this.splitCtrl_Top_Buttom.Name = "splitCtrl_Top_Buttom";
            this.splitCtrl_Top_Buttom.Panel1.Controls.Add(this.panelTask);
            this.splitCtrl_Top_Buttom.Panel1.Controls.Add(this.panelTaskInfo);
            this.splitCtrl_Top_Buttom.Panel1.Text = "Task Panel";
            this.splitCtrl_Top_Buttom.Panel2.MinSize = 175;
            this.splitCtrl_Top_Buttom.Panel2.Text = "Task Log";
            this.splitCtrl_Top_Buttom.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
            this.splitCtrl_Top_Buttom.Size = new System.Drawing.Size(1037, 546);
            this.splitCtrl_Top_Buttom.SplitterPosition = 350;
            this.splitCtrl_Top_Buttom.TabIndex = 4;
            this.splitCtrl_Top_Buttom.Text = "splitContainerControl1";
            // 
            // toolTip
            // 
            this.toolTip.ShowAlways = true;
            // 
            // TaskMainControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitCtrl_Top_Buttom);
            this.Name = "TaskMainControl";
            this.Size = new System.Drawing.Size(1037, 546);
            ((System.ComponentModel.ISupportInitialize)(this.panelTask)).EndInit();
            this.panelTask.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitCtrl_Left_Right)).EndInit();
            this.splitCtrl_Left_Right.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelTaskInfo)).EndInit();
            this.panelTaskInfo.ResumeLayout(false);
            this.panelTaskInfo.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitCtrl_Top_Buttom)).EndInit();
            this.splitCtrl_Top_Buttom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelTask;
        private KeywordsAddControl keywordsAddControl;
        private KeywordDataControl keywordDataControl;
        private DevExpress.XtraEditors.PanelControl panelTaskInfo;
        private System.Windows.Forms.Label lblTaskStatus;
        private System.Windows.Forms.Label lblTaskScheduleEnabled;
        private System.Windows.Forms.PictureBox pbAccount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pbTask;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblAccountName;
        private DevExpress.XtraEditors.SplitContainerControl splitCtrl_Left_Right;
        private DevExpress.XtraEditors.SplitContainerControl splitCtrl_Top_Buttom;
        private System.Windows.Forms.Label lbNKwd;
        private System.Windows.Forms.LinkLabel linkNegativeKeyword;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblTaskName;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel lblQASetted;
        public System.Windows.Forms.LinkLabel linkAlert;
        public System.Windows.Forms.Label lblWarning;
    }
}
