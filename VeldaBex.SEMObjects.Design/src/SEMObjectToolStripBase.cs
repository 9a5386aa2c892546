/*
 * A user control wrapping a tool strip whose right-aligned label shows a selected/total count. The
 * constructor builds the designer controls, zeroes the counts and creates the menu command
 * service. It then calls the virtual BuildMenuItems so that derived classes can add their items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using VeldaBex.Shared.MenuManage;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.SEMObjects.Design
{
    public class SEMObjectToolStripBase : UserControl
    {
        private static Font countLabelFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9);

        protected MenuCommandService commandService;
        private int selectedCount;
        private int totalCount;
        private IContainer components;
        private RalreNexStrip toolStripObject;
        private ToolStripLabel lblCount;
        public RalreNexStrip ToolStrip
        {
            get
            {
                return this.toolStripObject;
            }
            set
            {
                this.toolStripObject = value;
            }
        }

        public SEMObjectToolStripBase()
        {
            this.InitializeComponent();
            this.selectedCount = 0;
            this.totalCount = 0;
            this.commandService = new MenuCommandService(this.TopLevelControl);
            // BuildMenuItems runs inside this base constructor, before derived constructor bodies,
            // so overrides see the tool strip and command service but no derived fields that are
            // set later.
            this.BuildMenuItems();
        }

        protected virtual void BuildMenuItems()
        {             
        }

        /// <summary>
        /// Clicking any strip item moves focus to this control.
        /// </summary>
        private void toolStripObject_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            this.Focus();
        }

        /// <summary>
        /// Stores both counts and writes them as "selected/total"; for example, 3 and 10 give
        /// "3/10". Off the UI thread the update goes through Invoke, which blocks the caller until
        /// the UI thread has set the text.
        /// </summary>
        public void UpdateCountLabel(int selectedCount, int totalCount)
        {
            this.selectedCount = selectedCount;
            this.totalCount = totalCount;
            Action act =
                new System.Action(() =>
                    {
                        this.lblCount.Text = string.Format("{0}/{1}", selectedCount, totalCount);
                    });
            if (this.InvokeRequired)
            {
                this.Invoke(act);
            }
            else
            {
                act();
            }
        }

        /// <summary>
        /// Disposes the designer component container, if any, before the base control disposes
        /// itself and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripObject = new VeldaBex.Search.Presentation.Controls.RalreNexStrip();
            this.lblCount = new System.Windows.Forms.ToolStripLabel();
            this.toolStripObject.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripObject
            // 
            this.toolStripObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripObject.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripObject.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblCount});
            this.toolStripObject.Location = new System.Drawing.Point(0, 0);
            this.toolStripObject.Name = "toolStripObject";
            this.toolStripObject.Size = new System.Drawing.Size(500, 27);
            this.toolStripObject.TabIndex = 1;
            this.toolStripObject.Text = "toolStrip1";
            this.toolStripObject.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripObject_ItemClicked);
            // 
            // lblCount
            // 
            this.lblCount.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblCount.Name = "lblCount";
            this.lblCount.Padding = new System.Windows.Forms.Padding(4);
            this.lblCount.Size = new System.Drawing.Size(43, 24);
            this.lblCount.Text = "count";
            // 
            // SEMObjectToolStripBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripObject);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(500, 0);
            this.Name = "SEMObjectToolStripBase";
            this.Size = new System.Drawing.Size(500, 27);
            this.toolStripObject.ResumeLayout(false);
            this.toolStripObject.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
