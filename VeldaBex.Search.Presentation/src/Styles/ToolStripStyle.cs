using System;
using System.Linq;
using System.Xml;
using System.Drawing;

namespace VeldaBex.Search.Presentation.Styles
{
    /// <summary>
    /// Defines a ToolStrip style.
    /// </summary>
    public struct ToolStripStyle : IStyle
    {
        /// <summary>
        /// Returns an empty <see cref="ToolStripStyle"/>.
        /// </summary>
        public static readonly ToolStripStyle Empty;
        /// <summary>
        /// Empty is the default struct value, with every property at its default.
        /// </summary>
        static ToolStripStyle()
        {
            Empty = new ToolStripStyle();
        }

        #region Membvers

        /// <summary>
        /// Gets if <see cref="ToolStripStyle"/> is empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // Only these four parts decide emptiness; Name and LabelColor are not checked, so
                // a style with only those set counts as empty and WriteToXml writes nothing for
                // it.
                return BackgroundStyleColor.IsEmpty &&
                    ButtonStyle.IsEmpty &&
                    MenuStyle.IsEmpty &&
                    SeparatorColor.IsEmpty;
            }
        }

        /// <summary>
        /// Gets or sets the style name to be lookup in <see cref="StyleFactory"/>.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="StyleColor"/> of the background of the control.
        /// </summary>
        public StyleColor BackgroundStyleColor { get; set; }

        /// <summary>
        /// Gets or sets the color of the label.
        /// </summary>
        public Color LabelColor { get; set; }

        /// <summary>
        /// Gets or sets the button style of the toolstrip.
        /// </summary>
        public ButtonStyle ButtonStyle { get; set; }

        /// <summary>
        /// Gets or sets the menu style of the toolstrip.
        /// </summary>
        public MenuStyle MenuStyle { get; set; }

        /// <summary>
        /// Gets or sets the separator color of the toolstrip.
        /// </summary>
        public SeparatorColor SeparatorColor { get; set; }

        /// <see cref="IStyle.StyleType"/>
        public StyleType StyleType
        {
            get { return StyleType.ToolStrip; }
        }

        #endregion

        /// <summary>
        /// Loads style from an <see cref="XmlReader"/>.
        /// </summary>
        /// <param name="reader">The <see cref="XmlReader"/> to load the style information from.</param>
        /// <returns>A new <see cref="ToolStripStyle"/> object.</returns>
        public static ToolStripStyle LoadFromXml(XmlReader reader)
        {
            // The reader must be positioned on the style's start element; its "name" attribute is
            // read before the loop moves the reader past it.
            ToolStripStyle toolStripStyle = new ToolStripStyle();
            int startElementDepth = reader.Depth;

            toolStripStyle.Name = reader.GetAttribute("name");

            // Reading stops when the depth returns to the start element's depth, which is its end
            // tag. Each child loader must leave the reader on its own end tag so this loop resumes
            // at the next sibling.
            while (reader.Read() && startElementDepth != reader.Depth)
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    // Child elements may come in any order, unknown names are skipped, and a
                    // repeated element overwrites the earlier value.
                    switch (reader.Name)
                    {
                        case "BackgroundStyleColor":
                            toolStripStyle.BackgroundStyleColor = StyleColor.LoadFromXml(reader);
                            break;
                        case "LabelColor":
                            toolStripStyle.LabelColor = ThemeHelper.LoadColorFromXml(reader);
                            break;
                        case "ButtonStyle":
                            toolStripStyle.ButtonStyle = ButtonStyle.LoadFromXml(reader);
                            break;
                        case "MenuStyle":
                            toolStripStyle.MenuStyle = MenuStyle.LoadFromXml(reader);
                            break;
                        case "SeparatorColor":
                            toolStripStyle.SeparatorColor = SeparatorColor.LoadFromXml(reader);
                            break;
                    }
                }
            }

            return toolStripStyle;
        }

        #region IStyle

        /// <see cref="IStyle.WriteToXml(XmlWriter)"/>
        public void WriteToXml(XmlWriter writer)
        {
            // An empty style produces no element at all, so loading it back gives the default
            // value.
            if (!IsEmpty)
            {
                writer.WriteStartElement("ToolStrip");
                // The name attribute is omitted when null or empty; loading then leaves Name null.
                if (!String.IsNullOrEmpty(Name))
                    writer.WriteAttributeString("name", Name);

                BackgroundStyleColor.WriteToXml(writer, "BackgroundStyleColor");

                ButtonStyle.WriteToXml(writer, "ButtonStyle");

                MenuStyle.WriteToXml(writer, "MenuStyle");
                SeparatorColor.WriteToXml(writer);

                // LabelColor is written last, but the loader does not depend on child order.
                ThemeHelper.WriteColorToXml(writer, LabelColor, "LabelColor");                

                writer.WriteEndElement();
            }
        }

        #endregion
    }
}
