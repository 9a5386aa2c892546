/*
 * A vertical split container that paints itself from a themed style and drags the splitter with
 * its own mouse handling. The base SplitContainer is made fixed and vertical at construction, and
 * the shadowed Orientation, SplitterIncrement, BorderStyle and BackColor expose only getters. The
 * class's own IsSplitterFixed flag decides whether mouse input moves the splitter. A drag records
 * an anchor on mouse down, turns each mouse move into a clamped offset added to SplitterDistance,
 * and clears the anchor on mouse up. SplitterDistance and SplitterWidth keep private copies that
 * are pushed into the base, and resizing with a fixed panel clamps the distance again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using System.ComponentModel;
using VeldaBex.Search.Presentation.Styles;

namespace VeldaBex.Search.Presentation.Controls
{
    public class SageVerticalSplitContainer : SplitContainer
    {
        public SageVerticalSplitContainer()
        {
            this.splitterDrag = false;
            this.splitterWidth = 6;
            this.anchorX = 0;
            // Computed from the default sizes before any layout; InitializeBaseSplitContainer then
            // pushes the result into the base.
            this.splitterDistance = this.Width - this.splitterWidth - this.Panel2.Width;
            this.isSplitterFixed = false;

            // Has to follow the field setup above, since it copies splitterWidth and
            // splitterDistance into the base.
            this.InitializeBaseSplitContainer();

            // Null selects the "SplitContainer" style name.
            this.StyleName = null;            
        }

        #region Protected Methods
        
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds an extended window style flag to the window created for this control.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        #region StyledSplitContainer

        private string styleName;

        [DefaultValue("SplitContainer")]
        public string StyleName
        {
            get
            {
                return this.styleName;
            }
            set
            {
                var styleName = string.IsNullOrEmpty(value) ? "SplitContainer" : value;
                // Only a real change counts; the cached style is dropped and a repaint requested
                // only once the handle exists.
                if (string.Compare(this.styleName, styleName) != 0)
                {
                    this.styleName = styleName;
                    if (this.IsHandleCreated)
                    {
                        this.splitContainerStyle = null;
                        this.Invalidate();
                    }
                }
            }
        }

        private SplitContainerStyle? splitContainerStyle;

        [Browsable(false)]
        protected SplitContainerStyle SplitContainerStyle
        {
            get
            {
                // The first read fetches the style through UpdateStyle, which also applies its
                // background color to BackColor.
                if (!this.splitContainerStyle.HasValue)
                    this.UpdateStyle();
                return (SplitContainerStyle)this.splitContainerStyle;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Color BackColor
        {
            get
            {
                return base.BackColor;
            }
        }

        #endregion

        /// <summary>
        /// Left empty because OnPaint clears the whole surface itself.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The VSplit cursor is set while the pointer is over the splitter, so it picks the
            // hovering style; any other cursor uses the normal style.
            var style = (this.Cursor != Cursors.VSplit) ? this.SplitContainerStyle.NormalStyle : this.SplitContainerStyle.HoveringStyle;
            e.Graphics.Clear(this.BackColor);
            // With an empty style only the clear is drawn; the styled rectangle covers just the
            // clip area.
            if (!style.IsEmpty)
                GraphicsUtils.RenderStyledRectangle(e.Graphics, e.ClipRectangle,
                    style, this.SplitContainerStyle.CornerStyle, Orientation.Horizontal, false);
        }            
        
        #endregion

        #region Private Methods

        private void InitializeBaseSplitContainer()
        {
            // The base splitter stays fixed so the base does no dragging; the class's own
            // isSplitterFixed governs the mouse handlers below.
            base.IsSplitterFixed = true;        //always fixed
            base.Orientation = Orientation.Vertical;       //always vertical
            base.SplitterWidth = splitterWidth;
            base.SplitterIncrement = 1;
            base.BorderStyle = System.Windows.Forms.BorderStyle.None;

            base.SplitterDistance = this.splitterDistance;
        }

        #region IsSplitterFixed Property

        private bool isSplitterFixed;

        [DefaultValue(false)]
        public bool IsSplitterFixed
        {
            get
            {
                return this.isSplitterFixed;
            }
            set
            {
                // Stored only, never passed to the base, which stays fixed.
                this.isSplitterFixed = value;
            }
        }

        #endregion

        #region Orientation Property

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public Orientation Orientation
        {
            get
            {
                return Orientation.Vertical;
            }            
        }

        #endregion

        #region SplitterIncrement

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public int SplitterIncrement
        {
            get
            {
                return 1;
            }            
        }

        #endregion

        #region SplitterWidth Property

        private int splitterWidth;

        [DefaultValue(6)]
        new public int SplitterWidth
        {
            get
            {
                return this.splitterWidth;
            }
            set
            {
                // Passed to the base as well, so the base's SplitterRectangle, used by the mouse
                // handlers, matches the width used for painting and clamping.
                if (this.splitterWidth != value)
                {
                    this.splitterWidth = value;
                    base.SplitterWidth = this.splitterWidth;
                }
            }
        }

        #endregion

        #region BorderStyle Property

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public BorderStyle BorderStyle
        {
            get
            {
                return BorderStyle.None;
            }            
        }

        #endregion

        #region SplitterDistance Property
        private int splitterDistance;

        [SettingsBindable(true)]
        [Localizable(true)]
        [DefaultValue(50)]
        new public int SplitterDistance
        {
            get { return splitterDistance; }
            set
            {
                // The base is updated only on a change, but the splitter strip at the current
                // distance is invalidated on every assignment.
                if (this.splitterDistance != value)
                {
                    this.splitterDistance = value;
                    base.SplitterDistance = this.splitterDistance;
                }
                
                this.Invalidate(new Rectangle(this.splitterDistance, 0, this.splitterWidth, this.Height));
            }
        }

        #endregion

        #region Split Action
        private bool splitterDrag;
        private int anchorX;

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!this.isSplitterFixed)
            {
                // Only a single left click on the splitter starts a drag. Capturing the mouse
                // keeps moves arriving even after the pointer leaves the control.
                if (this.SplitterRectangle.Contains(e.Location) && e.Button == MouseButtons.Left && e.Clicks == 1)
                {
                    this.Capture = true;
                    this.splitterDrag = true;
                    this.Parent.Cursor = Cursors.VSplit;
                    // The press point becomes the anchor that later moves are measured from.
                    this.SplitBegin(e.X);
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (!this.isSplitterFixed)
            {
                // Any mouse-up while the splitter is movable resets the drag state and the
                // parent's cursor, whether or not a drag began.
                this.Capture = false;
                this.splitterDrag = false;
                this.Parent.Cursor = Cursors.Default;
                this.SplitEnd();
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!this.isSplitterFixed)
            {
                if (this.splitterDrag)
                {
                    this.SplitMove(e.X);
                }
                else if (this.SplitterRectangle.Contains(e.Location))
                {
                    // Marks hovering, which OnPaint uses to choose the hovering style.
                    this.Cursor = Cursors.VSplit;
                }
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void OnMouseLeave(EventArgs e)
        {
            // During a drag the cursor is kept, since capture lets the pointer wander outside.
            if (!this.isSplitterFixed && !this.splitterDrag)
            {
                this.Cursor = Cursors.Default;
            }
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Skipped in the designer, when the splitter is fixed, at zero width, or when no panel
            // is fixed.
            if (!this.DesignMode && !LicenseManager.UsageMode.Equals(LicenseUsageMode.Designtime)
                && !this.isSplitterFixed 
                && this.Width > 0 && this.FixedPanel != FixedPanel.None)
            {
                // Half the width left after the splitter. For example, Width 206 and splitter 6
                // give 100. With Panel1 fixed, the distance is held between Panel1MinSize and 100.
                // With Panel2 fixed and Panel2MinSize 25, it is held between 100 and 175, so 150
                // stays and 60 becomes 100.
                int splitMiddle = (this.Width - this.splitterWidth) / 2;
                int preMinSize = 0;
                int maxDistance = splitMiddle;

                if (this.FixedPanel == FixedPanel.Panel1)
                {
                    this.Panel2MinSize = splitMiddle;
                    preMinSize = this.Panel1MinSize;
                }
                else if (this.FixedPanel == FixedPanel.Panel2)
                {
                    this.Panel1MinSize = splitMiddle;
                    preMinSize = splitMiddle;
                    maxDistance = this.Width - this.splitterWidth - this.Panel2MinSize;
                }
                                
                // Clamped so the fixed panel keeps at least its minimum, and the splitter
                // stays on the fixed panel's half.
                this.SplitterDistance = Math.Max(preMinSize, Math.Min(base.SplitterDistance, maxDistance));
            }
        }

        private void SplitBegin(Int32 x)
        {
            this.anchorX = x;
        }

        private void SplitEnd()
        {
            this.anchorX = 0;
        }

        private void SplitMove(Int32 x)
        {            
            Int32 offset = GetSplitterOffsetX(x);
            if (offset != 0)
            {
                this.SplitterDistance += offset;                
                // The anchor moves to the splitter's centre rather than to the pointer, so the
                // next move is measured from where the splitter now is. For example, distance 120
                // and width 6 put the anchor at 123.
                this.anchorX = this.splitterDistance + this.splitterWidth / 2;
            }
        }

        private Int32 GetSplitterOffsetX(Int32 x)
        {
            // Cuts the raw offset so that Panel1 keeps Panel1MinSize and Panel2 keeps
            // Panel2MinSize. For example, take Width 300, splitter 6, Panel1 100 wide,
            // Panel1MinSize 25, anchor 103 and pointer at 20. The offset is -83 and preWidth is
            // 17, which is under 25. The method returns -83 - (17 - 25) = -75, which leaves Panel1
            // at 25.
            Int32 offset = x - this.anchorX;
            Int32 panel1Width = Panel1.Width;
            Int32 panel2Width = Panel2.Width;
            Int32 preWidth = this.Panel1.Width + offset;
            Int32 limitWidth = this.Width - preWidth - this.splitterWidth;

            if (preWidth < Panel1MinSize)
            {
                return offset - (preWidth - Panel1MinSize);
            }
            else if (limitWidth < Panel2MinSize)
            {
                return offset - (Panel2MinSize - limitWidth);
            }
            else
            {
                return offset;
            }           
        }
        #endregion
        #endregion

        private void UpdateStyle()
        {
            // Caches the named style. A style with an empty background color leaves BackColor as
            // it was.
            var toolStripStyle = ThemeService.Default.GetStyle<SplitContainerStyle>(this.styleName);
            this.splitContainerStyle = toolStripStyle;
            var spliterContainerStyle = splitContainerStyle.Value;
            if (!spliterContainerStyle.BackgroundColor.IsEmpty)
                base.BackColor = this.splitContainerStyle.Value.BackgroundColor;
        }
    }
}
