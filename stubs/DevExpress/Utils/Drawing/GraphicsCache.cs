// Stand-in for DevExpress.Utils.Drawing.GraphicsCache (commercial, not available): a Graphics with pen/brush caching.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    public enum IndicatorKind { Header, Row, Band, Footer, Detail }

    public partial class GraphicsCache : IDisposable
    {
        private readonly Dictionary<string, IDisposable> items = new Dictionary<string, IDisposable>();
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; private set; }
        public Pen GetPen(Color color, int width)
        {
            IDisposable pen;
            string key = "p" + color.ToArgb() + "_" + width;
            if (!items.TryGetValue(key, out pen)) items[key] = pen = new Pen(color, width);
            return (Pen)pen;
        }
        public Brush GetSolidBrush(Color color)
        {
            IDisposable brush;
            string key = "b" + color.ToArgb();
            if (!items.TryGetValue(key, out brush)) items[key] = brush = new SolidBrush(color);
            return (Brush)brush;
        }
        public void Dispose() { foreach (var item in items.Values) item.Dispose(); items.Clear(); }
    }
}
