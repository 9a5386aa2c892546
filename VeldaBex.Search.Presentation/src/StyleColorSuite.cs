using System.Linq;
using System.Xml;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace VeldaBex.Search.Presentation
{
    /// <summary>
    /// A group of style color. A control can switch between style colors on differnt states using the suite.
    /// </summary>
    public struct StyleColorSuite
    {
        /// <summary>
        /// Empty <see cref="StyleColorSuite"/>.
        /// </summary>
        public static readonly StyleColorSuite Empty;

        /// <summary>
        /// Empty is the default struct value, with all eight state colours at their defaults.
        /// </summary>
        static StyleColorSuite()
        {
            Empty = new StyleColorSuite();
        }

        #region Members

        /// <summary>
        /// Gets if this is empty <see cref="StyleColorSuite"/>.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // The suite is empty only when every one of the eight state colours is empty; a
                // single set colour makes it non-empty and serialisable.
                return NormalColor.IsEmpty &&
                    HoveringColor.IsEmpty &&
                    PressedColor.IsEmpty &&
                    DisabledColor.IsEmpty &&
                    CheckedColor.IsEmpty &&
                    HoveringCheckedColor.IsEmpty &&
                    PressedCheckedColor.IsEmpty &&
                    DisabledCheckedColor.IsEmpty;
            }
        }

        /// <summary>
        /// Color when control is normal.
        /// </summary>
        public StyleColor NormalColor { get; set; }
        /// <summary>
        /// Color when mouse in.
        /// </summary>
        public StyleColor HoveringColor { get; set; }
        /// <summary>
        /// Color when mouse is pressed.
        /// </summary>
        public StyleColor PressedColor { get; set; }
        /// <summary>
        /// Color when control is disabled.
        /// </summary>
        public StyleColor DisabledColor { get; set; }
        /// <summary>
        /// Color when control is checked.
        /// </summary>
        public StyleColor CheckedColor { get; set; }
        /// <summary>
        /// Color when is both checked and hovering states.
        /// </summary>
        public StyleColor HoveringCheckedColor { get; set; }
        /// <summary>
        /// Color when is both checked and pressed.
        /// </summary>
        public StyleColor PressedCheckedColor { get; set; }
        /// <summary>
        /// Color when control is checked and disabled.
        /// </summary>
        public StyleColor DisabledCheckedColor { get; set; }

        #endregion

        #region Serialization

        /// <summary>
        /// Loads <see cref="StyleColorSuite"/> from an <see cref="XmlReader"/>.
        /// </summary>
        /// <param name="reader">The <see cref="XmlReader"/> to load the style information from.</param>
        /// <returns>A new <see cref="StyleColorSuite"/> object.</returns>
        public static StyleColorSuite LoadFromXml(XmlReader reader)
        {
            // The reader must be on the suite's start element. Children not found in the XML keep
            // their default StyleColor value.
            StyleColorSuite styleColorSuite = new StyleColorSuite();
            int startElementDepth = reader.Depth;

            // The loop ends when the depth returns to the start element's depth, which is its end
            // tag. Each StyleColor.LoadFromXml call must finish on its own end tag, otherwise the
            // loop could stop early or read into the next element.
            while (reader.Read() && startElementDepth != reader.Depth)
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    // Element names must match the property names exactly, because WriteToXml uses
                    // the same names. Unknown elements are ignored and a repeated element replaces
                    // the earlier value, so child order does not matter.
                    switch (reader.Name)
                    {
                        case "NormalColor":
                            styleColorSuite.NormalColor = StyleColor.LoadFromXml(reader);
                            break;
                        case "HoveringColor":
                            styleColorSuite.HoveringColor = StyleColor.LoadFromXml(reader);
                            break;
                        case "PressedColor":
                            styleColorSuite.PressedColor = StyleColor.LoadFromXml(reader);
                            break;
                        case "DisabledColor":
                            styleColorSuite.DisabledColor = StyleColor.LoadFromXml(reader);
                            break;
                        case "CheckedColor":
                            styleColorSuite.CheckedColor = StyleColor.LoadFromXml(reader);
                            break;
                        case "HoveringCheckedColor":
                            styleColorSuite.HoveringCheckedColor = StyleColor.LoadFromXml(reader);
                            break;
                        case "PressedCheckedColor":
                            styleColorSuite.PressedCheckedColor = StyleColor.LoadFromXml(reader);
                            break;
                        case "DisabledCheckedColor":
                            styleColorSuite.DisabledCheckedColor = StyleColor.LoadFromXml(reader);
                            break;
                    }
                }
            }
            
            return styleColorSuite;
        }

        /// <summary>
        /// Write the current state to an <see cref="XmlWriter"/> as an element.
        /// </summary>
        /// <param name="writer">The <see cref="XmlWriter"/> to write to.</param>
        public void WriteToXml(XmlWriter writer)
        {
            // An empty suite writes nothing, not even an empty ColorSuite element, so a round trip
            // of an empty suite gives back the default value.
            if (!IsEmpty)
            {
                // The element is always named "ColorSuite". LoadFromXml never checks the element
                // name, so the caller must position the reader on it.
                writer.WriteStartElement("ColorSuite");

                // Each state colour is passed the element name that LoadFromXml looks for.
                // Renaming one side alone would make that colour load as default.
                NormalColor.WriteToXml(writer, "NormalColor");
                HoveringColor.WriteToXml(writer, "HoveringColor");
                PressedColor.WriteToXml(writer, "PressedColor");
                DisabledColor.WriteToXml(writer, "DisabledColor");
                CheckedColor.WriteToXml(writer, "CheckedColor");
                HoveringCheckedColor.WriteToXml(writer, "HoveringCheckedColor");
                PressedCheckedColor.WriteToXml(writer, "PressedCheckedColor");
                DisabledCheckedColor.WriteToXml(writer, "DisabledCheckedColor");

                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
