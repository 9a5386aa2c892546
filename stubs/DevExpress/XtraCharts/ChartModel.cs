// Stand-in for DevExpress XtraCharts (commercial, not available): series, points, views, labels, axes and their option objects.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace DevExpress.XtraCharts
{
    public enum ViewType { Bar, StackedBar, FullStackedBar, Point, Bubble, Line, Spline, Area, StackedArea, FullStackedArea, Pie, Doughnut }
    public enum ScaleType { Qualitative, Numerical, DateTime, Auto }
    public enum AxisAlignment { Near, Far, Zero }
    public enum BarSeriesLabelPosition { Auto, Center, Top, TopInside, BottomInside }
    public enum BubbleLabelPosition { Center, Outside }
    public enum PieSeriesLabelPosition { Inside, Outside, TwoColumns, Radial, Tangent }
    public enum ChartTitleDockStyle { Top, Bottom, Left, Right }
    public enum DashStyle { Empty, Solid, Dash, Dot, DashDot, DashDotDot }
    public enum DateTimeFormat { ShortDate, LongDate, ShortTime, LongTime, General, MonthAndDay, MonthAndYear, QuarterAndYear, Custom }
    public enum DateTimeMeasurementUnit { Millisecond, Second, Minute, Hour, Day, Week, Month, Quarter, Year }
    public enum FillMode { Empty, Solid, Gradient, Hatch }
    public enum LegendAlignmentHorizontal { LeftOutside, Left, Center, Right, RightOutside }
    public enum LegendAlignmentVertical { TopOutside, Top, Center, Bottom, BottomOutside }
    public enum LegendDirection { TopToBottom, BottomToTop, LeftToRight, RightToLeft }
    public enum MarkerKind { Square, Diamond, Triangle, InvertedTriangle, Circle, Plus, Cross, Star, Pentagon, Hexagon }
    public enum NumericFormat { General, Scientific, FixedPoint, Currency, Percent, Number }
    public enum PieExplodeMode { None, All, MinValue, MaxValue, UsePoints, UseFilters, Others }
    public enum PointView { Argument, Values, ArgumentAndValues, SeriesName, SeriesNameAndValues, Undefined }
    public enum ResolveOverlappingMode { None, Default, HideOverlapped, JustifyAroundPoint, JustifyAllAroundPoint }
    public enum SeriesPointKey { Argument, Value_1, Value_2, Value_3, Value_4 }
    public enum SortingMode { None, Ascending, Descending }

    public partial class ChartElement : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class LineStyle : ChartElement
    {
        public LineStyle() { Thickness = 1; }
        public DashStyle DashStyle { get; set; }
        public int Thickness { get; set; }
    }

    public partial class PolygonGradientFillOptions : ChartElement
    {
        public Color Color2 { get; set; }
    }

    public partial class FillStyle : ChartElement
    {
        public FillMode FillMode { get; set; }
        public PolygonGradientFillOptions Options { get; set; }
    }

    public partial class NumericOptions : ChartElement
    {
        public NumericFormat Format { get; set; }
        public int Precision { get; set; }
        internal string FormatValue(double v)
        {
            switch (Format)
            {
                case NumericFormat.Percent: return v.ToString("P" + Precision, CultureInfo.CurrentCulture);
                case NumericFormat.Number: return v.ToString("N" + Precision, CultureInfo.CurrentCulture);
                case NumericFormat.FixedPoint: return v.ToString("F" + Precision, CultureInfo.CurrentCulture);
                case NumericFormat.Currency: return v.ToString("C" + Precision, CultureInfo.CurrentCulture);
                default: return v.ToString("G", CultureInfo.CurrentCulture);
            }
        }
    }

    public partial class DateTimeOptions : ChartElement
    {
        public DateTimeFormat Format { get; set; }
        public string FormatString { get; set; }
        internal string FormatValue(DateTime d) { return Format == DateTimeFormat.Custom && !string.IsNullOrEmpty(FormatString) ? d.ToString(FormatString, CultureInfo.CurrentCulture) : d.ToShortDateString(); }
    }

    public partial class PercentOptions : ChartElement
    {
        public bool ValueAsPercent { get; set; }
    }

    public partial class PointOptions : ChartElement
    {
        public PointOptions() { ArgumentDateTimeOptions = new DateTimeOptions(); ValueNumericOptions = new NumericOptions(); }
        public DateTimeOptions ArgumentDateTimeOptions { get; private set; }
        public NumericOptions ValueNumericOptions { get; private set; }
        public string Pattern { get; set; }
        public PointView PointView { get; set; }
    }

    public partial class PiePointOptions : PointOptions
    {
        public PiePointOptions() { PercentOptions = new PercentOptions(); }
        public PercentOptions PercentOptions { get; private set; }
    }

    public partial class MarkerOptions : ChartElement
    {
        public MarkerOptions() { Visible = true; Size = 8; }
        public Color Color { get; set; }
        public MarkerKind Kind { get; set; }
        public int Size { get; set; }
        public bool Visible { get; set; }
    }

    public partial class ElementBorder : ChartElement
    {
        public ElementBorder() { Visible = true; }
        public bool Visible { get; set; }
        public Color Color { get; set; }
    }

    public partial class SeriesLabelBase : ChartElement
    {
        public SeriesLabelBase() { Border = new ElementBorder(); FillStyle = new FillStyle(); LineStyle = new LineStyle(); LineVisible = true; }
        public ElementBorder Border { get; private set; }
        public FillStyle FillStyle { get; private set; }
        public LineStyle LineStyle { get; private set; }
        public bool Visible { get; set; }
        public bool LineVisible { get; set; }
        public int LineLength { get; set; }
        public bool Antialiasing { get; set; }
        public int ResolveOverlappingMinIndent { get; set; }
        public ResolveOverlappingMode ResolveOverlappingMode { get; set; }
        public Font Font { get; set; }
        public Color TextColor { get; set; }
    }

    public partial class PointSeriesLabel : SeriesLabelBase
    {
        public int Angle { get; set; }
    }

    public partial class BubbleSeriesLabel : PointSeriesLabel
    {
        public int IndentFromMarker { get; set; }
        public BubbleLabelPosition Position { get; set; }
    }

    public partial class BarSeriesLabel : SeriesLabelBase
    {
        public BarSeriesLabelPosition Position { get; set; }
    }

    public partial class SideBySideBarSeriesLabel : BarSeriesLabel { }

    public partial class PieSeriesLabel : SeriesLabelBase
    {
        public PieSeriesLabelPosition Position { get; set; }
    }

    public partial class SeriesViewBase : ChartElement
    {
        public Color Color { get; set; }
        internal virtual ViewType Kind { get { return ViewType.Point; } }
        internal virtual SeriesLabelBase CreateLabel() { return new PointSeriesLabel(); }
    }

    public partial class XYDiagramSeriesViewBase : SeriesViewBase
    {
        public SecondaryAxisY AxisY { get; set; }
    }

    public partial class PointSeriesView : XYDiagramSeriesViewBase
    {
        public PointSeriesView() { PointMarkerOptions = new MarkerOptions(); }
        public MarkerOptions PointMarkerOptions { get; private set; }
    }

    public partial class BubbleSeriesView : PointSeriesView
    {
        public BubbleSeriesView() { MaxSize = 0.9; MinSize = 0.3; }
        public double MaxSize { get; set; }
        public double MinSize { get; set; }
        internal override ViewType Kind { get { return ViewType.Bubble; } }
        internal override SeriesLabelBase CreateLabel() { return new BubbleSeriesLabel(); }
    }

    public partial class LineSeriesView : PointSeriesView
    {
        public LineSeriesView() { LineMarkerOptions = new MarkerOptions(); LineStyle = new LineStyle(); }
        public MarkerOptions LineMarkerOptions { get; private set; }
        public LineStyle LineStyle { get; private set; }
        internal override ViewType Kind { get { return ViewType.Line; } }
    }

    public partial class AreaSeriesView : LineSeriesView
    {
        public AreaSeriesView() { FillStyle = new FillStyle(); MarkerOptions = new MarkerOptions { Visible = false }; Transparency = 135; }
        public FillStyle FillStyle { get; private set; }
        public MarkerOptions MarkerOptions { get; private set; }
        public byte Transparency { get; set; }
        internal override ViewType Kind { get { return ViewType.Area; } }
    }

    public partial class FullStackedAreaSeriesView : AreaSeriesView
    {
        internal override ViewType Kind { get { return ViewType.FullStackedArea; } }
    }

    public partial class BarSeriesView : XYDiagramSeriesViewBase
    {
        public BarSeriesView() { FillStyle = new FillStyle(); BarWidth = 0.6; }
        public FillStyle FillStyle { get; private set; }
        public double BarWidth { get; set; }
        internal override ViewType Kind { get { return ViewType.Bar; } }
        internal override SeriesLabelBase CreateLabel() { return new SideBySideBarSeriesLabel(); }
    }

    public partial class SideBySideBarSeriesView : BarSeriesView { }

    public partial class PieSeriesViewBase : SeriesViewBase
    {
        public PieSeriesViewBase() { ExplodedPoints = new SeriesPointCollection(null); }
        public SeriesPointCollection ExplodedPoints { get; private set; }
        public PieExplodeMode ExplodeMode { get; set; }
        public int Rotation { get; set; }
        internal override ViewType Kind { get { return ViewType.Pie; } }
        internal override SeriesLabelBase CreateLabel() { return new PieSeriesLabel(); }
    }

    public partial class PieSeriesView : PieSeriesViewBase { }

    public partial class SeriesPoint : ChartElement
    {
        public SeriesPoint() { Values = new double[] { 0 }; }
        public SeriesPoint(object argument, params object[] values) { Argument = argument; Values = values.Select(ToDouble).ToArray(); }
        public SeriesPoint(object argument, params double[] values) { Argument = argument; Values = values; }
        public SeriesPoint(double argument, params double[] values) : this((object)argument, values) { }
        public SeriesPoint(DateTime argument, params double[] values) : this((object)argument, values) { }

        public object Argument { get; set; }
        public double[] Values { get; set; }
        public object Tag { get; set; }
        public Color Color { get; set; }
        public bool IsEmpty { get { return Values == null || Values.Length == 0; } }
        public double NumericalArgument { get { return ToDouble(Argument); } }
        public DateTime DateTimeArgument { get { return Argument is DateTime ? (DateTime)Argument : Convert.ToDateTime(Argument, CultureInfo.CurrentCulture); } }
        public double GetValue(int index) { return Values != null && index < Values.Length ? Values[index] : 0; }

        internal static double ToDouble(object value)
        {
            if (value == null || value == DBNull.Value) return 0;
            if (value is DateTime) return ((DateTime)value).ToOADate();
            try { return Convert.ToDouble(value, CultureInfo.CurrentCulture); }
            catch (FormatException) { return 0; }
            catch (InvalidCastException) { return 0; }
        }
    }

    public partial class SeriesPointCollection : List<SeriesPoint>
    {
        private readonly Series owner;
        internal SeriesPointCollection(Series owner) { this.owner = owner; }
        public new void Add(SeriesPoint point) { base.Add(point); Changed(); }
        public void AddRange(SeriesPoint[] points) { base.AddRange(points); Changed(); }
        public new void Clear() { base.Clear(); Changed(); }
        public new void Remove(SeriesPoint point) { base.Remove(point); Changed(); }
        private void Changed() { if (owner != null) owner.Invalidate(); }
    }

    public partial class ValueDataMemberCollection : List<string>
    {
        public void AddRange(string[] members) { base.AddRange(members); }
    }

    public class Series : ChartElement
    {
        private SeriesViewBase view;
        private PointOptions legendPointOptions;
        internal ChartControl chart;

        public Series() : this(string.Empty, ViewType.Point) { }
        public Series(string name, ViewType viewType)
        {
            Name = name;
            Points = new SeriesPointCollection(this);
            ValueDataMembers = new ValueDataMemberCollection();
            PointOptions = new PointOptions();
            ArgumentScaleType = ScaleType.Auto;
            ShowInLegend = true;
            Visible = true;
            View = CreateView(viewType);
            Label = view.CreateLabel();
        }

        public string Name { get; set; }
        public string LegendText { get; set; }
        public bool ShowInLegend { get; set; }
        public bool Visible { get; set; }
        public object Tag { get; set; }
        public SeriesPointCollection Points { get; private set; }
        public object DataSource { get; set; }
        public string ArgumentDataMember { get; set; }
        public ValueDataMemberCollection ValueDataMembers { get; private set; }
        public ScaleType ArgumentScaleType { get; set; }
        public ScaleType ValueScaleType { get; set; }
        public PointOptions PointOptions { get; set; }
        public PointOptions LegendPointOptions
        {
            get { return legendPointOptions ?? (legendPointOptions = new PointOptions()); }
            set { legendPointOptions = value; }
        }
        public SeriesLabelBase Label { get; set; }
        public SortingMode SeriesPointsSorting { get; set; }
        public SeriesPointKey SeriesPointsSortingKey { get; set; }

        public SeriesViewBase View
        {
            get { return view; }
            set { view = value ?? new PointSeriesView(); Invalidate(); }
        }

        internal static SeriesViewBase CreateView(ViewType type)
        {
            switch (type)
            {
                case ViewType.Bar: case ViewType.StackedBar: case ViewType.FullStackedBar: return new SideBySideBarSeriesView();
                case ViewType.Bubble: return new BubbleSeriesView();
                case ViewType.Line: case ViewType.Spline: return new LineSeriesView();
                case ViewType.Area: case ViewType.StackedArea: return new AreaSeriesView();
                case ViewType.FullStackedArea: return new FullStackedAreaSeriesView();
                case ViewType.Pie: case ViewType.Doughnut: return new PieSeriesView();
                default: return new PointSeriesView();
            }
        }

        internal IEnumerable<SeriesPoint> GetPoints()
        {
            IEnumerable<SeriesPoint> points = Points;
            System.Collections.IEnumerable data = DataSource == null ? null : System.Windows.Forms.ListBindingHelper.GetList(DataSource) as System.Collections.IEnumerable;
            if (data != null && !string.IsNullOrEmpty(ArgumentDataMember) && ValueDataMembers.Count > 0)
            {
                var list = new List<SeriesPoint>();
                foreach (object item in data)
                {
                    PropertyDescriptorCollection props = TypeDescriptor.GetProperties(item);
                    PropertyDescriptor arg = props.Find(ArgumentDataMember, true);
                    if (arg == null) continue;
                    list.Add(new SeriesPoint(arg.GetValue(item), ValueDataMembers.Select(m => { PropertyDescriptor p = props.Find(m, true); return p == null ? null : p.GetValue(item); }).ToArray()) { Tag = item });
                }
                points = list;
            }
            if (SeriesPointsSorting != SortingMode.None)
            {
                Func<SeriesPoint, double> key = p => SeriesPointsSortingKey == SeriesPointKey.Argument ? p.NumericalArgument : p.GetValue((int)SeriesPointsSortingKey - 1);
                points = SeriesPointsSorting == SortingMode.Ascending ? points.OrderBy(key) : points.OrderByDescending(key);
            }
            return points;
        }

        internal void Invalidate() { if (chart != null) chart.Invalidate(); }
        public override string ToString() { return Name; }
    }

    public partial class SeriesCollection : List<Series>
    {
        private readonly ChartControl chart;
        internal SeriesCollection(ChartControl chart) { this.chart = chart; }
        public new int Add(Series series) { series.chart = chart; base.Add(series); chart.Invalidate(); return Count - 1; }
        public void AddRange(Series[] series) { foreach (Series s in series) Add(s); }
        public new void Clear() { base.Clear(); chart.Invalidate(); }
        public new void Remove(Series series) { base.Remove(series); chart.Invalidate(); }
        public Series this[string name] { get { return this.FirstOrDefault(s => s.Name == name); } }
    }

    public partial class SeriesTemplate : ChartElement
    {
        public SeriesTemplate() { PointOptions = new PointOptions(); }
        public SeriesLabelBase Label { get; set; }
        public SeriesViewBase View { get; set; }
        public PointOptions PointOptions { get; private set; }
    }

    public class Palette : List<Color>
    {
        public Palette(string name, params Color[] colors) { Name = name; AddRange(colors); }
        public string Name { get; private set; }
        public new PaletteEntry this[int index] { get { return new PaletteEntry(base[index]); } }
    }

    public partial class PaletteRepository
    {
        private static readonly Color[] DefaultColors = { Color.SteelBlue, Color.DarkOrange, Color.ForestGreen, Color.Firebrick, Color.MediumPurple, Color.SaddleBrown, Color.HotPink, Color.Gray, Color.Olive, Color.DarkCyan };
        private readonly Dictionary<string, Palette> palettes = new Dictionary<string, Palette>();
        public Palette this[string name]
        {
            get
            {
                Palette p;
                if (!palettes.TryGetValue(name ?? string.Empty, out p)) palettes[name ?? string.Empty] = p = new Palette(name, DefaultColors);
                return p;
            }
        }
    }

    public partial class ChartTitle : ChartElement
    {
        public ChartTitle() { Visible = true; Font = new Font("Tahoma", 12f); TextColor = Color.Black; }
        public string Text { get; set; }
        public Font Font { get; set; }
        public Color TextColor { get; set; }
        public bool Visible { get; set; }
        public bool Antialiasing { get; set; }
        public ChartTitleDockStyle Dock { get; set; }
        public StringAlignment Alignment { get; set; }
    }

    public partial class ChartTitleCollection : List<ChartTitle>
    {
        public void AddRange(ChartTitle[] titles) { base.AddRange(titles); }
    }

    public partial class Margins
    {
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }

    public partial class Legend : ChartElement
    {
        public Legend() { Visible = true; Border = new ElementBorder(); Margins = new Margins(); AlignmentHorizontal = LegendAlignmentHorizontal.RightOutside; }
        public bool Visible { get; set; }
        public ElementBorder Border { get; private set; }
        public Margins Margins { get; private set; }
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; }
        public LegendAlignmentVertical AlignmentVertical { get; set; }
        public LegendDirection Direction { get; set; }
        public bool EquallySpacedItems { get; set; }
    }

    public partial class ConstantLine : ChartElement
    {
        public ConstantLine() { LineStyle = new LineStyle(); Title = new ConstantLineTitle(); ShowInLegend = true; Visible = true; }
        public ConstantLine(string name) : this() { Name = name; Title.Text = name; }
        public ConstantLine(string name, object axisValue) : this(name) { AxisValue = axisValue; }
        public string Name { get; set; }
        public object AxisValue { get; set; }
        public LineStyle LineStyle { get; private set; }
        public ConstantLineTitle Title { get; private set; }
        public bool ShowInLegend { get; set; }
        public bool Visible { get; set; }
        public Color Color { get; set; }
    }

    public partial class ConstantLineTitle : ChartElement
    {
        public ConstantLineTitle() { Visible = true; Font = new Font("Tahoma", 8f); }
        public string Text { get; set; }
        public Font Font { get; set; }
        public bool Antialiasing { get; set; }
        public bool Visible { get; set; }
        public Color TextColor { get; set; }
    }

    public partial class ConstantLineCollection : List<ConstantLine>
    {
        public void AddRange(ConstantLine[] lines) { base.AddRange(lines); }
    }
}
