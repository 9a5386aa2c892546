/*
 * A named button style, seen by the styling code as an IStyle: a color suite plus a corner style,
 * read from and written to XML. The name comes from the element's "name" attribute, and the
 * ColorSuite and CornerStyle children are passed to their own loaders.
 */
using System.Xml;

namespace VeldaBex.Search.Presentation.Styles
{
    public struct ButtonStyle : IStyle
    {
        public static readonly ButtonStyle Empty = new ButtonStyle();

        public bool IsEmpty
        {
            // Name plays no part here, so a named style with no colors and no corner style writes
            // nothing.
            get { return ColorSuite.IsEmpty && CornerStyle.IsEmpty; }
        }

        public string Name
        {
            get;
            set;
        }

        public StyleColorSuite ColorSuite
        {
            get;
            set;
        }

        public CornerStyle CornerStyle
        {
            get;
            set;
        }

        public StyleType StyleType
        {
            // Fixed for this type. It is not stored or written to XML.
            get { return StyleType.Button; }
        }
        public static ButtonStyle LoadFromXml(XmlReader reader)
        {
            ButtonStyle bs = new ButtonStyle();
            int depth = reader.Depth;
            // Null when the attribute is missing. WriteToXml writes the name back only when it is
            // not empty.
            bs.Name = reader.GetAttribute("name");
            // Read runs before the first check, so only child elements are matched. The loop ends
            // at the first node back at the starting depth.
            while (reader.Read() && depth != reader.Depth)
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    switch (reader.Name)
                    {
                        case "ColorSuite":
                            bs.ColorSuite = StyleColorSuite.LoadFromXml(reader);
                            break;
                        case "CornerStyle":
                            bs.CornerStyle = Presentation.CornerStyle.LoadFromXml(reader);
                            break;
                    }
                }
            }
            return bs;
        }

        public void WriteToXml(XmlWriter writer)
        {
            // "Button" is the default element name. The load side ignores the element's own name
            // and reads only its attribute and children.
            WriteToXml(writer, "Button");
        }

        public void WriteToXml(XmlWriter writer, string localName)
        {
            if (!IsEmpty)
            {
                writer.WriteStartElement(localName);
                if (!string.IsNullOrEmpty(Name))
                {
                    writer.WriteAttributeString("name", Name);
                }
                ColorSuite.WriteToXml(writer);
                CornerStyle.WriteToXml(writer);
                writer.WriteEndElement();
            }
        }

    }
}
