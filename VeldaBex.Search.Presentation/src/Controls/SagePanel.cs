/*
 * A WinForms panel that paints its background from a theme style chosen by name. It keeps the
 * name, which defaults to "Panel", and a cached ControlStyle. The PanelStyle getter fills the
 * cache from ThemeService.Default on first use, which is usually the first paint. When the name
 * changes after the window handle exists, the setter clears the cache and repaints, so the next
 * paint looks the style up again. BackColor is fixed to transparent and exposed read-only.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VeldaBex.Search.Presentation.Styles;

namespace VeldaBex.Search.Presentation.Controls
{
    /// <summary>
    /// Represents a Panel control supporting the Theme on WinForm panel.
    /// </summary>
    public class SagePanel : Panel
    {
        private string styleName;
        /// <summary>
        /// Null means the style for the current name has not been resolved yet.
        /// </summary>
        private ControlStyle? panelStyle;

        /// <summary>
        /// Creates a new SagePanel.
        /// </summary>
        public SagePanel()
            : base()
        {
            // Following styles gives smoother drawing and kill flickering
            SetStyle(ControlStyles.UserPaint |
                     ControlStyles.ResizeRedraw |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer, true);

            // This goes through base because the hiding BackColor property below has no setter.
            base.BackColor = Color.Transparent;
            // The setter turns null into "Panel", and the field is still null here, so the
            // comparison differs and the field becomes "Panel".
            StyleName = null;
        }

        #region Public Properties

        /// <summary>
        /// Gets or sets the name of the theme style.
        /// </summary>
        [DefaultValue("Panel")]
        public string StyleName
        {
            get { return styleName; }
            set
            {
                string val = string.IsNullOrEmpty(value) ? "Panel" : value;
                // Assigning the current name again changes nothing and causes no repaint.
                if (string.Compare(styleName, val) != 0)
                {
                    styleName = val;

                    if (IsHandleCreated)
                    {
                        panelStyle = null;
                        Invalidate();
                    }
                }
            }
        }

        #endregion

        #region Protected Properties

        /// <summary>
        /// Gets the ControlStyle.
        /// </summary>
        [Browsable(false)]
        protected ControlStyle PanelStyle
        {
            get
            {
                if (!panelStyle.HasValue)
                    panelStyle = ThemeService.Default.GetStyle<ControlStyle>(styleName);

                return panelStyle.Value;
            }
        }
        #endregion

        #region Hidden Properties

        /// <summary>
        /// Hide it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new Color BackColor
        {
            get { return base.BackColor; }
        }

        #endregion

        #region Overriden Methods

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rect = new Rectangle(Point.Empty, this.Size);
            // The rectangle starts at the panel's own origin and spans its full size.
            GraphicsUtils.RenderStyledRectangle(e.Graphics, rect, this.PanelStyle.BackgroundStyleColor, this.PanelStyle.CornerStyle);

            // The base call runs after the background is drawn, so Paint handlers draw on top of
            // it.
            base.OnPaint(e);
        }

        #endregion
    }
}
