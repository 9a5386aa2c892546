using System.Drawing;
using System.Windows.Forms;

namespace VeldaBex.SEMObjects.Design
{
    /// <summary>
    /// A colour key: a swatch in the key's colour with its caption.
    /// </summary>
    public class ColorKeyControl : Label
    {
        public Font ContentFont
        {
            get { return this.Font; }
            set { this.Font = value; }
        }

        public Color ContentForeColor
        {
            get { return this.ForeColor; }
            set { this.ForeColor = value; }
        }
    }

    /// <summary>
    /// Base of the editor's panels that lay out their content in two parts.
    /// </summary>
    public class DoubleLayoutControlBase : UserControl
    {
    }
}
