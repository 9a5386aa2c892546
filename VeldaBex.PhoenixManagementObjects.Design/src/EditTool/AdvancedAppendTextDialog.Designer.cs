namespace VeldaBex.PhoenixManagementObjects.Design.EditTool
{
    partial class AdvancedAppendTextDialog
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedAppendTextDialog));
            this.lblTitle = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtAppendText = new VeldaBex.Search.Presentation.Controls.CustomTextBox();
            this.cboxCopy = new System.Windows.Forms.CheckBox();
            this.btnAppend = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.btnCancel = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.cbPropertys = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rboxBefore = new System.Windows.Forms.RadioButton();
            this.rboxBehind = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtAppendText
            // 
            resources.ApplyResources(this.txtAppendText, "txtAppendText");
            this.txtAppendText.Name = "txtAppendText";
            this.txtAppendText.TextChanged += new System.EventHandler(this.txtAppendText_TextChanged);
            // 
            // cboxCopy
            // 
            resources.ApplyResources(this.cboxCopy, "cboxCopy");
            this.cboxCopy.Name = "cboxCopy";
            this.cboxCopy.UseVisualStyleBackColor = true;
            // 
            // btnAppend
            // 
            resources.ApplyResources(this.btnAppend, "btnAppend");
            this.btnAppend.DescriptionFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAppend.Name = "btnAppend";
            this.btnAppend.TextFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAppend.UseVisualStyleBackColor = true;
            this.btnAppend.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DescriptionFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TextFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // cbPropertys
            // 
            resources.ApplyResources(this.cbPropertys, "cbPropertys");
            this.cbPropertys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPropertys.FormattingEnabled = true;
            this.cbPropertys.Name = "cbPropertys";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // rboxBefore
            // 
            resources.ApplyResources(this.rboxBefore, "rboxBefore");
            this.rboxBefore.Checked = true;
            this.rboxBefore.Name = "rboxBefore";
            this.rboxBefore.TabStop = true;
            this.rboxBefore.UseVisualStyleBackColor = true;
            // 
            // rboxBehind
            // 
            resources.ApplyResources(this.rboxBehind, "rboxBehind");
            this.rboxBehind.Name = "rboxBehind";
            this.rboxBehind.UseVisualStyleBackColor = true;
            // 
            // AdvancedAppendTextDialog
            // 
            this.AcceptButton = this.btnAppend;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.rboxBehind);
            this.Controls.Add(this.rboxBefore);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbPropertys);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAppend);
            this.Controls.Add(this.cboxCopy);
            this.Controls.Add(this.txtAppendText);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedAppendTextDialog";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label label2;
        private VeldaBex.Search.Presentation.Controls.CustomTextBox txtAppendText;
        private System.Windows.Forms.CheckBox cboxCopy;
        private VeldaBex.Search.Presentation.Controls.SageButton btnAppend;
        private VeldaBex.Search.Presentation.Controls.SageButton btnCancel;
        private System.Windows.Forms.ComboBox cbPropertys;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rboxBefore;
        private System.Windows.Forms.RadioButton rboxBehind;
    }
}
