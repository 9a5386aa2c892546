namespace VeldaBex.Concert.PermissionManagement.SEMUserManagement
{
    partial class ActivateAccountDialog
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
            this.lblInputCode = new System.Windows.Forms.Label();
            this.txtBoxCode = new System.Windows.Forms.TextBox();
            this.btnActivate = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblInputCode
            // 
            this.lblInputCode.AutoSize = true;
            this.lblInputCode.Location = new System.Drawing.Point(12, 25);
            this.lblInputCode.Name = "lblInputCode";
            this.lblInputCode.Size = new System.Drawing.Size(83, 12);
            this.lblInputCode.TabIndex = 0;
            this.lblInputCode.Text = "请输入激活码:";
            // 
            // txtBoxCode
            // 
            this.txtBoxCode.Location = new System.Drawing.Point(113, 22);
            this.txtBoxCode.Name = "txtBoxCode";
            this.txtBoxCode.Size = new System.Drawing.Size(146, 21);
            this.txtBoxCode.TabIndex = 1;
            // 
            // btnActivate
            // 
            this.btnActivate.Location = new System.Drawing.Point(277, 20);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(75, 23);
            this.btnActivate.TabIndex = 2;
            this.btnActivate.Text = "激活";
            this.btnActivate.UseVisualStyleBackColor = true;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(115, 64);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(137, 12);
            this.lblMsg.TabIndex = 3;
            this.lblMsg.Text = "请您联系客服获取激活码";
            // 
            // ActivateAccountDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 109);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.txtBoxCode);
            this.Controls.Add(this.lblInputCode);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivateAccountDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "账户激活";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblInputCode;
        private System.Windows.Forms.TextBox txtBoxCode;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Label lblMsg;
    }
}
