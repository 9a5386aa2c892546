/*
 * Overrides point binding with the same mapping as PieSeriesBuilder: each item becomes a point
 * argument, its value the single point value, and the source pair goes into the point's Tag.
 */
using System.Linq;
using DevExpress.XtraCharts;
using VeldaBex.Concert.Common;

namespace VeldaBex.Concert.Reporting.Controls
{
    public class PieSeriesWithToolTipBuilder : PieSeriesBuilder
    {
        protected override void BindPoints(SeriesPointCollection points, ItemValueCollection<string, double> source)
        {
            points.AddRange(source.Select(p =>
            {
                var sPoint = new SeriesPoint(p.Item, new double[] { p.Value });
                sPoint.Tag = p;

                return sPoint;
            })
                .ToArray());
        }
    }
    
}
