namespace VeldaBex.PhoenixManagementObjects.Design
{
    partial class PhoenixAdGroupEditor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhoenixAdGroupEditor));
            this.LBCaption = new System.Windows.Forms.Label();
            this.campaignNameLabel = new System.Windows.Forms.Label();
            this.txtUnitName = new VeldaBex.SEMObjects.Design.SEMObjectInputTypePropertyEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMaxPrice = new VeldaBex.SEMObjects.Design.SEMObjectInputTypePropertyEditor();
            this.excludeKeywordLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lblExcludeWords = new System.Windows.Forms.Label();
            this.lblEditExcludeKeywords = new System.Windows.Forms.LinkLabel();
            this.lblPasteExcludeKeywords = new System.Windows.Forms.LinkLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.cbPaused = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // LBCaption
            // 
            resources.ApplyResources(this.LBCaption, "LBCaption");
            this.LBCaption.AutoEllipsis = true;
            this.LBCaption.Name = "LBCaption";
            // 
            // campaignNameLabel
            // 
            resources.ApplyResources(this.campaignNameLabel, "campaignNameLabel");
            this.campaignNameLabel.Name = "campaignNameLabel";
            // 
            // txtUnitName
            // 
            resources.ApplyResources(this.txtUnitName, "txtUnitName");
            this.txtUnitName.AllowNullValue = false;
            this.txtUnitName.GetSignDefaultValueFunc = null;
            this.txtUnitName.MaxByteLength = 0;
            this.txtUnitName.MaxFloat = null;
            this.txtUnitName.Name = "txtUnitName";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtMaxPrice
            // 
            resources.ApplyResources(this.txtMaxPrice, "txtMaxPrice");
            this.txtMaxPrice.AllowNullValue = false;
            this.txtMaxPrice.GetSignDefaultValueFunc = null;
            this.txtMaxPrice.MaxByteLength = 0;
            this.txtMaxPrice.MaxFloat = null;
            this.txtMaxPrice.Name = "txtMaxPrice";
            // 
            // excludeKeywordLabel
            // 
            resources.ApplyResources(this.excludeKeywordLabel, "excludeKeywordLabel");
            this.excludeKeywordLabel.Name = "excludeKeywordLabel";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.excludeKeywordLabel, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblExcludeWords, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblEditExcludeKeywords, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblPasteExcludeKeywords, 3, 0);
            this.tableLayoutPanel4.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // lblExcludeWords
            // 
            resources.ApplyResources(this.lblExcludeWords, "lblExcludeWords");
            this.lblExcludeWords.Name = "lblExcludeWords";
            // 
            // lblEditExcludeKeywords
            // 
            resources.ApplyResources(this.lblEditExcludeKeywords, "lblEditExcludeKeywords");
            this.lblEditExcludeKeywords.Name = "lblEditExcludeKeywords";
            this.lblEditExcludeKeywords.TabStop = true;
            // 
            // lblPasteExcludeKeywords
            // 
            resources.ApplyResources(this.lblPasteExcludeKeywords, "lblPasteExcludeKeywords");
            this.lblPasteExcludeKeywords.Name = "lblPasteExcludeKeywords";
            this.lblPasteExcludeKeywords.TabStop = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cbPaused
            // 
            resources.ApplyResources(this.cbPaused, "cbPaused");
            this.cbPaused.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPaused.FormattingEnabled = true;
            this.cbPaused.Name = "cbPaused";
            this.cbPaused.SelectedIndexChanged += new System.EventHandler(this.cbPaused_SelectedIndexChanged);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel4);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbPaused);
            this.Controls.Add(this.txtMaxPrice);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtUnitName);
            this.Controls.Add(this.campaignNameLabel);
            this.Controls.Add(this.LBCaption);
            this.Name = "PhoenixAdGroupEditor";
            this.Controls.SetChildIndex(this.LBCaption, 0);
            this.Controls.SetChildIndex(this.campaignNameLabel, 0);
            this.Controls.SetChildIndex(this.txtUnitName, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtMaxPrice, 0);
            this.Controls.SetChildIndex(this.cbPaused, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel4, 0);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LBCaption;
        private System.Windows.Forms.Label campaignNameLabel;
        private VeldaBex.SEMObjects.Design.SEMObjectInputTypePropertyEditor txtUnitName;
        private System.Windows.Forms.Label label1;
        private VeldaBex.SEMObjects.Design.SEMObjectInputTypePropertyEditor txtMaxPrice;
        private System.Windows.Forms.Label excludeKeywordLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label lblExcludeWords;
        private System.Windows.Forms.LinkLabel lblEditExcludeKeywords;
        private System.Windows.Forms.LinkLabel lblPasteExcludeKeywords;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbPaused;


    }
}
