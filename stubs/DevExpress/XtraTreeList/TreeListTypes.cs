// Stand-in for DevExpress XtraTreeList (commercial, not available): tree list events, options, appearances and hit info.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum HitInfoType { None, Empty, Cell, Button, StateImage, SelectImage, Column, RowIndicator, Row }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    public partial class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; private set; }
    }
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public partial class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; private set; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public partial class BeforeFocusNodeEventArgs : NodeEventArgs
    {
        public BeforeFocusNodeEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; CanFocus = true; }
        public TreeListNode OldNode { get; private set; }
        public bool CanFocus { get; set; }
    }
    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);

    public partial class CheckNodeEventArgs : NodeEventArgs
    {
        public CheckNodeEventArgs(TreeListNode node, CheckState prevState, CheckState state) : base(node) { PrevState = prevState; State = state; CanCheck = true; }
        public CheckState PrevState { get; private set; }
        public CheckState State { get; set; }
        public bool CanCheck { get; set; }
    }
    public delegate void CheckNodeEventHandler(object sender, CheckNodeEventArgs e);

    public partial class CustomDrawNodeCellEventArgs : NodeEventArgs
    {
        public CustomDrawNodeCellEventArgs(TreeListNode node, TreeListColumn column, AppearanceObject appearance, string cellText) : base(node) { Column = column; Appearance = appearance; CellText = cellText; }
        public TreeListColumn Column { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public string CellText { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    public partial class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public HitInfoType HitInfoType { get; internal set; }
        public Point MousePoint { get; internal set; }
    }

    public partial class TreeListOptionsView
    {
        public TreeListOptionsView() { ShowColumns = ShowHorzLines = ShowIndicator = ShowRoot = ShowVertLines = ShowFocusedFrame = true; }
        public bool ShowCheckBoxes { get; set; }
        public bool ShowColumns { get; set; }
        public bool ShowFocusedFrame { get; set; }
        public bool ShowHorzLines { get; set; }
        public bool ShowIndentAsRowStyle { get; set; }
        public bool ShowIndicator { get; set; }
        public bool ShowRoot { get; set; }
        public bool ShowVertLines { get; set; }
        public bool ShowButtons { get; set; }
        public bool AutoWidth { get; set; }
    }

    public partial class TreeListOptionsBehavior
    {
        public TreeListOptionsBehavior() { Editable = true; }
        public bool AllowIndeterminateCheckState { get; set; }
        public bool AutoFocusNewNode { get; set; }
        public bool Editable { get; set; }
        public bool MoveOnEdit { get; set; }
        public bool AllowRecursiveNodeChecking { get; set; }
    }

    public partial class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
    }

    public partial class TreeListOptionsPrint
    {
        public bool AutoWidth { get; set; }
        public bool PrintHorzLines { get; set; }
        public bool PrintImages { get; set; }
        public bool PrintPageHeader { get; set; }
        public bool PrintReportFooter { get; set; }
        public bool PrintTree { get; set; }
        public bool PrintVertLines { get; set; }
    }

    public partial class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool EnableAppearanceFocusedRow { get; set; }
        public bool MultiSelect { get; set; }
    }

    public partial class TreeListAppearanceCollection
    {
        public TreeListAppearanceCollection()
        {
            Empty = new AppearanceObject(); FocusedCell = new AppearanceObject(); FocusedRow = new AppearanceObject(); HideSelectionRow = new AppearanceObject();
            Row = new AppearanceObject(); SelectedRow = new AppearanceObject(); EvenRow = new AppearanceObject(); OddRow = new AppearanceObject(); HeaderPanel = new AppearanceObject();
        }
        public AppearanceObject Empty { get; private set; }
        public AppearanceObject FocusedCell { get; private set; }
        public AppearanceObject FocusedRow { get; private set; }
        public AppearanceObject HideSelectionRow { get; private set; }
        public AppearanceObject Row { get; private set; }
        public AppearanceObject SelectedRow { get; private set; }
        public AppearanceObject EvenRow { get; private set; }
        public AppearanceObject OddRow { get; private set; }
        public AppearanceObject HeaderPanel { get; private set; }
    }
}

namespace DevExpress.XtraTreeList.Localization { }

namespace DevExpress.XtraTreeList.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    public partial class TreeListCellToolTipInfo
    {
        public TreeListCellToolTipInfo(DevExpress.XtraTreeList.Nodes.TreeListNode node, DevExpress.XtraTreeList.Columns.TreeListColumn column, object obj) { Node = node; Column = column; Object = obj; }
        public DevExpress.XtraTreeList.Nodes.TreeListNode Node { get; private set; }
        public DevExpress.XtraTreeList.Columns.TreeListColumn Column { get; private set; }
        public object Object { get; private set; }
    }
}
