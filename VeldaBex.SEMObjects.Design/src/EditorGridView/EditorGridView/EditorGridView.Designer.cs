namespace VeldaBex.SEMObjects.Design.EditorGridView.EditorGridView
{
    partial class EditorGridView
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.btnHeadColumnSelection = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.dataGridView = new VeldaBex.Search.Presentation.Controls.SageGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // vScrollBar
            // 
            this.vScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vScrollBar.Location = new System.Drawing.Point(233, 25);
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(17, 109);
            this.vScrollBar.TabIndex = 5;
            this.vScrollBar.Visible = false;
            // 
            // btnHeadColumnSelection
            // 
            this.btnHeadColumnSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHeadColumnSelection.DescriptionFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnHeadColumnSelection.Location = new System.Drawing.Point(234, 0);
            this.btnHeadColumnSelection.Margin = new System.Windows.Forms.Padding(0);
            this.btnHeadColumnSelection.MinimumSize = new System.Drawing.Size(16, 25);
            this.btnHeadColumnSelection.Name = "btnHeadColumnSelection";
            this.btnHeadColumnSelection.Size = new System.Drawing.Size(16, 25);
            this.btnHeadColumnSelection.StyleName = "ColumnHeadSelectionButton";
            this.btnHeadColumnSelection.TabIndex = 4;
            this.btnHeadColumnSelection.TextFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHeadColumnSelection.UseVisualStyleBackColor = true;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToOrderColumns = true;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.FirstSelectRowIndex = -1;
            this.dataGridView.GroupRowFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGridView.Location = new System.Drawing.Point(0, 0);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.PreviousSelectedRow = null;
            this.dataGridView.RowHeight = 22;
            this.dataGridView.Size = new System.Drawing.Size(250, 150);
            this.dataGridView.TabIndex = 6;
            // 
            // EditorGridView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.vScrollBar);
            this.Controls.Add(this.btnHeadColumnSelection);
            this.Controls.Add(this.dataGridView);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EditorGridView";
            this.Size = new System.Drawing.Size(250, 150);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.VScrollBar vScrollBar;
        private VeldaBex.Search.Presentation.Controls.SageButton btnHeadColumnSelection;
        private VeldaBex.Search.Presentation.Controls.SageGridView dataGridView;
    }
}
