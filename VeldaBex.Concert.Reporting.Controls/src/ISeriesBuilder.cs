using DevExpress.XtraCharts;
using VeldaBex.Concert.Common;

namespace VeldaBex.Concert.Reporting.Controls
{
    /// <summary>
    /// Builds chart series from item values.
    /// </summary>
    public interface ISeriesBuilder<TXPoint, TYPoint>
    {
        Series BuildSeries(string name, ItemValueCollection<TXPoint, TYPoint> source);

        Series[] BuildMultipleSeries(string[] name, ItemValueCollection<TXPoint, TYPoint> source);
    }
}
