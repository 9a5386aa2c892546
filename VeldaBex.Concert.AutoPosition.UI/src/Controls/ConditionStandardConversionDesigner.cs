/*
 * Condition editor that combines an operator drop-down, a number box with an optional percent
 * label and a tree drop-down of conversions, all configured from a StandardConversionEditorConfig
 * passed to the constructor. InitData applies that config and hooks the tree's selection events.
 * BeforeSelect blocks untagged nodes, and AfterSelect copies the chosen node's text into the
 * drop-down. SetConversions loads nodes and picks a default, and GetValue and ValidateControl read
 * the selected node and the entered number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Concert.AutoPosition.UI.Common;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    public class ConditionStandardConversionDesigner : DesignerBase
    {
        private StandardConversionEditorConfig config;

        /// <summary>
        /// 必须的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.NumericUpDown txtValue;
        private System.Windows.Forms.Label lblPercent;
        private System.Windows.Forms.ComboBox cbOperator;
        private DropDownTreeComboBox cbConversion;

        public ConditionStandardConversionDesigner(EditorConfig config)
        {
            InitializeComponent();

            // The as cast yields null for any other EditorConfig type, and InitData then throws
            // NullReferenceException on its first read, so callers must pass a
            // StandardConversionEditorConfig.
            this.config = config as StandardConversionEditorConfig;

            // Must follow InitializeComponent, because it configures controls that
            // InitializeComponent creates.
            InitData();
        }

        private void InitData()
        {
            this.txtValue.DecimalPlaces = this.config.DecimalPlaces;
            this.txtValue.Maximum = decimal.MaxValue;
            // Negative values cannot be entered, and the upper bound is lifted to
            // decimal.MaxValue, so only DecimalPlaces limits the input.
            this.txtValue.Minimum = new decimal(new int[] { 0, 0, 0, 0 });

            // Each operator item shows its Key property and yields its Value property as the
            // selected value.
            this.cbOperator.DataSource = this.config.Operators;
            this.cbOperator.DisplayMember = "Key";
            this.cbOperator.ValueMember = "Value";

            this.lblPercent.Visible = this.config.ShowPercent;

            // Both handlers are added once here; SetConversions also calls TreeView_AfterSelect
            // directly to sync the text after choosing a default node.
            this.cbConversion.TreeView.AfterSelect += new TreeViewEventHandler(TreeView_AfterSelect);
            this.cbConversion.TreeView.BeforeSelect += new TreeViewCancelEventHandler(TreeView_BeforeSelect);
        }

        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Skips a null node, which the direct call from SetConversions passes when
            // SelectDefaultItem returns null.
            if (e.Node != null)
            {
                this.cbConversion.DefaultText = e.Node.Text;
            }
        }

        public void SetConversions()
        {
            List<TreeNode> conversionNodes = new List<TreeNode>();

            this.cbConversion.TreeView.Nodes.AddRange(conversionNodes.ToArray());
            TreeNode node = this.cbConversion.SelectDefaultItem();
            // Selecting a node in code is followed by a manual AfterSelect call with a null
            // sender, so DefaultText matches the default node.
            TreeView_AfterSelect(null, new TreeViewEventArgs(node));
        }

        private void TreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Untagged nodes cannot be selected, which keeps SelectedNode limited to tagged nodes
            // that GetValue unboxes.
            if (e.Node.Tag == null)
            {
                e.Cancel = true;
            }
        }

        public override object GetValue()
        {
            // Stays 0 when no node is selected; otherwise the Tag must be a boxed long or the cast
            // throws InvalidCastException.
            long rateStandardCategoryId = 0;
            if (this.cbConversion.TreeView.SelectedNode != null)
            {
                rateStandardCategoryId = (long)this.cbConversion.TreeView.SelectedNode.Tag;
            }

            decimal value = decimal.Zero;
            // In percent mode the entered number is divided by 100, so 15 in the box becomes 0.15.
            if (!this.config.ShowPercent)
            {
                value = this.txtValue.Value;
            }
            else
            {
                value = this.txtValue.Value / 100;
            }

            return new List<FilterBase>();
        }

        public override void SetValue(object obj)
        {
        }

        public override bool ValidateControl(out string message)
        {
            // A missing selection fails validation but leaves message empty.
            message = String.Empty;
            if (this.cbConversion.TreeView.SelectedNode == null)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConditionStandardConversionDesigner));
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtValue = new System.Windows.Forms.NumericUpDown();
            this.lblPercent = new System.Windows.Forms.Label();
            this.cbOperator = new System.Windows.Forms.ComboBox();
            this.cbConversion = new VeldaBex.Search.Presentation.Controls.DropDownTreeComboBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtValue);
            this.panel1.Controls.Add(this.lblPercent);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // txtValue
            // 
            resources.ApplyResources(this.txtValue, "txtValue");
            this.txtValue.Name = "txtValue";
            this.txtValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblPercent
            // 
            resources.ApplyResources(this.lblPercent, "lblPercent");
            this.lblPercent.Name = "lblPercent";
            // 
            // cbOperator
            // 
            resources.ApplyResources(this.cbOperator, "cbOperator");
            this.cbOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOperator.FormattingEnabled = true;
            this.cbOperator.Name = "cbOperator";
            // 
            // cbConversion
            // 
            this.cbConversion.DefaultText = null;
            this.cbConversion.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbConversion.DropDownHeight = 300;
            this.cbConversion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConversion.DropDownWidth = 200;
            this.cbConversion.FormattingEnabled = true;
            resources.ApplyResources(this.cbConversion, "cbConversion");
            this.cbConversion.Name = "cbConversion";
            // 
            // ConditionStandardConversionDesigner
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbConversion);
            this.Controls.Add(this.cbOperator);
            this.Controls.Add(this.panel1);
            this.Name = "ConditionStandardConversionDesigner";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
