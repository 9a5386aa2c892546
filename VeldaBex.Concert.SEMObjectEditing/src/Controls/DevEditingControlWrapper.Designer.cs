namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    partial class DevEditingControlWrapper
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEditing = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelEditing
            // 
            this.panelEditing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEditing.Location = new System.Drawing.Point(0, 0);
            this.panelEditing.Name = "panelEditing";
            this.panelEditing.Size = new System.Drawing.Size(573, 363);
            this.panelEditing.TabIndex = 0;
            // 
            // DevEditingControlWrapper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEditing);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "DevEditingControlWrapper";
            this.Size = new System.Drawing.Size(573, 363);
            this.StyleName = "EditorPanel";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelEditing;

    }
}
