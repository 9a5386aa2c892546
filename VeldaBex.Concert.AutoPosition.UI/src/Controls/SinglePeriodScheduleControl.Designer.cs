namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    partial class SinglePeriodScheduleControl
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtEndTime = new DevExpress.XtraEditors.TimeEdit();
            this.txtStartTime = new DevExpress.XtraEditors.TimeEdit();
            this.cbxEndTime = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dateScheduleControl = new DateScheduleControl();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartTime.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtEndTime);
            this.groupBox1.Controls.Add(this.txtStartTime);
            this.groupBox1.Controls.Add(this.cbxEndTime);
            this.groupBox1.Location = new System.Drawing.Point(282, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(273, 152);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "时间段设置";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(41, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 22;
            this.label1.Text = "开始时间";
            // 
            // txtEndTime
            // 
            this.txtEndTime.EditValue = new System.DateTime(2012, 7, 9, 10, 0, 0, 0);
            this.txtEndTime.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtEndTime.Location = new System.Drawing.Point(105, 68);
            this.txtEndTime.Name = "txtEndTime";
            this.txtEndTime.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.txtEndTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtEndTime.Properties.DisplayFormat.FormatString = "HH:mm:ss";
            this.txtEndTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtEndTime.Properties.EditFormat.FormatString = "HH:mm:ss";
            this.txtEndTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtEndTime.Properties.Mask.EditMask = "HH:mm:ss";
            this.txtEndTime.Size = new System.Drawing.Size(71, 21);
            this.txtEndTime.TabIndex = 21;
            // 
            // txtStartTime
            // 
            this.txtStartTime.EditValue = new System.DateTime(2012, 7, 9, 9, 0, 0, 0);
            this.txtStartTime.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtStartTime.Location = new System.Drawing.Point(105, 31);
            this.txtStartTime.Name = "txtStartTime";
            this.txtStartTime.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.txtStartTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtStartTime.Properties.Mask.EditMask = "HH:mm:ss";
            this.txtStartTime.Size = new System.Drawing.Size(71, 21);
            this.txtStartTime.TabIndex = 21;
            this.txtStartTime.EditValueChanged += new System.EventHandler(this.txtStartTime_EditValueChanged);
            // 
            // cbxEndTime
            // 
            this.cbxEndTime.AutoSize = true;
            this.cbxEndTime.Checked = true;
            this.cbxEndTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxEndTime.Location = new System.Drawing.Point(27, 73);
            this.cbxEndTime.Name = "cbxEndTime";
            this.cbxEndTime.Size = new System.Drawing.Size(72, 16);
            this.cbxEndTime.TabIndex = 7;
            this.cbxEndTime.Text = "结束时间";
            this.cbxEndTime.UseVisualStyleBackColor = true;
            this.cbxEndTime.CheckedChanged += new System.EventHandler(this.cbxEndTime_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dateScheduleControl);
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(273, 152);
            this.groupBox2.TabIndex = 28;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "频率设置";
            // 
            // dateScheduleControl
            // 
            this.dateScheduleControl.Location = new System.Drawing.Point(19, 14);
            this.dateScheduleControl.Name = "dateScheduleControl";
            this.dateScheduleControl.Size = new System.Drawing.Size(238, 119);
            this.dateScheduleControl.TabIndex = 16;
            // 
            // SinglePeriodScheduleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "SinglePeriodScheduleControl";
            this.Size = new System.Drawing.Size(558, 158);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartTime.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox cbxEndTime;
        private System.Windows.Forms.GroupBox groupBox2;
        private DateScheduleControl dateScheduleControl;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.TimeEdit txtStartTime;
        private DevExpress.XtraEditors.TimeEdit txtEndTime;
        private System.Windows.Forms.Label label1;
    }
}
