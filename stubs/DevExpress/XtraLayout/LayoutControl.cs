// Stand-in for DevExpress XtraLayout (commercial, not available): the namespaces the code imports; no layout type is used.
namespace DevExpress.XtraLayout
{
    public partial class LayoutControl : System.Windows.Forms.Control { }
}

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never }
}
