/*
 * Combo box whose drop-down is a tree: a tree view is hosted in a ToolStripDropDown, and left
 * clicks on the box open that popup instead of the native list. Picking a tree node closes the
 * popup, and callers find and select nodes by the object held in their Tag. When no item is
 * selected, an owner-drawn placeholder text is painted and also set as the control's tooltip.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Permissions;

namespace VeldaBex.Search.Presentation.Controls
{
    /// <summary>
    /// A ComboBox like control with a TreeView used
    /// as drop down
    /// N.B. Works best for 1-level nodes
    /// </summary>
    public class DropDownTreeComboBox : ComboBox
    {
        /// <summary>
        /// Left-button down and double-click messages, both of which open the tree popup.
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_LBUTTONDBLCLK = 0x203;
        /// <summary>
        /// Wraps the tree view so it can sit in the ToolStripDropDown; the TreeView property reads
        /// the tree back out of it.
        /// </summary>
        private ToolStripControlHost treeViewHost;
        /// <summary>
        /// Set to null on dispose, which ShowDropDown checks before showing.
        /// </summary>
        private ToolStripDropDown dropDown;
        private ToolTip toolTip;
        private string defaultText;

        public DropDownTreeComboBox()
        {
            SageTreeView treeView = new SageTreeView();
            treeView.AfterSelect += treeView_AfterSelect;
            treeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            treeViewHost = new ToolStripControlHost(treeView);
            dropDown = new ToolStripDropDown();
            // Width here is the control's size at construction; ShowDropDown resizes the host from
            // DropDownWidth each time it opens.
            dropDown.Width = Width;
            dropDown.Items.Add(treeViewHost);
            toolTip = new ToolTip();
        }

        /// <summary>
        /// Any selection closes the popup, including one made in code by SelectItemByValue or
        /// SelectDefaultItem.
        /// </summary>
        public void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            dropDown.Close();
        }

        public System.Windows.Forms.TreeView TreeView
        {
            get { return treeViewHost.Control as System.Windows.Forms.TreeView; }
        }

        // just to be sure the panel is initialized.
        private void ShowDropDown()
        {
            if (dropDown != null)
            {
                // Sized on every open from DropDownWidth and DropDownHeight, so changes to those
                // take effect on the next open; 2 pixels are taken off the width, and the popup is
                // placed at y = Height, just below the box.
                treeViewHost.Size = new Size(this.DropDownWidth - 2, this.DropDownHeight);
                dropDown.Show(this, 0, this.Height);
            }
        }

        protected override void WndProc(ref Message m)
        {
            // These two messages are not passed to the base, so the native list never opens; every
            // other message is handled normally.
            if (m.Msg == WM_LBUTTONDBLCLK || m.Msg == WM_LBUTTONDOWN)
            {
                ShowDropDown();
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (dropDown != null)
                {
                    dropDown.Dispose();
                    dropDown = null;
                }
            }
            base.Dispose(disposing);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();
            // Index -1 means no item is being drawn, e.g. after DefaultText set SelectedIndex to
            // -1, and the placeholder then fills the item bounds; this runs only when DrawMode is
            // an owner-draw mode.
            if (e.Index == -1 && this.DefaultText != null)
            {
                e.Graphics.DrawString(this.DefaultText, e.Font, new SolidBrush(e.ForeColor),
                                e.Bounds);
                toolTip.SetToolTip(this, DefaultText);
            }
            base.OnDrawItem(e);
        }

        public string DefaultText
        {
            get
            {
                return defaultText;
            }
            set
            {
                defaultText = value;
                // Clearing the selection and invalidating makes the next paint draw the new
                // placeholder.
                SelectedIndex = -1;
                Invalidate();
            }
        }

        /// <summary>
        /// Searches the whole tree depth first, parents before children, and selects the first node
        /// whose Tag is the same reference as obj; with no match the selection is cleared and null
        /// is returned.
        /// </summary>
        public TreeNode SelectItemByValue(object obj)
        {
            TreeNode node = SelectItembyValue(TreeView.Nodes, obj);
            TreeView.SelectedNode = node;
            return node;
        }
        private TreeNode SelectItembyValue(TreeNodeCollection nodes, object obj)
        {
            foreach (TreeNode node in nodes)
            {
                // == on object compares references, so a boxed 5 does not match another boxed 5.
                if (node.Tag == obj)
                {
                    return node;
                }
                TreeNode tmp = SelectItembyValue(node.Nodes, obj);

                if (tmp != null)
                {
                    return tmp;
                }
            }

            return null;
        }

        /// <summary>
        /// Selects the first node in depth-first order with a non-null Tag; nodes without a Tag are
        /// skipped, but their children are still searched.
        /// </summary>
        public TreeNode SelectDefaultItem()
        {
            TreeNode node = SelectDefaultItem(TreeView.Nodes);
            TreeView.SelectedNode = node;
            return node;
        }

        private TreeNode SelectDefaultItem(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag != null)
                {
                    return node;
                }
                TreeNode tmp = SelectDefaultItem(node.Nodes);

                if (tmp != null)
                {
                    return tmp;
                }
            }

            return null;
        }
    }
}
