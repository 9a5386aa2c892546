using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace VeldaBex.Concert.Conversions.Controls {
    using DevExpress.XtraEditors;

    public partial class CVExtensionEditor {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PictureEdit picProfitMargin;
        private DevExpress.XtraEditors.LabelControl lblMonitorType;
        private DevExpress.XtraEditors.CalcEdit calProfitMargin;
        private DevExpress.XtraEditors.LabelControl lblPercent;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing){
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CVExtensionEditor));
            this.picProfitMargin = new DevExpress.XtraEditors.PictureEdit();
            this.lblMonitorType = new DevExpress.XtraEditors.LabelControl();
            this.calProfitMargin = new DevExpress.XtraEditors.CalcEdit();
            this.lblPercent = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.picProfitMargin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calProfitMargin.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // picProfitMargin
            // 
            this.picProfitMargin.EditValue = resources.GetObject("picProfitMargin.EditValue");
            this.picProfitMargin.Location = new System.Drawing.Point(264, 3);
            this.picProfitMargin.Name = "picProfitMargin";
            this.picProfitMargin.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picProfitMargin.Properties.Appearance.Options.UseBackColor = true;
            this.picProfitMargin.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picProfitMargin.Size = new System.Drawing.Size(16, 16);
            this.picProfitMargin.TabIndex = 15;
            // 
            // lblMonitorType
            // 
            this.lblMonitorType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMonitorType.Location = new System.Drawing.Point(0, 0);
            this.lblMonitorType.Name = "lblMonitorType";
            this.lblMonitorType.Size = new System.Drawing.Size(80, 21);
            this.lblMonitorType.TabIndex = 13;
            this.lblMonitorType.Text = "利润率：";
            // 
            // calProfitMargin
            // 
            this.calProfitMargin.EditValue = ((decimal)(100));
            this.calProfitMargin.Location = new System.Drawing.Point(80, 0);
            this.calProfitMargin.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.calProfitMargin.Name = "calProfitMargin";
            this.calProfitMargin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calProfitMargin.Properties.Precision = 4;
            this.calProfitMargin.Size = new System.Drawing.Size(159, 21);
            this.calProfitMargin.TabIndex = 16;
            // 
            // lblPercent
            // 
            this.lblPercent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblPercent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPercent.Location = new System.Drawing.Point(239, 0);
            this.lblPercent.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(21, 21);
            this.lblPercent.TabIndex = 17;
            this.lblPercent.Text = "%";
            // 
            // CVExtensionEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblPercent);
            this.Controls.Add(this.calProfitMargin);
            this.Controls.Add(this.picProfitMargin);
            this.Controls.Add(this.lblMonitorType);
            this.Name = "CVExtensionEditor";
            ((System.ComponentModel.ISupportInitialize)(this.picProfitMargin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calProfitMargin.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
