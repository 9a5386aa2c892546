namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    partial class SEMSearchPane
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SEMSearchPane));
            this.TSSearch = new VeldaBex.Search.Presentation.Controls.RalreNexStrip();
            this.toolStripLabelPerformanceOrderby = new System.Windows.Forms.ToolStripLabel();
            this.toolStripDropDownPerformanceOrderby = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripLabelShowStatsFor = new System.Windows.Forms.ToolStripLabel();
            this.tsDdlDateRange = new CustomDateSelectButton();
            this.buttonState = new System.Windows.Forms.ToolStripButton();
            this.quickSearchControl = new QuickSearchStripItem();
            this.tsDdlFilter = new System.Windows.Forms.ToolStripDropDownButton();
            this.allToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.localChangedItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.erroringAndWarningItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tooFilter = new FilterToolButton();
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
            this.toolStripLabelPerformanceOrderby,
            this.toolStripDropDownPerformanceOrderby,
            this.toolStripLabelShowStatsFor,
            this.tsDdlDateRange,
            this.buttonState,
            this.quickSearchControl,
            this.tsDdlFilter,
            this.tooFilter});
            this.TSSearch.Name = "TSSearch";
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
            this.tsDdlDateRange.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.tsDdlDateRange.Name = "tsDdlDateRange";
            this.tsDdlDateRange.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tsDdlDateRange.Padding = new System.Windows.Forms.Padding(4);
            // 
            // buttonState
            // 
            this.buttonState.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonState.Checked = true;
            this.buttonState.CheckOnClick = true;
            this.buttonState.CheckState = System.Windows.Forms.CheckState.Checked;
            this.buttonState.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonState, "buttonState");
            this.buttonState.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.buttonState.Name = "buttonState";
            this.buttonState.Padding = new System.Windows.Forms.Padding(4);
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
            // tsDdlFilter
            // 
            resources.ApplyResources(this.tsDdlFilter, "tsDdlFilter");
            this.tsDdlFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsDdlFilter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allToolStripMenuItem,
            this.toolStripMenuItem4,
            this.localChangedItemsToolStripMenuItem,
            this.erroringAndWarningItemsToolStripMenuItem});
            this.tsDdlFilter.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.tsDdlFilter.Name = "tsDdlFilter";
            this.tsDdlFilter.Padding = new System.Windows.Forms.Padding(4);
            this.tsDdlFilter.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsDdlFilter_DropDownItemClicked);
            // 
            // allToolStripMenuItem
            // 
            this.allToolStripMenuItem.Name = "allToolStripMenuItem";
            resources.ApplyResources(this.allToolStripMenuItem, "allToolStripMenuItem");
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // localChangedItemsToolStripMenuItem
            // 
            this.localChangedItemsToolStripMenuItem.Name = "localChangedItemsToolStripMenuItem";
            resources.ApplyResources(this.localChangedItemsToolStripMenuItem, "localChangedItemsToolStripMenuItem");
            // 
            // erroringAndWarningItemsToolStripMenuItem
            // 
            this.erroringAndWarningItemsToolStripMenuItem.Name = "erroringAndWarningItemsToolStripMenuItem";
            resources.ApplyResources(this.erroringAndWarningItemsToolStripMenuItem, "erroringAndWarningItemsToolStripMenuItem");
            // 
            // tooFilter
            // 
            resources.ApplyResources(this.tooFilter, "tooFilter");
            this.tooFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tooFilter.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.tooFilter.Name = "tooFilter";
            this.tooFilter.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            // 
            // labelSplit
            // 
            this.labelSplit.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            resources.ApplyResources(this.labelSplit, "labelSplit");
            this.labelSplit.Name = "labelSplit";
            // 
            // SEMSearchPane
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelSplit);
            this.Controls.Add(this.TSSearch);
            this.Name = "SEMSearchPane";
            this.TSSearch.ResumeLayout(false);
            this.TSSearch.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ToolStripDropDownButton tsDdlFilter;
        private System.Windows.Forms.ToolStripMenuItem localChangedItemsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem erroringAndWarningItemsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private VeldaBex.Search.Presentation.Controls.RalreNexStrip TSSearch;
        private QuickSearchStripItem quickSearchControl;
        private CustomDateSelectButton tsDdlDateRange;
        private System.Windows.Forms.ToolStripButton buttonState;
        private System.Windows.Forms.ToolStripLabel toolStripLabelPerformanceOrderby;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownPerformanceOrderby;
        private System.Windows.Forms.ToolStripLabel toolStripLabelShowStatsFor;
        private System.Windows.Forms.Label labelSplit;
        private FilterToolButton tooFilter;
    }
}
