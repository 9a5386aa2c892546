/*
 * Holds the colors used to paint an arrow and reads and writes them as XML. LoadFromXml takes the
 * style from the current element's "style" attribute and then walks that element's children,
 * filling DarkColor, and LightColor only when the style is Gradient. WriteToXml writes the same
 * shape back and leaves out LightColor unless the style is Gradient. Both methods leave each
 * single color to ThemeHelper.
 */
using System.Drawing;
using System.Xml;

namespace VeldaBex.Search.Presentation
{
    public struct ArrowColor
    {
        public static readonly ArrowColor Empty = new ArrowColor();

        public Color LightColor
        {
            get;
            set;
        }

        public Color DarkColor
        {
            get;
            set;
        }

        public ArrowColorType ColorType
        {
            get;
            set;
        }

        /// <summary>
        /// ColorType plays no part here, so an arrow with a style but no colors counts as empty and
        /// WriteToXml writes nothing for it.
        /// </summary>
        public bool IsEmpty
        {
            get { return DarkColor.IsEmpty && LightColor.IsEmpty; }
        }

        public static ArrowColor LoadFromXml(XmlReader reader)
        {
            ArrowColor ac = new ArrowColor();
            int depth = reader.Depth;
            // A missing or unknown style returns at once with empty colors and the enum's default
            // ColorType, and the reader stays on the starting element.
            switch (reader.GetAttribute("style"))
            {
                case "Solid":
                    ac.ColorType = ArrowColorType.Solid;
                    break;
                case "Gradient":
                    ac.ColorType = ArrowColorType.Gradient;
                    break;
                default:
                    return ac;
            }

            // The do-while looks at the starting element first, whose name matches no case, then
            // reads on until a node is back at the starting depth, which is normally the closing
            // tag.
            do
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    switch (reader.Name)
                    {
                        case "LightColor":
                            // For a Solid arrow, a LightColor child is skipped. This matches
                            // WriteToXml, which writes LightColor only for Gradient.
                            if (ac.ColorType == ArrowColorType.Gradient)
                            {
                                ac.LightColor = ThemeHelper.LoadColorFromXml(reader);
                            }
                            break;
                        case "DarkColor":
                            ac.DarkColor =  ThemeHelper.LoadColorFromXml(reader);
                            break;
                    }
                }
            } while (reader.Read() && depth != reader.Depth);

            return ac;
        }

        public void WriteToXml(XmlWriter writer)
        {
            if (!IsEmpty)
            {
                writer.WriteStartElement("ArrowColor");
                // ColorType.ToString gives the enum name, and for Solid and Gradient that is the
                // exact text the load switch expects.
                writer.WriteAttributeString("style", ColorType.ToString());
                if (ColorType == ArrowColorType.Gradient)
                {
                    ThemeHelper.WriteColorToXml(writer, LightColor, "LightColor");
                }
                ThemeHelper.WriteColorToXml(writer, DarkColor, "DarkColor");
                writer.WriteEndElement();
            }
        }

    }
}
