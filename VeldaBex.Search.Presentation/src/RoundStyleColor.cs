/*
 * Pairs a StyleColor with a CornerStyle, and reads and writes itself as XML by passing each part
 * to that type's own LoadFromXml or WriteToXml. An empty value writes no element at all.
 */
using System.Xml;

namespace VeldaBex.Search.Presentation
{
    /// <summary>
    /// 边角样式
    /// </summary>
    public struct RoundStyleColor
    {
        /// <summary>
        /// 样式颜色
        /// </summary>
        public static readonly RoundStyleColor Empty;
	    
        static RoundStyleColor()
        {
            Empty = new RoundStyleColor();
        }

        /// <summary>
        /// 判断是否能为空
        /// </summary>
        /// <value></value>
        public bool IsEmpty
        {
            // The value is empty only when both parts are empty. If either part is set, the value
            // is written.
            get { return StyleColor.IsEmpty && CornerStyle.IsEmpty; }
        }
        /// <summary>
        /// 颜色样式
        /// </summary>
        public StyleColor StyleColor { get; set; }
        /// <summary>
        /// 角过度样式
        /// </summary>
        public CornerStyle CornerStyle { get; set; }

        /// <summary>
        /// 从数据流中获取
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns>RoundStyleColor.</returns>
        public static RoundStyleColor LoadFromXml(XmlReader reader)
        {
            RoundStyleColor skin = new RoundStyleColor();
            // The reader must be on the start element. Reading stops at the first node back at
            // that depth, normally its end element. Elements with other names are ignored, but the
            // loop still walks into their children.
            int depth = reader.Depth;
            while (reader.Read() && depth != reader.Depth)
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    switch (reader.Name)
                    {
                        case "StyleColor":
                            skin.StyleColor = StyleColor.LoadFromXml(reader);
                            break;
                        case "CornerStyle":
                            skin.CornerStyle = CornerStyle.LoadFromXml(reader);
                            break;
                    }
                }
            }
            return skin;
        }
	    
	    /// <summary>
	    /// Writes to XML.
	    /// </summary>
	    /// <param name="writer">The writer.</param>
	    public void WriteToXml(XmlWriter writer)
	    {
	        // Uses SelectionStyle as the element name. Call the two-argument overload to write
	        // under a different name.
	        WriteToXml(writer, "SelectionStyle");
	    }

        /// <summary>
        /// Writes to XML.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="localName">Name of the local.</param>
        public void WriteToXml(XmlWriter writer, string localName)
        {
            // The two parts are written in the order StyleColor, then CornerStyle. The reader
            // accepts them in either order.
            if (!IsEmpty)
            {
                writer.WriteStartElement(localName);
                StyleColor.WriteToXml(writer);
                CornerStyle.WriteToXml(writer);
                writer.WriteEndElement();
            }
        }
    }
}
