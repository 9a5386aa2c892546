namespace VeldaBex.Concert.Design
{
    partial class ucScheduleChecker
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.linklWeekend = new System.Windows.Forms.LinkLabel();
            this.linklWorkingDay = new System.Windows.Forms.LinkLabel();
            this.linklTotalTime = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.labelUnCheckColor = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelCheckColor = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl.Location = new System.Drawing.Point(89, 53);
            this.gridControl.MainView = this.gridView;
            this.gridControl.MinimumSize = new System.Drawing.Size(534, 166);
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(534, 166);
            this.gridControl.TabIndex = 3;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            this.gridControl.SizeChanged += new System.EventHandler(this.gridControl_SizeChanged);
            this.gridControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridControl_MouseDown);
            this.gridControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridControl_MouseMove);
            this.gridControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridControl_MouseUp);
            // 
            // gridView
            // 
            this.gridView.Appearance.FocusedCell.ForeColor = System.Drawing.Color.White;
            this.gridView.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.gridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView.Appearance.Preview.ForeColor = System.Drawing.Color.White;
            this.gridView.Appearance.Preview.Options.UseForeColor = true;
            this.gridView.Appearance.Row.ForeColor = System.Drawing.Color.White;
            this.gridView.Appearance.Row.Options.UseForeColor = true;
            this.gridView.Appearance.Row.Options.UseTextOptions = true;
            this.gridView.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            this.gridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridView.AppearancePrint.Preview.ForeColor = System.Drawing.Color.White;
            this.gridView.AppearancePrint.Preview.Options.UseForeColor = true;
            this.gridView.GridControl = this.gridControl;
            this.gridView.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsBehavior.ReadOnly = true;
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowColumnResizing = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsCustomization.AllowSort = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridView.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView.OptionsView.ShowColumnHeaders = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.None;
            this.gridView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            this.gridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView_CustomColumnDisplayText);
            // 
            // linklWeekend
            // 
            this.linklWeekend.AutoSize = true;
            this.linklWeekend.Location = new System.Drawing.Point(150, 10);
            this.linklWeekend.Name = "linklWeekend";
            this.linklWeekend.Size = new System.Drawing.Size(29, 12);
            this.linklWeekend.TabIndex = 15;
            this.linklWeekend.TabStop = true;
            this.linklWeekend.Text = "周末";
            this.linklWeekend.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklWeekend_LinkClicked);
            // 
            // linklWorkingDay
            // 
            this.linklWorkingDay.AutoSize = true;
            this.linklWorkingDay.Location = new System.Drawing.Point(83, 10);
            this.linklWorkingDay.Name = "linklWorkingDay";
            this.linklWorkingDay.Size = new System.Drawing.Size(41, 12);
            this.linklWorkingDay.TabIndex = 14;
            this.linklWorkingDay.TabStop = true;
            this.linklWorkingDay.Text = "工作日";
            this.linklWorkingDay.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklWorkingDay_LinkClicked);
            // 
            // linklTotalTime
            // 
            this.linklTotalTime.AutoSize = true;
            this.linklTotalTime.Location = new System.Drawing.Point(10, 10);
            this.linklTotalTime.Name = "linklTotalTime";
            this.linklTotalTime.Size = new System.Drawing.Size(53, 12);
            this.linklTotalTime.TabIndex = 13;
            this.linklTotalTime.TabStop = true;
            this.linklTotalTime.Text = "全部时间";
            this.linklTotalTime.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklTotalTime_LinkClicked);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(565, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 22;
            this.label3.Text = "暂停时段";
            // 
            // labelUnCheckColor
            // 
            this.labelUnCheckColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelUnCheckColor.BackColor = System.Drawing.Color.DarkGray;
            this.labelUnCheckColor.Location = new System.Drawing.Point(542, 8);
            this.labelUnCheckColor.Name = "labelUnCheckColor";
            this.labelUnCheckColor.Size = new System.Drawing.Size(16, 16);
            this.labelUnCheckColor.TabIndex = 21;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(479, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 20;
            this.label2.Text = "投放时段";
            // 
            // labelCheckColor
            // 
            this.labelCheckColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCheckColor.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.labelCheckColor.Location = new System.Drawing.Point(456, 8);
            this.labelCheckColor.Name = "labelCheckColor";
            this.labelCheckColor.Size = new System.Drawing.Size(16, 16);
            this.labelCheckColor.TabIndex = 19;
            // 
            // ucScheduleChecker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelUnCheckColor);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelCheckColor);
            this.Controls.Add(this.linklWeekend);
            this.Controls.Add(this.linklWorkingDay);
            this.Controls.Add(this.linklTotalTime);
            this.Controls.Add(this.gridControl);
            this.Name = "ucScheduleChecker";
            this.Size = new System.Drawing.Size(626, 224);
            this.Load += new System.EventHandler(this.ucScheduleChecker_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private System.Windows.Forms.LinkLabel linklWeekend;
        private System.Windows.Forms.LinkLabel linklWorkingDay;
        private System.Windows.Forms.LinkLabel linklTotalTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelUnCheckColor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelCheckColor;
        private System.Windows.Forms.ColorDialog colorDialog1;
    }
}
