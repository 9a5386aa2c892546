namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    partial class AdvancedFenvitorBidChangeDialog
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

        private void InitializeComponent()
        {
            this.GroupBoxUp = new System.Windows.Forms.GroupBox();
            this.txtMaxBid = new VeldaBex.Concert.Common.UI.NumericTextBox();
            this.chkSetMaxBid = new DevExpress.XtraEditors.CheckEdit();
            this.cboUpType = new System.Windows.Forms.ComboBox();
            this.txtUpValue = new VeldaBex.Concert.Common.UI.NumericTextBox();
            this.radioButtonUp = new System.Windows.Forms.RadioButton();
            this.groupBoxDown = new System.Windows.Forms.GroupBox();
            this.txtMinBid = new VeldaBex.Concert.Common.UI.NumericTextBox();
            this.chkSetMinBid = new DevExpress.XtraEditors.CheckEdit();
            this.cboDownType = new System.Windows.Forms.ComboBox();
            this.txtDownValue = new VeldaBex.Concert.Common.UI.NumericTextBox();
            this.radioButtonDown = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButtonDefault = new System.Windows.Forms.RadioButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.GroupBoxUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSetMaxBid.Properties)).BeginInit();
            this.groupBoxDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSetMinBid.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupBoxUp
            // 
            this.GroupBoxUp.AccessibleName = "addTextGroupBox";
            this.GroupBoxUp.Controls.Add(this.label2);
            this.GroupBoxUp.Controls.Add(this.txtMaxBid);
            this.GroupBoxUp.Controls.Add(this.chkSetMaxBid);
            this.GroupBoxUp.Controls.Add(this.cboUpType);
            this.GroupBoxUp.Controls.Add(this.txtUpValue);
            this.GroupBoxUp.Controls.Add(this.radioButtonUp);
            this.GroupBoxUp.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupBoxUp.Location = new System.Drawing.Point(15, 34);
            this.GroupBoxUp.Margin = new System.Windows.Forms.Padding(2);
            this.GroupBoxUp.Name = "GroupBoxUp";
            this.GroupBoxUp.Padding = new System.Windows.Forms.Padding(2);
            this.GroupBoxUp.Size = new System.Drawing.Size(333, 90);
            this.GroupBoxUp.TabIndex = 1;
            this.GroupBoxUp.TabStop = false;
            this.GroupBoxUp.Text = "增加出价";
            // 
            // txtMaxBid
            // 
            this.txtMaxBid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtMaxBid.Location = new System.Drawing.Point(185, 58);
            this.txtMaxBid.MaxLength = 7;
            this.txtMaxBid.Name = "txtMaxBid";
            this.txtMaxBid.Size = new System.Drawing.Size(62, 22);
            this.txtMaxBid.TabIndex = 9;
            this.txtMaxBid.TextChanged += new System.EventHandler(this.txtMaxBid_TextChanged);
            // 
            // chkSetMaxBid
            // 
            this.chkSetMaxBid.Location = new System.Drawing.Point(31, 58);
            this.chkSetMaxBid.Name = "chkSetMaxBid";
            this.chkSetMaxBid.Properties.Caption = "设定出价上限：";
            this.chkSetMaxBid.Size = new System.Drawing.Size(143, 19);
            this.chkSetMaxBid.TabIndex = 8;
            this.chkSetMaxBid.CheckedChanged += new System.EventHandler(this.chkSetMaxBid_CheckedChanged);
            // 
            // cboUpType
            // 
            this.cboUpType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUpType.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboUpType.FormattingEnabled = true;
            this.cboUpType.Location = new System.Drawing.Point(261, 25);
            this.cboUpType.Name = "cboUpType";
            this.cboUpType.Size = new System.Drawing.Size(54, 22);
            this.cboUpType.TabIndex = 7;
            // 
            // txtUpValue
            // 
            this.txtUpValue.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtUpValue.Location = new System.Drawing.Point(185, 25);
            this.txtUpValue.MaxLength = 7;
            this.txtUpValue.Name = "txtUpValue";
            this.txtUpValue.Size = new System.Drawing.Size(62, 22);
            this.txtUpValue.TabIndex = 4;
            this.txtUpValue.TextChanged += new System.EventHandler(this.txtUpValue_TextChanged);
            // 
            // radioButtonUp
            // 
            this.radioButtonUp.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radioButtonUp.AutoSize = true;
            this.radioButtonUp.Font = new System.Drawing.Font("Tahoma", 9F);
            this.radioButtonUp.Location = new System.Drawing.Point(15, 25);
            this.radioButtonUp.Name = "radioButtonUp";
            this.radioButtonUp.Size = new System.Drawing.Size(85, 18);
            this.radioButtonUp.TabIndex = 4;
            this.radioButtonUp.TabStop = true;
            this.radioButtonUp.Text = "增加出价：";
            this.radioButtonUp.UseVisualStyleBackColor = true;
            this.radioButtonUp.CheckedChanged += new System.EventHandler(this.radioButtonUp_CheckedChanged);
            // 
            // groupBoxDown
            // 
            this.groupBoxDown.AccessibleName = "addTextGroupBox";
            this.groupBoxDown.Controls.Add(this.label3);
            this.groupBoxDown.Controls.Add(this.txtMinBid);
            this.groupBoxDown.Controls.Add(this.chkSetMinBid);
            this.groupBoxDown.Controls.Add(this.cboDownType);
            this.groupBoxDown.Controls.Add(this.txtDownValue);
            this.groupBoxDown.Controls.Add(this.radioButtonDown);
            this.groupBoxDown.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDown.Location = new System.Drawing.Point(15, 137);
            this.groupBoxDown.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxDown.Name = "groupBoxDown";
            this.groupBoxDown.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxDown.Size = new System.Drawing.Size(333, 91);
            this.groupBoxDown.TabIndex = 2;
            this.groupBoxDown.TabStop = false;
            this.groupBoxDown.Text = "减少出价";
            // 
            // txtMinBid
            // 
            this.txtMinBid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtMinBid.Location = new System.Drawing.Point(185, 58);
            this.txtMinBid.MaxLength = 7;
            this.txtMinBid.Name = "txtMinBid";
            this.txtMinBid.Size = new System.Drawing.Size(62, 22);
            this.txtMinBid.TabIndex = 13;
            this.txtMinBid.TextChanged += new System.EventHandler(this.txtMinBid_TextChanged);
            // 
            // chkSetMinBid
            // 
            this.chkSetMinBid.Location = new System.Drawing.Point(31, 58);
            this.chkSetMinBid.Name = "chkSetMinBid";
            this.chkSetMinBid.Properties.Caption = "设定出价下限：";
            this.chkSetMinBid.Size = new System.Drawing.Size(143, 19);
            this.chkSetMinBid.TabIndex = 12;
            this.chkSetMinBid.CheckedChanged += new System.EventHandler(this.chkSetMinBid_CheckedChanged);
            // 
            // cboDownType
            // 
            this.cboDownType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDownType.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboDownType.FormattingEnabled = true;
            this.cboDownType.Location = new System.Drawing.Point(261, 25);
            this.cboDownType.Name = "cboDownType";
            this.cboDownType.Size = new System.Drawing.Size(54, 22);
            this.cboDownType.TabIndex = 11;
            // 
            // txtDownValue
            // 
            this.txtDownValue.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtDownValue.Location = new System.Drawing.Point(185, 25);
            this.txtDownValue.MaxLength = 7;
            this.txtDownValue.Name = "txtDownValue";
            this.txtDownValue.Size = new System.Drawing.Size(62, 22);
            this.txtDownValue.TabIndex = 10;
            this.txtDownValue.TextChanged += new System.EventHandler(this.txtDownValue_TextChanged);
            // 
            // radioButtonDown
            // 
            this.radioButtonDown.AccessibleName = "";
            this.radioButtonDown.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radioButtonDown.AutoSize = true;
            this.radioButtonDown.Font = new System.Drawing.Font("Tahoma", 9F);
            this.radioButtonDown.Location = new System.Drawing.Point(15, 29);
            this.radioButtonDown.Name = "radioButtonDown";
            this.radioButtonDown.Size = new System.Drawing.Size(85, 18);
            this.radioButtonDown.TabIndex = 5;
            this.radioButtonDown.TabStop = true;
            this.radioButtonDown.Text = "减少出价：";
            this.radioButtonDown.UseVisualStyleBackColor = true;
            this.radioButtonDown.CheckedChanged += new System.EventHandler(this.radioButtonDown_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "修改出价";
            // 
            // radioButtonDefault
            // 
            this.radioButtonDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radioButtonDefault.AutoSize = true;
            this.radioButtonDefault.Font = new System.Drawing.Font("Tahoma", 9F);
            this.radioButtonDefault.Location = new System.Drawing.Point(30, 242);
            this.radioButtonDefault.Name = "radioButtonDefault";
            this.radioButtonDefault.Size = new System.Drawing.Size(301, 18);
            this.radioButtonDefault.TabIndex = 5;
            this.radioButtonDefault.TabStop = true;
            this.radioButtonDefault.Text = "删除关键词级别的出价，使用推广组的默认出价。";
            this.radioButtonDefault.UseVisualStyleBackColor = true;
            this.radioButtonDefault.CheckedChanged += new System.EventHandler(this.radioButtonDefault_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(276, 278);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "取消(&C)";
            // 
            // btnAccept
            // 
            this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAccept.Enabled = false;
            this.btnAccept.Location = new System.Drawing.Point(184, 278);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(86, 23);
            this.btnAccept.TabIndex = 14;
            this.btnAccept.Text = "修改出价(&R)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(258, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 14);
            this.label2.TabIndex = 10;
            this.label2.Text = "元";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(258, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 14);
            this.label3.TabIndex = 11;
            this.label3.Text = "元";
            // 
            // AdvancedFenvitorBidChangeDialog
            // 
            this.AcceptButton = this.btnAccept;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(362, 313);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.radioButtonDefault);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBoxDown);
            this.Controls.Add(this.GroupBoxUp);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedPhoenixBidChangeDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "高级出价修改";
            this.GroupBoxUp.ResumeLayout(false);
            this.GroupBoxUp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSetMaxBid.Properties)).EndInit();
            this.groupBoxDown.ResumeLayout(false);
            this.groupBoxDown.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSetMinBid.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox GroupBoxUp;
        private System.Windows.Forms.GroupBox groupBoxDown;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButtonUp;
        private System.Windows.Forms.RadioButton radioButtonDown;
        private VeldaBex.Concert.Common.UI.NumericTextBox txtUpValue;
        private System.Windows.Forms.ComboBox cboUpType;
        private VeldaBex.Concert.Common.UI.NumericTextBox txtMaxBid;
        private DevExpress.XtraEditors.CheckEdit chkSetMaxBid;
        private VeldaBex.Concert.Common.UI.NumericTextBox txtMinBid;
        private DevExpress.XtraEditors.CheckEdit chkSetMinBid;
        private System.Windows.Forms.ComboBox cboDownType;
        private VeldaBex.Concert.Common.UI.NumericTextBox txtDownValue;
        private System.Windows.Forms.RadioButton radioButtonDefault;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnAccept;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
    }
}
