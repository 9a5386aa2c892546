// Stand-in for DevExpress.Utils helper namespaces (commercial, not available): the code imports them; these small types give them a home.
namespace DevExpress.Utils.Text
{
    public partial class StringPainter { }
}

namespace DevExpress.Utils.Serializing.Helpers
{
    public partial class XtraPropertyInfo { }
}
