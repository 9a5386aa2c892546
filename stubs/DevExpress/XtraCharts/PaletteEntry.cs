// Stand-in for DevExpress.XtraCharts.PaletteEntry (commercial, not available): an entry carries its colour and converts to it.
using System.Drawing;

namespace DevExpress.XtraCharts
{
    public class PaletteEntry
    {
        public PaletteEntry(Color color) { Color = color; }
        public Color Color { get; set; }
        public static implicit operator Color(PaletteEntry entry) { return entry.Color; }
    }
}
