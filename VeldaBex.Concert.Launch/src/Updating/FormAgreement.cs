using System;
using System.Windows.Forms;

using VeldaBex.Concert.StringProxy;

namespace VeldaBex.Concert.Updating
{
    /// <summary>
    /// Modal window that shows the licence agreement RTF. Accept closes it with OK, Decline and the
    /// Esc key with Cancel.
    /// </summary>
    public class FormAgreement : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonAccept;
        private System.Windows.Forms.Button buttonDecline;
        private System.Windows.Forms.RichTextBox richTextBoxContent;

        string file;
        public FormAgreement(string file)
        {
            this.file = file;
            InitializeComponent();
            this.ApplyStringResource();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void ApplyStringResource()
        {
            this.Text = StringContainer.GetString("AgreementText");
            this.buttonAccept.Text = StringContainer.GetString("AgreementAccept");
            this.buttonDecline.Text = StringContainer.GetString("AgreementDecline");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            richTextBoxContent.LoadFile(this.file);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.buttonAccept = new System.Windows.Forms.Button();
            this.buttonDecline = new System.Windows.Forms.Button();
            this.richTextBoxContent = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // buttonAccept
            // 
            this.buttonAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonAccept.Location = new System.Drawing.Point(459, 381);
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new System.Drawing.Size(105, 23);
            this.buttonAccept.TabIndex = 1;
            this.buttonAccept.Text = "I Accept";
            this.buttonAccept.UseVisualStyleBackColor = true;
            // 
            // buttonDecline
            // 
            this.buttonDecline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDecline.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonDecline.Location = new System.Drawing.Point(570, 381);
            this.buttonDecline.Name = "buttonDecline";
            this.buttonDecline.Size = new System.Drawing.Size(105, 23);
            this.buttonDecline.TabIndex = 2;
            this.buttonDecline.Text = "I Decline";
            this.buttonDecline.UseVisualStyleBackColor = true;
            // 
            // richTextBoxContent
            // 
            this.richTextBoxContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxContent.Location = new System.Drawing.Point(11, 11);
            this.richTextBoxContent.Name = "richTextBoxContent";
            this.richTextBoxContent.ReadOnly = true;
            this.richTextBoxContent.Size = new System.Drawing.Size(663, 363);
            this.richTextBoxContent.TabIndex = 0;
            this.richTextBoxContent.Text = "";
            // 
            // FormAgreement
            // 
            this.AcceptButton = this.buttonAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonDecline;
            this.ClientSize = new System.Drawing.Size(684, 412);
            this.Controls.Add(this.richTextBoxContent);
            this.Controls.Add(this.buttonAccept);
            this.Controls.Add(this.buttonDecline);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(700, 450);
            this.Name = "FormAgreement";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "License Agreement";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
