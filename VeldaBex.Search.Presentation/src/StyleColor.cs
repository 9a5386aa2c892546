/*
 * Groups the colors of one visual style: glow, band, arrow, text, background and shadow. It reads
 * and writes them as one XML element. LoadFromXml sends each child element to the matching nested
 * loader or to ThemeHelper. WriteToXml writes the plain colors first and then hands off to
 * ArrowColor, BandColor and GlowColor, each of which writes nothing when empty.
 */
using System.Drawing;
using System.Xml;

namespace VeldaBex.Search.Presentation
{
    public struct StyleColor
    {
        public static readonly StyleColor Empty = new StyleColor();

        public bool IsEmpty
        {
            get
            {
                // True only when every nested struct and every plain color is empty.
                return GlowColor.IsEmpty && BandColor.IsEmpty && ArrowColor.IsEmpty && TextColor.IsEmpty && BackgroundColor.IsEmpty
                    && ShadowColor.IsEmpty;
            }
        }

        public GlowColor GlowColor
        {
            get;
            set;
        }

        public BandColor BandColor
        {
            get;
            set;
        }

        public ArrowColor ArrowColor
        {
            get;
            set;
        }

        public Color TextColor
        {
            get;
            set;
        }

        public Color BackgroundColor
        {
            get;
            set;
        }

        public Color ShadowColor
        {
            get;
            set;
        }

        public static StyleColor LoadFromXml(XmlReader reader)
        {
            StyleColor sc = new StyleColor();
            int depth = reader.Depth;

            // Unlike the nested loaders, this is a plain while loop, so Read runs before the first
            // check and the starting element itself is never matched. The loop stops at the first
            // node back at the starting depth.
            while (reader.Read() && depth != reader.Depth)
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    switch (reader.Name)
                    {
                        case "GlowColor":
                            // Each nested loader leaves the reader on the node where its own loop
                            // stopped. The next Read in this loop moves on from there.
                            sc.GlowColor = GlowColor.LoadFromXml(reader);
                            break;
                        case "BandColor":
                            sc.BandColor = BandColor.LoadFromXml(reader);
                            break;
                        case "ArrowColor":
                            sc.ArrowColor = ArrowColor.LoadFromXml(reader);
                            break;
                        case "TextColor":
                            sc.TextColor = ThemeHelper.LoadColorFromXml(reader);
                            break;
                        case "BackgroundColor":
                            sc.BackgroundColor = ThemeHelper.LoadColorFromXml(reader);
                            break;
                        case "ShadowColor":
                            sc.ShadowColor = ThemeHelper.LoadColorFromXml(reader);
                            break;
                    }
                }
            }

            return sc;
        }

        public void WriteToXml(XmlWriter writer)
        {
            // "StyleColor" is the default element name. The other overload lets the same content
            // be written under another name.
            WriteToXml(writer, "StyleColor");
        }
        public void WriteToXml(XmlWriter writer, string localName)
        {
            // An all-empty value writes no element at all, so a later load leaves the property at
            // its default.
            if (!IsEmpty)
            {
                writer.WriteStartElement(localName);
                ThemeHelper.WriteColorToXml(writer, TextColor, "TextColor");
                ThemeHelper.WriteColorToXml(writer, BackgroundColor, "BackgroundColor");
                ThemeHelper.WriteColorToXml(writer, ShadowColor, "ShadowColor");
                // ArrowColor and GlowColor write elements named "ArrowColor" and "GlowColor", the
                // names the load switch matches, so their output loads back here.
                ArrowColor.WriteToXml(writer);
                BandColor.WriteToXml(writer);
                GlowColor.WriteToXml(writer);
                writer.WriteEndElement();
            }
        }

    }
}
