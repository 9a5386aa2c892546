using System.Drawing;
using System.Xml;

namespace VeldaBex.Search.Presentation.Styles
{
    /// <summary>
    /// Defines the style of a split container: its background and the splitter in its normal and
    /// hovering states.
    /// </summary>
    public struct SplitContainerStyle : IStyle
    {
        public static readonly SplitContainerStyle Empty = new SplitContainerStyle();

        public bool IsEmpty
        {
            get
            {
                return BackgroundColor.IsEmpty &&
                    NormalStyle.IsEmpty &&
                    HoveringStyle.IsEmpty &&
                    CornerStyle.IsEmpty;
            }
        }

        public string Name { get; set; }

        public Color BackgroundColor { get; set; }

        public StyleColor NormalStyle { get; set; }

        public StyleColor HoveringStyle { get; set; }

        public CornerStyle CornerStyle { get; set; }

        public StyleType StyleType
        {
            get { return StyleType.SplitContainer; }
        }

        public static SplitContainerStyle LoadFromXml(XmlReader reader)
        {
            SplitContainerStyle style = new SplitContainerStyle();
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
                        case "NormalStyle":
                            style.NormalStyle = StyleColor.LoadFromXml(reader);
                            break;
                        case "HoveringStyle":
                            style.HoveringStyle = StyleColor.LoadFromXml(reader);
                            break;
                        case "CornerStyle":
                            style.CornerStyle = Presentation.CornerStyle.LoadFromXml(reader);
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
                writer.WriteStartElement("SplitContainer");
                if (!string.IsNullOrEmpty(Name))
                    writer.WriteAttributeString("name", Name);

                ThemeHelper.WriteColorToXml(writer, BackgroundColor, "BackgroundColor");
                NormalStyle.WriteToXml(writer, "NormalStyle");
                HoveringStyle.WriteToXml(writer, "HoveringStyle");
                CornerStyle.WriteToXml(writer);
                writer.WriteEndElement();
            }
        }
    }
}
