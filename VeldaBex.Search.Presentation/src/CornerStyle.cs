/*
 * Holds corner rounding settings (a radius, which corners, and a shadow flag) and moves them to
 * and from XML. LoadFromXml walks the child elements of the current node, parsing each known one
 * and passing over the rest. WriteToXml emits a CornerStyle element with the same three child
 * names, so what it writes reads back through LoadFromXml. An empty style is written as nothing at
 * all.
 */
#region

using System.Xml;

#endregion

namespace VeldaBex.Search.Presentation
{
    public struct CornerStyle
    {
        #region constant fiels

        public static readonly CornerStyle Empty = new CornerStyle();

        #endregion

        #region fields

        bool hasShadow;

        #endregion

        #region properties impl

        public bool IsEmpty
        {
            get
            {
                // HasShadow is not checked, so a style whose only setting is a shadow still counts
                // as empty, and WriteToXml writes nothing for it.
                return (CornerParts == CornerParts.None) && (CornerRadius == 0);
            }
        }

        public int CornerRadius
        {
            get;
            set;
        }

        public CornerParts CornerParts
        {
            get;
            set;
        }

        public bool HasShadow
        {
            get
            {
                return hasShadow;
            }
            set
            {
                hasShadow = value;
            }
        }

        #endregion

        public static CornerStyle LoadFromXml(XmlReader reader)
        {
            CornerStyle style = new CornerStyle();

            // The starting depth marks the end of this element: the loop stops at the first node
            // read back at the same depth, normally its closing tag, or at end of input.
            int depth = reader.Depth;

            reader.Read();
            while(!reader.EOF && depth != reader.Depth)
            {
                if(reader.NodeType == XmlNodeType.Element)
                {
                    switch(reader.Name)
                    {
                        case "CornerParts":
                            style.CornerParts = ParseCornerParts(reader);
                            break;
                        case "CornerRadius":
                            int radius;
                            // A missing or non-numeric value makes TryParse fail and leaves radius
                            // 0. ReadElementContentAsString also moves the reader past the
                            // element, which is why this case needs no extra Read.
                            int.TryParse(reader.ReadElementContentAsString(), out radius);
                            style.CornerRadius = radius;
                            break;
                        case "HasShadow":
                            bool hasShadow;
                            // bool.TryParse ignores case, so the True/False text that WriteToXml
                            // produces reads back; any other text yields false.
                            bool.TryParse(reader.ReadElementContentAsString(), out hasShadow);
                            style.HasShadow = hasShadow;
                            break;
                        default:
                            // Unknown elements are stepped into rather than skipped whole, so
                            // their children are visited and ignored one node at a time.
                            reader.Read();
                            break;
                    }
                }
                else
                    reader.Read();
            }


            return style;
        }

        public void WriteToXml(XmlWriter writer)
        {
            // On reload an absent element leaves every member at its default value.
            if(IsEmpty)
                return;

            writer.WriteStartElement("CornerStyle");
            writer.WriteElementString("CornerRadius", CornerRadius.ToString());
            writer.WriteElementString("CornerParts", CornerParts.ToString());
            writer.WriteElementString("HasShadow", HasShadow.ToString());
            writer.WriteEndElement();
        }

        /// <summary>
        /// Maps the element text to a named CornerParts value by exact, case-sensitive match; any
        /// text not listed becomes None.
        /// </summary>
        static CornerParts ParseCornerParts(XmlReader reader)
        {
            string value = reader.ReadElementContentAsString();
            switch(value)
            {
                case "None":
                    return CornerParts.None;

                case "LeftTop":
                    return CornerParts.LeftTop;

                case "LeftBottom":
                    return CornerParts.LeftBottom;

                case "RightTop":
                    return CornerParts.RightTop;

                case "RightBottom":
                    return CornerParts.RightBottom;

                case "Left":
                    return CornerParts.Left;

                case "Right":
                    return CornerParts.Right;

                case "Top":
                    return CornerParts.Top;

                case "Bottom":
                    return CornerParts.Bottom;

                case "All":
                    return CornerParts.All;
                default:
                    return CornerParts.None;
            }
        }
    }
}
