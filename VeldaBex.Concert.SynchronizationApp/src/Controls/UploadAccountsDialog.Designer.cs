namespace VeldaBex.Concert.SynchronizationApp.Controls
{
    partial class UploadAccountsDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadAccountsDialog));
            this.selectLabel = new System.Windows.Forms.Label();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.accountsDataGridView = new VeldaBex.Search.Presentation.Controls.SageGridView();
            this.selectCheckColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.searchEngineICO = new System.Windows.Forms.DataGridViewImageColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.accountsDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // selectLabel
            // 
            resources.ApplyResources(this.selectLabel, "selectLabel");
            this.selectLabel.Name = "selectLabel";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            // 
            // accountsDataGridView
            // 
            resources.ApplyResources(this.accountsDataGridView, "accountsDataGridView");
            this.accountsDataGridView.AllowSelect = false;
            this.accountsDataGridView.AllowUserToResizeColumns = false;
            this.accountsDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.accountsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.selectCheckColumn,
            this.searchEngineICO,
            this.nameColumn});
            this.accountsDataGridView.MultiSelect = false;
            this.accountsDataGridView.Name = "accountsDataGridView";
            this.accountsDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.accountsDataGridView_CellValueChanged);
            this.accountsDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.accountsDataGridView_CurrentCellDirtyStateChanged);
            // 
            // selectCheckColumn
            // 
            resources.ApplyResources(this.selectCheckColumn, "selectCheckColumn");
            this.selectCheckColumn.Name = "selectCheckColumn";
            this.selectCheckColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // searchEngineICO
            // 
            resources.ApplyResources(this.searchEngineICO, "searchEngineICO");
            this.searchEngineICO.Name = "searchEngineICO";
            this.searchEngineICO.ReadOnly = true;
            this.searchEngineICO.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // nameColumn
            // 
            this.nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.nameColumn, "nameColumn");
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // UploadAccountsDialog
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.accountsDataGridView);
            this.Controls.Add(this.selectLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UploadAccountsDialog";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.accountsDataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label selectLabel;
        private VeldaBex.Search.Presentation.Controls.SageGridView accountsDataGridView;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private VeldaBex.Search.Presentation.Controls.DataGridViewCheckBoxHeaderCell dgCheckBoxHeader;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn selectCheckColumn;
        private System.Windows.Forms.DataGridViewImageColumn searchEngineICO;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
    }
}
