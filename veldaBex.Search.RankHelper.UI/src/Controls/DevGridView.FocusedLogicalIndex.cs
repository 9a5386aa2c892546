using DevExpress.XtraGrid.Views.Grid;

namespace veldaBex.Search.RankHelper.UI.Controls
{
    public partial class DevGridView : GridView
    {
        /// <summary>
        /// Position of the focused row among the rows shown.
        /// </summary>
        public int FocusedLogicalIndex
        {
            get { return FocusedRowHandle; }
        }
    }
}
