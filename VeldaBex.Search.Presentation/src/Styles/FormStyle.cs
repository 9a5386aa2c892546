/*
 * Holds a form's theme style, which is an optional name and a background colour, and converts it
 * to and from XML. LoadFromXml reads the reader's current element, and WriteToXml writes a "Form"
 * element.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;

namespace VeldaBex.Search.Presentation.Styles
{
    public struct FormStyle : IStyle
    {
        public static readonly FormStyle Empty;
		
		static FormStyle()
		{
			Empty = new FormStyle();
		}
		
		/// <summary>
		/// Only the colour decides emptiness, so a style with a name but no colour still counts as
		/// empty.
		/// </summary>
		public bool IsEmpty
		{
			get
			{
				return this.BackgroundColor.IsEmpty;
			}
		}
		
	    public string Name { get; set; }
	    public Color BackgroundColor { get; set; }

		public StyleType StyleType
		{
			get { return StyleType.Form; }
		}

        public static FormStyle LoadFromXml(XmlReader reader)
		{
			FormStyle style = new FormStyle();
			
			int depth = reader.Depth;
			style.Name = reader.GetAttribute("name");
			// Reading stops when the reader comes back to the depth of the starting element.
			while (reader.Read() && depth != reader.Depth)
			{
				if (reader.NodeType == XmlNodeType.Element)
				{
					switch (reader.Name) 
					{
                        case "BackgroundColor":
							style.BackgroundColor = ThemeHelper.LoadColorFromXml(reader);
							break;
					}
				}
			}
			
			return style;
		}
		
		public void WriteToXml(XmlWriter writer)
		{
		    // An empty style writes no element at all, so its name is dropped as well.
		    if (IsEmpty) return;

		    writer.WriteStartElement("Form");
            
		    if (!String.IsNullOrEmpty(Name))
                writer.WriteAttributeString("name", Name);

            ThemeHelper.WriteColorToXml(writer, BackgroundColor, "BackgroundColor");

		    writer.WriteEndElement();
		}
    }
}
