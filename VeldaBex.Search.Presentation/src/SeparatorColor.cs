/*
 * Holds a separator's light and dark colours and its style, and moves them to and from XML in the
 * same shape. LoadFromXml reads the element at the reader's position, and WriteToXml writes a
 * SeparatorColor element back. The light colour is used only for the Double style, while the dark
 * colour is read and written for every style.
 */
using System;
using System.Drawing;
using System.Xml;

namespace VeldaBex.Search.Presentation
{
	public struct SeparatorColor
	{
		public static readonly SeparatorColor Empty = new SeparatorColor();

		public bool IsEmpty
		{
			get
			{
				// Ignores the style, so a value with a style but no colours is empty and
				// WriteToXml skips it.
				return LightColor.IsEmpty && DarkColor.IsEmpty;
			}
		}

		public Color LightColor { get; set; }
		public Color DarkColor { get; set; }
		public SeparatorType SeparatorType { get; set; }

        public static SeparatorColor LoadFromXml(XmlReader reader)
        {
            SeparatorColor returnValue = new SeparatorColor();
            int startDepth = reader.Depth;
            string separatorStyle = reader.GetAttribute("style");
            // Only Single, SingleDash and Double continue; any other or missing style returns the
            // default value without moving the reader.
            switch (separatorStyle)
            {
                case "Single":
                    returnValue.SeparatorType = SeparatorType.Single;
                    break;

                case "SingleDash":
                    returnValue.SeparatorType = SeparatorType.SingleDash;
                    break;

                case "Double":
                    returnValue.SeparatorType = SeparatorType.Double;
                    break;

                default:
                    return returnValue;
            }

            while (true)
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    switch (reader.Name)
                    {
                        case "LightColor":
                            // A light colour under Single or SingleDash is skipped, so it loads as
                            // empty.
                            if (returnValue.SeparatorType == SeparatorType.Double)
                            {
                                returnValue.LightColor = ThemeHelper.LoadColorFromXml(reader);
                            }
                            break;

                        case "DarkColor":
                            returnValue.DarkColor = ThemeHelper.LoadColorFromXml(reader);
                            break;
                    }
                }

                // Stops when the reader runs out or comes back to the starting depth, which for an
                // element with content is its end tag.
                if (!reader.Read() || startDepth == reader.Depth)
                {
                    break;
                }
            }

            return returnValue;
        }

        public void WriteToXml(XmlWriter writer)
        {
            if (IsEmpty) { return; }

            writer.WriteStartElement("SeparatorColor");
            writer.WriteAttributeString("style", SeparatorType.ToString());
            if (SeparatorType == SeparatorType.Double)
            {
            ThemeHelper.WriteColorToXml(writer, LightColor, "LightColor");
            }
            ThemeHelper.WriteColorToXml(writer, DarkColor, "DarkColor");
            writer.WriteEndElement();
        }
	}
}
