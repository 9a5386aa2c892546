/*
 * Describes a control's style: a name, a background StyleColor and a CornerStyle. It is loaded
 * from and saved to a Control XML element, and StyleType always reports Control.
 */
using System.Xml;

namespace VeldaBex.Search.Presentation.Styles
{
    /// <summary>
    /// 描述控件的样式
    /// </summary>
    public struct ControlStyle : IStyle
    {
        public static readonly ControlStyle Empty;

        static ControlStyle()
        {
            Empty = new ControlStyle();
        }

        /// <summary>
        /// Only the background colour decides emptiness. A style that has just a Name or a
        /// CornerStyle counts as empty, and WriteToXml writes nothing for it.
        /// </summary>
        public bool IsEmpty
        {
            get { return BackgroundStyleColor.IsEmpty; }
        }

        /// <summary>
        /// 获取或设置样式的名称
        /// </summary>
        /// <value></value>
        public string Name { get; set; }

        /// <summary>
        /// 获取或设置样式颜色
        /// </summary>
        /// <value>The background style color.</value>
        public StyleColor BackgroundStyleColor { get; set; }

        /// <summary>
        /// 获取或设置样式圆角
        /// </summary>
        /// <value>The corner style.</value>
        public CornerStyle CornerStyle { get; set; }

        public StyleType StyleType
        {
            get { return StyleType.Control; }
        }

        public static ControlStyle LoadFromXml(XmlReader reader)
        {
            ControlStyle style = new ControlStyle();
            int depth = reader.Depth;
            // The name attribute is read before the loop because Read moves the reader off this
            // element.
            style.Name = reader.GetAttribute("name");
            // The loop ends at the first node back at the starting depth, normally the closing
            // Control tag. Unknown elements are ignored.
            while (reader.Read() && depth != reader.Depth)
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    switch (reader.Name)
                    {
                        case "BackgroundStyleColor":
                            style.BackgroundStyleColor = StyleColor.LoadFromXml(reader);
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
                writer.WriteStartElement("Control");
                if (!string.IsNullOrEmpty(Name))
                    writer.WriteAttributeString("name", Name);
                // Written under the name BackgroundStyleColor so that the matching case in
                // LoadFromXml reads it back.
                BackgroundStyleColor.WriteToXml(writer, "BackgroundStyleColor");
                CornerStyle.WriteToXml(writer);
                writer.WriteEndElement();
            }
        }
    }
}
