// Stand-in for two events of DevExpress.XtraGrid.Views.Grid.GridView (commercial, not available): declared,
// not raised by this stand-in.
using System;

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView
    {
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event EventHandler StartSorting;
    }
}
