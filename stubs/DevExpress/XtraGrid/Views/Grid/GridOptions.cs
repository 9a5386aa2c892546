// Stand-in for DevExpress XtraGrid GridView options and appearances (commercial, not available): plain settings objects.
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridOptionsView
    {
        public GridOptionsView() { ShowColumnHeaders = ShowIndicator = ShowHorzLines = ShowVertLines = ShowGroupPanel = ShowDetailButtons = ShowGroupExpandCollapseButtons = ColumnAutoWidth = true; }
        public bool ColumnAutoWidth { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowColumnHeaders { get; set; }
        public bool ShowDetailButtons { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowGroupExpandCollapseButtons { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowHorzLines { get; set; }
        public bool ShowIndicator { get; set; }
        public bool ShowVertLines { get; set; }
        public bool ShowPreview { get; set; }
        public bool RowAutoHeight { get; set; }
    }

    public partial class GridOptionsBehavior
    {
        public GridOptionsBehavior() { Editable = true; }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public DefaultBoolean AllowFixedGroups { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public bool Editable { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
        public bool ReadOnly { get; set; }
        public bool ImmediateUpdateRowPosition { get; set; }
    }

    public partial class GridOptionsCustomization
    {
        public GridOptionsCustomization() { AllowColumnMoving = AllowColumnResizing = AllowFilter = AllowGroup = AllowQuickHideColumns = AllowSort = true; }
        public bool AllowColumnMoving { get; set; }
        public bool AllowColumnResizing { get; set; }
        public bool AllowFilter { get; set; }
        public bool AllowGroup { get; set; }
        public bool AllowQuickHideColumns { get; set; }
        public bool AllowRowSizing { get; set; }
        public bool AllowSort { get; set; }
    }

    public partial class GridOptionsDetail
    {
        public bool AllowExpandEmptyDetails { get; set; }
        public bool AllowOnlyOneMasterRowExpanded { get; set; }
        public bool EnableDetailToolTip { get; set; }
        public bool EnableMasterViewMode { get; set; }
        public bool ShowDetailTabs { get; set; }
        public bool SmartDetailExpand { get; set; }
    }

    public partial class GridOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; }
        public bool AllowFilterEditor { get; set; }
        public bool AllowFilterIncrementalSearch { get; set; }
        public bool AllowMRUFilterList { get; set; }
    }

    public partial class GridOptionsFind
    {
        public GridOptionsFind() { FindFilterColumns = "*"; ClearFindOnClose = true; ShowCloseButton = true; }
        public bool AllowFindPanel { get; set; }
        public bool AlwaysVisible { get; set; }
        public bool ClearFindOnClose { get; set; }
        public string FindFilterColumns { get; set; }
        public bool ShowCloseButton { get; set; }
    }

    public partial class GridOptionsHint
    {
        public bool ShowCellHints { get; set; }
        public bool ShowColumnHeaderHints { get; set; }
        public bool ShowFooterHints { get; set; }
    }

    public partial class GridOptionsLayout
    {
        public GridOptionsLayout() { Columns = new OptionsColumnLayout(); }
        public OptionsColumnLayout Columns { get; private set; }
        public bool StoreAllOptions { get; set; }
        public bool StoreAppearance { get; set; }
        public bool StoreDataSettings { get; set; }
        public bool StoreVisualOptions { get; set; }
    }

    public partial class OptionsColumnLayout
    {
        public bool StoreAllOptions { get; set; }
        public bool StoreAppearance { get; set; }
        public bool StoreLayout { get; set; }
    }

    public partial class GridOptionsMenu
    {
        public GridOptionsMenu() { EnableColumnMenu = EnableFooterMenu = EnableGroupPanelMenu = true; }
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
        public bool EnableGroupPanelMenu { get; set; }
        public DefaultBoolean ShowAddNewSummaryItem { get; set; }
        public bool ShowAutoFilterRowItem { get; set; }
        public bool ShowDateTimeGroupIntervalItems { get; set; }
        public bool ShowGroupSortSummaryItems { get; set; }
    }

    public partial class GridOptionsSelection
    {
        public GridOptionsSelection() { EnableAppearanceFocusedCell = EnableAppearanceFocusedRow = EnableAppearanceHideSelection = true; }
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool EnableAppearanceFocusedRow { get; set; }
        public bool EnableAppearanceHideSelection { get; set; }
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool UseIndicatorForSelection { get; set; }
    }

    public partial class GridViewAppearances
    {
        public GridViewAppearances()
        {
            Row = new AppearanceObject(); FocusedRow = new AppearanceObject(); FocusedCell = new AppearanceObject(); SelectedRow = new AppearanceObject();
            HideSelectionRow = new AppearanceObject(); HeaderPanel = new AppearanceObject(); FooterPanel = new AppearanceObject(); GroupRow = new AppearanceObject();
            Empty = new AppearanceObject(); HorzLine = new AppearanceObject(); VertLine = new AppearanceObject(); RowSeparator = new AppearanceObject(); Preview = new AppearanceObject();
            EvenRow = new AppearanceObject(); OddRow = new AppearanceObject(); GroupPanel = new AppearanceObject(); GroupFooter = new AppearanceObject(); FilterPanel = new AppearanceObject();
            SelectedRow.BackColor = System.Drawing.SystemColors.Highlight; SelectedRow.ForeColor = System.Drawing.SystemColors.HighlightText;
            FocusedRow.BackColor = System.Drawing.SystemColors.Highlight; FocusedRow.ForeColor = System.Drawing.SystemColors.HighlightText;
        }
        public AppearanceObject Row { get; private set; }
        public AppearanceObject FocusedRow { get; private set; }
        public AppearanceObject FocusedCell { get; private set; }
        public AppearanceObject SelectedRow { get; private set; }
        public AppearanceObject HideSelectionRow { get; private set; }
        public AppearanceObject HeaderPanel { get; private set; }
        public AppearanceObject FooterPanel { get; private set; }
        public AppearanceObject GroupRow { get; private set; }
        public AppearanceObject Empty { get; private set; }
        public AppearanceObject HorzLine { get; private set; }
        public AppearanceObject VertLine { get; private set; }
        public AppearanceObject RowSeparator { get; private set; }
        public AppearanceObject Preview { get; private set; }
        public AppearanceObject EvenRow { get; private set; }
        public AppearanceObject OddRow { get; private set; }
        public AppearanceObject GroupPanel { get; private set; }
        public AppearanceObject GroupFooter { get; private set; }
        public AppearanceObject FilterPanel { get; private set; }
    }

    public partial class GridViewPrintAppearances
    {
        public GridViewPrintAppearances() { Preview = new AppearanceObject(); Row = new AppearanceObject(); HeaderPanel = new AppearanceObject(); }
        public AppearanceObject Preview { get; private set; }
        public AppearanceObject Row { get; private set; }
        public AppearanceObject HeaderPanel { get; private set; }
    }
}
