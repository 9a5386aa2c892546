using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Handlers;
namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    partial class CustomizeFilterDialog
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
            this.pnlMain = new System.Windows.Forms.Panel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.cetSaveAs = new DevExpress.XtraEditors.CheckEdit();
            this.fclEditor = new DevFilterControl();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cetSaveAs.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.btnCancel);
            this.pnlMain.Controls.Add(this.txtName);
            this.pnlMain.Controls.Add(this.cetSaveAs);
            this.pnlMain.Controls.Add(this.fclEditor);
            this.pnlMain.Controls.Add(this.btnApply);
            this.pnlMain.Controls.Add(this.btnAccept);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(474, 302);
            this.pnlMain.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "changButton";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(290, 271);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(8, 8, 0, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtName
            // 
            this.txtName.Enabled = false;
            this.txtName.Location = new System.Drawing.Point(87, 242);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(371, 21);
            this.txtName.TabIndex = 4;
            this.txtName.EditValueChanged += new System.EventHandler(this.txtName_EditValueChanged);
            // 
            // cetSaveAs
            // 
            this.cetSaveAs.Location = new System.Drawing.Point(14, 243);
            this.cetSaveAs.Name = "cetSaveAs";
            this.cetSaveAs.Properties.Caption = "&Save As";
            this.cetSaveAs.Size = new System.Drawing.Size(67, 19);
            this.cetSaveAs.TabIndex = 3;
            this.cetSaveAs.CheckedChanged += new System.EventHandler(this.cetSaveAs_CheckedChanged);
            this.cetSaveAs.TextChanged += new System.EventHandler(this.cetSaveAs_TextChanged);
            // 
            // fclEditor
            // 
            this.fclEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fclEditor.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.fclEditor.Location = new System.Drawing.Point(16, 12);
            this.fclEditor.Margin = new System.Windows.Forms.Padding(16, 12, 16, 0);
            this.fclEditor.Name = "fclEditor";
            this.fclEditor.ShowGroupCommandsIcon = true;
            this.fclEditor.Size = new System.Drawing.Size(442, 221);
            this.fclEditor.TabIndex = 2;
            this.fclEditor.Text = "Filter Editor";
            this.fclEditor.FilterStringChanged += new System.EventHandler(this.fclEditor_FilterStringChanged);
            // 
            // btnApply
            // 
            this.btnApply.AccessibleName = "changButton";
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Enabled = false;
            this.btnApply.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnApply.Location = new System.Drawing.Point(378, 271);
            this.btnApply.Margin = new System.Windows.Forms.Padding(8, 8, 16, 8);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(80, 23);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "&Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.AccessibleName = "changButton";
            this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAccept.Enabled = false;
            this.btnAccept.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAccept.Location = new System.Drawing.Point(202, 271);
            this.btnAccept.Margin = new System.Windows.Forms.Padding(8, 8, 0, 8);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(80, 23);
            this.btnAccept.TabIndex = 5;
            this.btnAccept.Text = "&OK";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // CustomizeFilterDialog
            // 
            this.AcceptButton = this.btnAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(474, 302);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomizeFilterDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Custom Filter Editor";
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cetSaveAs.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private DevFilterControl fclEditor;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.SimpleButton btnAccept;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.CheckEdit cetSaveAs;
    }
}
