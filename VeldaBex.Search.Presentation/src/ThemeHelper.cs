/*
 * Reads and writes one color as an XML element whose "alpha", "red", "green" and "blue" attributes
 * hold decimal values for each part. ArrowColor, GlowColor and StyleColor call it for every single
 * color they handle.
 */
using System.Drawing;
using System.Xml;

namespace VeldaBex.Search.Presentation
{
    public static class ThemeHelper
    {
        public static Color LoadColorFromXml(XmlReader reader)
        {
            // Only attributes are read, so the reader does not move.
            string alphaStr = reader.GetAttribute("alpha");
            string redStr = reader.GetAttribute("red");
            string greenStr = reader.GetAttribute("green");
            string blueStr = reader.GetAttribute("blue");

            // A missing or empty value defaults to alpha 255 and 0 for each other part. For
            // example, red="10" alone gives opaque (255, 10, 0, 0). Text that is not a number
            // makes int.Parse throw, and values outside 0–255 make Color.FromArgb throw.
            return Color.FromArgb(
                !string.IsNullOrEmpty(alphaStr) ? int.Parse(alphaStr) : 255,
                !string.IsNullOrEmpty(redStr) ? int.Parse(redStr) : 0,
                !string.IsNullOrEmpty(greenStr) ? int.Parse(greenStr) : 0,
                !string.IsNullOrEmpty(blueStr) ? int.Parse(blueStr) : 0);
        }

        public static void WriteColorToXml(XmlWriter writer, Color color, string localName)
        {
            // An empty Color writes nothing. A color loaded by LoadColorFromXml is never empty, so
            // it is always written back.
            if (!color.IsEmpty)
            {
                if (string.IsNullOrEmpty(localName))
                {
                    localName = "Color";
                }
                writer.WriteStartElement(localName);
                // Alpha is left out when the color is opaque, and the loader turns a missing alpha
                // back into 255.
                if (color.A < 255)
                {
                    writer.WriteAttributeString("alpha", color.A.ToString());
                }
                writer.WriteAttributeString("red", color.R.ToString());
                writer.WriteAttributeString("green", color.G.ToString());
                writer.WriteAttributeString("blue", color.B.ToString());
                writer.WriteEndElement();
            }
        }
    }
}
