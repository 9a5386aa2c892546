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
}
