namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Editors
{
    partial class FenvitorAccountEditor
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.Label lblCost;
        private System.Windows.Forms.Label lblTrend;
        private System.Windows.Forms.Label lblExclusiveIp;
        private System.Windows.Forms.Label lblRegionTarget;
        private System.Windows.Forms.Label txtBalance;
        private System.Windows.Forms.Label txtCost;
        private VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.ExclusiveIpEdit edtExclusiveIp;
        private VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.RegionTargetEdit edtRegionTarget;
        private DevExpress.XtraEditors.LabelControl txtTrend;
        private VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor txtDailyBudget;
        private System.Windows.Forms.Label lblBudget;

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
            this.lblBalance = new System.Windows.Forms.Label();
            this.lblCost = new System.Windows.Forms.Label();
            this.lblTrend = new System.Windows.Forms.Label();
            this.lblExclusiveIp = new System.Windows.Forms.Label();
            this.lblRegionTarget = new System.Windows.Forms.Label();
            this.txtBalance = new System.Windows.Forms.Label();
            this.txtCost = new System.Windows.Forms.Label();
            this.edtRegionTarget = new VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.RegionTargetEdit();
            this.edtExclusiveIp = new VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.ExclusiveIpEdit();
            this.txtTrend = new DevExpress.XtraEditors.LabelControl();
            this.txtDailyBudget = new VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor();
            this.lblBudget = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblBalance
            // 
            this.lblBalance.AutoSize = true;
            this.lblBalance.Location = new System.Drawing.Point(15, 20);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(67, 14);
            this.lblBalance.TabIndex = 7;
            this.lblBalance.Text = "账户余额：";
            // 
            // lblCost
            // 
            this.lblCost.AutoSize = true;
            this.lblCost.Location = new System.Drawing.Point(243, 8);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(67, 14);
            this.lblCost.TabIndex = 8;
            this.lblCost.Text = "昨日消费：";
            this.lblCost.Visible = false;
            // 
            // lblTrend
            // 
            this.lblTrend.AutoSize = true;
            this.lblTrend.Location = new System.Drawing.Point(453, 8);
            this.lblTrend.Name = "lblTrend";
            this.lblTrend.Size = new System.Drawing.Size(67, 14);
            this.lblTrend.TabIndex = 9;
            this.lblTrend.Text = "消费升降：";
            this.lblTrend.Visible = false;
            this.lblTrend.Resize += new System.EventHandler(this.txtTrend_Resize);
            // 
            // lblExclusiveIp
            // 
            this.lblExclusiveIp.AutoSize = true;
            this.lblExclusiveIp.Location = new System.Drawing.Point(243, 31);
            this.lblExclusiveIp.Name = "lblExclusiveIp";
            this.lblExclusiveIp.Size = new System.Drawing.Size(54, 14);
            this.lblExclusiveIp.TabIndex = 11;
            this.lblExclusiveIp.Text = "IP排除：";
            // 
            // lblRegionTarget
            // 
            this.lblRegionTarget.AutoSize = true;
            this.lblRegionTarget.Location = new System.Drawing.Point(453, 31);
            this.lblRegionTarget.Name = "lblRegionTarget";
            this.lblRegionTarget.Size = new System.Drawing.Size(67, 14);
            this.lblRegionTarget.TabIndex = 12;
            this.lblRegionTarget.Text = "推广地域：";
            this.lblRegionTarget.Visible = false;
            // 
            // txtBalance
            // 
            this.txtBalance.Location = new System.Drawing.Point(88, 20);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.Size = new System.Drawing.Size(128, 14);
            this.txtBalance.TabIndex = 13;
            this.txtBalance.Text = "0.00";
            // 
            // txtCost
            // 
            this.txtCost.AutoSize = true;
            this.txtCost.Location = new System.Drawing.Point(316, 8);
            this.txtCost.Name = "txtCost";
            this.txtCost.Size = new System.Drawing.Size(44, 14);
            this.txtCost.TabIndex = 14;
            this.txtCost.Text = "￥0.00";
            this.txtCost.Visible = false;
            // 
            // edtRegionTarget
            // 
            this.edtRegionTarget.Location = new System.Drawing.Point(528, 31);
            this.edtRegionTarget.Name = "edtRegionTarget";
            this.edtRegionTarget.Size = new System.Drawing.Size(100, 14);
            this.edtRegionTarget.TabIndex = 18;
            this.edtRegionTarget.TabStop = true;
            this.edtRegionTarget.Visible = false;
            this.edtRegionTarget.ValueChanged += new System.EventHandler(this.edtRegionTarget_ValueChanged);
            // 
            // edtExclusiveIp
            // 
            this.edtExclusiveIp.Location = new System.Drawing.Point(316, 31);
            this.edtExclusiveIp.MaxIpCount = 10;
            this.edtExclusiveIp.Name = "edtExclusiveIp";
            this.edtExclusiveIp.Size = new System.Drawing.Size(100, 14);
            this.edtExclusiveIp.TabIndex = 17;
            this.edtExclusiveIp.Value = new string[0];
            this.edtExclusiveIp.ValueChanged += new System.EventHandler(this.edtExclusiveIp_ValueChanged);
            // 
            // txtTrend
            // 
            this.txtTrend.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.txtTrend.Location = new System.Drawing.Point(531, 8);
            this.txtTrend.Name = "txtTrend";
            this.txtTrend.Size = new System.Drawing.Size(26, 14);
            this.txtTrend.TabIndex = 20;
            this.txtTrend.Text = "— —";
            this.txtTrend.Visible = false;
            // 
            // txtDailyBudget
            // 
            this.txtDailyBudget.AllowNullValue = false;
            this.txtDailyBudget.DefaultMultiDisplayText = null;
            this.txtDailyBudget.DefaultSingleDisplayText = null;
            this.txtDailyBudget.ForeColor = System.Drawing.Color.Black;
            this.txtDailyBudget.Location = new System.Drawing.Point(91, 53);
            this.txtDailyBudget.MaxByteLength = 0;
            this.txtDailyBudget.Name = "txtDailyBudget";
            this.txtDailyBudget.Size = new System.Drawing.Size(125, 22);
            this.txtDailyBudget.TabIndex = 22;
            // 
            // lblBudget
            // 
            this.lblBudget.AutoSize = true;
            this.lblBudget.Location = new System.Drawing.Point(15, 56);
            this.lblBudget.Name = "lblBudget";
            this.lblBudget.Size = new System.Drawing.Size(67, 14);
            this.lblBudget.TabIndex = 21;
            this.lblBudget.Text = "每日预算：";
            // 
            // FenvitorAccountEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.txtDailyBudget);
            this.Controls.Add(this.lblBudget);
            this.Controls.Add(this.txtTrend);
            this.Controls.Add(this.edtRegionTarget);
            this.Controls.Add(this.edtExclusiveIp);
            this.Controls.Add(this.txtCost);
            this.Controls.Add(this.txtBalance);
            this.Controls.Add(this.lblRegionTarget);
            this.Controls.Add(this.lblExclusiveIp);
            this.Controls.Add(this.lblTrend);
            this.Controls.Add(this.lblCost);
            this.Controls.Add(this.lblBalance);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.MaximumSize = new System.Drawing.Size(2000, 86);
            this.MinimumSize = new System.Drawing.Size(633, 54);
            this.Name = "FenvitorAccountEditor";
            this.Padding = new System.Windows.Forms.Padding(12, 6, 12, 6);
            this.Size = new System.Drawing.Size(633, 86);
            this.Resize += new System.EventHandler(this.PerformLayoutEx);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
