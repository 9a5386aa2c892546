using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using VeldaBex.Concert.TrackingAnalysis.Common;

namespace VeldaBex.Concert.TrackingAnalysis.AnalysisApp.Controls
{
    /// <summary>
    /// A bar chart of report members: one series per value indicator, the argument indicator along
    /// the axis.
    /// </summary>
    public class TrackingAnalysisChartControl : UserControl
    {
        private readonly ChartControl chartControl;
        private AnalysisReportIndicator argument;
        private List<AnalysisReportIndicator> values = new List<AnalysisReportIndicator>();

        public TrackingAnalysisChartControl()
        {
            this.chartControl = new ChartControl();
            this.chartControl.Dock = DockStyle.Fill;
            this.Controls.Add(this.chartControl);
        }

        public object DataSource
        {
            get { return this.chartControl.DataSource; }
            set { this.chartControl.DataSource = value; }
        }

        public void SetArgumentAndValueList(AnalysisReportIndicator argumentIndicator, List<AnalysisReportIndicator> valueIndicators)
        {
            this.argument = argumentIndicator;
            this.values = valueIndicators ?? new List<AnalysisReportIndicator>();
        }

        /// <summary>
        /// Rebuilds the series over the members; the argument is each member's ArgumentMember.
        /// </summary>
        public void BindDataSource(List<AnalysisReportMember> members)
        {
            this.chartControl.Series.Clear();
            foreach (AnalysisReportIndicator indicator in this.values)
            {
                Series series = new Series(indicator.Description, ViewType.Bar);
                series.DataSource = members;
                series.ArgumentScaleType = ScaleType.Qualitative;
                series.ArgumentDataMember = "ArgumentMember";
                series.ValueDataMembers.AddRange(new[] { indicator.PropertyName });
                this.chartControl.Series.Add(series);
            }
            this.DataSource = members;
        }
    }
}
