// Stand-in for DevExpress.XtraEditors buttons, labels, panels, splitters and forms (commercial, not available): thin subclasses of the WinForms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum SplitCollapsePanel { None, Panel1, Panel2 }
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }

    internal static partial class ToolTipHelper
    {
        private static readonly ToolTip toolTip = new ToolTip();
        public static void Set(Control control, string text) { toolTip.SetToolTip(control, text); }
    }

    public partial class BaseButton : Button
    {
        private string toolTip;
        public BaseButton() { Appearance = new AppearanceObject(); LookAndFeel = new UserLookAndFeel(); }
        public new AppearanceObject Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
        public bool AllowFocus { get { return GetStyle(ControlStyles.Selectable); } set { SetStyle(ControlStyles.Selectable, value); } }
        public bool AutoWidthInLayoutControl { get; set; }
        public string ToolTip { get { return toolTip; } set { toolTip = value; ToolTipHelper.Set(this, value); } }
        public ToolTipController ToolTipController { get; set; }
        public SuperToolTip SuperTip { get; set; }
    }

    public partial class SimpleButton : BaseButton { }

    public partial class DropDownButton : SimpleButton
    {
        public object DropDownControl { get; set; }
        public void ShowDropDown()
        {
            var dropDown = DropDownControl as IDXDropDownControl;
            if (dropDown != null) dropDown.Show(this, new Point(0, Height));
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (DropDownControl != null) ShowDropDown();
        }
    }

    public partial class LabelControl : Label
    {
        private string toolTip;
        public LabelControl() { Appearance = new AppearanceObject(); AutoSize = true; }
        public AppearanceObject Appearance { get; private set; }
        public LabelAutoSizeMode AutoSizeMode { get { return AutoSize ? LabelAutoSizeMode.Default : LabelAutoSizeMode.None; } set { AutoSize = value != LabelAutoSizeMode.None && value != LabelAutoSizeMode.Vertical; } }
        public bool AllowHtmlString { get; set; }
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
        public ImageAlignToText ImageAlignToText { get; set; }
        public new Controls.BorderStyles BorderStyle { get; set; }
        public string ToolTip { get { return toolTip; } set { toolTip = value; ToolTipHelper.Set(this, value); } }
        public ToolTipController ToolTipController { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public partial class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl() { Appearance = new AppearanceObject(); LookAndFeel = new UserLookAndFeel(); }
        public AppearanceObject Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
        public new Controls.BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class GroupControl : PanelControl
    {
        public GroupControl() { AppearanceCaption = new AppearanceObject(); Padding = new Padding(2, 20, 2, 2); }
        public AppearanceObject AppearanceCaption { get; private set; }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 2, Width - 8, 16), ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
        public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }
    }

    public partial class SplitGroupPanel : Panel
    {
        public int MinSize { get; set; }
    }

    public partial class SplitGroupPanelCollapsedEventArgs : EventArgs
    {
        public SplitGroupPanelCollapsedEventArgs(bool collapsed) { Collapsed = collapsed; }
        public bool Collapsed { get; private set; }
    }
    public delegate void SplitGroupPanelCollapsedEventHandler(object sender, SplitGroupPanelCollapsedEventArgs e);

    public partial class SplitContainerControl : Panel, ISupportInitialize
    {
        private readonly SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Panel1MinSize = 0, Panel2MinSize = 0, FixedPanel = FixedPanel.Panel1 };
        private bool collapsed;
        private SplitCollapsePanel collapsePanel;

        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel { Dock = DockStyle.Fill };
            Panel2 = new SplitGroupPanel { Dock = DockStyle.Fill };
            split.Panel1.Controls.Add(Panel1);
            split.Panel2.Controls.Add(Panel2);
            Controls.Add(split);
            Appearance = new AppearanceObject();
            LookAndFeel = new UserLookAndFeel();
            Horizontal = true;
        }

        public SplitGroupPanel Panel1 { get; private set; }
        public SplitGroupPanel Panel2 { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
        public new Controls.BorderStyles BorderStyle { get; set; }

        public bool Horizontal
        {
            get { return split.Orientation == Orientation.Vertical; }
            set { split.Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        }

        private int pendingPosition = -1;

        public int SplitterPosition
        {
            get { return pendingPosition >= 0 ? pendingPosition : split.SplitterDistance; }
            set { pendingPosition = value; ApplySplitterPosition(); }
        }

        private void ApplySplitterPosition()
        {
            if (pendingPosition < 0) return;
            int size = Horizontal ? split.Width : split.Height;
            if (pendingPosition + split.SplitterWidth >= size) return;
            split.SplitterDistance = pendingPosition;
            pendingPosition = -1;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            ApplySplitterPosition();
        }

        public SplitCollapsePanel CollapsePanel { get { return collapsePanel; } set { collapsePanel = value; ApplyCollapse(); } }

        public bool Collapsed
        {
            get { return collapsed; }
            set
            {
                if (collapsed == value) return;
                collapsed = value;
                ApplyCollapse();
                var h = SplitGroupPanelCollapsed;
                if (h != null) h(this, new SplitGroupPanelCollapsedEventArgs(value));
            }
        }

        public SplitPanelVisibility PanelVisibility
        {
            get { return split.Panel1Collapsed ? SplitPanelVisibility.Panel2 : split.Panel2Collapsed ? SplitPanelVisibility.Panel1 : SplitPanelVisibility.Both; }
            set { split.Panel1Collapsed = value == SplitPanelVisibility.Panel2; split.Panel2Collapsed = value == SplitPanelVisibility.Panel1; }
        }

        public void SetPanelCollapsed(bool collapse) { Collapsed = collapse; }

        private void ApplyCollapse()
        {
            split.Panel1Collapsed = collapsed && collapsePanel == SplitCollapsePanel.Panel1;
            split.Panel2Collapsed = collapsed && collapsePanel == SplitCollapsePanel.Panel2;
        }

        public event SplitGroupPanelCollapsedEventHandler SplitGroupPanelCollapsed;

        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class SplitterControl : Splitter { }

    public partial class XtraForm : Form
    {
        public XtraForm() { Appearance = new AppearanceObject(); LookAndFeel = new UserLookAndFeel(); }
        public AppearanceObject Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
    }

    public partial class XtraUserControl : UserControl
    {
        public XtraUserControl() { Appearance = new AppearanceObject(); LookAndFeel = new UserLookAndFeel(); }
        public AppearanceObject Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
    }

    public static partial class XtraMessageBox
    {
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(IWin32Window owner, string text) { return MessageBox.Show(owner, text); }
        public static DialogResult Show(IWin32Window owner, string text, string caption) { return MessageBox.Show(owner, text, caption); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(owner, text, caption, buttons); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
    }
}
