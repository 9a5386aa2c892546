// Stand-in for DevExpress.Utils.AppearanceObject (commercial, not available): plain colour/font settings with simple drawing helpers.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    public partial class AppearanceObject
    {
        private Font font;
        public AppearanceObject() { Options = new AppearanceOptions(); TextOptions = new TextOptions(); }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get { return font ?? Control_DefaultFont; } set { font = value; } }
        public LinearGradientMode GradientMode { get; set; }
        public Image Image { get; set; }
        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }
        private static Font Control_DefaultFont { get { return System.Windows.Forms.Control.DefaultFont; } }
        public Font GetFont() { return Font; }
        public Brush GetBackBrush(GraphicsCache cache) { return cache.GetSolidBrush(BackColor.IsEmpty ? SystemColors.Window : BackColor); }
        public void DrawString(GraphicsCache cache, string text, Rectangle bounds)
        {
            using (var format = new StringFormat())
            {
                format.Alignment = TextOptions.HAlignment == HorzAlignment.Far ? StringAlignment.Far : TextOptions.HAlignment == HorzAlignment.Center ? StringAlignment.Center : StringAlignment.Near;
                format.LineAlignment = TextOptions.VAlignment == VertAlignment.Top ? StringAlignment.Near : TextOptions.VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
                cache.Graphics.DrawString(text, GetFont(), cache.GetSolidBrush(ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor), bounds, format);
            }
        }
    }

    public partial class SerializableAppearanceObject : AppearanceObject { }

    public partial class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public partial class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }
}
