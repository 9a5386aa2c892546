using VeldaBex.Concert.Design.Date;
namespace VeldaBex.Concert.Design
{
    partial class SimpleDateRangePicker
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleDateRangePicker));
            this.dateTimePickerStart = new VeldaBex.Concert.Design.Date.DevNullableDateEdit();
            this.dateTimePickerEnd = new VeldaBex.Concert.Design.Date.DevNullableDateEdit();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.labCenterText = new System.Windows.Forms.Label();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dateTimePickerStart
            // 
            resources.ApplyResources(this.dateTimePickerStart, "dateTimePickerStart");
            this.dateTimePickerStart.CustomFormat = "d";
            this.dateTimePickerStart.IsNull = true;
            this.dateTimePickerStart.MaxDate = new System.DateTime(((long)(0)));
            this.dateTimePickerStart.MinDate = new System.DateTime(((long)(0)));
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.NullDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dateTimePickerStart.ShowClear = true;
            this.dateTimePickerStart.Value = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            // 
            // dateTimePickerEnd
            // 
            resources.ApplyResources(this.dateTimePickerEnd, "dateTimePickerEnd");
            this.dateTimePickerEnd.CustomFormat = "d";
            this.dateTimePickerEnd.IsNull = true;
            this.dateTimePickerEnd.MaxDate = new System.DateTime(((long)(0)));
            this.dateTimePickerEnd.MinDate = new System.DateTime(((long)(0)));
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.NullDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dateTimePickerEnd.ShowClear = true;
            this.dateTimePickerEnd.Value = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.dateTimePickerStart, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.dateTimePickerEnd, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.labCenterText, 1, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // labCenterText
            // 
            resources.ApplyResources(this.labCenterText, "labCenterText");
            this.labCenterText.Name = "labCenterText";
            // 
            // SimpleDateRangePicker
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "SimpleDateRangePicker";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion


        private DevNullableDateEdit dateTimePickerStart;
        private DevNullableDateEdit dateTimePickerEnd;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label labCenterText;
    }
}
