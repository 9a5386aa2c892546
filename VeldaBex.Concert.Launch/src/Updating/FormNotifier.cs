/*
 * Dialog that displays a rich-text notice file with clickable links and a single close button. The
 * constructor stores the file path and replaces the window's captions with localized strings. The
 * file itself is read in OnLoad, when the dialog is first shown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using VeldaBex.Concert.StringProxy;

namespace VeldaBex.Concert.Updating
{
    public class FormNotifier : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button sageButtonCancel;
        private System.Windows.Forms.RichTextBox richTextBoxContent;

        string file;
        public FormNotifier(string file)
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
            this.Text = StringContainer.GetString("NotifierText");
            this.sageButtonCancel.Text = StringContainer.GetString("NotifierClose");
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // RichTextBox.LoadFile with only a path reads the file as RTF; an empty or null path
            // leaves the box empty.
            if (!string.IsNullOrEmpty(file))
            {
                richTextBoxContent.LoadFile(this.file);
            }
        }

        private void richTextBoxContent_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // The link text is handed to the shell, which opens it with its associated program.
            System.Diagnostics.Process.Start(e.LinkText);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.sageButtonCancel = new System.Windows.Forms.Button();
            this.richTextBoxContent = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // sageButtonCancel
            // 
            this.sageButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sageButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sageButtonCancel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.sageButtonCancel.Location = new System.Drawing.Point(570, 381);
            this.sageButtonCancel.Name = "sageButtonCancel";
            this.sageButtonCancel.Size = new System.Drawing.Size(105, 23);
            this.sageButtonCancel.TabIndex = 2;
            this.sageButtonCancel.Text = "Close";
            this.sageButtonCancel.UseVisualStyleBackColor = true;
            // 
            // richTextBoxContent
            // 
            this.richTextBoxContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxContent.Location = new System.Drawing.Point(11, 11);
            this.richTextBoxContent.Name = "richTextBoxContent";
            this.richTextBoxContent.Size = new System.Drawing.Size(663, 363);
            this.richTextBoxContent.TabIndex = 4;
            this.richTextBoxContent.Text = "";
            this.richTextBoxContent.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBoxContent_LinkClicked);
            // 
            // FormNotifier
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sageButtonCancel;
            this.ClientSize = new System.Drawing.Size(684, 412);
            this.Controls.Add(this.richTextBoxContent);
            this.Controls.Add(this.sageButtonCancel);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(700, 450);
            this.Name = "FormNotifier";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "What's New";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
