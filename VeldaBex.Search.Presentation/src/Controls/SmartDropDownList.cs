/*
 * A combo box whose items form group headers with sub items, shown in its own borderless pop-up
 * form in place of the native list. Each item is added both to the combo box and to a
 * DisableListBox, so an index means the same entry in both. A left click or double click is caught
 * in WndProc: while closed, it sets up the list box once, opens the pop-up below the combo and
 * hooks the parent's click; while open, it closes the pop-up. Hovering in the list tracks the
 * index under the pointer, and a click or Enter writes it to SelectedIndex and closes the pop-up.
 * A click on the parent, or any other form becoming active, also closes it. Keyboard handlers
 * steer the selection around group headers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VeldaBex.Search.Presentation.Controls
{
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(ComboBox))]
    public class SmartDropDownList : ComboBox
    {
        const Int32 WM_LBUTTONDOWN = 0x201;
        const Int32 WM_LBUTTONDoubleClick = 0x203;
        const Int32 VK_HOME = 0x24;
        const Int32 WM_KEYDOWN = 0x100;

        /// <summary>
        /// SubIndent, GroupFont and ItemFont are copied into the list box only on the first open,
        /// so later changes repaint the combo but not the pop-up.
        /// </summary>
        private int subIndent = 15;

        private Font groupFont;

        [Browsable(true), DefaultValue(null)]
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

        [Browsable(true), DefaultValue(null)]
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

        private Font itemFont;

        [Browsable(true), DefaultValue(null)]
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

        /// <summary>
        /// The index last hovered in the pop-up, -1 until the pointer first lands on an item.
        /// Closing does not reset it.
        /// </summary>
        private int selectedIndex = -1;
        /// <summary>
        /// True while the pop-up is shown; WndProc sets it and CloseDropDownList clears it.
        /// </summary>
        private bool isDropDown = false;

        private DropDownContainer dropContainer;
        private DisableListBox dropDownList;
        /// <summary>
        /// Set once the list box has been sized and its handlers attached, so that work happens on
        /// the first open only.
        /// </summary>
        private bool init;

        /// <summary>
        /// A borderless form that hosts the list box and closes itself once it is no longer the
        /// active form.
        /// </summary>
        internal sealed class DropDownContainer : Form, IMessageFilter
        {
            public DropDownContainer(Control dropDownItem, int comboboxWidth)
            {
                this.FormBorderStyle = FormBorderStyle.None;
                this.BackColor = Color.White;

                // The pop-up is at least 141 pixels wide, and a wider combo widens both the form
                // and the list to its own width. For example, a 100-pixel combo gives 141 and a
                // 200-pixel combo gives 200.
                int boundWidth = 141;
                this.Width = boundWidth;
                if (comboboxWidth > boundWidth)
                    this.Width = dropDownItem.Width = comboboxWidth;
                else
                    dropDownItem.Width = this.Width;

                this.Height = dropDownItem.Height;
                this.Controls.Add(dropDownItem);
                this.StartPosition = FormStartPosition.Manual;
                this.ShowInTaskbar = false;

                dropDownItem.Location = new Point(1, 1);

                // Registered for the whole application so that messages seen while visible can
                // close it; OnClosing removes the filter again.
                Application.AddMessageFilter(this);
            }

            public bool PreFilterMessage(ref Message m)
            {
                // Checked on each message of the application loop. If no form or another form is
                // active, the pop-up closes. Returning false lets the message be dispatched as
                // usual.
                if (this.Visible == true)
                {
                    if (Form.ActiveForm == null || !Form.ActiveForm.Equals(this))
                    {
                        this.Close();
                    }
                }
                return false;
            }

            protected override void OnPaint(PaintEventArgs pe)
            {
                base.OnPaint(pe);
                using (Pen p = new Pen(SystemColors.ControlDark))
                {
                    // Draws a one-pixel border; width and height are cut by one so the right and
                    // bottom edges fall inside the area.
                    pe.Graphics.DrawRectangle(p, pe.ClipRectangle.X,
                        pe.ClipRectangle.Y, pe.ClipRectangle.Width - 1, pe.ClipRectangle.Height - 1);
                }

            }

            protected override void OnClosing(CancelEventArgs e)
            {
                Application.RemoveMessageFilter(this);
                // Takes the hosted list box out of the form before it closes, so it is not
                // disposed with the form and the next pop-up can host it.
                Controls.RemoveAt(0);
                

                base.OnClosing(e);
            }
        }

        public SmartDropDownList()
        {
            // Group headers default to a bold copy of the combo's font, and sub items use the font
            // itself.
            this.groupFont = new Font(this.Font, this.Font.Style | FontStyle.Bold);
            this.itemFont = this.Font;
            this.subIndent = 15;
            DisableListBox dropDown = new DisableListBox();
            this.InitializeDropDown(dropDown);            
        }

        public void InitializeDropDown(DisableListBox dropDownItem)
        {
            // Only one list box can be attached. The constructor already attaches one, so any
            // later call throws.
            if (dropDownList != null)
            {
                throw new Exception("The drop down item has already been implemented!");
            }
            this.dropDownList = dropDownItem;
        }

        private void OpenDropDown()
        {
            // Each open builds a new container around the same list box. Bounds set after
            // construction replace the size chosen there and add 2 pixels for the border.
            dropContainer = new DropDownContainer(dropDownList, this.Width);
            Rectangle bounds = new Rectangle(GetDropDownLocation(), new Size(dropDownList.Width + 2, dropDownList.Height + 2));
            dropContainer.Bounds = bounds;
        }

        protected virtual Point GetDropDownLocation()
        {
            // Just below the combo, in screen coordinates, computed from its bounds within the
            // parent.
            return this.Parent.PointToScreen(new Point(this.Bounds.X, this.Bounds.Bottom));
        }

        public void AddGroupItem(string text, object group)
        {
            // The same ListItem goes into both lists, which keeps their indices aligned.
            ListItem groupItem = new ListItem(text, group, true);
            this.Items.Add(groupItem);
            this.dropDownList.Items.Add(groupItem);
        }

        public void AddSubItem(string text, object sub)
        {
            ListItem item = new ListItem(text, sub, false);
            this.Items.Add(item);
            this.dropDownList.Items.Add(item);
        }

        private void InitDisableListBox()
        {
            // Tall enough for every item without scrolling. Since this runs once, items added
            // after the first open do not make it taller.
            this.dropDownList.Height = this.dropDownList.ItemHeight * this.dropDownList.Items.Count;
            this.dropDownList.MouseMove += new MouseEventHandler(dropDownList_MouseMove);
            this.dropDownList.MouseClick += new MouseEventHandler(dropDownList_MouseClick);
            this.dropDownList.KeyDown += new KeyEventHandler(dropDownList_KeyDown);
            this.dropDownList.GroupFont = this.GroupFont;
            this.dropDownList.ItemFont = this.ItemFont;
            this.dropDownList.SubIndent = this.SubIndent;
            this.dropDownList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dropDownList.Margin = new Padding(0);
            // The container then overwrites this width with 141 or the combo's width, whichever is
            // larger.
            this.dropDownList.Width = this.Width - 2;

            this.init = true;
        }

        protected override void WndProc(ref Message m)
        {
            // For WM_KEYDOWN, WParam carries the virtual key code compared below.
            Int32 keydown = unchecked((Int32)m.WParam.ToInt64());
            // Left presses are not passed to the base, so the native list does not open; a press
            // while the pop-up is shown closes it.
            if (m.Msg == WM_LBUTTONDOWN | m.Msg == WM_LBUTTONDoubleClick)
            {
                if (!this.isDropDown)
                {
                    if (!this.init)
                    {
                        this.InitDisableListBox();
                    }
                    OpenDropDown();
                    if (this.Parent != null)
                    {
                        this.dropContainer.Show();
                        // A click on the parent closes the pop-up.
                        this.Parent.MouseClick += new MouseEventHandler(Parent_MouseClick);
                        this.isDropDown = true;
                        return;
                    }
                }
                else
                {
                    CloseDropDownList();
                }
            }
            else if (m.Msg == WM_KEYDOWN && keydown == VK_HOME)
            {
                // Home selects the first entry that is not a group header, counting any item that
                // is not a ListItem as such an entry. The key is not passed to the base.
                for (int i = 0; i < this.Items.Count; i++)
                {
                    ListItem item = this.Items[i] as ListItem;
                    if (item != null && item.IsGgoup == false)
                    {
                        this.SelectedIndex = i;                        
                        break;
                    }
                    else if (item == null)
                    {
                        this.SelectedIndex = i;
                        break;
                    }                    
                }
            }
            else
            {
                base.WndProc (ref m);
            }
        }

        private void dropDownList_MouseClick(object sender, MouseEventArgs e)
        {            
            // A click before any item has been hovered does nothing and leaves the pop-up open.
            if (selectedIndex != -1)
            {
                this.SelectedIndex = selectedIndex;
                CloseDropDownList();
            }
        }

        private void dropDownList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (selectedIndex != -1)
                {
                    this.SelectedIndex = selectedIndex;
                    CloseDropDownList();
                }
            }
        }

        private void CloseDropDownList()
        {
            if (this.isDropDown)
            {
                this.isDropDown = false;

                if (this.dropDownList != null)
                {                    
                    this.dropContainer.Close();                                        
                    this.Focus();
                }
            }
        }

        private void Parent_MouseClick(object sender, MouseEventArgs e)
        {
            CloseDropDownList();
        }

        private void dropDownList_MouseMove(object sender, MouseEventArgs e)
        {
            // Hovering moves the list highlight and records the index, which the click and Enter
            // handlers then commit.
            int index = GetItemAt(dropDownList, e.X, e.Y);
            if (index != -1)
            {
                dropDownList.SelectedIndex = index;
                selectedIndex = dropDownList.SelectedIndex;
            }                      
        }

        /// <summary>
        /// A linear scan over item rectangles that returns -1 when the point is over no item.
        /// </summary>
        private int GetItemAt(ListBox listBox, int X, int Y)
        {
            int index = -1;
            for (int i = 0; i < listBox.Items.Count; i++)
            {
                if (listBox.GetItemRectangle(i).Contains(new Point(X, Y)))
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();
            Rectangle r = e.Bounds;            

            // Background and focus rectangle are still drawn for index -1 before returning.
            if (e.Index == -1)
            {
                return;
            }

            // Draws the item's ToString text at the top left of its bounds.
            e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), r.Left, r.Top);
            base.OnDrawItem(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Space first selects the first non-header entry and then goes on through the checks
            // below and the base handler.
            int preIndex = -1;
            if (e.KeyCode == Keys.Space)
            {
                for (int i = 0; i < this.Items.Count; i++)
                {
                    ListItem item = this.Items[i] as ListItem;
                    if (item != null && item.IsGgoup == false)
                    {
                        this.SelectedIndex = i;
                        break;
                    }
                    else if (item == null)
                    {
                        this.SelectedIndex = i;
                        break;
                    }                    
                }                
            }

            // If the entry above is a group header, the selection is first set to that header
            // before the key reaches the base. A header at index 0 instead moves the selection
            // down one, and the key is swallowed if the selection is already the last item. For
            // example, with items [G0, a1, G2, b3] and b3 selected, preIndex 2 is a header, so
            // SelectedIndex becomes 2. With a1 selected, it becomes 2 as well.
            if (e.KeyCode == Keys.Up | e.KeyCode == Keys.Left)
            {                
                preIndex = this.SelectedIndex - 1;
                if (preIndex > -1)
                {
                    ListItem item = this.Items[preIndex] as ListItem;
                    if (item != null && item.IsGgoup == true)
                    {
                        if (preIndex - 1 == -1)
                        {
                            if (this.SelectedIndex + 1 == this.Items.Count)
                            {
                                e.Handled = true;
                                return;
                            }
                            this.SelectedIndex += 1;
                        }
                        else
                        {
                            this.SelectedIndex = preIndex;
                        }
                    }
                }
            }
            else if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Right)
            {                
                // If the next entry is a header and also the last item, the selection steps back
                // one. Otherwise it is set to the header before the key reaches the base.
                preIndex = this.SelectedIndex + 1;
                if (preIndex < this.Items.Count)
                {
                    ListItem item = this.Items[preIndex] as ListItem;
                    if (item != null && item.IsGgoup == true)
                    {
                        if (preIndex + 1 == this.Items.Count)
                        {
                            this.SelectedIndex -= 1;
                        }
                        else
                        {
                            this.SelectedIndex = preIndex;
                        }
                    }
                }                
            }
            else if (e.KeyCode == Keys.End)
            {
                // Searches backward from the last enabled index the list box reports, which
                // matches the combo's indices because both share items. End is not passed to the
                // base.
                for (int i = dropDownList.GetEnablesItemsCount() - 1; i >= 0; i--)
                {
                    ListItem item = this.Items[i] as ListItem;
                    if (item != null && item.IsGgoup == false)
                    {
                        this.SelectedIndex = i;
                        break;
                    }
                    else if (item == null)
                    {
                        this.SelectedIndex = i;
                        break;
                    }                    
                }
                return;
            }
            else if (e.KeyCode == Keys.Home)
            {
                // Home is swallowed so that the base does not move the selection.
                return;
            }

            base.OnKeyDown(e);
        }
    }

    /// <summary>
    /// An immutable entry that pairs display text and a value with a flag marking a group header;
    /// ToString supplies the text that both lists display.
    /// </summary>
    public class ListItem
    {
        private bool isGgoup = false;

        public bool IsGgoup
        {
            get 
            {
                return isGgoup;
            }
        }

        private string text;

        public string Text 
        {
            get
            {
                return text;
            }
        }

        private object value;

        public object Value
        {
            get
            {
                return value;
            }
        }

        public ListItem(object value)
        {
            this.value = value;
        }

        public ListItem(string text, object value, bool isGroup)
        {                        
            this.text = text;
            this.value = value;
            this.isGgoup = isGroup;
        }

        public override string ToString()
        {
            return text.ToString();
        }
    }
}
