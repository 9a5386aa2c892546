// Stand-in for DevExpress.XtraSplashScreen (commercial, not available): the code imports the namespace; this small type gives it a home.
namespace DevExpress.XtraSplashScreen
{
    public partial class SplashScreenManager { }
}
