namespace VeldaBex.Search.AdManagement.Controls
{
    partial class AdObjectTree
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdObjectTree));
            this.AccountsTreeView = new VeldaBex.SEMObjects.Design.SEMObjectTreeView();
            this.SuspendLayout();
            // 
            // AccountsTreeView
            // 
            resources.ApplyResources(this.AccountsTreeView, "AccountsTreeView");
            this.AccountsTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AccountsTreeView.Name = "AccountsTreeView";
            this.AccountsTreeView.ShowNodeToolTips = true;
            this.AccountsTreeView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.AccountsTreeView_MouseDoubleClick);
            this.AccountsTreeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.AccountsTreeView_BeforeExpand);
            this.AccountsTreeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AccountsTreeView_MouseUp);
            this.AccountsTreeView.VisibleChanged += new System.EventHandler(this.AccountsTreeView_VisibleChanged);
            this.AccountsTreeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.AccountsTreeView_DragDrop);
            this.AccountsTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.AccountsTreeView_AfterSelect);
            this.AccountsTreeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.AccountsTreeView_DragEnter);
            this.AccountsTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.AccountsTreeView_NodeMouseClick);
            this.AccountsTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.AccountsTreeView_ItemDrag);
            this.AccountsTreeView.DragOver += new System.Windows.Forms.DragEventHandler(this.AccountsTreeView_DragOver);
            // 
            // AdObjectTree
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.AccountsTreeView);
            this.MinimumSize = new System.Drawing.Size(20, 39);
            this.Name = "AdObjectTree";
            this.VisibleChanged += new System.EventHandler(this.AccountsTreeView_VisibleChanged);
            this.ResumeLayout(false);
        }

        public VeldaBex.SEMObjects.Design.SEMObjectTreeView AccountsTreeView;
    }
}
