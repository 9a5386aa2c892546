/*
 * A list box that draws its own rows and treats rows holding a ListItem whose IsGgoup is true as
 * non-selectable headings. WndProc intercepts Win32 mouse and key messages before the base ListBox
 * sees them. Mouse moves and clicks over heading rows are dropped. Arrow, Home, End, PageUp and
 * PageDown are answered by scanning Items for the nearest selectable row and setting
 * SelectedIndex. OnDrawItem renders headings flush left in GroupFont and other rows indented by
 * SubIndent in ItemFont.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace VeldaBex.Search.Presentation.Controls
{
    public class DisableListBox: ListBox
    {

        #region Private Members

        /// <summary>
        /// Win32 virtual-key codes, compared with the message's wParam in WndProc.
        /// </summary>
        const int VK_PRIOR = 33;
        const int VK_NEXT = 34;
        const int VK_END = 35;
        const int VK_HOME = 36;
        const int VK_LEFT = 37;
        const int VK_UP = 38;
        const int VK_RIGHT = 39;
        const int VK_DOWN = 40;

        /// <summary>
        /// Win32 message identifiers, compared with Message.Msg.
        /// </summary>
        const int WM_KEYDOWN = 256;
        const int WM_MOUSEMOVE = 512;
        const int WM_LBUTTONDOWN = 513;

        #endregion

        #region Private Members

        /// <summary>
        /// Extra left offset in pixels for non-heading rows; only headings start at the row's own
        /// X.
        /// </summary>
        private int subIndent = 15; 

        #endregion

        #region Public Properties

        /// <summary>
        /// Setting either font or SubIndent calls Invalidate so visible rows are redrawn with the
        /// new value.
        /// </summary>
        public Font GroupFont
        {
            get
            {
                return groupFont;
            }
            set
            {
                groupFont = value;
                this.Invalidate();
            }
        }

        public Font ItemFont
        {
            get
            {
                return itemFont;
            }
            set
            {
                itemFont = value;
                this.Invalidate();
            }
        }

        public int SubIndent
        {
            get
            {
                return subIndent;
            }
            set
            {
                subIndent = value;
                this.Invalidate();
            }
        }
        
        #endregion

        #region Private Fields

        /// <summary>
        /// Both fonts are passed to DrawString as they are, so they need to be assigned before rows
        /// are painted.
        /// </summary>
        private Font groupFont;
        private Font itemFont;

        #endregion


        public DisableListBox()
        {
            // Owner drawing is required for OnDrawItem to run, and the fixed mode gives every row
            // the same ItemHeight, which NumVisibleItems and GetItemRectangle depend on.
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override void WndProc(ref Message m)
        {
            IntPtr lp = m.LParam;

            // Both message parameters are narrowed to 32 bits; unchecked keeps a 64-bit pointer
            // value from throwing during the cast.
            int lParam = unchecked((int)lp.ToInt64());

            int wParam = unchecked((int)m.WParam.ToInt64());

            if (m.Msg == WM_MOUSEMOVE || m.Msg == WM_LBUTTONDOWN)
            {

                Point pnt = new Point();
                // The low 16 bits hold X and the high bits hold Y; e.g. lParam 0x00320014 gives X
                // = 20 and Y = 50.
                pnt.X = (lParam & 0xFFFF);
                pnt.Y = (lParam >> 16);

                for (int i = 0; i < Items.Count; i++)
                {
                    ListItem listItem = Items[i] as ListItem;

                    if (listItem != null && listItem.IsGgoup == true)
                    {
                        if (GetItemRectangle(i).Contains(pnt) == true)
                        {
                            // Returning without calling base.WndProc discards the message, so
                            // hovering or clicking on a heading neither highlights nor selects it.
                            return;
                        }
                    }
                }
            }

            // Each handled key returns before base.WndProc, replacing the default ListBox
            // navigation; other keys fall through.
            if (m.Msg == WM_KEYDOWN)
            {
                if (wParam == VK_DOWN || wParam == VK_RIGHT)
                {
                    // With nothing selected (SelectedIndex -1) the scan starts at row 0; if no
                    // selectable row lies below, the selection is left unchanged.
                    for (int i = this.SelectedIndex + 1; i < Items.Count; i++)
                    {
                        ListItem item = Items[i] as ListItem;

                        if (item != null && !item.IsGgoup)
                        {
                            this.SelectedIndex = i;
                            return;
                        }
                        // Items that are not ListItem objects count as selectable rows.
                        if (item == null)
                        {
                            this.SelectedIndex = i;
                            return;
                        }
                    }
                    return;
                }
                else if (wParam == VK_UP || wParam == VK_LEFT)
                {
                    // From index 0 or with nothing selected the loop does not run, so the key does
                    // nothing.
                    for (int i = this.SelectedIndex - 1; i >= 0; i--)
                    {
                        ListItem item = Items[i] as ListItem;

                        // This upward scan stops on any entry that is not a group ListItem.
                        if (item != null && !item.IsGgoup)
                        {
                            this.SelectedIndex = i;
                            return;
                        }
                        if (item == null)
                        {
                            this.SelectedIndex = i;
                            return;
                        }
                    }
                    return;
                }
                else if (wParam == VK_PRIOR)	//  PageUp
                {
                    // With no selectable rows at all the paging keys are ignored.
                    if (GetEnablesItemsCount() == 0)
                        return;

                    int nSelectedIndex = Math.Max(0, this.SelectedIndex);

                    // One less than the rows that fit, so a page jump lands on the last fully
                    // visible position; e.g. Height 150 and ItemHeight 15 give 10 rows and a step
                    // of 9.
                    int nCountItem = NumVisibleItems() - 1;

                    // E.g. selected 12 and step 9: scan downward from row 3 to 0 for a selectable
                    // row.
                    if (nSelectedIndex >= nCountItem)
                    {
                        for (int nIndex = nSelectedIndex - nCountItem; nIndex >= 0; nIndex--)
                        {
                            ListItem item = Items[nIndex] as ListItem;

                            if (item != null && !item.IsGgoup)
                            {
                                this.SelectedIndex = nIndex;
                                return;
                            }
                            if (item == null)
                            {
                                this.SelectedIndex = nIndex;
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Near the top the step is clipped to the current index, so the following
                        // scan starts at row 0.
                        nCountItem = nSelectedIndex;
                    }

                    // Falls back to scanning upward from the page target toward the current row;
                    // e.g. selected 4 checks rows 0 through 4 and takes the first selectable one.
                    for (int nIndex = nSelectedIndex - nCountItem; nIndex <= nSelectedIndex; nIndex++)
                    {
                        ListItem item = Items[nIndex] as ListItem;

                        if (item != null && !item.IsGgoup)
                        {
                            this.SelectedIndex = nIndex;
                            return;
                        }
                        if (item == null)
                        {
                            this.SelectedIndex = nIndex;
                            return;
                        }
                    }
                    return;

                }
                else if (wParam == VK_NEXT) // PageDown
                {
                    if (GetEnablesItemsCount() == 0)
                        return;

                    // A missing selection is treated as row 0 so the arithmetic stays in range.
                    int nSelectedIndex = Math.Max(0, this.SelectedIndex);

                    int nCountItem = NumVisibleItems() - 1;

                    // The bound here is Items.Count, the number of all rows.
                    if (nSelectedIndex + nCountItem < Items.Count)
                    {
                        // E.g. selected 2, step 9, 20 rows: rows 11 to 19 are checked for a
                        // selectable one.
                        for (int i = nSelectedIndex + nCountItem; i < Items.Count; i++)
                        {
                            ListItem item = Items[i] as ListItem;

                            if (item != null && !item.IsGgoup)
                            {
                                this.SelectedIndex = i;
                                return;
                            }
                            if (item == null)
                            {
                                this.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Near the bottom the step is clipped to the last row; e.g. 8 rows and
                        // selected 2 give step 5, so the scan begins at row 7.
                        nCountItem = Items.Count - nSelectedIndex - 1;
                    }

                    // Scans back from the target toward the current row, picking the nearest
                    // selectable row at or before it.
                    for (int nIndex = nSelectedIndex + nCountItem; nIndex >= nSelectedIndex; nIndex--)
                    {
                        ListItem item = Items[nIndex] as ListItem;

                        if (item != null && !item.IsGgoup)
                        {
                            this.SelectedIndex = nIndex;
                            return;
                        }
                        if (item == null)
                        {
                            this.SelectedIndex = nIndex;
                            return;
                        }
                    }
                    return;

                }
                else if (wParam == VK_END)
                {
                    // End selects the last selectable row and Home the first; with an empty list
                    // neither changes anything.
                    for (int i = Items.Count - 1; i >= 0; i--)
                    {
                        ListItem item = Items[i] as ListItem;

                        if (item != null && !item.IsGgoup)
                        {
                            this.SelectedIndex = i;
                            return;
                        }
                        if (item == null)
                        {
                            this.SelectedIndex = i;
                            return;
                        }
                    }
                    return;
                }
                else if (wParam == VK_HOME)
                {
                    for (int i = 0; i < Items.Count; i++)
                    {
                        ListItem item = Items[i] as ListItem;

                        if (item != null && !item.IsGgoup)
                        {
                            this.SelectedIndex = i;
                            return;
                        }
                        if (item == null)
                        {
                            this.SelectedIndex = i;
                            return;
                        }
                    }
                    return;
                }
            }

            // Messages not consumed above get standard ListBox handling.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Counts rows the user can select: any non-ListItem object plus each ListItem whose
        /// IsGgoup is false. Headings are not counted.
        /// </summary>
        public int GetEnablesItemsCount()
        {
            int count = 0;

            foreach (object obj in Items)
            {
                if (obj is ListItem)
                {
                    if (!(obj as ListItem).IsGgoup)
                    {
                        count++;
                    }
                }
                else
                {
                    count++;
                }
            }
            return count;
        }

        private int NumVisibleItems()
        {
            // Integer division, so a partially shown bottom row is not counted.
            return Height / ItemHeight;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // An index of -1 means there is no item to paint, e.g. when the list is empty.
            if (e.Index == -1)
            {
                return;
            }
            e.DrawBackground();
            ListItem item = Items[e.Index] as ListItem;
            Brush brush = new SolidBrush(e.ForeColor);
            Rectangle rectangle = e.Bounds;
            Font fnt = e.Font;
            string str = string.Empty;
            // Heading ListItems keep this X; other ListItems are shifted by SubIndent, while
            // non-ListItem entries get ItemFont without the indent.
            float Indent = rectangle.X;
            if (item != null)
            {
                str = item.Text;
                if (item.IsGgoup)
                {
                    fnt = groupFont;
                    Indent = rectangle.X;
                }
                else
                {
                    fnt = itemFont;
                    Indent = rectangle.X + SubIndent;
                }
            }
            else
            {
                fnt = itemFont;
                // Non-ListItem entries are shown through their ToString text.
                str = Items[e.Index].ToString();
            }

            // Text is drawn at the row's top edge with the foreground colour supplied by the
            // event, so selected rows use the system's selected text colour.
            e.Graphics.DrawString(str, fnt, brush, Indent, e.Bounds.Y);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);


        }
    }
}
