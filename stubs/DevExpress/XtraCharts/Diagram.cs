// Stand-in for DevExpress XtraCharts diagrams (commercial, not available): XY diagram, axes, ranges and coordinates.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraCharts
{
    public partial class Diagram : ChartElement { }

    public partial class SimpleDiagram : Diagram { }

    public partial class XYDiagramPane : ChartElement
    {
        public XYDiagramPane() { BorderVisible = true; }
        public bool BorderVisible { get; set; }
        public Color BackColor { get; set; }
    }

    public partial class ControlCoordinates
    {
        internal ControlCoordinates(Point point, bool visible) { Point = point; Visibility = visible ? ControlCoordinatesVisibility.Visible : ControlCoordinatesVisibility.Hidden; }
        public Point Point { get; private set; }
        public ControlCoordinatesVisibility Visibility { get; private set; }
    }

    public enum ControlCoordinatesVisibility { Visible, Hidden, Undefined }

    public partial class XYDiagram : Diagram
    {
        internal Func<object, double, Point?> mapper;

        public XYDiagram()
        {
            AxisX = new AxisX();
            AxisY = new AxisY();
            DefaultPane = new XYDiagramPane();
            SecondaryAxesY = new SecondaryAxisYCollection();
        }

        public AxisX AxisX { get; private set; }
        public AxisY AxisY { get; private set; }
        public XYDiagramPane DefaultPane { get; private set; }
        public SecondaryAxisYCollection SecondaryAxesY { get; private set; }
        public bool Rotated { get; set; }
        public bool EnableAxisXScrolling { get; set; }
        public bool EnableAxisYScrolling { get; set; }

        public ControlCoordinates DiagramToPoint(object argument, double value)
        {
            Point? p = mapper == null ? null : mapper(argument, value);
            return new ControlCoordinates(p ?? Point.Empty, p.HasValue);
        }

        public ControlCoordinates DiagramToPoint(double argument, double value) { return DiagramToPoint((object)argument, value); }
        public ControlCoordinates DiagramToPoint(DateTime argument, double value) { return DiagramToPoint((object)argument, value); }
    }

    public partial class SecondaryAxisYCollection : List<SecondaryAxisY>
    {
        public void AddRange(SecondaryAxisY[] axes) { base.AddRange(axes); }
    }

    public partial class AxisRange : ChartElement
    {
        public AxisRange() { Auto = true; SideMarginsEnabled = true; ScrollingRange = new ScrollingRange(); }
        public bool Auto { get; set; }
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        public double MinValueInternal { get { return SeriesPoint.ToDouble(MinValue); } set { MinValue = value; } }
        public double MaxValueInternal { get { return SeriesPoint.ToDouble(MaxValue); } set { MaxValue = value; } }
        public bool SideMarginsEnabled { get; set; }
        public ScrollingRange ScrollingRange { get; private set; }
        public void SetMinMaxValues(object minValue, object maxValue) { MinValue = minValue; MaxValue = maxValue; Auto = false; }
        public void SetInternalMinMaxValues(double min, double max) { SetMinMaxValues(min, max); }
    }

    public partial class ScrollingRange : ChartElement
    {
        public bool SideMarginsEnabled { get; set; }
    }

    public partial class GridLines : ChartElement
    {
        public GridLines() { LineStyle = new LineStyle(); MinorLineStyle = new LineStyle(); }
        public bool Visible { get; set; }
        public bool MinorVisible { get; set; }
        public Color Color { get; set; }
        public LineStyle LineStyle { get; private set; }
        public LineStyle MinorLineStyle { get; private set; }
    }

    public partial class Tickmarks : ChartElement
    {
        public Tickmarks() { Visible = true; }
        public bool Visible { get; set; }
        public bool MinorVisible { get; set; }
    }

    public partial class AxisTitle : ChartElement
    {
        public AxisTitle() { Font = new Font("Tahoma", 9f); }
        public string Text { get; set; }
        public bool Visible { get; set; }
        public Font Font { get; set; }
        public Color TextColor { get; set; }
        public StringAlignment Alignment { get; set; }
        public bool Antialiasing { get; set; }
    }

    public partial class AxisLabel : ChartElement
    {
        public AxisLabel() { Visible = true; }
        public string BeginText { get; set; }
        public string EndText { get; set; }
        public bool Visible { get; set; }
        public int Angle { get; set; }
        public Font Font { get; set; }
    }

    public partial class AxisBase : ChartElement
    {
        public AxisBase()
        {
            Range = new AxisRange(); GridLines = new GridLines(); Tickmarks = new Tickmarks(); Title = new AxisTitle(); Label = new AxisLabel();
            NumericOptions = new NumericOptions(); DateTimeOptions = new DateTimeOptions(); ConstantLines = new ConstantLineCollection();
            Visible = true; Thickness = 1; Color = Color.Gray;
        }
        public AxisAlignment Alignment { get; set; }
        public AxisRange Range { get; private set; }
        public GridLines GridLines { get; private set; }
        public Tickmarks Tickmarks { get; private set; }
        public AxisTitle Title { get; private set; }
        public AxisLabel Label { get; private set; }
        public NumericOptions NumericOptions { get; private set; }
        public DateTimeOptions DateTimeOptions { get; private set; }
        public ConstantLineCollection ConstantLines { get; private set; }
        public DateTimeMeasurementUnit DateTimeGridAlignment { get; set; }
        public DateTimeMeasurementUnit DateTimeMeasureUnit { get; set; }
        public int GridSpacing { get; set; }
        public bool GridSpacingAuto { get; set; }
        public int MinorCount { get; set; }
        public bool Visible { get; set; }
        public string VisibleInPanesSerializable { get; set; }
        public Color Color { get; set; }
        public int Thickness { get; set; }
        public bool Interlaced { get; set; }
        public bool Logarithmic { get; set; }
        public bool Reverse { get; set; }
    }

    public partial class AxisX : AxisBase { }

    public partial class AxisYBase : AxisBase { }

    public partial class AxisY : AxisYBase
    {
        public AxisY() { GridLines.Visible = true; }
    }

    public partial class SecondaryAxisY : AxisYBase
    {
        public SecondaryAxisY() { }
        public SecondaryAxisY(string name) { Name = name; }
        public string Name { get; set; }
    }

    public partial class BorderOptions : ChartElement
    {
        public BorderOptions() { Visible = true; }
        public bool Visible { get; set; }
        public Color Color { get; set; }
    }
}
