/*
 * A WinForms settings panel that lets the user keep, for one task's account, a list of competitor
 * domains with aliases in a DevExpress grid backed by the DataTable tbCompetitor. On Load,
 * InitData builds the tables, binds the grid and wires the buttons, and then RefreshWordData fills
 * the table from RankHelperBusiness on a background ThreadWorker. Rows come in through Add, CSV
 * import or direct editing, and ValidateRow checks each edited row and switches the four buttons
 * on or off. A host form can call CheckIsChange, ValidateData and Save; Save deletes the account's
 * stored type-1 domains and inserts the table's rows in their place. CompetitorDomainList and
 * CompetitorNameList give trimmed, lower-cased views of the current rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.SEMObjectEditing.Excel;
using VeldaBex.Concert.SEMObjectEditing.Export;
using VeldaBex.Concert.Static;
using veldaBex.Search.RankHelper.Entity;
using VeldaBex.Concert.SEMObjectEditing.Import;
using veldaBex.Search.RankHelper.Business;
using VeldaBex.Concert.Configuration;
using VeldaBex.Hosting.ACIModel;
using VeldaBex.Threading;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using DevExpress.XtraGrid.Views.Base;

namespace veldaBex.Search.RankHelper.UI.Controls
{
    /// <summary>
    /// 竞争对手设置控件
    /// </summary>
    public class CompetitorSettingControl : UserControl, ISettingBase
    {

        /// <summary>
        /// 数据容器
        /// </summary>
        private TaskEntity _task;

        /// <summary>
        /// 竞争对手设置控件
        /// </summary>
        /// <param name="task"></param>
        public CompetitorSettingControl(TaskEntity task)
        {
            // The task's AccountID is the key that both RefreshWordData and Save use to read and
            // write the domains.
            _task = task;
            InitializeComponent();
        }

        #region --- 页面事件 ---

        /// <summary>
        /// 页面加载完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompetitorSettingControl_Load(object sender, EventArgs e)
        {
            // InitData must run before RefreshWordData, because the refresh shows MainLoading and
            // fills tbCompetitor, and both are created in InitData.
            try
            {
                InitData();
                RefreshWordData();
            }
            catch (Exception ex)
            {
                // When HandleException returns a non-null exception the error is rethrown to the
                // caller; a null result ends handling here.
                Exception exception = DomainUtils.HandleException(this.FindForm(), ex);
                if (exception != null)
                {
                    throw ex;
                }

            }
        }



        #endregion
        #region --- 方法体 ---
        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            // The help icon's tooltip uses HTML text, so the </br> and <color> tags in the content
            // are rendered as markup.
            picHelp.Image = VeldaBex.Concert.Static.Properties.Resources.Help_16;
            DevExpress.Utils.SuperToolTip spt = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTipSetupArgs sa = new DevExpress.Utils.SuperToolTipSetupArgs();
            sa.Contents.Text = "支持从CSV文件导入，格式为：</br><color=0, 0, 255>\"域名\" ,\"别名\"</color>。（含一行表头）";
            sa.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            spt.Setup(sa);
            picHelp.SuperTip = spt;
            // Both tables are rebuilt and empty after each Load; the data only arrives when the
            // background load in RefreshWordData completes.
            tbCompetitor = new DataTable();
            tbCompetitor.Columns.Add("域名", typeof(string));
            tbCompetitor.Columns.Add("别名", typeof(string));
            tbCompetitor.AcceptChanges();
            //潜在竞争对手
            tbLatentCompetitor = new DataTable();
            tbLatentCompetitor.Columns.Add("选择", typeof(bool));
            tbLatentCompetitor.Columns.Add("域名", typeof(string));
            tbLatentCompetitor.Columns.Add("竞争度", typeof(int));
            tbLatentCompetitor.AcceptChanges();
            //数据显示
            gridCtrl.DataSource = tbCompetitor;
            gridColDomain.FieldName = "域名";
            gridColName.FieldName = "别名";
            // These handlers are attached here, during Load. The FocusedRowChanged handler is
            // attached in InitializeComponent instead.
            btnAdd.Click += new EventHandler(AddNewRow);
            btnImport.Click += new EventHandler(btnImport_Click);
            btnExport.Click += new EventHandler(btnExport_Click);
            btnDelete.Click += new EventHandler(btnDelete_Click);
            gridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(ValidateRow);
            gridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(InvalidRowException);
            // The loading overlay covers the grid while RefreshWordData runs its background load.
            MainLoading = VeldaBex.Search.Presentation.Controls.LoadingCircleDriver.GetLoadingCircle(this.gridCtrl);
            MainLoading.SetLoadingText("正在加载数据...");
        }

        /// <summary>
        /// 新增行
        /// </summary>
        void AddNewRow(object sender, EventArgs e)
        {
            // This opens the grid's new-item row; ValidateRow runs when the user tries to leave or
            // commit it.
            gridView.AddNewRow();
        }

        void btnDelete_Click(object sender, EventArgs e)
        {
            // A non-negative handle means a real data row has focus, so nothing is deleted while
            // the new-item row (negative handle) or no row is focused.
            if (gridView.FocusedRowHandle >= 0)
            {
                gridView.DeleteSelectedRows();
            }
        }

        void btnExport_Click(object sender, EventArgs e)
        {
            // The file name is the fixed prefix followed by today's date in yyyy-MM-dd form; the
            // export writes tbCompetitor, including rows not yet saved.
            string fileName = "竞争对手域名" + DateTime.Now.ToString("yyyy-MM-dd");
            ExportUtility.ExportDataTable(fileName, "导出竞争对手域名设置", tbCompetitor);
        }

        /// <summary>
        /// 导入按钮事件
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Only one CSV file can be picked, and it must already exist.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = false;
            openFileDialog.AddExtension = true;
            openFileDialog.CheckFileExists = true;
            openFileDialog.Filter = ExcelDataReader.FileFilterCsv;

            try
            {
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string sheetName = string.Empty;
                    // A workbook with several sheets makes the user pick one in SheetSelector;
                    // with exactly one sheet it is used directly, and with none the import ends
                    // without a message.
                    List<string> sheetsList = ExcelDataReader.GetSheets(openFileDialog.FileName);
                    if (sheetsList.Count > 0)
                    {
                        if (sheetsList.Count == 1)
                            sheetName = sheetsList[0];
                        else
                        {
                            using (SheetSelector sheetFrm = new SheetSelector(sheetsList))
                            {
                                sheetFrm.ShowDialog();
                                sheetName = sheetFrm.SheetName;
                            }
                        }

                        // The mapping keeps the two source column names unchanged, so the parsed
                        // table must use the same header names as tbCompetitor.
                        Dictionary<string, string> colMaping = new Dictionary<string, string>();
                        colMaping.Add("域名", "域名");
                        colMaping.Add("别名", "别名");

                        DataTable dtParse = ExcelDataReader.ReadFile(openFileDialog.FileName, sheetName, colMaping);
                        // An empty result stops the import before any row is added.
                        if (dtParse.Rows.Count <= 0)
                        {
                            SimpleMessageBox.Show("选择的数据为空或格式不正确！", "设置竞争对手域名-导入数据", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        // Without both header columns, indexing row["域名"] or row["别名"] below would
                        // fail, so the import stops here with a warning.
                        if (!dtParse.Columns.Contains("域名") || !dtParse.Columns.Contains("别名"))
                        {
                            SimpleMessageBox.Show("CSV文件表头必须包含\"域名\"、\"别名\"2列！", "设置竞争对手域名-导入数据", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        foreach (DataRow row in dtParse.Rows)
                        {
                            // The snapshot is taken again for every imported row, so a row added
                            // earlier in this loop also counts. Duplicates inside the same file
                            // are therefore dropped as well as duplicates of rows already in the
                            // grid.
                            List<DataRow> dr = tbCompetitor.Rows.Cast<DataRow>().ToList();
                            if (dr.Exists((DataRow p) => (p.RowState != DataRowState.Deleted && string.Compare((p["域名"].ToString().ToLower().StartsWith("www.") ? p["域名"].ToString().ToLower() : "www." + p["域名"].ToString().ToLower()), (row["域名"].ToString().ToLower().StartsWith("www.") ? row["域名"].ToString().ToLower() : "www." + row["域名"].ToString().ToLower()), true) == 0)) == false)
                            {
                                tbCompetitor.Rows.Add(new object[] { row["域名"], row["别名"] });
                            }
                        }
                        // Any exception in the dialog, reading or adding steps goes to the catch
                        // below, which shows one generic message about the required header and
                        // column names.
                        gridCtrl.DataSource = tbCompetitor;
                        gridCtrl.RefreshDataSource();
                        SimpleMessageBox.Show("导入竞争对手域名数据成功！", "设置竞争对手域名-导入数据", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                }
            }
            catch (Exception)
            {
                SimpleMessageBox.Show("CSV文件导入失败！\r\n1、文件必须包含\"域名\"、\"别名\"一行表头;\r\n2、列名不能重复.", "设置竞争对手域名-导入数据", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// 校验新增的行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            // The checks run in a fixed order: domain empty, domain longer than 200, domain
            // format, duplicate domain (new rows only), alias empty, alias longer than 20. The
            // first failure marks the row invalid, puts the error on its column and returns.
            ColumnView view = sender as ColumnView;
            string domain = view.GetRowCellValue(e.RowHandle, gridColDomain).ToString().Trim();
            string alias = view.GetRowCellValue(e.RowHandle, gridColName).ToString().Trim();

            view.ClearColumnErrors();
            // All four buttons stay disabled while the row is invalid. Only a fully valid row, a
            // finished load, or a focus change turns buttons back on, and a focus change turns on
            // Add and Import, and Delete and Export by row count.
            btnDelete.Enabled = btnExport.Enabled = btnAdd.Enabled = btnImport.Enabled = false;
            if (string.IsNullOrEmpty(domain))
            {
                e.Valid = false;
                string error = "域名不能为空";
                view.SetColumnError(gridColDomain, error, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default);
                return;
            }
            if (domain.Length > 200)
            {
                e.Valid = false;
                string error = "域名长度不能大于200个字符";
                view.SetColumnError(gridColDomain, error, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default);
                return;
            }
            if (!string.IsNullOrEmpty(domain) && !DomainUtils.ValidValidateDomain(domain))
            {
                e.Valid = false;
                string error = "域名格式无效";
                view.SetColumnError(gridColDomain, error, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default);
                return;
            }
            DataView dView = new DataView(tbCompetitor, string.Format("域名 ='{0}'", domain.Replace("'", "''")), "域名", DataViewRowState.CurrentRows);
            if (dView.Count > 0 && e.RowHandle < 0)
            {
                e.Valid = false;
                string error = string.Format("域名 [{0}] 不能重复！", domain);
                view.SetColumnError(gridColDomain, error, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default);
                return;
            }
            if (string.IsNullOrEmpty(alias))
            {
                e.Valid = false;
                string error = "别名不能为空";
                view.SetColumnError(gridColName, error, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default);
                return;
            }
            // An alias of 21 characters after trimming fails, and one of 20 passes.
            if (alias.Length > 20)
            {
                e.Valid = false;
                string error = "别名长度不能大于20个字符";
                view.SetColumnError(gridColName, error, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default);
                return;
            }
            e.Valid = true;
            btnAdd.Enabled = btnImport.Enabled = btnDelete.Enabled = btnExport.Enabled = true;
        }

        /// <summary>
        /// NoAction stops the grid from showing its default error dialog; the column error set in
        /// ValidateRow stays visible and the row stays in edit.
        /// </summary>
        void InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            //忽略这个行无效异常  
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
        }

        void gridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Delete and Export are enabled only when the grid has at least one data row, while
            // Add and Import are always enabled again on a focus change.
            btnDelete.Enabled = gridView.DataRowCount > 0 ? true : false;
            btnExport.Enabled = gridView.DataRowCount > 0 ? true : false;
            btnAdd.Enabled = btnImport.Enabled = true;
        }

        /// <summary>
        /// 刷新竞争对手数据
        /// </summary>
        private void RefreshWordData()
        {
            #region --- 刷新竞争对手数据 ---
            MainLoading.ShowLoading();
            List<DomainEntity> competitorList = new List<DomainEntity>();
            // A load that has not completed yet is cancelled, and its completion callback skips
            // the table update because IsCancelled is true.
            if (loadWordThreadWorker != null && loadWordThreadWorker.Status != ThreadWorkerStatus.Complete)
            {
                loadWordThreadWorker.Cancel();
            }
            loadWordThreadWorker = ThreadWorker.Start(() =>
            {
                // This runs on the worker thread and only sets the captured list. The completion
                // callback reads it, and only type 1 domains are kept, the same type that Save
                // writes.
                competitorList = RankHelperBusiness.Default.GetDomains(_task.AccountID).ToList().FindAll((DomainEntity d) => { return d.Type == 1; });//竞争对手
            }, (ThreadWorkerCompletedEventArg args) =>
            {

                if (args.IsCancelled == false)
                {
                    // A failed load goes to HandleException; a non-null result is rethrown from
                    // within the completion callback.
                    if (args.Error != null)
                    {
                        Exception exception = DomainUtils.HandleException(this.FindForm(), args.Error);
                        if (exception != null)
                        {
                            throw exception;
                        }
                    }
                    else
                    {
                        // The table is cleared and refilled, and AcceptChanges marks every loaded
                        // row Unchanged, so CheckIsChange reports no change right after loading.
                        tbCompetitor.Clear();
                        foreach (DomainEntity d in competitorList)
                        {
                            tbCompetitor.Rows.Add(new object[] { d.Domain, d.DomainAlias });
                        }
                        tbCompetitor.AcceptChanges();
                        gridCtrl.RefreshDataSource();

                        // Delete depends on a focused data row and Export on there being any rows,
                        // as in gridView_FocusedRowChanged.
                        btnDelete.Enabled = gridView.FocusedRowHandle < 0 ? false : true;
                        btnExport.Enabled = gridView.DataRowCount > 0 ? true : false;
                    }
                }

                // These steps run for cancelled, failed and successful loads alike.
                MainLoading.HideLoading();
                loadWordThreadWorker = null;
                gridCtrl.Focus();
            });
            #endregion
        }

        /// <summary>
        /// 检查是否有对数据进行修改
        /// </summary>
        /// <returns></returns>
        public bool CheckIsChange()
        {
            // The loop returns true at the first Added, Deleted or Modified row and returns false
            // for an empty table. Before returning true it calls AcceptChanges, which clears all
            // pending states and removes Deleted rows, so a second call with no new edits returns
            // false.
            foreach (DataRow dr in tbCompetitor.Rows)
            {
                if (dr.RowState == DataRowState.Added ||
                    dr.RowState == DataRowState.Deleted ||
                    dr.RowState == DataRowState.Modified)
                {
                    tbCompetitor.AcceptChanges();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 验证竞争对手域名数据,如域名是否为空、重复、超出个数及格式是否正确
        /// </summary>
        /// <returns></returns>
        public bool ValidateData()
        {
            // Rows.Count also counts rows marked Deleted, so a table holding only deleted rows
            // still goes through the checks below, which skip those rows.
            if (tbCompetitor.Rows.Count <= 0)
            {
                return true;
            }

            // A DBNull cell turns into an empty string through ToString, so it counts as empty
            // here. A value of only spaces is not empty at this step.
            var emptyRows = from row in tbCompetitor.AsEnumerable()
                            where row.RowState != DataRowState.Deleted &&
                                (string.IsNullOrEmpty(row["域名"].ToString()) || string.IsNullOrEmpty(row["别名"].ToString()))
                            select row;

            //判断是否存在别名或者域名为空的情况
            if (emptyRows.Count() > 0)
            {
                SimpleMessageBox.Show("竞争对手域名或别名不能为空！", "设置竞争对手域名", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            //判断域名是否重复
            List<string> domainList = GetDomainList();
            foreach (string domain in domainList)
            {
                var theList = domainList.Select((string d) => d.ToLower()).ToList();
                if (theList.Count((c) => (c.StartsWith("www.") ? c : "www." + c) == (domain.ToLower().StartsWith("www.") ? domain.ToLower() : "www." + domain.ToLower())) > 1)
                {
                    SimpleMessageBox.Show(string.Format("{0} 域名不能重复！", domain), "设置竞争对手域名", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // The count uses GetDomainList, which leaves out deleted and empty rows. With 18
            // domains the check passes, and with 19 it fails.
            if (domainList.Count > 18)
            {
                SimpleMessageBox.Show("竞争对手域名个数最多限制为18个！", "设置竞争对手域名", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            //判断域名的长度和格式是否正确
            foreach (string item in domainList)
            {
                // Surrounding spaces are trimmed before the length and format checks, the same as
                // in ValidateRow.
                string domain = item.Trim();
                if (domain.Length > 200)
                {
                    SimpleMessageBox.Show(string.Format("{0} 域名长度不能大于200个字符！", domain), "设置竞争对手域名", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!DomainUtils.ValidValidateDomain(domain))
                {
                    SimpleMessageBox.Show(string.Format("{0} 域名格式不正确！", domain), "设置竞争对手域名", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// 保存数据
        /// </summary>
        public void Save()
        {
            try
            {
                var competitors = from row in tbCompetitor.AsEnumerable()
                                  select new Competitor() { Name = row["别名"].ToString(), Domain = row["域名"].ToString() };

                // Each row becomes a DomainEntity for the task's account with Type 1, the type
                // RefreshWordData loads, and MatchType 0.
                List<DomainEntity> entitylist = tbCompetitor.AsEnumerable().Select((DataRow row) => new DomainEntity { Domain = row["域名"].ToString(), AccountID = (_task.AccountID), DomainAlias = row["别名"].ToString(), Type = 1, MatchType = 0 }).ToList();

                //竞争对手域名_先删除后插入
                RankHelperBusiness.Default.DeleteDoamin(_task.AccountID, 1);

                // The delete for this account and type runs first, so after both calls the stored
                // type-1 set matches the table's rows.
                RankHelperBusiness.Default.InsertDomains(entitylist, _task.AccountID);
            }
            catch (Exception ex)
            {
                // As at Load, a non-null result from HandleException makes Save rethrow the error;
                // a null result means it was handled.
                Exception exception = DomainUtils.HandleException(this.FindForm(), ex);
                if (exception != null)
                {
                    throw ex;
                }
            }

        }

        public void CheckCompetitors()
        {
        }

        /// <summary>
        /// 帮助按钮鼠标事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hyperLink_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// 获取竞争对手域名列表
        /// </summary>
        /// <returns></returns>
        private List<string> GetDomainList()
        {
            // Deleted rows and rows with an empty domain are left out; domains come back with
            // their original case and spacing.
            IEnumerable<DataRow> rows = from p in tbCompetitor.AsEnumerable()
                                        where p.RowState != DataRowState.Deleted && !string.IsNullOrEmpty(p["域名"].ToString().ToLower())
                                        select p;
            return rows.Select((DataRow item) => item["域名"].ToString()).ToList();
        }
        #endregion

        #region --- 数据属性 ---

        /// <summary>
        /// 竞争对手域名列表
        /// </summary>
        public List<string> CompetitorDomainList
        {
            get
            {
                // Every non-deleted row is included, with its domain trimmed and lower-cased and
                // no duplicates removed, so an empty domain gives an empty string.
                List<string> domainList = (from row in tbCompetitor.AsEnumerable()
                                           where row.RowState != DataRowState.Deleted
                                           select row["域名"].ToString().Trim().ToLower()).ToList();

                return domainList;
            }
        }

        /// <summary>
        /// 竞争对手别名列表
        /// </summary>
        public List<string> CompetitorNameList
        {
            get
            {
                // Unlike the domain list, aliases are made unique after trimming and lower-casing,
                // so "Foo" and "foo " give a single "foo".
                List<string> names = (from row in tbCompetitor.AsEnumerable()
                                      where row.RowState != DataRowState.Deleted
                                      select row["别名"].ToString().Trim().ToLower()).Distinct().ToList();

                return names;
            }
        }
        #endregion

        #region --- 字段 ---

        /// <summary>
        /// 竞争对手内容
        /// </summary>
        private DataTable tbCompetitor;

        /// <summary>
        /// 潜在竞争对手内容
        /// </summary>
        private DataTable tbLatentCompetitor;


        /// <summary>
        /// 主加载控件
        /// </summary>
        private VeldaBex.Search.Presentation.Controls.LoadingCircleDriver MainLoading;

        /// <summary>
        /// 加载竞争对手数据线程
        /// </summary>
        private ICancelableThreadWorker loadWordThreadWorker = null;

        #endregion

        #region --- 设计器代码 ---

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnImport;
        private DevExpress.XtraGrid.GridControl gridCtrl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColDomain;
        private DevExpress.XtraGrid.Columns.GridColumn gridColName;
        private DevExpress.XtraEditors.PictureEdit picHelp;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private System.Windows.Forms.Label lblmsg;

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; child controls added to Controls are
            // handled by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeComponent()
        {
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnImport = new DevExpress.XtraEditors.SimpleButton();
            this.gridCtrl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColDomain = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.picHelp = new DevExpress.XtraEditors.PictureEdit();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.lblmsg = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHelp.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(131, 4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(58, 21);
            this.btnExport.TabIndex = 11;
            this.btnExport.Text = "导出";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(3, 4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(58, 21);
            this.btnAdd.TabIndex = 9;
            this.btnAdd.Text = "添加";
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(195, 4);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(58, 21);
            this.btnImport.TabIndex = 10;
            this.btnImport.Text = "导入";
            // 
            // gridCtrl
            // 
            this.gridCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridCtrl.EmbeddedNavigator.Enabled = false;
            this.gridCtrl.Location = new System.Drawing.Point(3, 30);
            this.gridCtrl.MainView = this.gridView;
            this.gridCtrl.Name = "gridCtrl";
            this.gridCtrl.Size = new System.Drawing.Size(447, 359);
            this.gridCtrl.TabIndex = 12;
            this.gridCtrl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(226, 234, 253);
            this.gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColDomain,
            this.gridColName});
            this.gridView.GridControl = this.gridCtrl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.RowHeight = 24;
            this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
            // 
            // gridColDomain
            // 
            this.gridColDomain.Caption = "域名";
            this.gridColDomain.Name = "gridColDomain";
            this.gridColDomain.Visible = true;
            this.gridColDomain.VisibleIndex = 0;
            this.gridColDomain.Width = 288;
            // 
            // gridColName
            // 
            this.gridColName.Caption = "别名";
            this.gridColName.Name = "gridColName";
            this.gridColName.Visible = true;
            this.gridColName.VisibleIndex = 1;
            this.gridColName.Width = 250;
            // 
            // picHelp
            // 
            this.picHelp.Location = new System.Drawing.Point(262, 6);
            this.picHelp.Name = "picHelp";
            this.picHelp.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picHelp.Size = new System.Drawing.Size(18, 17);
            this.picHelp.TabIndex = 13;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(67, 4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(58, 21);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Text = "删除";
            // 
            // lblmsg
            // 
            this.lblmsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblmsg.AutoSize = true;
            this.lblmsg.Location = new System.Drawing.Point(3, 394);
            this.lblmsg.Name = "lblmsg";
            this.lblmsg.Size = new System.Drawing.Size(269, 12);
            this.lblmsg.TabIndex = 15;
            this.lblmsg.Text = "默认为模糊识别,最多支持输入18个竞争对手域名.";
            // 
            // CompetitorSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblmsg);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.picHelp);
            this.Controls.Add(this.gridCtrl);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnImport);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CompetitorSettingControl";
            this.Size = new System.Drawing.Size(453, 409);
            this.Load += new System.EventHandler(this.CompetitorSettingControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHelp.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
