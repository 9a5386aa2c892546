// Stand-in for DevExpress.XtraBars.BarSubItem.Popup (commercial, not available): declared, not raised.
using System;

namespace DevExpress.XtraBars
{
    public partial class BarSubItem
    {
        public event EventHandler Popup;
    }
}
