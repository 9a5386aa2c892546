using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    partial class PerformanceFilterForm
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
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnApplySuggestBid = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.keywordFilterContainerControl = new KeywordFilterContainerControl();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(531, 319);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnApplySuggestBid
            // 
            this.btnApplySuggestBid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApplySuggestBid.Location = new System.Drawing.Point(450, 319);
            this.btnApplySuggestBid.Name = "btnApplySuggestBid";
            this.btnApplySuggestBid.Size = new System.Drawing.Size(75, 23);
            this.btnApplySuggestBid.TabIndex = 1;
            this.btnApplySuggestBid.Text = "确定";
            this.btnApplySuggestBid.Click += new System.EventHandler(this.btnApplySuggestBid_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "筛选条件：";
            // 
            // keywordFilterContainerControl
            // 
            this.keywordFilterContainerControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.keywordFilterContainerControl.AutoScroll = true;
            this.keywordFilterContainerControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.keywordFilterContainerControl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.keywordFilterContainerControl.Location = new System.Drawing.Point(94, 12);
            this.keywordFilterContainerControl.Name = "keywordFilterContainerControl";
            this.keywordFilterContainerControl.Padding = new System.Windows.Forms.Padding(1);
            this.keywordFilterContainerControl.ParentType = default(SEMObjectDetailType);
            this.keywordFilterContainerControl.Size = new System.Drawing.Size(512, 301);
            this.keywordFilterContainerControl.TabIndex = 2;
            // 
            // PerformanceFilterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(618, 352);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.keywordFilterContainerControl);
            this.Controls.Add(this.btnApplySuggestBid);
            this.Controls.Add(this.btnClose);
            this.MinimumSize = new System.Drawing.Size(634, 390);
            this.Name = "PerformanceFilterForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "绩效数据筛选";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnApplySuggestBid;
        private KeywordFilterContainerControl keywordFilterContainerControl;
        private System.Windows.Forms.Label label1;
    }
}
