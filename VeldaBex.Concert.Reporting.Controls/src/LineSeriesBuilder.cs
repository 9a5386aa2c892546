/*
 * Builds line series whose arguments use the DateTime scale, matching the DateTime type argument,
 * and whose values are numeric.
 */
using System;
using DevExpress.XtraCharts;
using VeldaBex.Concert.Reporting;

namespace VeldaBex.Concert.Reporting.Controls
{
    public class LineSeriesBuilder : GeneralSeriesBuilder<DateTime>
    {
        protected override Series CreateSeries(string name)
        {
            var series = new Series(name, ViewType.Line);
            series.ArgumentScaleType = ScaleType.DateTime;
            series.ValueScaleType = ScaleType.Numerical;
            return series;
        }
    }
}
