namespace VeldaBex.PhoenixManagementObjects.Design.EditTool
{
    partial class PhoenixScheduleDialog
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
            this.labTitle = new System.Windows.Forms.Label();
            this.scheduleControl1 = new VeldaBex.PhoenixManagementObjects.Design.Schedule.ScheduleControl();
            this.btOK = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.btCancel = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.AccessibleDescription = "labTitle";
            this.labTitle.AccessibleName = "labTitle";
            this.labTitle.AutoSize = true;
            this.labTitle.Location = new System.Drawing.Point(13, 12);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(101, 12);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "请选择投放时段：";
            // 
            // scheduleControl1
            // 
            this.scheduleControl1.Location = new System.Drawing.Point(13, 28);
            this.scheduleControl1.Name = "scheduleControl1";
            this.scheduleControl1.Size = new System.Drawing.Size(448, 231);
            this.scheduleControl1.TabIndex = 1;
            // 
            // btOK
            // 
            this.btOK.AccessibleDescription = "btOK";
            this.btOK.AccessibleName = "btOK";
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.DescriptionFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btOK.Enabled = false;
            this.btOK.Location = new System.Drawing.Point(299, 256);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 21);
            this.btOK.TabIndex = 2;
            this.btOK.Text = "确定";
            this.btOK.TextFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.AccessibleDescription = "btCancel";
            this.btCancel.AccessibleName = "btCancel";
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DescriptionFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(380, 256);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 21);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "取消";
            this.btCancel.TextFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // PhoenixScheduleDialog
            // 
            this.AccessibleDescription = "ScheduleDialog";
            this.AccessibleName = "ScheduleDialog";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(467, 288);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.scheduleControl1);
            this.Controls.Add(this.labTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PhoenixScheduleDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "推广时段管理";
            this.Shown += new System.EventHandler(this.ScheduleDialog_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labTitle;
        private VeldaBex.PhoenixManagementObjects.Design.Schedule.ScheduleControl scheduleControl1;
        private VeldaBex.Search.Presentation.Controls.SageButton btOK;
        private VeldaBex.Search.Presentation.Controls.SageButton btCancel;
    }
}
