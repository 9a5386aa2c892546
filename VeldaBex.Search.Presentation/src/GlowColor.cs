/*
 * Describes a glow as a four-color gradient, with a north half and a south half that each have a
 * begin and an end color, plus an optional bright color. It reads and writes all of this as XML.
 * The style attribute sets GlowType: Glossy and Shiny map to themselves, and any other value, or
 * no value, maps to NoBright. BrightColor is read and written only when the type is not NoBright.
 * Unlike ArrowColor, an unknown style does not stop the load, so the gradient colors are still
 * read.
 */
using System.Drawing;
using System.Xml;

namespace VeldaBex.Search.Presentation
{
    public struct GlowColor
    {
        public static readonly GlowColor Empty = new GlowColor();

        public bool IsEmpty
        {
            // All five colors must be empty. GlowType is not checked.
            get { return NorthGradientBeginColor.IsEmpty && NorthGradientEndColor.IsEmpty && SouthGradientBeginColor.IsEmpty && SouthGradientEndColor.IsEmpty && BrightColor.IsEmpty; }
        }

        public Color NorthGradientBeginColor
        {
            get;
            set;
        }

        public Color NorthGradientEndColor
        {
            get;
            set;
        }

        public Color SouthGradientBeginColor
        {
            get;
            set;
        }

        public Color SouthGradientEndColor
        {
            get;
            set;
        }

        public Color BrightColor
        {
            get;
            set;
        }

        public GlowType GlowType
        {
            get;
            set;
        }

        public static GlowColor LoadFromXml(XmlReader reader)
        {
            GlowColor gc = new GlowColor();
            // The depth of the starting element. The loop below ends at the first node back at
            // this depth, normally the element's closing tag.
            int depth = reader.Depth;
            switch (reader.GetAttribute("style"))
            {
                case "Glossy":
                    gc.GlowType = GlowType.Glossy;
                    break;
                case "Shiny":
                    gc.GlowType = GlowType.Shiny;
                    break;
                // GetAttribute returns null when the attribute is missing, so that case also ends
                // up here.
                default:
                    gc.GlowType = GlowType.NoBright;
                    break;
            }

            // The do-while looks at the starting element first. Its name matches none of the
            // cases, so only its children are read.
            do
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    switch (reader.Name)
                    {
                        case "NorthGradientBeginColor":
                            gc.NorthGradientBeginColor = ThemeHelper.LoadColorFromXml(reader);
                            break;
                        case "NorthGradientEndColor":
                            gc.NorthGradientEndColor = ThemeHelper.LoadColorFromXml(reader);
                            break;
                        case "SouthGradientBeginColor":
                            gc.SouthGradientBeginColor = ThemeHelper.LoadColorFromXml(reader);
                            break;
                        case "SouthGradientEndColor":
                            gc.SouthGradientEndColor = ThemeHelper.LoadColorFromXml(reader);
                            break;
                        case "BrightColor":
                            // A BrightColor child of a NoBright glow is skipped and BrightColor
                            // stays empty, so it is also left out on the next write.
                            if (gc.GlowType != GlowType.NoBright)
                            {
                                gc.BrightColor = ThemeHelper.LoadColorFromXml(reader);
                            }
                            break;
                    }
                }
            } while (reader.Read() && depth != reader.Depth);

            return gc;
        }

        public void WriteToXml(XmlWriter writer)
        {
            // "GlowColor" is the element name StyleColor.LoadFromXml looks for.
            WriteToXml(writer, "GlowColor");
        }

        /// <summary>
        /// localNode lets the same content be written under another element name. LoadFromXml does
        /// not check the element name, so it reads either form.
        /// </summary>
        public void WriteToXml(XmlWriter writer, string localNode)
        {
            // An empty glow writes nothing, not even the style, so a later load leaves the
            // enclosing type's GlowColor at its default.
            if (!IsEmpty)
            {
                writer.WriteStartElement(localNode);
                // The enum name is written. Glossy and Shiny load back as themselves, and
                // "NoBright" goes to the default branch, which again gives NoBright.
                writer.WriteAttributeString("style", GlowType.ToString());
                ThemeHelper.WriteColorToXml(writer, NorthGradientBeginColor, "NorthGradientBeginColor");
                ThemeHelper.WriteColorToXml(writer, NorthGradientEndColor, "NorthGradientEndColor");
                ThemeHelper.WriteColorToXml(writer, SouthGradientBeginColor, "SouthGradientBeginColor");
                ThemeHelper.WriteColorToXml(writer, SouthGradientEndColor, "SouthGradientEndColor");
                // So Shiny with every color set writes five color children, while NoBright writes
                // at most four.
                if (GlowType != GlowType.NoBright)
                {
                    ThemeHelper.WriteColorToXml(writer, BrightColor, "BrightColor");
                }
                writer.WriteEndElement();
            }
        }
    }
}
