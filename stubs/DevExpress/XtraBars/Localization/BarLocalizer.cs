// Stand-in for DevExpress XtraBars.Localization (commercial, not available): the bar string ids and the replaceable active localizer.
namespace DevExpress.XtraBars.Localization
{
    public enum BarString
    {
        None,
        RibbonToolbarMinimizeRibbon,
        RibbonToolbarMaximizeRibbon,
        MinimizeRibbonSuperTipHeader,
        MinimizeRibbonSuperTipText,
        MaximizeRibbonSuperTipHeader,
        MaximizeRibbonSuperTipText
    }

    public partial class BarLocalizer
    {
        private static BarLocalizer active;
        public static BarLocalizer Active { get { return active ?? (active = new BarLocalizer()); } set { active = value; } }
        public virtual string GetLocalizedString(BarString id) { return id.ToString(); }
    }
}
