/*
 * Holds a tab control's theme settings (name, background colour, tab button style and shadow) and
 * moves them to and from XML. LoadFromXml reads the child elements of the current element and
 * hands each known one to its own loader. WriteToXml writes a TabControl element only when IsEmpty
 * is false.
 */
using System.Drawing;
using System.Xml;

namespace VeldaBex.Search.Presentation.Styles
{
    public struct TabControlStyle : IStyle
    {
        #region IStyle Members

        public static readonly TabControlStyle Empty;

        public bool IsEmpty
        {
            // Name and ShadowStyle are not checked, so a style that sets only those counts as
            // empty and WriteToXml writes nothing for it.
            get { return BackgroundColor.IsEmpty && TabButtonStyle.IsEmpty; }
        }

        public string Name { get; set; }

        public Color BackgroundColor { get; set; }

        public ButtonStyle TabButtonStyle { get; set; }

        public StyleColor ShadowStyle { get; set; }


        public StyleType StyleType
        {
            get { return StyleType.TabControl; }
        }

        #endregion

        public static TabControlStyle LoadFromXml(XmlReader reader)
        {
            var style = new TabControlStyle();
            // The starting depth lets the loop stop at the first node back at this depth, normally
            // the element's end tag.
            int depth = reader.Depth;
            style.Name = reader.GetAttribute("name");

            while (reader.Read() && depth != reader.Depth)
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    // Unrecognised element names are ignored, and a missing element leaves its
                    // property at the default value.
                    switch (reader.Name)
                    {
                        case "BackgroundColor":
                            style.BackgroundColor = ThemeHelper.LoadColorFromXml(reader);
                            break;
                        case "TabButtonStyle":
                            style.TabButtonStyle = ButtonStyle.LoadFromXml(reader);
                            break;
                        case "ShadowStyle":
                            style.ShadowStyle = StyleColor.LoadFromXml(reader);
                            break;
                    }
                }
            }
            return style;
        }

        public void WriteToXml(XmlWriter writer)
        {
            if (!IsEmpty)
            {
                writer.WriteStartElement("TabControl");


                if (!string.IsNullOrEmpty(Name))
                {
                    writer.WriteAttributeString("name", Name);
                }

                // Child elements are written in a fixed order, but LoadFromXml matches them by
                // name, so their order does not matter when reading.
                ThemeHelper.WriteColorToXml(writer, BackgroundColor, "BackgroundColor");
                TabButtonStyle.WriteToXml(writer, "TabButtonStyle");
                ShadowStyle.WriteToXml(writer, "ShadowStyle");
                writer.WriteEndElement();
            }
        }
    }
}
