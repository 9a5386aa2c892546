/*
 * Holds a band's outer and inner border colours and its style, and moves them to and from XML.
 * LoadFromXml reads the element the reader is on, and WriteToXml writes a BandColor element with
 * the same attribute and child names, so a written value loads again. Both methods handle
 * InnerBorderColor only when the style is Double.
 */
using System;
using System.Drawing;
using System.Xml;

namespace VeldaBex.Search.Presentation
{
	public struct BandColor
	{
		public static readonly BandColor Empty = new BandColor();

		/// <summary>
		/// Looks only at the two colours, not the style, so a value with a style but no colours
		/// counts as empty and WriteToXml writes nothing for it.
		/// </summary>
		public bool IsEmpty
		{
			get
			{
				return OuterBorderColor.IsEmpty && InnerBorderColor.IsEmpty;
			}
		}

		public Color OuterBorderColor { get; set; }
		public Color InnerBorderColor { get; set; }
		public BorderStyle BorderStyle { get; set; }

        public static BandColor LoadFromXml(XmlReader reader)
        {
            BandColor returnValue = new BandColor();
            int startDepth = reader.Depth;
            string borderStyle = reader.GetAttribute("style");
            // A missing or unknown style attribute returns the default value at once, without
            // moving the reader.
            switch (borderStyle)
            {
                case "Single":
                    returnValue.BorderStyle = BorderStyle.Single;
                    break;

                case "Double":
                    returnValue.BorderStyle = BorderStyle.Double;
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
                        case "OuterBorderColor":
                            returnValue.OuterBorderColor = ThemeHelper.LoadColorFromXml(reader);
                            break;

                        case "InnerBorderColor":
                            // An inner colour under a Single style is skipped, so it loads as
                            // empty.
                            if (returnValue.BorderStyle == BorderStyle.Double)
                            {
                                returnValue.InnerBorderColor = ThemeHelper.LoadColorFromXml(reader);
                            }
                            break;
                    }
                }

                // Stops when the reader runs out or returns to the starting depth, which for an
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

            writer.WriteStartElement("BandColor");
            writer.WriteAttributeString("style", BorderStyle.ToString());
            if (BorderStyle == BorderStyle.Double)
            {
                ThemeHelper.WriteColorToXml(writer, InnerBorderColor, "InnerBorderColor");
            }
            ThemeHelper.WriteColorToXml(writer, OuterBorderColor, "OuterBorderColor");
            writer.WriteEndElement();
        }
	}

}
