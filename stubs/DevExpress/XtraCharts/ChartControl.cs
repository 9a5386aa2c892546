// Stand-in for DevExpress XtraCharts ChartControl (commercial, not available): draws its series with GDI+ (bar, line, area, point, bubble, pie) and raises hot-track events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    public partial class ChartHitInfo
    {
        public Series Series { get; internal set; }
        public SeriesPoint SeriesPoint { get; internal set; }
        public bool InSeries { get { return Series != null; } }
        public bool InSeriesLabel { get; internal set; }
        public bool InChart { get; internal set; }
        public bool InDiagram { get; internal set; }
        public bool InLegend { get; internal set; }
    }

    public partial class HotTrackEventArgs : EventArgs
    {
        public HotTrackEventArgs(object obj, object additionalObject, ChartHitInfo hitInfo) { Object = obj; AdditionalObject = additionalObject; HitInfo = hitInfo; }
        public object Object { get; private set; }
        public object AdditionalObject { get; private set; }
        public ChartHitInfo HitInfo { get; private set; }
        public bool Cancel { get; set; }
    }
    public delegate void HotTrackEventHandler(object sender, HotTrackEventArgs e);

    public partial class CustomPaintEventArgs : EventArgs
    {
        public CustomPaintEventArgs(Graphics graphics, Rectangle bounds) { Graphics = graphics; Bounds = bounds; }
        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
    }
    public delegate void CustomPaintEventHandler(object sender, CustomPaintEventArgs e);

    public partial class SeriesDrawOptions
    {
        public Color Color { get; set; }
    }

    public partial class CustomDrawSeriesPointEventArgs : EventArgs
    {
        public CustomDrawSeriesPointEventArgs(Series series, SeriesPoint point, SeriesDrawOptions options, string labelText) { Series = series; SeriesPoint = point; SeriesDrawOptions = options; LabelText = labelText; }
        public Series Series { get; private set; }
        public SeriesPoint SeriesPoint { get; private set; }
        public SeriesDrawOptions SeriesDrawOptions { get; private set; }
        public string LabelText { get; set; }
    }
    public delegate void CustomDrawSeriesPointEventHandler(object sender, CustomDrawSeriesPointEventArgs e);

    public class ChartControl : Control, ISupportInitialize
    {
        private Diagram diagram;
        private readonly List<KeyValuePair<RectangleF, ChartHitInfo>> hitAreas = new List<KeyValuePair<RectangleF, ChartHitInfo>>();
        private ChartHitInfo hot;
        private RectangleIndents padding;

        public ChartControl()
        {
            Series = new SeriesCollection(this);
            SeriesTemplate = new SeriesTemplate();
            Titles = new ChartTitleCollection();
            Legend = new Legend();
            BorderOptions = new BorderOptions();
            PaletteRepository = new PaletteRepository();
            PaletteName = "Default";
            BackColor = Color.White;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Size = new Size(300, 200);
        }

        public SeriesCollection Series { get; private set; }
        public SeriesTemplate SeriesTemplate { get; private set; }
        public ChartTitleCollection Titles { get; private set; }
        public Legend Legend { get; private set; }
        public BorderOptions BorderOptions { get; private set; }
        public PaletteRepository PaletteRepository { get; private set; }
        public string PaletteName { get; set; }
        public string AppearanceName { get; set; }
        public object DataSource { get; set; }
        public new RectangleIndents Padding { get { return padding ?? (padding = new RectangleIndents(this)); } }

        public Series[] SeriesSerializable
        {
            get { return Series.ToArray(); }
            set { Series.Clear(); if (value != null) Series.AddRange(value); }
        }

        public Diagram Diagram
        {
            get
            {
                if (diagram == null && Series.Any(s => !(s.View is PieSeriesViewBase))) diagram = new XYDiagram();
                return diagram;
            }
            set { diagram = value; Invalidate(); }
        }

        public event HotTrackEventHandler ObjectHotTracked;
        public event HotTrackEventHandler ObjectSelected;
        public event CustomPaintEventHandler CustomPaint;
        public event CustomDrawSeriesPointEventHandler CustomDrawSeriesPoint;

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }
        public void RefreshData() { Invalidate(); }

        public ChartHitInfo CalcHitInfo(Point point)
        {
            foreach (var area in hitAreas) if (area.Key.Contains(point)) return area.Value;
            return new ChartHitInfo { InChart = ClientRectangle.Contains(point) };
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            ChartHitInfo hit = CalcHitInfo(e.Location);
            if (hit.SeriesPoint == (hot == null ? null : hot.SeriesPoint) && hit.Series == (hot == null ? null : hot.Series)) return;
            hot = hit;
            if (ObjectHotTracked != null) ObjectHotTracked(this, new HotTrackEventArgs((object)hit.Series ?? this, hit.SeriesPoint, hit));
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            ChartHitInfo hit = CalcHitInfo(e.Location);
            if (ObjectSelected != null) ObjectSelected(this, new HotTrackEventArgs((object)hit.Series ?? this, hit.SeriesPoint, hit));
        }

        private Color SeriesColor(int index, Series s)
        {
            if (!s.View.Color.IsEmpty) return s.View.Color;
            Palette palette = PaletteRepository[PaletteName];
            return palette.Count == 0 ? Color.SteelBlue : palette[index % palette.Count];
        }

        private Color PointColor(Series s, SeriesPoint p, Color baseColor)
        {
            if (!p.Color.IsEmpty) baseColor = p.Color;
            if (CustomDrawSeriesPoint == null) return baseColor;
            var e = new CustomDrawSeriesPointEventArgs(s, p, new SeriesDrawOptions { Color = baseColor }, null);
            CustomDrawSeriesPoint(this, e);
            return e.SeriesDrawOptions.Color;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            hitAreas.Clear();
            Rectangle area = ClientRectangle;
            if (BorderOptions.Visible) g.DrawRectangle(Pens.Gray, 0, 0, Width - 1, Height - 1);
            area.Inflate(-6, -6);
            foreach (ChartTitle title in Titles.Where(t => t.Visible && !string.IsNullOrEmpty(t.Text)))
            {
                SizeF size = g.MeasureString(title.Text, title.Font);
                using (var brush = new SolidBrush(title.TextColor.IsEmpty ? Color.Black : title.TextColor))
                {
                    if (title.Dock == ChartTitleDockStyle.Left)
                    {
                        var state = g.Save();
                        g.TranslateTransform(area.Left, area.Top + area.Height / 2 + size.Width / 2);
                        g.RotateTransform(-90);
                        g.DrawString(title.Text, title.Font, brush, 0, 0);
                        g.Restore(state);
                        area = new Rectangle(area.Left + (int)size.Height + 2, area.Top, area.Width - (int)size.Height - 2, area.Height);
                    }
                    else
                    {
                        g.DrawString(title.Text, title.Font, brush, area.Left + (area.Width - size.Width) / 2, area.Top);
                        area = new Rectangle(area.Left, area.Top + (int)size.Height + 2, area.Width, area.Height - (int)size.Height - 2);
                    }
                }
            }
            List<Series> visible = Series.Where(s => s.Visible).ToList();
            var legendItems = new List<KeyValuePair<string, Color>>();
            if (visible.Count > 0 && visible.All(s => s.View is PieSeriesViewBase)) legendItems = PieLegend(visible);
            else for (int i = 0; i < visible.Count; i++) if (visible[i].ShowInLegend) legendItems.Add(new KeyValuePair<string, Color>(visible[i].LegendText ?? visible[i].Name, SeriesColor(Series.IndexOf(visible[i]), visible[i])));
            if (Legend.Visible && legendItems.Count > 0) area = DrawLegend(g, area, legendItems);
            if (visible.Count > 0 && visible.All(s => s.View is PieSeriesViewBase)) DrawPies(g, area, visible);
            else if (visible.Count > 0) DrawXY(g, area, visible);
            if (CustomPaint != null) CustomPaint(this, new CustomPaintEventArgs(g, ClientRectangle));
        }

        private List<KeyValuePair<string, Color>> PieLegend(List<Series> pies)
        {
            var items = new List<KeyValuePair<string, Color>>();
            Palette palette = PaletteRepository[PaletteName];
            int i = 0;
            foreach (SeriesPoint p in pies[0].GetPoints()) items.Add(new KeyValuePair<string, Color>(Convert.ToString(p.Argument), PointColor(pies[0], p, palette[i++ % palette.Count])));
            return items;
        }

        private Rectangle DrawLegend(Graphics g, Rectangle area, List<KeyValuePair<string, Color>> items)
        {
            Font font = Font;
            bool horizontal = Legend.Direction == LegendDirection.LeftToRight || Legend.Direction == LegendDirection.RightToLeft;
            int itemHeight = font.Height + 4;
            int maxText = (int)items.Max(i => g.MeasureString(i.Key ?? string.Empty, font).Width);
            if (horizontal)
            {
                bool top = Legend.AlignmentVertical == LegendAlignmentVertical.Top || Legend.AlignmentVertical == LegendAlignmentVertical.TopOutside;
                int y = top ? area.Top : area.Bottom - itemHeight;
                int x = area.Left;
                foreach (var item in items) { DrawLegendItem(g, font, item, x, y); x += maxText + 24; }
                return top ? new Rectangle(area.Left, area.Top + itemHeight, area.Width, area.Height - itemHeight) : new Rectangle(area.Left, area.Top, area.Width, area.Height - itemHeight);
            }
            int width = maxText + 24;
            int lx = area.Right - width;
            int ly = Legend.AlignmentVertical == LegendAlignmentVertical.Bottom || Legend.AlignmentVertical == LegendAlignmentVertical.BottomOutside ? area.Bottom - itemHeight * items.Count : area.Top;
            foreach (var item in items) { DrawLegendItem(g, font, item, lx, ly); ly += itemHeight; }
            return new Rectangle(area.Left, area.Top, area.Width - width - 4, area.Height);
        }

        private static void DrawLegendItem(Graphics g, Font font, KeyValuePair<string, Color> item, int x, int y)
        {
            using (var brush = new SolidBrush(item.Value)) g.FillRectangle(brush, x, y + 2, 12, 12);
            g.DrawString(item.Key ?? string.Empty, font, Brushes.Black, x + 16, y);
        }

        private void DrawPies(Graphics g, Rectangle area, List<Series> pies)
        {
            int w = area.Width / pies.Count;
            Palette palette = PaletteRepository[PaletteName];
            for (int si = 0; si < pies.Count; si++)
            {
                Series s = pies[si];
                var pieView = (PieSeriesViewBase)s.View;
                int size = Math.Max(10, Math.Min(w, area.Height) - 20);
                var rect = new Rectangle(area.Left + si * w + (w - size) / 2, area.Top + (area.Height - size) / 2, size, size);
                List<SeriesPoint> points = s.GetPoints().ToList();
                double total = points.Sum(p => Math.Abs(p.GetValue(0)));
                if (total <= 0) continue;
                float start = pieView.Rotation - 90;
                for (int i = 0; i < points.Count; i++)
                {
                    float sweep = (float)(Math.Abs(points[i].GetValue(0)) / total * 360);
                    Rectangle r = rect;
                    if (pieView.ExplodedPoints.Contains(points[i]))
                    {
                        double mid = (start + sweep / 2) * Math.PI / 180;
                        r.Offset((int)(Math.Cos(mid) * 8), (int)(Math.Sin(mid) * 8));
                    }
                    using (var brush = new SolidBrush(PointColor(s, points[i], palette[i % palette.Count]))) g.FillPie(brush, r, start, sweep);
                    g.DrawPie(Pens.White, r, start, sweep);
                    hitAreas.Add(new KeyValuePair<RectangleF, ChartHitInfo>(PieSliceBounds(r, start, sweep), new ChartHitInfo { Series = s, SeriesPoint = points[i], InChart = true }));
                    if (s.Label != null && s.Label.Visible)
                    {
                        double mid = (start + sweep / 2) * Math.PI / 180;
                        string text = ((PiePointOptions)(s.PointOptions as PiePointOptions ?? new PiePointOptions())).PercentOptions.ValueAsPercent ? (points[i].GetValue(0) / total).ToString("P0") : s.PointOptions.ValueNumericOptions.FormatValue(points[i].GetValue(0));
                        g.DrawString(text, Font, Brushes.Black, (float)(r.Left + r.Width / 2 + Math.Cos(mid) * r.Width * 0.35) - 10, (float)(r.Top + r.Height / 2 + Math.Sin(mid) * r.Height * 0.35) - 6);
                    }
                    start += sweep;
                }
            }
        }

        private static RectangleF PieSliceBounds(Rectangle r, float start, float sweep)
        {
            double mid = (start + sweep / 2) * Math.PI / 180;
            float cx = (float)(r.Left + r.Width / 2 + Math.Cos(mid) * r.Width / 4), cy = (float)(r.Top + r.Height / 2 + Math.Sin(mid) * r.Height / 4);
            float size = Math.Max(6, Math.Min(r.Width / 4, (float)(r.Width * sweep / 720)));
            return new RectangleF(cx - size, cy - size, size * 2, size * 2);
        }

        private void DrawXY(Graphics g, Rectangle area, List<Series> visible)
        {
            XYDiagram xy = Diagram as XYDiagram ?? new XYDiagram();
            var data = visible.Select(s => new KeyValuePair<Series, List<SeriesPoint>>(s, s.GetPoints().ToList())).ToList();
            bool qualitative = visible.Any(s => s.ArgumentScaleType == ScaleType.Qualitative) || data.SelectMany(d => d.Value).Any(p => p.Argument is string);
            var categories = new List<object>();
            if (qualitative) foreach (var d in data) foreach (SeriesPoint p in d.Value) if (!categories.Any(c => Equals(c, p.Argument))) categories.Add(p.Argument);
            Func<object, double> argToX = arg => qualitative ? categories.FindIndex(c => Equals(c, arg)) : SeriesPoint.ToDouble(arg);
            bool fullStacked = visible.Any(s => s.View is FullStackedAreaSeriesView);
            var stackTotals = new Dictionary<double, double>();
            if (fullStacked) foreach (var d in data) foreach (SeriesPoint p in d.Value) { double x = argToX(p.Argument); double t; stackTotals.TryGetValue(x, out t); stackTotals[x] = t + Math.Abs(p.GetValue(0)); }

            var xs = data.SelectMany(d => d.Value).Select(p => argToX(p.Argument)).ToList();
            var ys = fullStacked ? new List<double> { 0, 1 } : data.SelectMany(d => d.Value).Select(p => p.GetValue(0)).ToList();
            if (data.Any(d => d.Key.View is BarSeriesView)) ys.Add(0);
            double xMin = xs.Count == 0 ? 0 : xs.Min(), xMax = xs.Count == 0 ? 1 : xs.Max();
            double yMin = ys.Count == 0 ? 0 : ys.Min(), yMax = ys.Count == 0 ? 1 : ys.Max();
            foreach (ConstantLine c in xy.AxisY.ConstantLines) { double v = SeriesPoint.ToDouble(c.AxisValue); yMin = Math.Min(yMin, v); yMax = Math.Max(yMax, v); }
            if (!xy.AxisX.Range.Auto && xy.AxisX.Range.MinValue != null && xy.AxisX.Range.MaxValue != null) { xMin = argToXRange(xy.AxisX.Range.MinValue, argToX, qualitative); xMax = argToXRange(xy.AxisX.Range.MaxValue, argToX, qualitative); }
            if (!xy.AxisY.Range.Auto && xy.AxisY.Range.MinValue != null && xy.AxisY.Range.MaxValue != null) { yMin = SeriesPoint.ToDouble(xy.AxisY.Range.MinValue); yMax = SeriesPoint.ToDouble(xy.AxisY.Range.MaxValue); }
            if (xMax <= xMin) { xMin -= 1; xMax += 1; }
            if (yMax <= yMin) { yMin -= 1; yMax += 1; }
            if (qualitative || xy.AxisX.Range.SideMarginsEnabled) { double m = qualitative ? 0.5 : (xMax - xMin) * 0.05; xMin -= m; xMax += m; }
            if (xy.AxisY.Range.SideMarginsEnabled && !fullStacked) { double m = (yMax - yMin) * 0.05; yMax += m; if (yMin < 0 || !data.Any(d => d.Key.View is BarSeriesView)) yMin -= m; }

            int left = xy.AxisY.Visible ? 50 : 5, bottom = xy.AxisX.Visible ? 22 : 5;
            if (xy.AxisY.Title.Visible && !string.IsNullOrEmpty(xy.AxisY.Title.Text)) left += 16;
            if (xy.AxisX.Title.Visible && !string.IsNullOrEmpty(xy.AxisX.Title.Text)) bottom += 16;
            var plot = new Rectangle(area.Left + left, area.Top + 4, Math.Max(10, area.Width - left - 8), Math.Max(10, area.Height - bottom - 4));
            Func<double, float> px = x => (float)(plot.Left + (x - xMin) / (xMax - xMin) * plot.Width);
            Func<double, float> py = y => (float)(plot.Bottom - (y - yMin) / (yMax - yMin) * plot.Height);
            xy.mapper = (arg, val) => { double x = argToX(arg); if (double.IsNaN(x) || x < -0.5 && qualitative) return null; return new Point((int)px(x), (int)py(val)); };

            if (xy.DefaultPane.BorderVisible) g.DrawRectangle(Pens.LightGray, plot);
            using (var gridPen = new Pen(Color.FromArgb(225, 225, 225)))
            using (var axisPen = new Pen(xy.AxisY.Color, Math.Max(1, xy.AxisY.Thickness)))
            {
                for (int i = 0; i <= 5; i++)
                {
                    double v = yMin + (yMax - yMin) * i / 5;
                    float y = py(v);
                    if (xy.AxisY.GridLines.Visible) g.DrawLine(gridPen, plot.Left, y, plot.Right, y);
                    if (xy.AxisY.Visible) g.DrawString(xy.AxisY.NumericOptions.FormatValue(v) + (xy.AxisY.Label.EndText ?? string.Empty), Font, Brushes.DimGray, new RectangleF(area.Left, y - 7, left - 4, 14), new StringFormat { Alignment = StringAlignment.Far });
                }
                if (xy.AxisY.Visible) g.DrawLine(axisPen, plot.Left, plot.Top, plot.Left, plot.Bottom);
                if (xy.AxisX.Visible) g.DrawLine(axisPen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
                int ticks = Math.Max(1, Math.Min(5, plot.Width / 110));
                if (xy.AxisX.Visible)
                {
                    if (qualitative)
                        for (int i = 0; i < categories.Count; i++) DrawCentered(g, Convert.ToString(categories[i]), px(i), plot.Bottom + 3);
                    else
                        for (int i = 0; i <= ticks; i++)
                        {
                            double v = xMin + (xMax - xMin) * i / ticks;
                            bool dates = visible.Any(s => s.ArgumentScaleType == ScaleType.DateTime) || data.SelectMany(d => d.Value).Any(p => p.Argument is DateTime);
                            string text = dates ? xy.AxisX.DateTimeOptions.FormatValue(DateTime.FromOADate(v)) : xy.AxisX.NumericOptions.FormatValue(v);
                            if (xy.AxisX.GridLines.Visible) g.DrawLine(gridPen, px(v), plot.Top, px(v), plot.Bottom);
                            DrawCentered(g, text, px(v), plot.Bottom + 3);
                        }
                }
            }
            if (xy.AxisX.Title.Visible && !string.IsNullOrEmpty(xy.AxisX.Title.Text)) DrawCentered(g, xy.AxisX.Title.Text, plot.Left + plot.Width / 2f, plot.Bottom + 18);
            if (xy.AxisY.Title.Visible && !string.IsNullOrEmpty(xy.AxisY.Title.Text))
            {
                var state = g.Save();
                g.TranslateTransform(area.Left, plot.Top + plot.Height / 2f);
                g.RotateTransform(-90);
                DrawCentered(g, xy.AxisY.Title.Text, 0, 0);
                g.Restore(state);
            }
            foreach (ConstantLine c in xy.AxisY.ConstantLines.Where(c => c.Visible))
            {
                float y = py(SeriesPoint.ToDouble(c.AxisValue));
                using (var pen = new Pen(c.Color.IsEmpty ? Color.IndianRed : c.Color, Math.Max(1, c.LineStyle.Thickness)) { DashStyle = c.LineStyle.DashStyle == DashStyle.Dash ? System.Drawing.Drawing2D.DashStyle.Dash : System.Drawing.Drawing2D.DashStyle.Solid })
                    g.DrawLine(pen, plot.Left, y, plot.Right, y);
                if (c.Title.Visible && !string.IsNullOrEmpty(c.Title.Text)) g.DrawString(c.Title.Text, c.Title.Font, Brushes.IndianRed, plot.Right - g.MeasureString(c.Title.Text, c.Title.Font).Width, y - c.Title.Font.Height);
            }
            foreach (ConstantLine c in xy.AxisX.ConstantLines.Where(c => c.Visible))
            {
                float x = px(argToX(c.AxisValue));
                using (var pen = new Pen(c.Color.IsEmpty ? Color.IndianRed : c.Color, Math.Max(1, c.LineStyle.Thickness)) { DashStyle = c.LineStyle.DashStyle == DashStyle.Dash ? System.Drawing.Drawing2D.DashStyle.Dash : System.Drawing.Drawing2D.DashStyle.Solid })
                    g.DrawLine(pen, x, plot.Top, x, plot.Bottom);
                if (c.Title.Visible && !string.IsNullOrEmpty(c.Title.Text)) g.DrawString(c.Title.Text, c.Title.Font, Brushes.IndianRed, x + 2, plot.Top);
            }

            var clip = g.Clip;
            g.SetClip(plot);
            int barSeries = data.Count(d => d.Key.View is BarSeriesView), barIndex = 0;
            double maxBubble = data.Where(d => d.Key.View is BubbleSeriesView).SelectMany(d => d.Value).Select(p => Math.Abs(p.GetValue(1))).DefaultIfEmpty(1).Max();
            var stackBase = new Dictionary<double, double>();
            for (int si = 0; si < data.Count; si++)
            {
                Series s = data[si].Key;
                List<SeriesPoint> points = data[si].Value;
                Color color = SeriesColor(Series.IndexOf(s), s);
                if (s.View is BarSeriesView)
                {
                    double slot = (qualitative ? 1 : (xMax - xMin) / Math.Max(1, points.Count + 1)) * 0.8;
                    double width = slot / Math.Max(1, barSeries);
                    foreach (SeriesPoint p in points)
                    {
                        double x = argToX(p.Argument) - slot / 2 + width * barIndex;
                        float x1 = px(x), x2 = px(x + width), y0 = py(Math.Max(yMin, 0)), y1 = py(p.GetValue(0));
                        var r = RectangleF.FromLTRB(x1, Math.Min(y0, y1), x2, Math.Max(y0, y1));
                        using (var brush = new SolidBrush(PointColor(s, p, color))) g.FillRectangle(brush, r);
                        hitAreas.Add(new KeyValuePair<RectangleF, ChartHitInfo>(r, new ChartHitInfo { Series = s, SeriesPoint = p, InChart = true, InDiagram = true }));
                        DrawLabel(g, s, p, x1 + (x2 - x1) / 2, r.Top - 14);
                    }
                    barIndex++;
                    continue;
                }
                List<SeriesPoint> ordered = qualitative ? points : points.OrderBy(p => argToX(p.Argument)).ToList();
                Func<SeriesPoint, double> valueOf = p => p.GetValue(0);
                if (fullStacked)
                {
                    valueOf = p => { double x = argToX(p.Argument); double b; stackBase.TryGetValue(x, out b); double t = stackTotals[x]; return t == 0 ? 0 : (b + Math.Abs(p.GetValue(0))) / t; };
                }
                PointF[] pts = ordered.Select(p => new PointF(px(argToX(p.Argument)), py(valueOf(p)))).ToArray();
                if (s.View is AreaSeriesView && pts.Length > 1)
                {
                    PointF[] lower = fullStacked ? ordered.Select(p => { double x = argToX(p.Argument); double b; stackBase.TryGetValue(x, out b); return new PointF(px(x), py(stackTotals[x] == 0 ? 0 : b / stackTotals[x])); }).Reverse().ToArray()
                        : new[] { new PointF(pts[pts.Length - 1].X, py(Math.Max(yMin, 0))), new PointF(pts[0].X, py(Math.Max(yMin, 0))) };
                    using (var brush = new SolidBrush(Color.FromArgb(fullStacked ? 255 : 160, color))) g.FillPolygon(brush, pts.Concat(lower).ToArray());
                }
                if (s.View is LineSeriesView && !(s.View is AreaSeriesView) && pts.Length > 1)
                    using (var pen = new Pen(color, 2)) g.DrawLines(pen, pts);
                if (fullStacked) foreach (SeriesPoint p in ordered) { double x = argToX(p.Argument); double b; stackBase.TryGetValue(x, out b); stackBase[x] = b + Math.Abs(p.GetValue(0)); }
                for (int i = 0; i < ordered.Count; i++)
                {
                    SeriesPoint p = ordered[i];
                    float size = 8;
                    PointSeriesView pv = s.View as PointSeriesView;
                    if (s.View is BubbleSeriesView)
                        size = (float)(Math.Max(4, Math.Abs(p.GetValue(1)) / (maxBubble == 0 ? 1 : maxBubble) * Math.Min(plot.Width, plot.Height) * 0.15 * ((BubbleSeriesView)s.View).MaxSize));
                    else if (pv != null) size = Math.Max(4, pv.PointMarkerOptions.Size);
                    var r = new RectangleF(pts[i].X - size / 2, pts[i].Y - size / 2, size, size);
                    bool marker = !(s.View is AreaSeriesView) || ((AreaSeriesView)s.View).MarkerOptions.Visible;
                    if (marker)
                        using (var brush = new SolidBrush(Color.FromArgb(s.View is BubbleSeriesView ? 190 : 255, PointColor(s, p, color))))
                        {
                            MarkerKind kind = s.View is LineSeriesView ? ((LineSeriesView)s.View).LineMarkerOptions.Kind : pv != null ? pv.PointMarkerOptions.Kind : MarkerKind.Circle;
                            if (s.View is BubbleSeriesView || kind == MarkerKind.Circle) g.FillEllipse(brush, r);
                            else if (kind == MarkerKind.Triangle) g.FillPolygon(brush, new[] { new PointF(r.Left + r.Width / 2, r.Top), new PointF(r.Right, r.Bottom), new PointF(r.Left, r.Bottom) });
                            else g.FillRectangle(brush, r);
                        }
                    hitAreas.Add(new KeyValuePair<RectangleF, ChartHitInfo>(RectangleF.Inflate(r, 2, 2), new ChartHitInfo { Series = s, SeriesPoint = p, InChart = true, InDiagram = true }));
                    DrawLabel(g, s, p, pts[i].X, r.Top - 14);
                }
            }
            g.Clip = clip;
        }

        private static double argToXRange(object value, Func<object, double> argToX, bool qualitative)
        {
            return qualitative ? argToX(value) : SeriesPoint.ToDouble(value);
        }

        private void DrawLabel(Graphics g, Series s, SeriesPoint p, float x, float y)
        {
            if (s.Label == null || !s.Label.Visible) return;
            PointOptions o = s.PointOptions;
            string value = o.ValueNumericOptions.FormatValue(p.GetValue(0));
            string text = o.PointView == PointView.SeriesName ? s.Name : o.PointView == PointView.Argument ? Convert.ToString(p.Argument) : o.PointView == PointView.ArgumentAndValues ? p.Argument + ": " + value : value;
            if (CustomDrawSeriesPoint != null)
            {
                var e = new CustomDrawSeriesPointEventArgs(s, p, new SeriesDrawOptions(), text);
                CustomDrawSeriesPoint(this, e);
                text = e.LabelText;
            }
            DrawCentered(g, text, x, y);
        }

        private void DrawCentered(Graphics g, string text, float x, float y)
        {
            if (string.IsNullOrEmpty(text)) return;
            SizeF size = g.MeasureString(text, Font);
            g.DrawString(text, Font, Brushes.DimGray, x - size.Width / 2, y);
        }
    }
}
