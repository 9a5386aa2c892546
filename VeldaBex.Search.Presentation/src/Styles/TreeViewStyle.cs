using System.Drawing;
using System.Xml;

namespace VeldaBex.Search.Presentation.Styles
{
    /// <summary>
    /// Defines the visual style of a TreeView.
    /// </summary>
    public struct TreeViewStyle : IStyle
    {
        /// <summary>
        /// Represents an undefined TreeView style.
        /// </summary>
        public static readonly TreeViewStyle Empty;

        #region IStyle Members

        /// <summary>
        /// Returns whether this is an undefined style.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // HoveringSelectionStyle is not checked, so a style that sets only a hover style
                // counts as empty and WriteToXml writes nothing for it.
                return BackgroundColor.IsEmpty &&
                        TextColor.IsEmpty &&
                        SelectionStyle.IsEmpty;
            }
        }

        /// <summary>
        /// Gets or sets the name of this style.
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the background color.
        /// </summary>
        public Color BackgroundColor
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the text color.
        /// </summary>
        public Color TextColor
        {
            get;
            set;
        }

        /// <summary>
        ///  Gets or sets the selection style.
        /// </summary>
        public RoundStyleColor SelectionStyle
        {
            get;
            set;
        }

        /// <summary>
        ///  Gets or sets the style of the selection item that the mouse is hovering over.
        /// </summary>
        public RoundStyleColor HoveringSelectionStyle
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the StyleType.
        /// </summary>
        public StyleType StyleType
        {
            get { return StyleType.TreeView; }
        }

        /// <summary>
        /// Load from xml
        /// </summary>
        public static TreeViewStyle LoadFromXml(XmlReader reader)
        {
            TreeViewStyle style = new TreeViewStyle();

            // The depth of the opening element marks where this style ends. Reading stops at the
            // first node back at that depth, so nested elements never end the loop early.
            int depth = reader.Depth;

            // The name is read before the first Read call, because after that the reader has left
            // the element that carries the attribute.
            style.Name = reader.GetAttribute("name");

            while (reader.Read() && depth != reader.Depth)
            {
                // Only element nodes are matched. Text, whitespace and end tags are skipped, and
                // unknown element names leave the style unchanged.
                if (reader.NodeType == XmlNodeType.Element)
                {
                    switch (reader.Name)
                    {
                        case "BackgroundColor":
                            style.BackgroundColor = ThemeHelper.LoadColorFromXml(reader);
                            break;
                        case "TextColor":
                            style.TextColor = ThemeHelper.LoadColorFromXml(reader);
                            break;
                        case "SelectionStyle":
                            style.SelectionStyle = RoundStyleColor.LoadFromXml(reader);
                            break;
                        case "HoveringSelectionStyle":
                            style.HoveringSelectionStyle = RoundStyleColor.LoadFromXml(reader);
                            break;
                    }
                }
            }

            // Colours that are not present in the XML keep their default values, so a style with
            // none of its three main values reads back as empty.
            return style;
        }

        /// <summary>
        /// Write to xml
        /// </summary>
        public void WriteToXml(XmlWriter writer)
        {
            // An empty style writes no element at all, so loading the document again will not
            // recreate it.
            if (!this.IsEmpty)
            {
                writer.WriteStartElement("TreeView");

                // Write Attributes
                if (!string.IsNullOrEmpty(this.Name))
                    writer.WriteAttributeString("name", this.Name);

                ThemeHelper.WriteColorToXml(writer, this.BackgroundColor, "BackgroundColor");
                ThemeHelper.WriteColorToXml(writer, this.TextColor, "TextColor");

                // The property value is copied to a local first, so WriteToXml is called on the
                // copy and not on the value the getter returns.
                RoundStyleColor selectionStyle = SelectionStyle;
                selectionStyle.WriteToXml(writer, "SelectionStyle");

                this.HoveringSelectionStyle.WriteToXml(writer, "HoveringSelectionStyle");

                writer.WriteEndElement();
            }
        }

        #endregion
    }
}
