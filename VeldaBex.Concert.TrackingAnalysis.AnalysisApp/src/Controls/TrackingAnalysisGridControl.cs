/*
 * Wraps a DevExpress grid in a user control, with a row-count label, a CSV export button and a
 * quick-find box above the grid. Callers set OriginalDataSource first and then DataSource.
 * OriginalDataSource turns export on and feeds both the count and the export. DataSource updates
 * the count text and binds the grid, so setting them in that order keeps the count current. The
 * search box switches between applying a find filter over every column and clearing it, by
 * comparing its text with the last query. Export writes OriginalDataSource, not the filtered view,
 * to CSV on a background task and reports the result in a message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Concert.TrackingAnalysis.Common;
using VeldaBex.Concert.TrackingAnalysis.Business;
using VeldaBex.Concert.SEMObjectEditing.Export;
using VeldaBex.Shared;
using VeldaBex.Concert.SEMObjectEditing.Excel;
using VeldaBex.Concert.Common.UI;
using SimpleButton = DevExpress.XtraEditors.SimpleButton;

namespace VeldaBex.Concert.TrackingAnalysis.AnalysisApp.Controls
{
    public class TrackingAnalysisGridControl : UserControl
    {
        private Image searchImg;
        private Image searchCleanImg;
        /// <summary>
        /// The search box starts visible; EnableSearch changes its visibility only when the new
        /// value differs.
        /// </summary>
        protected bool enableSearch = true;
        /// <summary>
        /// Full table used for the row count and for CSV export; a null value turns the export
        /// button off.
        /// </summary>
        protected DataTable originalDataSource;
        /// <summary>
        /// Table that is actually bound to the grid; the empty-data hint is drawn when this is null
        /// or has no rows.
        /// </summary>
        protected DataTable dataSource;
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private ButtonEdit buttonEdit;
        private Label lbCount;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private GridControl gridControl;
        private GridView gridView;

        public TrackingAnalysisGridControl()
        {
            // The designer controls must exist before the images, grid options and event handlers
            // below touch them.
            InitializeComponent();
            searchImg = VeldaBex.Concert.Static.Properties.Resources.Search_16;
            searchCleanImg = VeldaBex.Concert.Static.Properties.Resources.Search_clearup_16;

            // The single glyph button starts with the search icon and shows the clear icon after a
            // query has run.
            buttonEdit.Properties.Buttons[0].Image = searchImg;
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsCustomization.AllowColumnMoving = false;
            // Keeps the grid read-only, with a fixed column order and no row for adding items.
            gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;

            RegisterEvent();
        }

        #region Properties
        /// <summary>
        /// Text of the last search run by a button click. It starts empty, so an empty box counts
        /// as already queried.
        /// </summary>
        private string queryString = string.Empty;

        public bool EnableSearch
        {
            get
            {
                return enableSearch;
            }
            set
            {
                if (enableSearch != value)
                {
                    enableSearch = value;
                    OnEnabledSearchChanged(enableSearch);
                }
            }
        }

        public GridControl GridControl
        {
            get
            {
                return gridControl;
            }
        }

        public DataTable OriginalDataSource
        {
            get
            {
                return originalDataSource;
            }
            set
            {
                originalDataSource = value;
                OnOriginalDataSourceChanged(originalDataSource);
            }
        }

        public DataTable DataSource
        {
            get
            {
                return dataSource;
            }
            set
            {
                dataSource = value;
                OnDataSourceChanged(dataSource);
            }
        }

        /// <summary>
        /// Counts the rows of OriginalDataSource, not of the bound DataSource, and returns 0 while
        /// it is null.
        /// </summary>
        public int DataCount
        {
            get
            {
                if (OriginalDataSource != null)
                {
                    return OriginalDataSource.Rows.Count;
                }
                return 0;
            }
        }

        public TrackingAnalysisType AnalysisType { get; set; }

        /// <summary>
        /// True while the box text still equals the last query, so the next click clears instead of
        /// searching.
        /// </summary>
        private bool Queried
        {
            get
            {
                return buttonEdit.Text == queryString;
            }
        }
        #endregion

        #region RegisterEvent

        private void RegisterEvent()
        {
            buttonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(buttonEdit_ButtonClick);
            buttonEdit.KeyDown += new KeyEventHandler(buttonEdit_KeyDown);
            buttonEdit.TextChanged += new EventHandler(buttonEdit_TextChanged);
            this.lbCount.SizeChanged += new EventHandler(lbCount_SizeChanged);
            btnExport.Click += new EventHandler(btnExport_Click);
        }
        #endregion

        #region Search

        /// <summary>
        /// An empty string clears the filter instead of applying one.
        /// </summary>
        private void Search(string filterString)
        {
            if (string.IsNullOrEmpty(filterString))
            {
                ClearSearch();
                return;
            }
            // "*" makes the find filter look in every column, and the double quotes make the text
            // match as one phrase rather than as separate words.
            this.gridView.OptionsFind.FindFilterColumns = "*";
            this.gridView.ApplyFindFilter("\"" + filterString + "\"");
        }


        private void ClearSearch()
        {
            this.gridView.ApplyFindFilter(string.Empty);
        }

        #endregion

        #region Event

        /// <summary>
        /// Toggles between search and clear. If the text is empty or unchanged since the last
        /// query, the box is emptied and the filter cleared; otherwise the filter is applied and
        /// the icon becomes the clear icon. For example, typing abc and clicking filters on abc,
        /// and clicking again without editing clears it.
        /// </summary>
        private void buttonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ButtonEdit searchEdit = sender as ButtonEdit;
            if (Queried || searchEdit.Text == string.Empty)
            {
                searchEdit.Text = string.Empty;
                searchEdit.Properties.Buttons[0].Image = this.searchImg;
            }
            else
            {
                searchEdit.Properties.Buttons[0].Image = this.searchCleanImg;
            }
            this.Search(searchEdit.Text);
            // Recorded after the search so that Queried compares later text against the filter now
            // applied.
            queryString = searchEdit.Text;
        }

        private void buttonEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter acts like a click on the glyph button, so it follows the same search-or-clear
            // toggle.
            if (e.KeyCode == Keys.Enter)
            {
                ButtonEdit searchEdit = sender as ButtonEdit;
                searchEdit.PerformClick(searchEdit.Properties.Buttons[0]);
            }
        }
        /// <summary>
        /// Keeps the icon in step with edits. Non-blank text gets the clear icon only while it
        /// equals the applied query, and the search icon otherwise; blank text leaves the icon as
        /// it is.
        /// </summary>
        private void buttonEdit_TextChanged(object sender, EventArgs e)
        {
            ButtonEdit searchEdit = sender as ButtonEdit;
            if (searchEdit.Text.Trim() != string.Empty)
            {
                if (Queried)
                {
                    searchEdit.Properties.Buttons[0].Image = this.searchCleanImg;
                    return;
                }
                searchEdit.Properties.Buttons[0].Image = this.searchImg;
            }
        }
        #endregion

        #region OnProperyChanged

        private void OnEnabledSearchChanged(bool enable)
        {
            buttonEdit.Visible = enable;
        }

        private void OnDataSourceChanged(DataTable source)
        {
            // The count comes from OriginalDataSource, so that must be set first for the text to
            // match the new data.
            lbCount.Text = string.Format("{0}条数据", DataCount);
            gridControl.DataSource = this.DataSource;
        }

        private void OnOriginalDataSourceChanged(DataTable dataTable)
        {
            // Export has nothing to write without the full table.
            this.btnExport.Enabled = dataTable != null;
        }
        #endregion

        #region Export
        private void btnExport_Click(object sender, EventArgs e)
        {
            // The file title is built from the analysis type and the current account name, and is
            // reused in the dialog caption.
            string exportTitle = TrackingAnalysisUtils.GetTrackingAnalysisExportTitle(this.AnalysisType, AnalysisBll.CurrentAccount.Name);
            string title = String.Format("Export {0}", exportTitle);
            string filter = ExcelDataReader.FileFilterCsv;
            string filePath = string.Empty;
            DialogResult dlg = ExportUtility.ShowSaveFileDialog(exportTitle, filter, ExportFileType.CSV, title, out filePath);

            if (dlg == DialogResult.OK)
            {
                // Subscribed before the task starts so the completion is not missed; the handler
                // removes itself when it runs.
                TaskRunner.TaskRunnerInstance.RunWorkerCompleted += new EventHandler<System.ComponentModel.RunWorkerCompletedEventArgs>(TaskRunnerInstance_RunWorkerCompleted);
                TaskRunner.TaskRunnerInstance.RunAction(() =>
                    {
                        VeldaBex.Concert.SEMObjectEditing.Export.ExportCSV exportCsv = new ExportCSV(filePath);
                        // The table is built inside the background action from OriginalDataSource,
                        // so the find filter does not limit what is exported.
                        exportCsv.Save(BuildExportDataTable());
                    }, false, true);
            }
        }

        /// <summary>
        /// Copies only the columns whose name matches an indicator key with AllowExport, renaming
        /// each to the indicator's description; all other columns are dropped.
        /// </summary>
        private DataTable BuildExportDataTable()
        {
            DataTable dataTable = new DataTable();
            foreach (DataColumn col in OriginalDataSource.Columns)
            {
                AnalysisReportIndicator indicator = AnalysisReportIndicator.AnalysisIndicatorList.FirstOrDefault(i => i.Key == col.ColumnName);
                if (indicator != null && indicator.AllowExport)
                {
                    dataTable.Columns.Add(indicator.Description);
                }
            }

            foreach (DataRow dataRow in OriginalDataSource.Rows)
            {
                DataRow newRow = dataTable.NewRow();
                foreach (DataColumn col in OriginalDataSource.Columns)
                {
                    AnalysisReportIndicator indicator = AnalysisReportIndicator.AnalysisIndicatorList.FirstOrDefault(i => i.Key == col.ColumnName);
                    if (indicator != null && indicator.AllowExport)
                    {
                        // Dates become short date strings in the current culture and durations go
                        // through the duration formatter; other values are copied unchanged.
                        if (indicator == AnalysisReportIndicator.Date)
                        {
                            newRow[indicator.Description] = ((DateTime)dataRow[col.ColumnName]).ToShortDateString();
                        }
                        else if (indicator == AnalysisReportIndicator.Duration)
                        {
                            // The stored duration is converted to a long before it is formatted.
                            newRow[indicator.Description] = TrackingAnalysisUtils.GetDurationTimeFormatString(Convert.ToInt64(dataRow[col.ColumnName]));
                        }
                        else
                        {
                            newRow[indicator.Description] = dataRow[col.ColumnName];
                        }
                    }
                }
                dataTable.Rows.Add(newRow);
            }

            return dataTable;
        }

        private void TaskRunnerInstance_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Unsubscribes first so each export shows its message once and handlers do not pile up
            // across exports; a new delegate to the same method and target compares equal, so
            // removal works.
            TaskRunner.TaskRunnerInstance.RunWorkerCompleted -= new EventHandler<System.ComponentModel.RunWorkerCompletedEventArgs>(TaskRunnerInstance_RunWorkerCompleted);
            if (e.Error == null)
            {
                SimpleMessageBox.Show(this, "导出成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                SimpleMessageBox.Show(this, "导出失败！" + Environment.NewLine + e.Error.Message, "导出错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion


        /// <summary>
        /// lbCount sizes itself to its count text, so the button is moved to stay 20 pixels to its
        /// right.
        /// </summary>
        private void lbCount_SizeChanged(object sender, EventArgs e)
        {
            this.btnExport.Left = lbCount.Right + 20;
        }

        /// <summary>
        /// Paints a no-data hint over the grid when it has nothing to show.
        /// </summary>
        private void gridView_CustomDrawEmptyForeground(object sender, DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs e)
        {
            DataTable list = this.DataSource;

            // The hint is drawn when the bound table is null or has no rows.
            if (list == null || list.Rows.Count == 0)
            {
                string text = "没有查询到相关数据，请确保监控代码已部署正确。";
                Font font = new Font("宋体", 10, FontStyle.Bold);
                Rectangle r = new Rectangle(e.Bounds.Top, e.Bounds.Left + 30, e.Bounds.Right - 5, e.Bounds.Height - 5);

                e.Graphics.DrawString(text, font, Brushes.Black, r);
            }
        }
        #region 自动生成的代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components only on an explicit dispose, then lets the base
            // class clean up.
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
            this.panel1 = new Panel();
            this.btnExport = new SimpleButton();
            this.lbCount = new Label();
            this.buttonEdit = new ButtonEdit();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.lbCount);
            this.panel1.Controls.Add(this.buttonEdit);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(3);
            this.panel1.Size = new System.Drawing.Size(603, 33);
            this.panel1.TabIndex = 3;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(83, 7);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(55, 20);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "导出";
            // 
            // lbCount
            // 
            this.lbCount.AutoSize = true;
            this.lbCount.Location = new System.Drawing.Point(6, 9);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(57, 13);
            this.lbCount.TabIndex = 1;
            this.lbCount.Text = "{0}条数据";
            // 
            // buttonEdit
            // 
            this.buttonEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonEdit.Location = new System.Drawing.Point(467, 7);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.buttonEdit.Properties.NullValuePrompt = "快速查找";
            this.buttonEdit.Size = new System.Drawing.Size(130, 20);
            this.buttonEdit.TabIndex = 0;
            // 
            // gridControl
            // 
            this.gridControl.Dock = DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(0, 33);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(603, 267);
            this.gridControl.TabIndex = 4;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView.OptionsDetail.ShowDetailTabs = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.CustomDrawEmptyForeground += new DevExpress.XtraGrid.Views.Base.CustomDrawEventHandler(this.gridView_CustomDrawEmptyForeground);
            // 
            // TrackingAnalysisGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.panel1);
            this.Name = "TrackingAnalysisGridControl";
            this.Size = new System.Drawing.Size(603, 300);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
