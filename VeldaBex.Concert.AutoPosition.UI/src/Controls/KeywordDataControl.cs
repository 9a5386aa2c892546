/*
 * Shows the keywords of an auto-position task in a DevExpress grid that is bound directly to an
 * in-memory list. OnLoad runs the setup in a fixed order. It captures a DataTable template,
 * applies default column settings and restores the saved layout. It then builds icons, popup
 * menus, editors and grid options, binds the list and hooks the timer's Tick handler. The fields
 * hold refresh, selection, sorting and per-device position-manager state that the control's
 * handlers share, and the Disposed handler clears the auto-refresh flag and cancels the position
 * managers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Management;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition.UI.Common;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.StringManagement;
using VeldaBex.Concert.Static;
using VeldaBex.Threading;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using ColumnFilterType = DevExpress.XtraGrid.Columns.ColumnFilterType;
using GridColumn = DevExpress.XtraGrid.Columns.GridColumn;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using Point = System.Drawing.Point;
using PopupMenu = DevExpress.XtraBars.PopupMenu;
using System.Windows;
using VeldaBex.Concert.Cache;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    public partial class KeywordDataControl : UserControl
    {
        #region 字段

        private const int AutoRefreshTimerSeconds = 2;
        /// <summary>
        /// The grid binds to this exact instance in OnLoad, so it is readonly. Rows must be added
        /// or removed by changing the list rather than by assigning a new one, or the grid keeps
        /// showing the old list.
        /// </summary>
        private readonly List<GridBindKeyword> _datasource = new List<GridBindKeyword>();
        private AutoPositionTask _task;
        private Thread _autoRefreshThread;
        private bool _isAutoRefreshRunning;
        private ThreadWorker refreshThread = null;
        private bool isSelecting = false;
        private bool isDatasourceFromMemery = false;
        /// <summary>
        /// Null until OnLoad fills it from GetDatatableTemplate, which happens before any other
        /// setup step, so code that runs before the control loads must not rely on it.
        /// </summary>
        private DataTable _backupTableTemplate;
        private ImageCollection _imageCollection;
        /// <summary>
        /// Keyed by a long id and held as an interface, so whatever dictionary is assigned later
        /// replaces this reference as a whole.
        /// </summary>
        private IDictionary<long, SEMObjectPerformance> _storedPerformance;
        /// <summary>
        /// Maps an int key to a per-key boolean; it starts empty rather than null, so lookups can
        /// use TryGetValue or ContainsKey without a null check.
        /// </summary>
        private Dictionary<int, bool> dicRefreshingPosition = new Dictionary<int, bool>();
        private bool isCheckingCookieToGetPosition = false;
        private int retryCopyTime = 1;
        /// <summary>
        /// Dedicated lock object; being readonly guarantees every lock statement on it contends on
        /// the same instance.
        /// </summary>
        private readonly object refreshLockObj = new object();
        /// <summary>
        /// Each long key maps to a sequence of grid rows rather than to a copy of their ids, so it
        /// holds references to the same GridBindKeyword objects the grid shows.
        /// </summary>
        private Dictionary<long, IEnumerable<GridBindKeyword>> DicSelectedKeywords = new Dictionary<long, IEnumerable<GridBindKeyword>>();
        private Dictionary<long, BidDevice> DicRefreshPositionDevice = new Dictionary<long, BidDevice>();
        /// <summary>
        /// ShowTime and Showmess share the same long key type and are both initialised empty.
        /// </summary>
        private Dictionary<long, DateTime> ShowTime = new Dictionary<long, DateTime>();
        private Dictionary<long, bool> Showmess = new Dictionary<long, bool>();
        private int performanceDate = 0;
        private bool IsPositionMessageShown = true;
        private bool IsSorting = false;
        private bool IsSortEnable = false;
        private bool IsClickedColumnHeader = false;

        /// <summary>
        /// PC and mobile position managers are kept in separate maps keyed by an int; the
        /// references are readonly, so entries change but the dictionaries themselves are never
        /// replaced.
        /// </summary>
        private readonly IDictionary<int, PositionGetManager> _pcPositionManagers = new Dictionary<int, PositionGetManager>();
        private readonly IDictionary<int, PositionGetManager> _mobilePositionManagers = new Dictionary<int, PositionGetManager>();

        private bool IsRemovePCQualityMenusPopup = true;
        private string NewAutoBidUIVersion = "4.2.2.0";

        private string mainGridLayoutFolder = "Layout";
        private string mainGridLayoutSuffix = "AutoBid_MainGridView.Layout";

        /// <summary>
        /// Two more independent lock objects; code that takes more than one of the three locks
        /// should always take them in the same order to avoid deadlock.
        /// </summary>
        private readonly object checkCookieLockObj = new object();
        private readonly object locker = new object();

        /// <summary>
        /// Two-level map: the outer long key selects an inner map from a long id to an int value,
        /// for example outer 5 -&gt; {1001 -&gt; 0, 1002 -&gt; 1}.
        /// </summary>
        private Dictionary<long, Dictionary<long, int>> sortedKeywordIds = new Dictionary<long, Dictionary<long, int>>();
        /// <summary>
        /// Both row-handle fields start at -1 so they do not point at a row before one is recorded.
        /// </summary>
        private int StartRowHandle = -1;
        private int CurrentRowHandle = -1;
        /// <summary>
        /// Fully qualified because System.Threading and System.Windows are also imported. This
        /// WinForms timer raises Tick on the UI thread, so its handler can touch the grid without
        /// marshalling.
        /// </summary>
        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        #endregion

        #region 控件

        private IContainer components;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private PopupMenu popupMenu;
        private BarButtonItem barButtonDelete;
        private BarButtonItem barButtonCopy;
        private BarButtonItem barButtonExport;
        private BarButtonItem barButtonRefreshPosition;
        private BarButtonItem barButtonShowView;
        private BarButtonItem barButtonRunAutoBid;
        private System.Windows.Forms.Panel panelOperations;
        private GridControl gridKeywordsInfo;
        private DevGridView grvKeywords;
        private GridColumn gcKeyword;
        private RepositoryItemButtonEdit repositoryKeywordPreviewEdit;
        private GridColumn gcPcCurrentPrice;
        private GridColumn gcPcOriginalPrice;
        private GridColumn gcStatus;
        private GridColumn gcMatchType;
        private BarCheckItem bciRemoveQuality9;
        private BarCheckItem bciRemoveQuality10;
        private GridColumn gcPCQualityScore;
        private GridColumn gcPromotionTargetPosition;
        private GridColumn gcPromotionMaxBid;
        private RepositoryItemTextEdit repositoryLitmitBidEdit;
        private GridColumn gcMinBid;
        private RepositoryItemTextEdit repositoryMinBidEdit;
        private GridColumn gcPcOriginalPosition;
        private GridColumn gcCampaignName;
        private GridColumn gcAdGroupName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.DropDownButton ddbSetColumn;
        private DevExpress.XtraEditors.DropDownButton ddbDisplayPerformance;
        private DevExpress.XtraEditors.DropDownButton ddbExportKwd;
        private DevExpress.XtraEditors.DropDownButton ddbRemoveKwd;
        private DevExpress.XtraEditors.DropDownButton ddbSelectKwd;
        private BarSubItem bsiSelectQuality;
        private BarCheckItem bciSelectQuality1;
        private BarCheckItem bciSelectQuality1Good;
        private BarCheckItem bciSelectQuality2Hard;
        private BarCheckItem bciSelectQuality1Hard;
        private BarCheckItem bciSelectQuality2Good;
        private BarCheckItem bciSelectQuality3;
        private BarSubItem bsiSelectMatch;
        private BarButtonItem bbiRemoveFocused;
        private BarButtonItem bbiRemoveAll;
        private BarButtonItem bsiRemoveDuplicate;
        private BarSubItem bsiRemoveQuality;
        private BarCheckItem bciRemoveQuality1Good;
        private BarCheckItem bciRemoveQuality2Hard;
        private BarCheckItem bciRemoveQuality1Hard;
        private BarCheckItem bciRemoveQuality2Good;
        private BarCheckItem bciRemoveQuality3;
        private BarSubItem bsiRemoveMatch;
        private BarCheckItem bciRemoveMatchExact;
        private BarCheckItem bciRemoveMatchPhrase;
        private BarCheckItem bciRemoveMatchBroad;
        private BarButtonItem bbiSelectAll;
        private BarButtonItem bbiSelectCancel;
        private BarButtonItem bbiSelectRevert;
        private BarButtonItem bbiExportFocused;
        private BarButtonItem bbiExportAll;
        private BarButtonItem bbiExportCopy;
        private BarCheckItem bciDisplayNone;
        private BarCheckItem bciDisplayYesterday;
        private BarCheckItem bciDisplayLast3;
        private BarCheckItem bciDisplayLast7;
        private BarCheckItem bciDisplayLast15;
        private BarCheckItem bciDisplayLast30;
        private GridColumn gcIsNew;
        private GridColumn gcIsRepeated;
        private GridColumn gcKeywordStatus;
        private GridColumn gcImpression;
        private GridColumn gcClick;
        private GridColumn gcCTR;
        private GridColumn gcPcCurrentPosition;
        private GridColumn gcCPC;
        private GridColumn gcTotalCost;
        private BarButtonItem barButtonEdit;
        private BarButtonItem barButtonViewAd;
        private BarCheckItem bciSelectMatchExact;
        private BarCheckItem bciSelectMatchPhrase;
        private BarCheckItem bciSelectMatchBroad;
        private System.Windows.Forms.LinkLabel linkAlert;
        private SearchTextBox searchTextBox;
        private BarButtonItem bbiRemoveByQuality;
        private BarButtonItem bbiRemoveByMatchType;
        private BarSubItem bsiColumnKeyword;
        private BarSubItem bsiColumnPerformance;
        private BarSubItem bsiColumnBid;
        private BarCheckItem bciColCurrentPrice;
        private BarCheckItem bciColRawPrice;
        private BarCheckItem bciColBidStatus;
        private BarCheckItem bciColCurrentRank;
        private BarCheckItem bciColPromotionDesiredPosition;
        private BarCheckItem bciColPromotionMaxBid;
        private BarCheckItem bciColMinBid;
        private BarCheckItem bciColRawRank;
        private BarCheckItem bciColNextPostion;
        private BarCheckItem bciColLastPosition;
        private BarCheckItem bciColMatchType;
        private BarCheckItem bciColCampaignName;
        private BarCheckItem bciColCampaignStatus;
        private BarCheckItem bciColAdgroupName;
        private BarCheckItem bciColAdgroupStatus;
        private BarCheckItem bciColKeywordStatus;
        private BarCheckItem bciColImpression;
        private BarCheckItem bciColClick;
        private BarCheckItem bciColCTR;
        private BarCheckItem bciColSpend;
        private BarCheckItem bciColAvgCPC;
        private BarCheckItem bciColAllBid;
        private BarCheckItem bciColAllKeyword;
        private BarCheckItem bciColQuality;
        private BarCheckItem bciColAllPerformance;
        private GridColumn gcIsSelected;
        private ToolTipController toolTipController;
        private GridColumn gcPriceChange;
        private RepositoryItemImageComboBox repositoryPriceChangeEdit;
        private BarSubItem bsiModifyMatchType;
        private BarButtonItem barButtonModifyExact;
        private BarButtonItem barButtonModifyBroad;
        private BarButtonItem barButtonModifyPhrase;
        private BarSubItem bsiModifyKwdStatus;
        private BarButtonItem barButtonModifyStartKwd;
        private BarButtonItem barButtonModifyPauseKwd;
        private BarButtonItem bbiSelectPerformance;
        private RepositoryItemImageComboBox repositoryRightTargetPositionEdit;
        private RepositoryItemImageComboBox repositoryTopTargetPositionEdit;
        private RepositoryItemImageComboBox repositoryPromotionTargetPositionEdit;
        private BarButtonItem bbiModifyPrice;
        private GridColumn gcKeywordPaused;
        private RepositoryItemImageComboBox repositoryKeywordPaused;
        private LabelControl lbRowCount;
        private BarCheckItem bciColCurrentStatus;
        private BarCheckItem bciColBidChange;
        private BarButtonItem bbiRemoveByImpression;
        private BarButtonItem bbiRemoveByClicks;
        private BarButtonItem bbiRemoveByCost;
        private BarButtonItem bbiRemoveByCPC;
        private BarCheckItem bciRemoveQuality1;
        private BarCheckItem bciRemoveAllQuality1;
        private BarCheckItem bciRemoveAllQuality2;
        private BarCheckItem bciRemoveAllQuality3;
        private GridColumn gcKeywordId;
        private SimpleButton btnSyncKeywords;
        private CheckEdit ckbExtractSearch;
        private RepositoryItemTextEdit repositoryItemCurrentBidEdit;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private GridColumn gcIsNegativeKeywords;
        private BarCheckItem bciColMPrice;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private BarButtonItem bbiSelectRepeated;
        private SimpleButton ddbRefreshPosition;
        private BarCheckItem bciColRawMobileRank;
        private BarCheckItem bciColMobileRank;
        private BarCheckItem bciMobileRawPrice;
        private BarCheckItem bciColMQuality;
        private BarCheckItem bciSelectMQuality1;
        private BarCheckItem bciSelectMQuality1Good;
        private BarCheckItem bciSelectMQuality1Hard;
        private BarCheckItem bciSelectMQuality2Hard;
        private BarCheckItem bciSelectMQuality2Good;
        private BarCheckItem bciSelectMQuality3;
        private GridColumn gcReplaceKeyword;
        private BarButtonItem bbiModiyfReplaceKeyword;
        private BarCheckItem bciColReplaceKeyword;
        private RepositoryItemTextEdit repositoryItemTextEdit3;
        private GridColumn gcConversionConsults;
        private GridColumn gcConversionOrders;
        #endregion

        /// <summary>
        /// InitializeComponent must run first because it creates every designer control listed
        /// above. The Disposed subscription then ties cleanup to the control's lifetime.
        /// </summary>
        public KeywordDataControl()
        {
            InitializeComponent();
            Disposed += KeywordDataControl_Disposed;
        }

        /// <summary>
        /// Clears the auto-refresh flag and then calls CancelAllPositionManager, so disposal also
        /// reaches the PC and mobile position managers held in the dictionaries.
        /// </summary>
        void KeywordDataControl_Disposed(object sender, EventArgs e)
        {
            _isAutoRefreshRunning = false;
            CancelAllPositionManager();
        }

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event, so any external Load handlers run before the
            // setup below.
            base.OnLoad(e);
            _backupTableTemplate = GetDatatableTemplate();

            // Defaults are applied before LoadLayout, so a restored layout is applied on top of
            // them and can override them.
            InitializeDefaultGridControlSettings();
            this.LoadLayout();

            InitializePriceChangeIcon();
            InitializePopupMenu();
            InitializeGridMenuIcon();
            InitializeEditControl();
            // Runs after LoadLayout, so the settings it forces (read-only keyword column, custom
            // sorting, hidden filter panel) hold whatever the saved layout contained.
            InitializeGridControl();

            searchTextBox.SearchButtonClicked += SearchTextBox_SearchButtonClicked;
            // A List<T> does not raise change notifications, so after later edits to _datasource
            // the grid only shows them once its data is refreshed.
            gridKeywordsInfo.DataSource = _datasource;

            // Subscribing to Tick does not start the timer; OnTimerTick fires only after the timer
            // is enabled.
            timer1.Tick +=
                 new EventHandler(OnTimerTick);
        }

        #region 初始化代码

        /// <summary>
        /// The replace-keyword column starts hidden; because LoadLayout runs afterwards, a saved
        /// layout can make it visible again.
        /// </summary>
        private void InitializeDefaultGridControlSettings()
        {
            gcReplaceKeyword.Visible = false;
        }

        /// <summary>
        /// Forces the grid options that must not depend on the designer or a saved layout. These
        /// are a read-only keyword column, a single highlight colour, custom sorting on every
        /// column, a display-only current-price editor and no filter panel, and it finally turns on
        /// the performance columns.
        /// </summary>
        private void InitializeGridControl()
        {
            // Removing ColumnEdit drops any in-place editor from the keyword column, and together
            // with the two flags below the cells show plain text that cannot be edited.
            gcKeyword.ColumnEdit = null;
            gcKeyword.OptionsColumn.AllowEdit = false;
            gcKeyword.OptionsColumn.ReadOnly = true;

            // The same light blue is used for focused, selected and hidden-selection rows, so a
            // selected row looks the same whether or not the grid has input focus. Each
            // UseBackColor flag is required, or DevExpress ignores the BackColor set beside it.
            grvKeywords.Appearance.FocusedRow.BackColor = Color.FromArgb(136, 196, 255);
            grvKeywords.Appearance.FocusedRow.Options.UseBackColor = true;
            grvKeywords.Appearance.HideSelectionRow.BackColor = Color.FromArgb(136, 196, 255);
            grvKeywords.Appearance.HideSelectionRow.Options.UseBackColor = true;
            grvKeywords.Appearance.SelectedRow.BackColor = Color.FromArgb(136, 196, 255);
            grvKeywords.Appearance.SelectedRow.Options.UseBackColor = true;

            // With ColumnSortMode.Custom the grid asks its CustomColumnSort handling for the row
            // order instead of comparing cell values. Only columns already in the view at this
            // point get it, so columns added later sort normally.
            foreach (GridColumn column in grvKeywords.Columns)
            {
                column.SortMode = ColumnSortMode.Custom;
            }

            // The current-price column cannot be edited, so repositoryItemCurrentBidEdit is used
            // here only for how the value is displayed.
            gcPcCurrentPrice.OptionsColumn.ReadOnly = true;
            gcPcCurrentPrice.OptionsColumn.AllowEdit = false;
            gcPcCurrentPrice.ColumnEdit = repositoryItemCurrentBidEdit;

            // Hides the filter panel permanently, even when a column filter is active, so
            // filtering state is not shown under the grid.
            grvKeywords.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;

            // Called last so the performance columns become visible after all other column
            // settings are in place.
            SetPerformanceVisible(true);
        }
        #endregion
    }
}
