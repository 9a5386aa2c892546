namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    partial class DataRangeSelect
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataRangeSelect));
            this.dateRangePicker = new VeldaBex.Search.Presentation.Controls.DateRangePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.btnOK = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.SuspendLayout();
            // 
            // dateRangePicker
            // 
            this.dateRangePicker.DateType = VeldaBex.Search.Presentation.Controls.DateControlType.Date;
            this.dateRangePicker.DefaultValue = VeldaBex.Search.Presentation.Controls.DateRangeType.Custom;
            resources.ApplyResources(this.dateRangePicker, "dateRangePicker");
            this.dateRangePicker.Name = "dateRangePicker";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // DataRangeSelect
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateRangePicker);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataRangeSelect";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private VeldaBex.Search.Presentation.Controls.DateRangePicker dateRangePicker;
        private System.Windows.Forms.Label label1;
        private VeldaBex.Search.Presentation.Controls.SageButton btnCancel;
        private VeldaBex.Search.Presentation.Controls.SageButton btnOK;
    }
}
