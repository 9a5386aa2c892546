/*
 * Prepares a ChartControl for date-based XY charts. It applies the Light appearance and a palette,
 * then assigns a new XYDiagram. The diagram's X axis shows dates as month/day, and its Y axis uses
 * interlaced bands with dashed minor grid lines.
 */
using System;
using DevExpress.XtraCharts;

namespace VeldaBex.Concert.Reporting.Controls
{
	public class GeneralChartInitializer : ChartInitializer
	{
		public GeneralChartInitializer()
			: base()
		{

		}

		public GeneralChartInitializer(ChartInitializer previous)
			: base(previous)
		{
		}

		protected override void InitializeCore(ChartControl chartControl)
		{
			//Setup Appearance
			chartControl.AppearanceName = "Light";
			chartControl.PaletteName = "In A Fog";

			var diagram = new XYDiagram();

			diagram.AxisX.DateTimeOptions.Format = DateTimeFormat.Custom;
			// M/d prints month and day without leading zeros, so 5 March becomes 3/5.
			diagram.AxisX.DateTimeOptions.FormatString = "M/d";

			diagram.AxisX.Range.ScrollingRange.SideMarginsEnabled = false;
			diagram.AxisX.Range.SideMarginsEnabled = true;

			diagram.AxisX.Tickmarks.MinorVisible = false;

			diagram.AxisX.VisibleInPanesSerializable = "-1";

			// Major Y grid lines are hidden while minor ones stay visible and dashed.
			diagram.AxisY.GridLines.MinorLineStyle.DashStyle = DashStyle.Dash;
			diagram.AxisY.GridLines.MinorVisible = true;
			diagram.AxisY.GridLines.Visible = false;
			diagram.AxisY.Interlaced = true;
			diagram.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
			diagram.AxisY.Range.SideMarginsEnabled = true;

			diagram.AxisY.VisibleInPanesSerializable = "-1";

			diagram.DefaultPane.BorderVisible = false;

			chartControl.Diagram = diagram;
		}
	}
}
