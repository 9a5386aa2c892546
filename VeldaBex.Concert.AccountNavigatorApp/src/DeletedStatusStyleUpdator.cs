/*
 * Adjusts only a node's font for deletion. A Deleted object gets strikeout and bold added to
 * whatever style the font already has, and any other object only loses strikeout. It always
 * returns false and reports Superposed as false.
 */
using System.Drawing;

using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.AccountNavigatorApp
{
    public class DeletedStatusStyleUpdator : IStatusStyleUpdator
    {
        private static Font NodeFont = new Font("Tahoma", 9f, FontStyle.Regular);

        #region IStatusStyleUpdator Members

        public bool TryUpdate(StyleUpdateContext context)
        {
            SEMObjectBase targetObject = context.Target.EditingObject;
            // Nodes with no font of their own start from a shared Tahoma 9-point regular font.
            Font font = context.Target.NodeFont ?? NodeFont;

            if (targetObject.LocalStatus == SEMObjectStatus.Deleted)
            {
                if ((font.Style & FontStyle.Strikeout) != FontStyle.Strikeout)
                {
                    font = new Font(font.Name, font.Size, font.Style | FontStyle.Strikeout);
                }
                if ((font.Style & FontStyle.Bold) != FontStyle.Bold)
                {
                    font = new Font(font.Name, font.Size, font.Style | FontStyle.Bold);
                }
            }
            else
            {
                if ((font.Style & FontStyle.Strikeout) == FontStyle.Strikeout)
                {
                    // XOR clears the flag here because the test above proved it is set. Bold added
                    // while the object was deleted is left in place.
                    font = new Font(font.Name, font.Size, font.Style ^ FontStyle.Strikeout);
                }
            }
            context.Target.NodeFont = font;

            return false;
        }

        public bool Superposed
        {
            get { return false; }
        }

        #endregion
    }
}
