// Stand-in for DevExpress XtraTab.ViewInfo (commercial, not available): tab control and header view infos that handle header button clicks.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTab.Buttons;

namespace DevExpress.XtraTab.ViewInfo
{
    public partial class BaseTabControlViewInfo
    {
        public BaseTabControlViewInfo(IXtraTab tabControl) { TabControl = tabControl as XtraTabControl; }
        public XtraTabControl TabControl { get; private set; }
        public BaseTabHeaderViewInfo HeaderInfo { get; internal set; }
        public virtual void ResetDefaultAppearances() { }

        protected virtual void OnHeaderButtonClick(TabButtonInfo button)
        {
            if (TabControl == null || TabControl.TabPages.Count == 0) return;
            int index = TabControl.SelectedTabPageIndex;
            if (button.ButtonType == TabButtonType.Prev && index > 0) TabControl.SelectedTabPageIndex = index - 1;
            if (button.ButtonType == TabButtonType.Next && index < TabControl.TabPages.Count - 1) TabControl.SelectedTabPageIndex = index + 1;
        }

        internal void RaiseHeaderButtonClick(TabButtonInfo button) { OnHeaderButtonClick(button); }
    }

    public partial class SkinTabControlViewInfo : BaseTabControlViewInfo
    {
        public SkinTabControlViewInfo(IXtraTab tabControl) : base(tabControl) { }
    }

    public partial class GraphicsInfo
    {
        private Graphics graphics;
        public Graphics Graphics { get { return graphics ?? (graphics = Graphics.FromImage(new Bitmap(1, 1))); } }
    }

    public partial class BaseTabHeaderViewInfo
    {
        private TabButtonsPanel buttons;
        public BaseTabHeaderViewInfo(BaseTabControlViewInfo viewInfo) { ViewInfo = viewInfo; GraphicsInfo = new GraphicsInfo(); }
        public BaseTabControlViewInfo ViewInfo { get; private set; }
        public GraphicsInfo GraphicsInfo { get; private set; }
        public TabButtonsPanel Buttons { get { return buttons ?? (buttons = CreateHeaderButtons()); } }

        protected virtual TabButtonsPanel CreateHeaderButtons() { return new TabButtonsPanel(ViewInfo); }

        protected virtual Size CalcButtonsSize(TabButtons buttons)
        {
            Buttons.CreateButtons(buttons);
            return Buttons.Buttons.Count == 0 ? Size.Empty : Buttons.CalcSize(GraphicsInfo.Graphics);
        }

    }

    public partial class SkinTabHeaderViewInfo : BaseTabHeaderViewInfo
    {
        public SkinTabHeaderViewInfo(BaseTabControlViewInfo viewInfo) : base(viewInfo) { }
    }
}
