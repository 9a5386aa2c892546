/*
 * Configures a DevExpress ChartControl for a bubble-style layout. It zeroes padding and margin,
 * hides the border and legend, and assigns a new XYDiagram in place of any existing one. Both axes
 * are hidden and given fixed ranges, so points sit in a constant frame instead of one rescaled to
 * the data.
 */
using System;
using DevExpress.XtraCharts;

namespace VeldaBex.Concert.Reporting.Controls
{
    public class BubbleChartInitializer : ChartInitializer
    {
        protected override void InitializeCore(ChartControl chartControl)
        {
            chartControl.Padding.All = 0;
            chartControl.Margin = new System.Windows.Forms.Padding(0);
            chartControl.AppearanceName = "Light";
            chartControl.PaletteName = "In A Fog";
            chartControl.BorderOptions.Visible = false;
            chartControl.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Right;
            chartControl.Legend.AlignmentVertical = LegendAlignmentVertical.Top;
            chartControl.Legend.Direction = LegendDirection.TopToBottom;
            // Legend placement is still set while hidden, so it appears at the top right if
            // Legend.Visible is later switched on.
            chartControl.Legend.Visible = false;

            var diagram = new XYDiagram();
            diagram.AxisX.Alignment = AxisAlignment.Zero;
            diagram.AxisX.GridLines.Visible = false;
            diagram.AxisX.GridSpacing = 5;
            diagram.AxisX.Visible = false;
            // With Auto off, the limits below stay fixed instead of following the data: X spans 0
            // to 50, and Y spans -50 to 50, symmetric around zero.
            diagram.AxisX.Range.Auto = false;
            diagram.AxisX.Range.SetMinMaxValues(0, 50);
            diagram.AxisY.GridLines.Visible = false;
            diagram.AxisY.GridSpacing = 5;
            diagram.AxisY.Alignment = AxisAlignment.Near;
            diagram.AxisY.Range.Auto = false;
            diagram.AxisY.Range.SetMinMaxValues(-50, 50);
            diagram.AxisY.Visible = false;
            // Rotated swaps the axes on screen, so X runs vertically and the zero-aligned X axis
            // sits in the horizontal middle of the -50 to 50 Y range.
            diagram.Rotated = true;
            diagram.DefaultPane.BorderVisible = false;
            chartControl.Diagram = diagram;
        }
    }
}
