/*
 * Describes the colors and nested sub-styles used to draw a grid view in its normal and disabled
 * states, and reads and writes them as XML. LoadFromXml takes the name attribute from the current
 * element, then walks its descendants and hands each recognised element to the loader for its
 * type: ThemeHelper for plain colors, and the ButtonStyle, RoundStyleColor and BandColor loaders
 * for the nested parts. WriteToXml does the reverse under a GridView element and delegates each
 * part to the matching writer. Being a struct, a GridViewStyle is copied on assignment, so a
 * copy's changes never reach the original.
 */
#region

using System.Drawing;
using System.Xml;

#endregion

namespace VeldaBex.Search.Presentation.Styles
{
    public struct GridViewStyle : IStyle
    {
        #region constant fiels

        /// <summary>
        /// Default value: every Color property is Color.Empty and every nested style is its type's
        /// default.
        /// </summary>
        public static readonly GridViewStyle Empty = new GridViewStyle();

        #endregion

        public bool IsEmpty
        {
            get
            {
                // Name and CellBorderColor are not checked. A style whose only setting is a cell
                // border color therefore counts as empty, and WriteToXml drops it entirely.
                return BackgroundColor.IsEmpty &&
                       RowColor.IsEmpty &&
                       AlternationRowColor.IsEmpty &&
                       TextColor.IsEmpty &&
                       DisabledBackgroundColor.IsEmpty &&
                       DisabledRowColor.IsEmpty &&
                       DisabledAlternationRowColor.IsEmpty &&
                       DisabledTextColor.IsEmpty &&
                       ColumnStyle.IsEmpty &&
                       SelectionStyle.IsEmpty &&
                       BandColor.IsEmpty &&
                       GroupStyle.IsEmpty;
            }
        }

        #region IStyle members

        public string Name
        {
            get;
            set;
        }

        public Color BackgroundColor
        {
            get;
            set;
        }

        public Color RowColor
        {
            get;
            set;
        }

        public Color AlternationRowColor
        {
            get;
            set;
        }

        public Color TextColor
        {
            get;
            set;
        }

        public RoundStyleColor GroupStyle { get; set; }

        public Color DisabledBackgroundColor
        {
            get;
            set;
        }

        public Color DisabledRowColor
        {
            get;
            set;
        }

        public Color DisabledAlternationRowColor
        {
            get;
            set;
        }

        public Color DisabledTextColor
        {
            get;
            set;
        }

        /// <summary>
        /// ColumnStyle is written under an explicit element name that matches the ColumnStyle case
        /// in LoadFromXml.
        /// </summary>
        public ButtonStyle ColumnStyle{ get; set; }
        public RoundStyleColor SelectionStyle { get; set; }
        public BandColor BandColor { get; set; }
        public Color CellBorderColor { get; set; }

        /// <summary>
        /// Fixed for this type whatever its content, so code holding only an IStyle can tell it is
        /// a grid view style.
        /// </summary>
        public StyleType StyleType
        {
            get
            {
                return StyleType.GridView;
            }
        }

        #endregion

        public static GridViewStyle LoadFromXml(XmlReader reader)
        {
            var style = new GridViewStyle();

            int depth = reader.Depth;
            // Read before the reader moves, while it still sits on the starting element. A missing
            // attribute leaves Name null, and WriteToXml then omits it.
            style.Name = reader.GetAttribute("name");

            // Read() runs before the depth check, so the first node examined is the first child.
            // The loop ends when the reader returns to the starting depth or the input runs out.
            // Each pass calls Read again from wherever the previous nested loader left the reader.
            while(reader.Read() && depth != reader.Depth)
            {
                if(reader.NodeType == XmlNodeType.Element)
                {
                    // Element names match exactly and case-sensitively. There is no default case,
                    // so an unrecognised element is entered by the next Read and its children are
                    // scanned too. A descendant with a known name is then loaded even when it sits
                    // inside an unknown element.
                    switch(reader.Name)
                    {
                        case "BackgroundColor":
                            style.BackgroundColor = ThemeHelper.LoadColorFromXml(reader);
                            break;
                        case "RowColor":
                            style.RowColor = ThemeHelper.LoadColorFromXml(reader);
                            break;
                        case "AlternationRowColor":
                            style.AlternationRowColor = ThemeHelper.LoadColorFromXml(reader);
                            break;
                        case "TextColor":
                            style.TextColor = ThemeHelper.LoadColorFromXml(reader);
                            break;
                        case "DisabledBackgroundColor":
                            style.DisabledBackgroundColor = ThemeHelper.LoadColorFromXml(reader);
                            break;
                        case "DisabledRowColor":
                            style.DisabledRowColor = ThemeHelper.LoadColorFromXml(reader);
                            break;
                        case "DisabledAlternationRowColor":
                            style.DisabledAlternationRowColor = ThemeHelper.LoadColorFromXml(reader);
                            break;
                        case "DisabledTextColor":
                            style.DisabledTextColor = ThemeHelper.LoadColorFromXml(reader);
                            break;
                        case "ColumnStyle":
                            style.ColumnStyle = ButtonStyle.LoadFromXml(reader);
                            break;
                        case "SelectionStyle":
                            style.SelectionStyle = RoundStyleColor.LoadFromXml(reader);
                            break;
                        case "BandColor":
                            style.BandColor = Presentation.BandColor.LoadFromXml(reader);
                            break;
                        case "GroupStyle":
                            style.GroupStyle = RoundStyleColor.LoadFromXml(reader);
                            break;
                        case "CellBorderColor":
                            style.CellBorderColor = ThemeHelper.LoadColorFromXml(reader);
                            break;
                    }

                }
            }

            return style;
        }

        public void WriteToXml(XmlWriter writer)
        {
            if (IsEmpty)
                return;

            // LoadFromXml does not check the name of the element it starts on, so the caller
            // decides which element it receives.
            writer.WriteStartElement("GridView");

            if(!string.IsNullOrEmpty(Name))
                writer.WriteAttributeString("name", Name);

            // Children are written in a different order from the load switch, which matches by
            // name and so accepts any order.
            ThemeHelper.WriteColorToXml(writer, TextColor, "TextColor");
            ThemeHelper.WriteColorToXml(writer, BackgroundColor, "BackgroundColor");
            ThemeHelper.WriteColorToXml(writer, RowColor, "RowColor");
            ThemeHelper.WriteColorToXml(writer, AlternationRowColor, "AlternationRowColor");

            ThemeHelper.WriteColorToXml(writer, DisabledTextColor, "DisabledTextColor");
            ThemeHelper.WriteColorToXml(writer, DisabledBackgroundColor, "DisabledBackgroundColor");
            ThemeHelper.WriteColorToXml(writer, DisabledRowColor, "DisabledRowColor");
            ThemeHelper.WriteColorToXml(writer, DisabledAlternationRowColor, "DisabledAlternationRowColor");
            ThemeHelper.WriteColorToXml(writer, CellBorderColor, "CellBorderColor");

            ColumnStyle.WriteToXml(writer, "ColumnStyle");
            SelectionStyle.WriteToXml(writer);
            BandColor.WriteToXml(writer);
            // GroupStyle shares the RoundStyleColor type with SelectionStyle but passes its own
            // element name, which the GroupStyle load case matches.
            GroupStyle.WriteToXml(writer, "GroupStyle");
            
            writer.WriteEndElement();

        }
    }
}
