/*
 * Extends SageButton with an optional focus cue: when ShowFocusRectangle is true and the button
 * has focus, OnPaint draws a dotted focus rectangle after the base painting. Gaining or losing
 * focus invalidates the control so the cue appears and disappears. Changing the property raises
 * ShowFocusRectangleChanged through the component's Events list.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.Concert.Common.UI
{
    [ToolboxItem(true)]
    public class SimpleButton : SageButton
    {
        /// <summary>
        /// Static key object for the Events handler list; the event's add, remove and raise steps
        /// all look up handlers by this one reference.
        /// </summary>
        private static readonly object EventShowFocusRectangleChanged = new object();

        private bool showFocusRectangle;
        public SimpleButton()
        {
            this.showFocusRectangle = true;
        }

        #region ShowFocusRectangle Property

        [DefaultValue(true)]
        [Description("指示是否在获取焦点时显示聚焦框。")]
        [Category("Appearance")]
        public bool ShowFocusRectangle
        {
            get
            {
                return this.showFocusRectangle;
            }
            set
            {
                // Assigning the current value is ignored, so the changed event fires only on a
                // real change.
                if (this.showFocusRectangle != value)
                {
                    this.showFocusRectangle = value;
                    OnShowFocusRectangleChanged(EventArgs.Empty);
                }
            }
        }

        #endregion

        #region Event ShowFocusRectangleChanged

        [Description("当控件更改 ShowFocusRectangle 属性时发生。")]
        [Category("Property Changed")]
        public event EventHandler ShowFocusRectangleChanged
        {
            add
            {
                Events.AddHandler(EventShowFocusRectangleChanged, value);
            }
            remove
            {
                Events.RemoveHandler(EventShowFocusRectangleChanged, value);
            }
        }

        #endregion

        #region OnShowFocusRectangleChanged()

        protected virtual void OnShowFocusRectangleChanged(EventArgs e)
        {
            if (this.ShowFocusRectangle && this.Focused == false)
            {
                Invalidate();
            }

            EventHandler eh = Events[EventShowFocusRectangleChanged] as EventHandler;
            if (eh != null)
            {
                eh(this, e);
            }
        }

        #endregion

        /// <summary>
        /// Invalidating after the base handler queues a repaint in which OnPaint sees Focused as
        /// true and draws the rectangle.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (ShowFocusRectangle)
            {                
                Invalidate();
            }
        }

        /// <summary>
        /// Repaints without the rectangle, since Focused is now false when OnPaint runs.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (ShowFocusRectangle)
            {
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ShowFocusRectangle && this.Focused)
            {
                Rectangle rectBorder = ClientRectangle;
                // Insets the rectangle by 2 pixels: a 75×23 client area gives a rectangle at (2,
                // 2) sized 70×18, drawn over what base.OnPaint painted.
                rectBorder.Offset(2, 2);
                rectBorder.Width -= 5; // - 1 - 2 * 2
                rectBorder.Height -= 5; // - 1 - 2 * 2
                ControlPaint.DrawFocusRectangle(e.Graphics, rectBorder);
            }
        }

    }
}
