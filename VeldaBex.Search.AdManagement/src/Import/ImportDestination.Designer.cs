namespace VeldaBex.Search.AdManagement.Import
{
    partial class ImportDestination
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportDestination));
            this.selectRadioButton = new System.Windows.Forms.RadioButton();
            this.includeRadioButton = new System.Windows.Forms.RadioButton();
            this.panelParent = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panelAccount = new System.Windows.Forms.Panel();
            this.comboBoxAccount = new VeldaBex.Search.Presentation.Controls.ImageComboBox();
            this.labelAccount = new System.Windows.Forms.Label();
            this.parentSelect = new VeldaBex.Search.AdManagement.Controls.SEMObjectParentSelect();
            this.panelParent.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelAccount.SuspendLayout();
            this.SuspendLayout();
            // 
            // selectRadioButton
            // 
            resources.ApplyResources(this.selectRadioButton, "selectRadioButton");
            this.selectRadioButton.Checked = true;
            this.selectRadioButton.Name = "selectRadioButton";
            this.selectRadioButton.TabStop = true;
            this.selectRadioButton.UseVisualStyleBackColor = true;
            // 
            // includeRadioButton
            // 
            resources.ApplyResources(this.includeRadioButton, "includeRadioButton");
            this.includeRadioButton.Name = "includeRadioButton";
            this.includeRadioButton.UseVisualStyleBackColor = true;
            this.includeRadioButton.CheckedChanged += new System.EventHandler(this.selectRadioButton_CheckedChanged);
            // 
            // panelParent
            // 
            resources.ApplyResources(this.panelParent, "panelParent");
            this.panelParent.Controls.Add(this.selectRadioButton);
            this.panelParent.Controls.Add(this.includeRadioButton);
            this.panelParent.Controls.Add(this.parentSelect);
            this.panelParent.Name = "panelParent";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panelAccount);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // panelAccount
            // 
            resources.ApplyResources(this.panelAccount, "panelAccount");
            this.panelAccount.Controls.Add(this.comboBoxAccount);
            this.panelAccount.Controls.Add(this.labelAccount);
            this.panelAccount.Name = "panelAccount";
            // 
            // comboBoxAccount
            // 
            resources.ApplyResources(this.comboBoxAccount, "comboBoxAccount");
            this.comboBoxAccount.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAccount.FormattingEnabled = true;
            this.comboBoxAccount.Name = "comboBoxAccount";
            this.comboBoxAccount.TabStop = false;
            this.comboBoxAccount.SelectedIndexChanged += new System.EventHandler(this.comboBoxAccount_SelectedIndexChanged);
            // 
            // labelAccount
            // 
            resources.ApplyResources(this.labelAccount, "labelAccount");
            this.labelAccount.Name = "labelAccount";
            // 
            // parentSelect
            // 
            resources.ApplyResources(this.parentSelect, "parentSelect");
            this.parentSelect.Name = "parentSelect";
            this.parentSelect.SelectedParent = null;
            // 
            // ImportDestination
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelParent);
            this.Controls.Add(this.panel4);
            this.Name = "ImportDestination";
            this.panelParent.ResumeLayout(false);
            this.panelParent.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panelAccount.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.RadioButton selectRadioButton;
        private VeldaBex.Search.AdManagement.Controls.SEMObjectParentSelect parentSelect;
        private System.Windows.Forms.RadioButton includeRadioButton;
        private System.Windows.Forms.Panel panelParent;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panelAccount;
        private System.Windows.Forms.Label labelAccount;
        private VeldaBex.Search.Presentation.Controls.ImageComboBox comboBoxAccount;
    }
}
