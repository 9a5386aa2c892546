namespace VeldaBex.Search.AdManagement.Export
{
    partial class ExportAccountDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportAccountDialog));
            this.label1 = new System.Windows.Forms.Label();
            this.btnOk = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.btnCancel = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.checkBoxExpotrAllData = new System.Windows.Forms.CheckBox();
            this.adObjectTree = new VeldaBex.Search.AdManagement.Controls.AdObjectThreeStateTree();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DescriptionFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.TextFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DescriptionFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TextFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // checkBoxExpotrAllData
            // 
            resources.ApplyResources(this.checkBoxExpotrAllData, "checkBoxExpotrAllData");
            this.checkBoxExpotrAllData.Name = "checkBoxExpotrAllData";
            this.checkBoxExpotrAllData.UseVisualStyleBackColor = true;
            // 
            // adObjectTree
            // 
            resources.ApplyResources(this.adObjectTree, "adObjectTree");
            this.adObjectTree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.adObjectTree.Name = "adObjectTree";
            // 
            // ExportAccountDialog
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.checkBoxExpotrAllData);
            this.Controls.Add(this.adObjectTree);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.label1);
            this.Name = "ExportAccountDialog";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private VeldaBex.Search.Presentation.Controls.SageButton btnOk;
        private VeldaBex.Search.Presentation.Controls.SageButton btnCancel;
        private VeldaBex.Search.AdManagement.Controls.AdObjectThreeStateTree adObjectTree;
        private System.Windows.Forms.CheckBox checkBoxExpotrAllData;
    }
}
