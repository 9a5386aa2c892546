/*
 * A line-like control where one dimension (its thickness) is held at SeparatorSize and the other
 * (its length) is free, with Direction choosing which one is held. Each resize runs
 * AdjustSeparatorSize, which forces the thickness back to SeparatorSize, and each SeparatorSize
 * change applies it at once. A change of Direction swaps Width and Height, so length and thickness
 * move to the other axis. Change handlers are kept in the control's Events list under private
 * static key objects.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using VeldaBex.Concert.Common.UI.Design;
using System.ComponentModel;

namespace VeldaBex.Concert.Common.UI
{
    public enum SeparatorDirection
    {
        Vertical,
        Horizontal
    }

    [Designer(typeof(SeparatorControlDesigner))]
    public class SeparatorControl : Control
    {
        private static readonly object EventSeparatorSizeChanged = new object();
        private static readonly object EventDirectionChanged = new object();

        /// <summary>
        /// Thickness in pixels, starting at 1; the setter keeps it above 0.
        /// </summary>
        private int spearatorSize = 1;
        private SeparatorDirection direction = SeparatorDirection.Horizontal;

        public SeparatorControl()
        {

        }

        public int SeparatorSize
        {
            get { return spearatorSize; }
            set
            {
                // Zero or a negative value throws, and setting the current value again raises no
                // event.
                if (value > 0)
                {
                    if (spearatorSize != value)
                    {
                        spearatorSize = value;
                        OnSeparatorSizeChanged(EventArgs.Empty);
                    }
                }
                else
                {
                    throw new ArgumentException("SeparatorSize should more than 0.", "SeparatorSize");
                }
            }
        }

        protected virtual void OnSeparatorSizeChanged(EventArgs e)
        {
            // The new thickness is applied before handlers run, so they see the updated size.
            AdjustSeparatorSize();
            EventHandler eh = (EventHandler)Events[EventSeparatorSizeChanged];
            if (eh != null)
                eh(this, e);
        }

        private void AdjustSeparatorSize()
        {
            // For example, a horizontal separator of 100x20 with SeparatorSize 3 becomes 100x3,
            // and a vertical one of 100x20 becomes 3x20.
            switch (Direction)
            {
                case SeparatorDirection.Horizontal:
                    Height = SeparatorSize;
                    break;
                case SeparatorDirection.Vertical:
                    Width = SeparatorSize;
                    break;
            }
        }

        public SeparatorDirection Direction
        {
            get { return direction; }
            set
            {
                // A value cast from an int outside the two members is rejected here.
                if (Enum.IsDefined(typeof(SeparatorDirection), value))
                {
                    if (direction != value)
                    {
                        direction = value;

                        OnDirectionChanged(EventArgs.Empty);
                    }
                }
                else
                {
                    throw new InvalidEnumArgumentException(
                        "Direction", (int)value, typeof(SeparatorDirection));
                }
            }
        }

        public event EventHandler DirectionChanged
        {
            add { Events.AddHandler(EventDirectionChanged, value); }
            remove { Events.RemoveHandler(EventDirectionChanged, value); }
        }


        protected virtual void OnDirectionChanged(EventArgs e)
        {
            // Swapping keeps both length and thickness, so a 100x1 horizontal line becomes a 1x100
            // vertical one. This runs after the new direction is stored, so the resize it causes
            // pins the correct axis.
            Size = new Size(Height, Width);

            EventHandler eh = (EventHandler)Events[EventDirectionChanged];
            if (eh != null)
                eh(this, e);
        }

        protected override void OnResize(EventArgs e)
        {
            // Running this before base.OnResize means Resize subscribers see the size with the
            // thickness already pinned. Layout, docking or the designer can therefore change only
            // the length.
            AdjustSeparatorSize();
            base.OnResize(e);
        }

    }
}
