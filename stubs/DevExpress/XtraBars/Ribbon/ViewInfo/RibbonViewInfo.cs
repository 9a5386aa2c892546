// Stand-in for DevExpress XtraBars.Ribbon.ViewInfo (commercial, not available): bounds of the ribbon panel and its groups.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraBars.Ribbon.ViewInfo
{
    public partial class RibbonViewInfo
    {
        internal RibbonViewInfo(RibbonPanelViewInfo panel) { Panel = panel; }
        public RibbonPanelViewInfo Panel { get; private set; }
    }

    public partial class RibbonPanelViewInfo
    {
        internal RibbonPanelViewInfo(Rectangle bounds, List<RibbonPageGroupViewInfo> groups) { Bounds = bounds; Groups = groups; }
        public Rectangle Bounds { get; private set; }
        public List<RibbonPageGroupViewInfo> Groups { get; private set; }
    }

    public partial class RibbonPageGroupViewInfo
    {
        internal RibbonPageGroupViewInfo(Rectangle bounds) { Bounds = bounds; }
        public Rectangle Bounds { get; private set; }
    }
}
