// Stand-in for DevExpress.LookAndFeel.Design (commercial, not available): the code imports the namespace; this small type gives it a home.
namespace DevExpress.LookAndFeel.Design
{
    public partial class UserLookAndFeelDefault { }
}
