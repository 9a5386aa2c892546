namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    partial class ManageFilterDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgcFilter = new DevExpress.XtraGrid.GridControl();
            this.gdvFilter = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnNew = new DevExpress.XtraEditors.SimpleButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgcFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvFilter)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgcFilter);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnAccept);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.btnEdit);
            this.panel1.Controls.Add(this.btnNew);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(584, 362);
            this.panel1.TabIndex = 0;
            // 
            // dgcFilter
            // 
            this.dgcFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgcFilter.Location = new System.Drawing.Point(16, 43);
            this.dgcFilter.MainView = this.gdvFilter;
            this.dgcFilter.Margin = new System.Windows.Forms.Padding(0);
            this.dgcFilter.Name = "dgcFilter";
            this.dgcFilter.Size = new System.Drawing.Size(552, 280);
            this.dgcFilter.TabIndex = 15;
            this.dgcFilter.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gdvFilter});
            // 
            // gdvFilter
            // 
            this.gdvFilter.ActiveFilterEnabled = false;
            this.gdvFilter.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colValue});
            this.gdvFilter.GridControl = this.dgcFilter;
            this.gdvFilter.Name = "gdvFilter";
            this.gdvFilter.OptionsBehavior.ReadOnly = true;
            this.gdvFilter.OptionsDetail.EnableMasterViewMode = false;
            this.gdvFilter.OptionsDetail.ShowDetailTabs = false;
            this.gdvFilter.OptionsDetail.SmartDetailExpand = false;
            this.gdvFilter.OptionsFilter.AllowFilterEditor = false;
            this.gdvFilter.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gdvFilter.OptionsView.ShowDetailButtons = false;
            this.gdvFilter.OptionsView.ShowGroupPanel = false;
            this.gdvFilter.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gdvFilter_PopupMenuShowing);
            this.gdvFilter.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gdvFilter_ShowingEditor);
            this.gdvFilter.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gdvFilter_FocusedRowChanged);
            this.gdvFilter.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gdvFilter_CustomColumnDisplayText);
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.FieldName = "Text";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colName.OptionsColumn.AllowShowHide = false;
            this.colName.OptionsFilter.AllowAutoFilter = false;
            this.colName.OptionsFilter.AllowFilter = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // colValue
            // 
            this.colValue.Caption = "Value";
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            this.colValue.OptionsColumn.AllowEdit = false;
            this.colValue.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colValue.OptionsColumn.AllowShowHide = false;
            this.colValue.OptionsFilter.AllowAutoFilter = false;
            this.colValue.OptionsFilter.AllowFilter = false;
            this.colValue.Visible = false;
            this.colValue.VisibleIndex = -1;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "changButton";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(488, 331);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(8, 8, 16, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "&Close";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.AccessibleName = "changButton";
            this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAccept.Enabled = false;
            this.btnAccept.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAccept.Location = new System.Drawing.Point(400, 331);
            this.btnAccept.Margin = new System.Windows.Forms.Padding(8, 8, 0, 8);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(80, 23);
            this.btnAccept.TabIndex = 13;
            this.btnAccept.Text = "&Apply";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleName = "changButton";
            this.btnDelete.Enabled = false;
            this.btnDelete.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDelete.Location = new System.Drawing.Point(162, 12);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(8, 12, 0, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(65, 23);
            this.btnDelete.TabIndex = 10;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleName = "changButton";
            this.btnEdit.Enabled = false;
            this.btnEdit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnEdit.Location = new System.Drawing.Point(89, 12);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(8, 12, 0, 8);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(65, 23);
            this.btnEdit.TabIndex = 11;
            this.btnEdit.Text = "&Edit...";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnNew
            // 
            this.btnNew.AccessibleName = "changButton";
            this.btnNew.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNew.Location = new System.Drawing.Point(16, 12);
            this.btnNew.Margin = new System.Windows.Forms.Padding(16, 12, 0, 8);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(65, 23);
            this.btnNew.TabIndex = 12;
            this.btnNew.Text = "&New...";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // ManageFilterDialog
            // 
            this.AcceptButton = this.btnAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(261, 261);
            this.Name = "ManageFilterDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Filter Manager";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgcFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvFilter)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraGrid.GridControl dgcFilter;
        private DevExpress.XtraGrid.Views.Grid.GridView gdvFilter;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnAccept;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
    }
}
