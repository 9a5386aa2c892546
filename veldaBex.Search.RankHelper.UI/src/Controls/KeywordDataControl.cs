/*
 * Shows a task's keywords in a DevExpress grid and keeps their display and order in step with rank
 * data. The constructor builds the designer controls and subscribes to run-state and
 * keyword-status events from the shared RankTaskManagement instance. It also attaches grid
 * handlers: per-domain columns, found by a "gcDomain" name prefix with their domain in Tag, are
 * sorted and shown from each row's DicDomainPosition map; quality-score cells are painted as
 * coloured stars; and repeated keyword names are drawn in bold. Rows come from the _datasource
 * list, whose size KeywordsCount reports. On load the control captures a table template and then
 * builds its select, remove, export and set menus, in that order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using veldaBex.Search.RankHelper.UI.Comm;
using GridObj = veldaBex.Search.RankHelper.UI.Comm.GridBindKeyword;
using System.Collections;
using veldaBex.Search.RankHelper.Entity;
using System.Threading;
using VeldaBex.Concert.RankHelper.Management;
using VeldaBex.Concert.Configuration;
using veldaBex.Search.RankHelper.Business;
using DevExpress.XtraGrid.Columns;
using System.Data;
using System.Drawing;

namespace veldaBex.Search.RankHelper.UI.Controls
{
    public partial class KeywordDataControl : UserControl
    {
        /// <summary>
        /// 任务实体
        /// </summary>
        private TaskEntity _task;
        //地域
        private string Region = "";
        //地域代码
        private int AreaCode = 0;

        /// <summary>
        /// 默认表模板，用于比对列变化
        /// </summary>
        private DataTable _backupTableTemplate;
        public TaskMainControl ParentControl { get; set; }

        /// <summary>
        /// 关键词数量
        /// </summary>
        public int KeywordsCount
        {
            get
            {
                // Reads the backing list rather than the grid view, so the count includes rows
                // that a view filter or the search box might hide.
                if (_datasource != null)
                {
                    return _datasource.Count;
                }
                return 0;
            }
        }

        /// <summary>
        /// 设备，PC
        /// </summary>
        Veldabex.Net.SharedService.DisplayDevice Device = Veldabex.Net.SharedService.DisplayDevice.PC;
        /// <summary>
        /// 数据列表
        /// </summary>
        private readonly List<GridObj> _datasource = new List<GridObj>();
        /// <summary>
        /// 排名管理类
        /// </summary>
        TaskManager manager;

        /// <summary>
        /// Maps each task to its own TaskManager, at most one per key, since a Dictionary allows no
        /// duplicate keys.
        /// </summary>
        private readonly IDictionary<TaskEntity, TaskManager> _positionManagers = new Dictionary<TaskEntity, TaskManager>();

        /// <summary>
        /// 设备PC时将设备相关菜单移除
        /// </summary>
        private bool IsRemovePCQualityMenusPopup = true;

        /// <summary>
        /// 获取关键词数据的定时器
        /// </summary>
        System.Threading.Timer timer;

        /// <summary>
        /// 刷新位置列表锁
        /// </summary>
        private readonly object refreshLockObj = new Object();

        /// <summary>
        /// 这个表格上次在列头松开鼠标的位置
        /// </summary>
        System.Drawing.Point _domainColumnPoint;

        /// <summary>
        /// 复制时采用的重试次数
        /// </summary>
        private int retryCopyTime = 1;

        private readonly object locker = new object();

        /// <summary>
        /// 以关键词组为键，以关键词id列表为值，记录下关键词组做为SortedDictionary类型键时其值的排序效果，供批量设置词时定位
        /// </summary>
        Dictionary<long, Dictionary<long, int>> sortedKeywordIds = new Dictionary<long, Dictionary<long, int>>();

        //是否手动点击刷新按钮，如果是，则点击同步关键词时也刷新状态列值
        bool IsPerformClick = false;

        /// <summary>
        /// Designer-managed controls. None of these fields is a per-domain column; the constructor
        /// handlers find those columns by the "gcDomain" Name prefix and read the domain from Tag,
        /// so such columns need no field here.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panelOperations;
        private DevExpress.XtraEditors.SimpleButton ddbRefreshPosition;
        private DevExpress.XtraEditors.SimpleButton ddbSyncKeyword;
        private DevExpress.XtraGrid.GridControl gridKeywordsInfo;
        private DevExpress.XtraGrid.Columns.GridColumn gcKeyword;
        private DevGridView grvKeywords;
        private SearchTextBox searchTextBox;
        private DevExpress.XtraEditors.DropDownButton ddbExportKwd;
        private DevExpress.XtraEditors.DropDownButton ddbRemoveKwd;
        private DevExpress.XtraEditors.DropDownButton ddbSelectKwd;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem bbiSelectAll;
        private DevExpress.XtraBars.BarButtonItem bbiSelectRevert;
        private DevExpress.XtraBars.BarButtonItem bbiSelectCancel;
        private DevExpress.XtraBars.BarButtonItem bbiRemoveFocused;
        private DevExpress.XtraBars.BarButtonItem bbiRemoveAll;
        private DevExpress.XtraBars.BarButtonItem bbiExportFocused;
        private DevExpress.XtraBars.BarButtonItem bbiExportAll;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarButtonItem barButtonViewCurrPos;
        private DevExpress.XtraBars.BarButtonItem barButtonCopy;
        private DevExpress.XtraBars.BarButtonItem barButtonDelete;
        private DevExpress.XtraGrid.Columns.GridColumn gcIsSelected;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryKeywordPreviewEdit;
        private DevExpress.XtraEditors.CheckEdit checkEdit;
        private DevExpress.XtraBars.BarButtonItem BarButtonViewPreview;
        private DevExpress.XtraEditors.LabelControl labKeywordCount;
        private DevExpress.XtraEditors.BaseButton bbShowIdea;
        private DevExpress.XtraGrid.Columns.GridColumn gcGroup;
        private DevExpress.XtraGrid.Columns.GridColumn gcMatchType;
        private DevExpress.XtraGrid.Columns.GridColumn gcQualityScore;
        private DevExpress.XtraGrid.Columns.GridColumn gcPrice;
        private DevExpress.XtraGrid.Columns.GridColumn gcIsExactMatch;
        private DevExpress.XtraGrid.Columns.GridColumn gcMatchTypeString;
        private DevExpress.XtraGrid.Columns.GridColumn gcCampaignName;
        private DevExpress.XtraGrid.Columns.GridColumn gcKeywordPosStatus;
        private DevExpress.XtraEditors.DropDownButton ddbSetColumn;
        private DevExpress.XtraBars.BarCheckItem bciColCampaignName;
        private DevExpress.XtraBars.BarCheckItem bciColumnGroupName;
        private DevExpress.XtraBars.BarCheckItem bciColumnMatchType;
        private DevExpress.XtraBars.BarCheckItem bciColumnQualityScore;
        private DevExpress.XtraBars.BarCheckItem bciColumnMQualityScore;
        private DevExpress.XtraBars.BarCheckItem bciColumnCurrentBid;
        private DevExpress.XtraBars.BarCheckItem bciColumnPauseInfo;
        private DevExpress.XtraBars.BarCheckItem bciColumnStatusInfo;
        private DevExpress.XtraBars.BarCheckItem bciColumnMPriceFactor;
        private DevExpress.XtraBars.BarCheckItem bciColumnMCurrentBid;
        private DevExpress.XtraGrid.Columns.GridColumn gcMQualityScore;
        private DevExpress.XtraGrid.Columns.GridColumn gcMPriceFactor;
        private DevExpress.XtraGrid.Columns.GridColumn gcPauseInfo;
        private DevExpress.XtraGrid.Columns.GridColumn gcStatusInfo;
        private DevExpress.XtraGrid.Columns.GridColumn gcMCurrentBid;
        private DevExpress.XtraBars.BarCheckItem bciColumnSelectAll;
        private DevExpress.XtraBars.BarCheckItem bbiSelectRepeated;
        private DevExpress.XtraBars.BarButtonItem bsiRemoveDuplicate;
        private DevExpress.XtraBars.BarSubItem bsiSelectQuality;
        private DevExpress.XtraBars.BarCheckItem bciSelectQuality1;
        private DevExpress.XtraBars.BarCheckItem bciSelectQuality1Hard;
        private DevExpress.XtraBars.BarCheckItem bciSelectQuality1Good;
        private DevExpress.XtraBars.BarCheckItem bciSelectQuality2Hard;
        private DevExpress.XtraBars.BarCheckItem bciSelectQuality2Good;
        private DevExpress.XtraBars.BarCheckItem bciSelectQuality3;
        private DevExpress.XtraBars.BarSubItem bsiSelectMQuality;
        private DevExpress.XtraBars.BarCheckItem bciSelectMQuality1;
        private DevExpress.XtraBars.BarCheckItem bciSelectMQuality1Good;
        private DevExpress.XtraBars.BarCheckItem bciSelectMQuality1Hard;
        private DevExpress.XtraBars.BarCheckItem bciSelectMQuality2Hard;
        private DevExpress.XtraBars.BarCheckItem bciSelectMQuality2Good;
        private DevExpress.XtraBars.BarCheckItem bciSelectMQuality3;
        private DevExpress.XtraBars.BarSubItem bsiSelectMatch;
        private DevExpress.XtraBars.BarCheckItem bciSelectMatchExact;
        private DevExpress.XtraBars.BarCheckItem bciSelectMatchSamePhrase;
        private DevExpress.XtraBars.BarCheckItem bciSelectMatchExactPhrase;
        private DevExpress.XtraBars.BarCheckItem bciSelectMatchCorePhrase;
        private DevExpress.XtraBars.BarCheckItem bciSelectMatchBroad;
        private DevExpress.XtraBars.BarSubItem bsiRemoveQuality;
        private DevExpress.XtraBars.BarCheckItem bciRemoveAllQuality1;
        private DevExpress.XtraBars.BarCheckItem bciRemoveAllQuality2;
        private DevExpress.XtraBars.BarCheckItem bciRemoveAllQuality3;
        private DevExpress.XtraBars.BarCheckItem bciRemoveQuality1;
        private DevExpress.XtraBars.BarCheckItem bciRemoveQuality1Hard;
        private DevExpress.XtraBars.BarCheckItem bciRemoveQuality1Good;
        private DevExpress.XtraBars.BarCheckItem bciRemoveQuality2Hard;
        private DevExpress.XtraBars.BarCheckItem bciRemoveQuality2Good;
        private DevExpress.XtraBars.BarCheckItem bciRemoveQuality3;
        private DevExpress.XtraBars.BarSubItem bsiRemoveMQuality;
        private DevExpress.XtraBars.BarSubItem bsiRemoveMatch;
        private DevExpress.XtraBars.BarCheckItem bciRemoveMatchBroad;
        private DevExpress.XtraBars.BarCheckItem bciRemoveMatchExact;
        private DevExpress.XtraBars.BarCheckItem bciRemoveMatchSamePhrase;
        private DevExpress.XtraBars.BarCheckItem bciRemoveMatchCorePhrase;
        private DevExpress.XtraBars.BarCheckItem bciRemoveMatchExactPhrase;
        private DevExpress.XtraGrid.Columns.GridColumn gcRank;

        public KeywordDataControl()
        {
            // Must run first: it creates grvKeywords and the other controls, so attaching the grid
            // handlers below any earlier would dereference null fields.
            InitializeComponent();
            // Both events are raised by the shared RankTaskManagement instance and pass the
            // TaskEntity they concern along with an int, so the handlers get the task with each
            // notification.
            RankTaskManagement.Instance.TaskRunStatesChange += new Action<TaskEntity, int>(Instance_TaskRunStatesChange);
            RankTaskManagement.Instance.KeywordStatusChangeEvent += new Action<KeywordEntity, TaskEntity, int>(KeywordStatusChanged);
            // Records where a column header was last released, so clicks outside headers must not
            // overwrite it.
            grvKeywords.MouseUp += (s, e) =>
                {
                    // CalcHitInfo turns the client point into a hit description; InColumn is true
                    // only when the mouse is released over a column header.
                    DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = grvKeywords.CalcHitInfo(e.Location);
                    if (info.InColumn)
                    {
                        _domainColumnPoint = e.Location;
                    }
                };
            // Domain columns are sorted by hand. The domain is read from e.Column. Any column whose
            // Name does not start with "gcDomain" falls through to the grid's default sort.
            this.grvKeywords.CustomColumnSort += (s, e) =>
                {
                    // The domain key is the column's Tag. When Tag is null, Handled stays false,
                    // so the grid falls back to its default comparison for that column.
                    if (e.Column.Name.StartsWith("gcDomain"))
                    {
                        var info = e.Column;
                        if (info.Tag != null)
                        {
                            string domain = info.Tag.ToString();
                            GridObj w = e.RowObject1 as GridObj;
                            GridObj j = e.RowObject2 as GridObj;
                            string wrank = "-";
                            string jrank = "-";
                            // Each row keeps its rank per domain in DicDomainPosition; the two
                            // looked-up strings are what RankCompare compares.
                            w.DicDomainPosition.TryGetValue(domain, out wrank);
                            j.DicDomainPosition.TryGetValue(domain, out jrank);
                            // The comparison is negated, so rows come out in the reverse of
                            // RankCompare's order: if RankCompare(a, b) returns 1, the grid gets
                            // -1 and places a before b. Setting Handled makes the grid use this
                            // result instead of comparing cell values.
                            int result = -RankCompare(wrank, jrank);
                            e.Result = result;
                            e.Handled = true;
                        }
                    }
                };
            grvKeywords.CustomColumnDisplayText += (s, e) =>
            {
                var view = s as DevGridView;
                // Negative handles mark group and other non-data rows, which have no GridObj
                // behind them, so only data rows get the domain text.
                if (e.RowHandle >= 0 && e.Column.Name.StartsWith("gcDomain"))
                {
                    GridObj data = view.GetRow(e.RowHandle) as GridObj;
                    string rank = "";
                    // When the row has no entry for the column's domain, DisplayText is left as
                    // the grid produced it.
                    if (data.DicDomainPosition.TryGetValue(e.Column.Tag.ToString(), out rank))
                    {
                        e.DisplayText = rank;
                    }
                }
            };
            grvKeywords.CustomDrawCell += (s, e) =>
            {
                var view = s as DevGridView;
                if (e.RowHandle >= 0)
                {
                    // Both score columns share one painter: the stored value is a code that is
                    // turned into a star string and a brush colour.
                    if (e.Column.FieldName == "QualityScore" || e.Column.FieldName == "MQualityScore")
                    {
                        int qualityLevel = int.MinValue;
                        // TryParse writes 0 when the text is not a number. Such a cell goes to the
                        // default case and shows "-" in black, not the raw value.
                        Int32.TryParse(view.GetRowCellValue(e.RowHandle, e.Column.FieldName).ToString(), out qualityLevel);
                        if (qualityLevel != int.MinValue)
                        {
                            string starString = "-";
                            Brush starColorBrush = null;
                            // Codes map as follows: 11, 12 and 13 give one star in gray, yellow
                            // and green; 21 and 22 give two stars in yellow and green; 3 gives
                            // three yellow stars; any other code keeps "-" in black. For example,
                            // a cell holding 22 is painted "★★" in green.
                            switch (qualityLevel)
                            {
                                case 11:
                                    starString = "★";
                                    starColorBrush = new SolidBrush(Color.Gray);
                                    break;
                                case 12:
                                    starString = "★";
                                    starColorBrush = new SolidBrush(Color.Yellow);
                                    break;
                                case 13:
                                    starString = "★";
                                    starColorBrush = new SolidBrush(Color.Green);
                                    break;
                                case 21:
                                    starString = "★★";
                                    starColorBrush = new SolidBrush(Color.Yellow);
                                    break;
                                case 22:
                                    starString = "★★";
                                    starColorBrush = new SolidBrush(Color.Green);
                                    break;
                                case 3:
                                    starString = "★★★";
                                    starColorBrush = new SolidBrush(Color.Yellow);
                                    break;
                                default:
                                    starColorBrush = new SolidBrush(Color.Black);
                                    break;
                            }
                            // The text is drawn at the cell's left edge, two pixels below its top,
                            // in the cell's own appearance font.
                            e.Graphics.DrawString(starString, e.Appearance.Font, starColorBrush, new PointF(e.Bounds.X, e.Bounds.Y + 2));
                        }
                        // Marking the event handled stops the grid from drawing the cell itself,
                        // so the numeric code never appears beside or under the stars.
                        e.Handled = true;
                    }
                    if (e.Column.FieldName == "Keyword")//把重复的关键词名称加粗显示
                    {
                        GridObj keyword = view.GetRow(e.RowHandle) as GridObj;//选出每行Gird所绑定的数据

                        Font defaultFont = e.Appearance.GetFont();

                        // A new Font is built in both branches, so the style is set afresh on
                        // every draw. The cell is not marked handled, so the grid then draws the
                        // text itself with this font.
                        if (keyword.IsKeywordNameRepeated)
                        {
                            defaultFont = new Font(e.Appearance.GetFont(), FontStyle.Bold);
                        }
                        else
                        {
                            defaultFont = new Font(e.Appearance.GetFont(), FontStyle.Regular);
                        }
                        e.Appearance.Font = defaultFont;
                    }
                }
            };
        }

        protected override void OnLoad(EventArgs e)
        {
            // Calling the base first raises the Load event for other subscribers before the
            // template is captured and the menus are filled.
            base.OnLoad(e);
            _backupTableTemplate = this.GetDatatableTemplate();
            this.InitializePopupMenu();
        }

        private void InitializePopupMenu()
        {
            // Called from OnLoad, so the menus are filled when the control loads rather than in
            // the constructor; the four initializers run in a fixed order: select, remove, export,
            // then set.
            this.InitializeSelectMenu();
            this.InitializeRemoveMenu();
            this.InitializeExportMenu();
            this.InitializeSetMenu();
        }
    }
}
