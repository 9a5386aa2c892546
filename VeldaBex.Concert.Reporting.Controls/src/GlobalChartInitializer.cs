/*
 * Applies chart-level settings only: zero padding and margin, an appearance, no border, and a
 * hidden legend centred above the plot and laid out left to right. The chart's diagram is left
 * untouched.
 */
using DevExpress.XtraCharts;

namespace VeldaBex.Concert.Reporting.Controls
{
    public class GlobalChartInitializer : ChartInitializer
    {
        protected override void  InitializeCore(DevExpress.XtraCharts.ChartControl chartControl)
        {
            chartControl.Padding.All = 0;
            chartControl.Margin = new System.Windows.Forms.Padding(0);
            chartControl.AppearanceName = "In A Fog";
            chartControl.BorderOptions.Visible = false;
            chartControl.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            chartControl.Legend.AlignmentVertical = LegendAlignmentVertical.TopOutside;
            chartControl.Legend.Direction = LegendDirection.LeftToRight;
            chartControl.Legend.Visible = false;
        }
    }
}
