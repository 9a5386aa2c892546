// Stand-in for DevExpress.XtraCharts.RectangleIndents, as ChartControl.Padding (commercial, not available): the indents between the chart's border and its diagram.
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    public class RectangleIndents
    {
        private readonly Control owner;
        internal RectangleIndents(Control owner) { this.owner = owner; }
        public int All
        {
            get { return owner.Padding.All; }
            set { owner.Padding = new Padding(value); }
        }
    }
}
