// Stand-in for DevExpress.XtraCharts.PaletteEntry and the Palette indexer (commercial, not available): an entry carries its colour and converts to it.
using System.Drawing;

namespace DevExpress.XtraCharts
{
    public partial class PaletteEntry
    {
        public PaletteEntry(Color color) { Color = color; }
        public Color Color { get; set; }
        public static implicit operator Color(PaletteEntry entry) { return entry.Color; }
    }

    public partial class Palette
    {
        public new PaletteEntry this[int index] { get { return new PaletteEntry(base[index]); } }
    }
}
