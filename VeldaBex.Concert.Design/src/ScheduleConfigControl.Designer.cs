namespace VeldaBex.Concert.Design
{
    partial class ScheduleConfigControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleConfigControl));
            this.cbStartTime = new System.Windows.Forms.ComboBox();
            this.cbEndTime = new System.Windows.Forms.ComboBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblRemove = new System.Windows.Forms.LinkLabel();
            this.lbPercent = new System.Windows.Forms.Label();
            this.txtPercent = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPercent.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbStartTime
            // 
            resources.ApplyResources(this.cbStartTime, "cbStartTime");
            this.cbStartTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStartTime.FormattingEnabled = true;
            this.cbStartTime.Name = "cbStartTime";
            // 
            // cbEndTime
            // 
            resources.ApplyResources(this.cbEndTime, "cbEndTime");
            this.cbEndTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEndTime.FormattingEnabled = true;
            this.cbEndTime.Name = "cbEndTime";
            // 
            // lblTo
            // 
            resources.ApplyResources(this.lblTo, "lblTo");
            this.lblTo.Name = "lblTo";
            // 
            // lblRemove
            //             
            resources.ApplyResources(this.lblRemove, "lblRemove");
            this.lblRemove.Name = "lblRemove";
            this.lblRemove.TabStop = true;
            this.lblRemove.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblRemove_LinkClicked);
            // 
            // lbPercent
            // 
            resources.ApplyResources(this.lbPercent, "lbPercent");
            this.lbPercent.Name = "lbPercent";
            // 
            // txtPercent
            // 
            resources.ApplyResources(this.txtPercent, "txtPercent");
            this.txtPercent.Name = "txtPercent";
            this.txtPercent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtPercent.Properties.DisplayFormat.FormatString = "{0:N}%";
            this.txtPercent.Properties.Mask.EditMask = resources.GetString("txtPercent.Properties.Mask.EditMask");
            this.txtPercent.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtPercent.Properties.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // ScheduleConfigControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtPercent);
            this.Controls.Add(this.lbPercent);
            this.Controls.Add(this.lblRemove);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.cbEndTime);
            this.Controls.Add(this.cbStartTime);
            this.Name = "ScheduleConfigControl";
            ((System.ComponentModel.ISupportInitialize)(this.txtPercent.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cbStartTime;        
        private System.Windows.Forms.ComboBox cbEndTime;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.LinkLabel lblRemove;
        private System.Windows.Forms.Label lbPercent;
        private DevExpress.XtraEditors.SpinEdit txtPercent;

    }
}
