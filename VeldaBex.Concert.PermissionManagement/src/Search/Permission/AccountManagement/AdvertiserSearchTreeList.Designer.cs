namespace veldaBex.Search.Permission.AccountManagement {
    partial class AdvertiserSearchTreeList {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvertiserSearchTreeList));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.searchTextEdit = new veldaBex.Search.Permission.AccountManagement.SearchButtonEdit();
            this.mainTreeList = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.searchTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTreeList)).BeginInit();
            this.SuspendLayout();
            // 
            // searchTextEdit
            // 
            this.searchTextEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchTextEdit.Location = new System.Drawing.Point(0, 0);
            this.searchTextEdit.Name = "searchTextEdit";
            this.searchTextEdit.Size = new System.Drawing.Size(240, 22);
            this.searchTextEdit.TabIndex = 0;
            this.searchTextEdit.EditValueChanged += new System.EventHandler(this.searchTextEdit_EditValueChanged);
            this.searchTextEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.searchTextEdit_CustomDisplayText);
            // 
            // mainTreeList
            // 
            this.mainTreeList.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightSkyBlue;
            this.mainTreeList.Appearance.FocusedRow.Options.UseBackColor = true;
            this.mainTreeList.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.LightSkyBlue;
            this.mainTreeList.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.mainTreeList.Appearance.SelectedRow.BackColor = System.Drawing.Color.LightSkyBlue;
            this.mainTreeList.Appearance.SelectedRow.Options.UseBackColor = true;
            this.mainTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.mainTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTreeList.Location = new System.Drawing.Point(0, 22);
            this.mainTreeList.Name = "mainTreeList";
            this.mainTreeList.OptionsBehavior.Editable = false;
            this.mainTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.mainTreeList.OptionsView.ShowColumns = false;
            this.mainTreeList.OptionsView.ShowFocusedFrame = false;
            this.mainTreeList.OptionsView.ShowHorzLines = false;
            this.mainTreeList.OptionsView.ShowIndentAsRowStyle = true;
            this.mainTreeList.OptionsView.ShowIndicator = false;
            this.mainTreeList.OptionsView.ShowVertLines = false;
            this.mainTreeList.Size = new System.Drawing.Size(240, 278);
            this.mainTreeList.TabIndex = 1;
            this.mainTreeList.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.mainTreeList_BeforeFocusNode);
            this.mainTreeList.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.mainTreeList_AfterFocusNode);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "Name";
            this.treeListColumn1.FieldName = "DisplayName";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // AdvertiserSearchTreeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainTreeList);
            this.Controls.Add(this.searchTextEdit);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "AdvertiserSearchTreeList";
            this.Size = new System.Drawing.Size(240, 300);
            ((System.ComponentModel.ISupportInitialize)(this.searchTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTreeList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SearchButtonEdit searchTextEdit;
        private DevExpress.XtraTreeList.TreeList mainTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;

    }
}
