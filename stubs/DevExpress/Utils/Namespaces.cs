// Stand-in for DevExpress.Utils helper namespaces and the splash-screen/look-and-feel design namespaces (commercial, not available): the code imports them; these small types give them a home.
namespace DevExpress.Utils.Text
{
    public partial class StringPainter { }
}

namespace DevExpress.Utils.Serializing.Helpers
{
    public partial class XtraPropertyInfo { }
}

namespace DevExpress.LookAndFeel.Design
{
    public partial class UserLookAndFeelDefault { }
}

namespace DevExpress.XtraSplashScreen
{
    public partial class SplashScreenManager { }
}
