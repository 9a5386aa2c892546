using System.Drawing;
using System.Xml;

namespace VeldaBex.Search.Presentation.Styles
{
    /// <summary>
    /// Defines the style of a drop-down or context menu.
    /// </summary>
    public struct MenuStyle : IStyle
    {
        public static readonly MenuStyle Empty = new MenuStyle();

        public bool IsEmpty
        {
            get
            {
                return BackgroundColor.IsEmpty &&
                    BandColor.IsEmpty &&
                    MenuItemStyle.IsEmpty &&
                    DisabledMenuItemStyle.IsEmpty &&
                    SelectionStyle.IsEmpty &&
                    SeparatorColor.IsEmpty;
            }
        }

        public string Name { get; set; }

        public Color BackgroundColor { get; set; }

        public BandColor BandColor { get; set; }

        public StyleColor MenuItemStyle { get; set; }

        public StyleColor DisabledMenuItemStyle { get; set; }

        public RoundStyleColor SelectionStyle { get; set; }

        public SeparatorColor SeparatorColor { get; set; }

        public StyleType StyleType
        {
            get { return StyleType.Menu; }
        }

        public static MenuStyle LoadFromXml(XmlReader reader)
        {
            MenuStyle style = new MenuStyle();
            int depth = reader.Depth;
            style.Name = reader.GetAttribute("name");
            while (reader.Read() && depth != reader.Depth)
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    switch (reader.Name)
                    {
                        case "BackgroundColor":
                            style.BackgroundColor = ThemeHelper.LoadColorFromXml(reader);
                            break;
                        case "BandColor":
                            style.BandColor = Presentation.BandColor.LoadFromXml(reader);
                            break;
                        case "MenuItemStyle":
                            style.MenuItemStyle = StyleColor.LoadFromXml(reader);
                            break;
                        case "DisabledMenuItemStyle":
                            style.DisabledMenuItemStyle = StyleColor.LoadFromXml(reader);
                            break;
                        case "SelectionStyle":
                            style.SelectionStyle = RoundStyleColor.LoadFromXml(reader);
                            break;
                        case "SeparatorColor":
                            style.SeparatorColor = Presentation.SeparatorColor.LoadFromXml(reader);
                            break;
                    }
                }
            }
            return style;
        }

        public void WriteToXml(XmlWriter writer)
        {
            WriteToXml(writer, "Menu");
        }

        public void WriteToXml(XmlWriter writer, string localName)
        {
            if (!IsEmpty)
            {
                writer.WriteStartElement(localName);
                if (!string.IsNullOrEmpty(Name))
                    writer.WriteAttributeString("name", Name);

                ThemeHelper.WriteColorToXml(writer, BackgroundColor, "BackgroundColor");
                BandColor.WriteToXml(writer);
                MenuItemStyle.WriteToXml(writer, "MenuItemStyle");
                DisabledMenuItemStyle.WriteToXml(writer, "DisabledMenuItemStyle");
                SelectionStyle.WriteToXml(writer, "SelectionStyle");
                SeparatorColor.WriteToXml(writer);
                writer.WriteEndElement();
            }
        }
    }
}
