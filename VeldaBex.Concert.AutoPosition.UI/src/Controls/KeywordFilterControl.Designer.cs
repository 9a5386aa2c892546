using VeldaBex.Search.AdManagement.Controls;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    partial class KeywordFilterControl
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.cbProperty = new System.Windows.Forms.ComboBox();
            this.pbOperator = new VeldaBex.Search.AdManagement.Controls.DisabledPictureBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pbOperator)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbProperty
            // 
            this.cbProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProperty.FormattingEnabled = true;
            this.cbProperty.Location = new System.Drawing.Point(0, 2);
            this.cbProperty.Name = "cbProperty";
            this.cbProperty.Size = new System.Drawing.Size(108, 22);
            this.cbProperty.TabIndex = 0;
            this.cbProperty.SelectedIndexChanged += new System.EventHandler(this.cbProperty_SelectedIndexChanged);
            // 
            // pbOperator
            // 
            this.pbOperator.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbOperator.Location = new System.Drawing.Point(3, 3);
            this.pbOperator.Name = "pbOperator";
            this.pbOperator.Size = new System.Drawing.Size(20, 20);
            this.pbOperator.TabIndex = 2;
            this.pbOperator.TabStop = false;
            this.pbOperator.Click += new System.EventHandler(this.pbOperator_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.pbOperator, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(108, -1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(390, 26);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // KeywordFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.cbProperty);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "AdvancedSearchConditionControl";
            this.Size = new System.Drawing.Size(502, 25);
            ((System.ComponentModel.ISupportInitialize)(this.pbOperator)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ComboBox cbProperty;
        private DisabledPictureBox pbOperator;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
