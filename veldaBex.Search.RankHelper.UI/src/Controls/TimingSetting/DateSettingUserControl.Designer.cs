namespace veldaBex.Search.RankHelper.UI.Controls.TimingSetting
{
    partial class DateSettingUserControl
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
            this.rdbEveryDay = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.rdbEndDay = new System.Windows.Forms.RadioButton();
            this.txtEndDate = new DevExpress.XtraEditors.DateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // rdbEveryDay
            // 
            this.rdbEveryDay.AutoSize = true;
            this.rdbEveryDay.Checked = true;
            this.rdbEveryDay.Location = new System.Drawing.Point(17, 12);
            this.rdbEveryDay.Name = "rdbEveryDay";
            this.rdbEveryDay.Size = new System.Drawing.Size(83, 16);
            this.rdbEveryDay.TabIndex = 15;
            this.rdbEveryDay.TabStop = true;
            this.rdbEveryDay.Text = "每天都生效";
            this.rdbEveryDay.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(192, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 18;
            this.label1.Text = "结束";
            // 
            // rdbEndDay
            // 
            this.rdbEndDay.AutoSize = true;
            this.rdbEndDay.Location = new System.Drawing.Point(17, 36);
            this.rdbEndDay.Name = "rdbEndDay";
            this.rdbEndDay.Size = new System.Drawing.Size(59, 16);
            this.rdbEndDay.TabIndex = 16;
            this.rdbEndDay.Text = "生效至";
            this.rdbEndDay.UseVisualStyleBackColor = true;
            // 
            // txtEndDate
            // 
            this.txtEndDate.EditValue = new System.DateTime(2012, 12, 21, 18, 35, 40, 0);
            this.txtEndDate.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtEndDate.Location = new System.Drawing.Point(79, 37);
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.txtEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtEndDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtEndDate.Size = new System.Drawing.Size(108, 21);
            this.txtEndDate.TabIndex = 17;
            // 
            // DateSettingUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtEndDate);
            this.Controls.Add(this.rdbEndDay);
            this.Controls.Add(this.rdbEveryDay);
            this.Name = "DateSettingUserControl";
            this.Size = new System.Drawing.Size(244, 78);
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDate.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton rdbEveryDay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rdbEndDay;
        private DevExpress.XtraEditors.DateEdit txtEndDate;
    }
}
