/*
 * Configures DevExpress pie series for string-to-double item/value pairs by overriding the
 * SeriesBuilder hooks. These hooks create the series, set the pie view, point label options and
 * series label layout, and add one point per source pair.
 */
using System;
using System.Linq;
using DevExpress.XtraCharts;
using VeldaBex.Concert.Common;

namespace VeldaBex.Concert.Reporting.Controls
{
    public class PieSeriesBuilder : SeriesBuilder<String, double>
    {
        protected override Series CreateSeries(string name)
        {
            Series series = new Series(name, ViewType.Pie);
            // Qualitative arguments treat each string item as its own slice category rather than
            // as a number or date.
            series.ArgumentScaleType = ScaleType.Qualitative;
            series.ValueScaleType = ScaleType.Numerical;
            return series;
        }

        protected override void InitializeSeriesView(SeriesViewBase view)
        {
            // The view must be a PieSeriesView; any other type makes pieView null and the next
            // line throws.
            var pieView = view as PieSeriesView;
            pieView.ExplodeMode = PieExplodeMode.UsePoints;
            pieView.Rotation = 0;
        }

        protected override void InitializePointOptions(PointOptions pointOptions)
        {
            var pieOption = pointOptions as PiePointOptions;
            // The raw value is shown and formatted as a percent with no decimals, so values are
            // expected as fractions: 0.25 displays as 25%.
            pieOption.PercentOptions.ValueAsPercent = false;
            pieOption.PointView = PointView.ArgumentAndValues;
            pieOption.ValueNumericOptions.Precision = 0;
            pieOption.ValueNumericOptions.Format = NumericFormat.Percent;
        }

        protected override void BindPoints(SeriesPointCollection points, ItemValueCollection<string, double> source)
        {
            points.AddRange(source.Select(p =>
            {
                // Each pair becomes one point with a single value. The source pair is kept in Tag
                // so code handling the point can reach the original item.
                var sPoint = new SeriesPoint(p.Item, new double[] { p.Value });
                sPoint.Tag = p;

                return sPoint;
            })
                .ToArray());
        }

        protected override void InitializeSeriesLabel(SeriesLabelBase seriesLabel)
        {

            PieSeriesLabel pieLabel = seriesLabel as PieSeriesLabel;
            pieLabel.FillStyle.FillMode = FillMode.Empty;
            pieLabel.LineLength = 5;
            pieLabel.LineStyle.DashStyle = DashStyle.Dash;
            pieLabel.LineVisible = true;
            pieLabel.Position = PieSeriesLabelPosition.TwoColumns;
            pieLabel.ResolveOverlappingMode = ResolveOverlappingMode.Default;
            pieLabel.ResolveOverlappingMinIndent = 5;

        }

    }

}
