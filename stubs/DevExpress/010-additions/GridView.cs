// Stand-in for an event of DevExpress.XtraGrid.Views.Grid.GridView (commercial, not available): declared,
// not raised by this stand-in.

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView
    {
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
    }
}
