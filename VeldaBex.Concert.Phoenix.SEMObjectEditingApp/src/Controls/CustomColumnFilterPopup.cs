using System;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls {
    public delegate void CustomColumnFilterPopupEventHandler(object sender, CustomColumnFilterPopupEventArgs e);

    /// <summary>
    /// Arguments of the custom column filter popup: the column whose filter popup opens, the
    /// popup a handler supplies, and whether it handled the column.
    /// </summary>
    public class CustomColumnFilterPopupEventArgs : EventArgs
    {
        public CustomColumnFilterPopupEventArgs(GridColumn column)
        {
            Column = column;
        }

        public GridColumn Column { get; private set; }

        public ICustomColumnFilterPopup CustomPopup { get; set; }

        public bool Handled { get; set; }
    }
}
