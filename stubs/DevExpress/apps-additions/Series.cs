// Stand-in for DevExpress.XtraCharts.Series.LegendPointOptions (commercial, not available): the point format of the legend entries.
namespace DevExpress.XtraCharts
{
    public partial class Series
    {
        private PointOptions legendPointOptions;
        public PointOptions LegendPointOptions
        {
            get { return legendPointOptions ?? (legendPointOptions = new PointOptions()); }
            set { legendPointOptions = value; }
        }
    }
}
