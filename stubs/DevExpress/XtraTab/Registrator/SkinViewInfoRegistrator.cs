// Stand-in for DevExpress XtraTab.Registrator (commercial, not available): the factory of a tab control's view infos.
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab.Registrator
{
    public partial class BaseViewInfoRegistrator
    {
        public virtual BaseTabControlViewInfo CreateViewInfo(IXtraTab tabControl) { return new BaseTabControlViewInfo(tabControl); }
        public virtual BaseTabHeaderViewInfo CreateHeaderViewInfo(BaseTabControlViewInfo viewInfo) { return new BaseTabHeaderViewInfo(viewInfo); }
    }

    public partial class SkinViewInfoRegistrator : BaseViewInfoRegistrator
    {
        public override BaseTabControlViewInfo CreateViewInfo(IXtraTab tabControl) { return new SkinTabControlViewInfo(tabControl); }
        public override BaseTabHeaderViewInfo CreateHeaderViewInfo(BaseTabControlViewInfo viewInfo) { return new SkinTabHeaderViewInfo(viewInfo); }
    }
}
