/*
 * A themed UserControl that resolves a ControlStyle by name and paints its background from it. It
 * uses the same scheme as the themed panel: the name defaults to "Control", the style is cached in
 * a nullable field, and a name change after handle creation clears the cache and invalidates the
 * control. Resolving the style in UpdateStyle also copies the style's background color into the
 * control's BackColor, so that sync happens lazily, normally during the first paint after a
 * change. OnPaint draws the styled rectangle over the base painting only when the style defines a
 * background. When the control is parented, an empty BackColor is replaced with the parent's
 * color.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VeldaBex.Search.Presentation.Styles;

namespace VeldaBex.Search.Presentation.Controls
{
    /// <summary>
    /// Represents a UserControl that supports Themes.
    /// </summary>
    public class SageUserControl : UserControl
    {
        private string styleName;
        /// <summary>
        /// Null means the style must be fetched again by UpdateStyle on the next ControlStyle read.
        /// </summary>
        private ControlStyle? controlStyle;

        /// <summary>
        /// Creates a new SageUserControl class.
        /// </summary>
        public SageUserControl()
            : base()
        {
            // Following styles gives smoother drawing and kill flickering
            SetStyle(ControlStyles.UserPaint |
                     ControlStyles.ResizeRedraw |
                     ControlStyles.SupportsTransparentBackColor |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer, true);

            StyleName = null;
        }

        #region Public Properties

        /// <summary>
        /// Gets or sets the name of the style of this control.
        /// </summary>
        [DefaultValue("Control")]
        public string StyleName
        {
            get
            {
                return styleName;
            }
            set
            {
                string val = string.IsNullOrEmpty(value) ? "Control" : value;

                if (string.Compare(styleName, val) != 0)
                {
                    styleName = val;

                    if (IsHandleCreated)
                    {
                        controlStyle = null;
                        Invalidate();
                    }
                }
            }
        }

        #endregion

        #region Protected Properties

        /// <summary>
        /// Gets the ControlStyle of this control.
        /// </summary>
        [Browsable(false)]
        protected ControlStyle ControlStyle
        {
            get
            {
                // UpdateStyle both fills the cache and may change BackColor, so reading this
                // property can have that side effect.
                if (!controlStyle.HasValue)
                    UpdateStyle();

                return controlStyle.Value;
            }
        }

        #endregion

        #region Hide Public Properties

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
            base.OnPaint(e);

            // If the style has no background, only the base painting is shown.
            if (!this.ControlStyle.BackgroundStyleColor.IsEmpty)
            {
                // Bounds is in parent coordinates, so X and Y are zeroed to draw in the control's
                // own space; Bounds (20,30,100,50) becomes (0,0,100,50).
                Rectangle rect = this.Bounds;
                rect.X = 0;
                rect.Y = 0;

                GraphicsUtils.RenderStyledRectangle(e.Graphics, rect, this.ControlStyle.BackgroundStyleColor, this.ControlStyle.CornerStyle);
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (this.Parent != null)
            {
                if (this.BackColor.IsEmpty)
                {
                    // Use parent's back color
                    base.BackColor = this.Parent.BackColor;
                }
            }
        }
        #endregion

        private void UpdateStyle()
        {
            controlStyle = ThemeService.Default.GetStyle<ControlStyle>(styleName);

            // Sync backcolor
            if (!controlStyle.Value.BackgroundStyleColor.BackgroundColor.IsEmpty)
            {
                // BackColor is only overwritten when the style defines a color; otherwise the
                // current BackColor stays.
                base.BackColor = controlStyle.Value.BackgroundStyleColor.BackgroundColor;
            }
        }
    }
}
