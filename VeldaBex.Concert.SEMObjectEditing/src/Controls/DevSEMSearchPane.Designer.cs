namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    partial class DevSEMSearchPane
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DevSEMSearchPane));
            this.TSSearch = new VeldaBex.Search.Presentation.Controls.RalreNexStrip();
            this.btnReport = new System.Windows.Forms.ToolStripButton();
            this.btnState = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelPerformanceOrderby = new System.Windows.Forms.ToolStripLabel();
            this.toolStripDropDownPerformanceOrderby = new System.Windows.Forms.ToolStripDropDownButton();
            this.LabelControl2 = new System.Windows.Forms.ToolStripLabel();
            this.ConversionTypeSelector = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripLabelShowStatsFor = new System.Windows.Forms.ToolStripLabel();
            this.tsDdlDateRange = new CustomDateSelectButton();
            this.quickSearchControl = new QuickSearchStripItem();
            this.toolFilter = new FilterToolButton();
            this.labelSplit = new System.Windows.Forms.Label();
            this.TSSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // TSSearch
            // 
            resources.ApplyResources(this.TSSearch, "TSSearch");
            this.TSSearch.CanOverflow = false;
            this.TSSearch.HasBorder = false;
            this.TSSearch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnReport,
            this.btnState,
            this.toolStripSeparator1,
            this.toolStripLabelPerformanceOrderby,
            this.toolStripDropDownPerformanceOrderby,
            this.toolStripLabelShowStatsFor,
            this.tsDdlDateRange,
            this.LabelControl2,
            this.ConversionTypeSelector,
            this.quickSearchControl,
            this.toolFilter});
            this.TSSearch.Name = "TSSearch";
            // 
            // btnReport
            // 
            this.btnReport.Checked = true;
            this.btnReport.CheckOnClick = true;
            this.btnReport.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnReport, "buttonReport");
            this.btnReport.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnReport.Name = "buttonReport";
            this.btnReport.Padding = new System.Windows.Forms.Padding(4);
            this.btnReport.Click += new System.EventHandler(this.buttonReport_Click);
            this.btnReport.Visible = false;
            // 
            // btnState
            // 
            this.btnState.Checked = true;
            this.btnState.CheckOnClick = true;
            this.btnState.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnState.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnState, "buttonState");
            this.btnState.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnState.Name = "buttonState";
            this.btnState.Padding = new System.Windows.Forms.Padding(4);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripLabelPerformanceOrderby
            // 
            this.toolStripLabelPerformanceOrderby.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.toolStripLabelPerformanceOrderby.Name = "toolStripLabelPerformanceOrderby";
            this.toolStripLabelPerformanceOrderby.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            resources.ApplyResources(this.toolStripLabelPerformanceOrderby, "toolStripLabelPerformanceOrderby");
            // 
            // toolStripDropDownPerformanceOrderby
            // 
            resources.ApplyResources(this.toolStripDropDownPerformanceOrderby, "toolStripDropDownPerformanceOrderby");
            this.toolStripDropDownPerformanceOrderby.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownPerformanceOrderby.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.toolStripDropDownPerformanceOrderby.Name = "toolStripDropDownPerformanceOrderby";
            this.toolStripDropDownPerformanceOrderby.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            // 
            // ConversionTypeSelector
            // 
            this.ConversionTypeSelector.Name = "ConversionTypeSelector";
            this.ConversionTypeSelector.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ConversionTypeSelector.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.ConversionTypeSelector.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ConversionTypeSelector.Text = "- 选择转化 -";
            this.ConversionTypeSelector.AutoSize = false;
            this.ConversionTypeSelector.Size = new System.Drawing.Size(75, 24);
            // 
            // LabelControl2
            // 
            this.LabelControl2.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.LabelControl2.Name = "LabelControl2";
            this.LabelControl2.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LabelControl2.Size = new System.Drawing.Size(101, 25);
            this.LabelControl2.Text = "转化显示为：";
            // 
            // toolStripLabelShowStatsFor
            // 
            this.toolStripLabelShowStatsFor.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.toolStripLabelShowStatsFor.Name = "toolStripLabelShowStatsFor";
            this.toolStripLabelShowStatsFor.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            resources.ApplyResources(this.toolStripLabelShowStatsFor, "toolStripLabelShowStatsFor");
            // 
            // tsDdlDateRange
            // 
            resources.ApplyResources(this.tsDdlDateRange, "tsDdlDateRange");
            this.tsDdlDateRange.Initializer = null;
            this.tsDdlDateRange.IsAllowSelectToday = false;
            this.tsDdlDateRange.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.tsDdlDateRange.Name = "tsDdlDateRange";
            this.tsDdlDateRange.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tsDdlDateRange.Padding = new System.Windows.Forms.Padding(4);
            // 
            // quickSearchControl
            // 
            this.quickSearchControl.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.quickSearchControl, "quickSearchControl");
            this.quickSearchControl.BackColor = System.Drawing.Color.Transparent;
            this.quickSearchControl.ForeColor = System.Drawing.Color.Transparent;
            this.quickSearchControl.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.quickSearchControl.Name = "quickSearchControl";
            this.quickSearchControl.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.quickSearchControl.QueryText = "";
            this.quickSearchControl.QueryHandler += new System.Action<string>(this.quickSearchControl_QueryHandler);
            // 
            // toolFilter
            // 
            resources.ApplyResources(this.toolFilter, "toolFilter");
            this.toolFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolFilter.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.toolFilter.Name = "toolFilter";
            this.toolFilter.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            // 
            // labelSplit
            // 
            this.labelSplit.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            resources.ApplyResources(this.labelSplit, "labelSplit");
            this.labelSplit.Name = "labelSplit";
            // 
            // DevSEMSearchPane
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelSplit);
            this.Controls.Add(this.TSSearch);
            this.Name = "DevSEMSearchPane";
            this.TSSearch.ResumeLayout(false);
            this.TSSearch.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private VeldaBex.Search.Presentation.Controls.RalreNexStrip TSSearch;
        private QuickSearchStripItem quickSearchControl;
        private CustomDateSelectButton tsDdlDateRange;
        private System.Windows.Forms.ToolStripButton btnState;
        private System.Windows.Forms.ToolStripLabel toolStripLabelPerformanceOrderby;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownPerformanceOrderby;
        private System.Windows.Forms.ToolStripLabel toolStripLabelShowStatsFor;
        private System.Windows.Forms.Label labelSplit;
        private FilterToolButton toolFilter;
        private System.Windows.Forms.ToolStripButton btnReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton ConversionTypeSelector;
        private System.Windows.Forms.ToolStripLabel LabelControl2;
    }
}
