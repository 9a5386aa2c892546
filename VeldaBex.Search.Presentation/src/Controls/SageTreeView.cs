/*
 * Owner-draws a tree view with a themed selection and hover highlight, fixed 20 pixel rows and
 * image-based plus/minus glyphs, and takes click selection over from the native control. Mouse
 * down on a node only marks it as pre-selected. Mouse up on the same node and region makes it the
 * SelectedNode, and moving to another node cancels it. Hover state lives in hoveringNode and
 * drives both OnDrawNode and region invalidation, and a node's ContextMenuStrip keeps that node
 * highlighted while the menu is open. Colours come from a TreeViewStyle looked up by StyleName and
 * cached until the name changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using VeldaBex.Search.Presentation.Styles;
using VeldaBex.Search.Presentation.Properties;

namespace VeldaBex.Search.Presentation.Controls
{

   

    [ToolboxBitmap(typeof(TreeView))]
    public class SageTreeView : TreeView
    {
        /// <summary>
        /// Row height in pixels. The constructor gives it to base.ItemHeight and the hiding
        /// ItemHeight property returns it. The full-row highlight also extends this many pixels
        /// past the right edge.
        /// </summary>
        private const int nodeHeight = 20;
        /// <summary>
        /// Side in pixels of the square plus/minus glyph that OnDrawNode draws and OnMouseDown
        /// hit-tests.
        /// </summary>
        private const int plusMinusSize = 9;
     
        // the node on which the right click menu triggered.
        private TreeNode contextualNode;
   
        // the mouse down --> mouse up 's node.
        private TreeNode preSelectedNode;
        /// <summary>
        /// Node currently drawn with the hover style. It is changed only through
        /// UpdateHoveringNode, so both the old and new rows get repainted.
        /// </summary>
        private TreeNode hoveringNode;
        /// <summary>
        /// Own copy of FullRowSelect, consulted by mouse handling and drawing. When true, the whole
        /// row width counts as the node; otherwise only node.Bounds does.
        /// </summary>
        private bool fullRowSelect;
        /// <summary>
        /// Cleared on a right-button up while a context node is set, so the MouseLeave that follows
        /// is swallowed once and the hover highlight stays. OnMouseLeave sets it back to true.
        /// </summary>
        private bool fireLeaveEvent;
        

        private string styleName;
        /// <summary>
        /// Cached style. Null means UpdateStyle must fetch it again on the next read of
        /// TreeViewStyle.
        /// </summary>
        private TreeViewStyle? treeViewStyle;
        /// <summary>
        /// Shared by all instances and set up once in the static constructor. It is used both to
        /// measure and to draw node text.
        /// </summary>
        private static StringFormat stringFormat;

        /// <summary>
        /// Records each ContextMenuStrip whose Opening and Closed handlers are already attached, so
        /// they are attached once per strip. Only the keys are consulted.
        /// </summary>
        private Dictionary<ContextMenuStrip, bool> bindedContextMenuStrip;
      
        static SageTreeView()
        {
            stringFormat = new StringFormat();
            stringFormat.LineAlignment = StringAlignment.Center;
            // Gives vertically centred, single-line, unclipped text.
            stringFormat.FormatFlags |= StringFormatFlags.FitBlackBox | StringFormatFlags.NoWrap | StringFormatFlags.NoClip;

        }
        public SageTreeView()
        {
            // OwnerDrawAll hands all node drawing, including glyphs and images, to OnDrawNode.
            base.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            base.HideSelection = false;
            base.ItemHeight = nodeHeight;
            BorderStyle = System.Windows.Forms.BorderStyle.None;

            base.ShowLines = false;
            this.ShowRootPlusMinus = true;
            // Goes through the setter, so the name becomes "TreeView". No handle exists yet, so
            // the style is loaded later in OnHandleCreated.
            this.StyleName = null;

            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // UserPaint is turned on only when Win32.IsWinVista is false. OnPaint then has the
            // native control render its client area first.
            if (!Win32.IsWinVista)
            {
                this.SetStyle(ControlStyles.UserPaint, true);
            }
            bindedContextMenuStrip = new Dictionary<ContextMenuStrip, bool>();
            fireLeaveEvent = true;
        }

        [DefaultValue("TreeView")]
        public string StyleName
        {
            get
            {
                return styleName;
            }
            set
            {
                // Null or empty falls back to "TreeView", so the stored name is never empty.
                var sn = string.IsNullOrEmpty(value) ? "TreeView" : value;
                if (string.Compare(styleName, sn) != 0)
                {
                    styleName = sn;
                    // Before the handle exists nothing is cleared, because OnHandleCreated loads
                    // the style. After that, the cache is dropped and the next paint reloads it
                    // through TreeViewStyle.
                    if (IsHandleCreated)
                    {
                        treeViewStyle = null;
                        this.Invalidate();
                    }
                }
            }
        }

        [Browsable(false)]
        protected TreeViewStyle TreeViewStyle
        {
            get
            {
                // Loads lazily, so the first read after a StyleName change fetches the style from
                // the theme service.
                if (!treeViewStyle.HasValue)
                {
                    UpdateStyle();
                }
                return treeViewStyle.Value;
            }
        }

        /// <summary>
        /// Changes are not allowd
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new TreeViewDrawMode DrawMode
        {
            get { return base.DrawMode; }
        }

        /// <summary>
        /// changes are not allowed.
        /// alawys display the selection.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new bool HideSelection
        {
            get { return base.HideSelection; }
        }

        /// <summary>
        /// changes are not allowed.
        /// 20 is suitable.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new int ItemHeight
        {
            // Always returns the 20 pixel constant. GetPlusMinusBounds uses this value to centre
            // the glyph vertically.
            get { return nodeHeight; }
        }


        /// <summary>
        /// the background cannot be changed.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new Color BackColor
        {
            get
            {
                return base.BackColor;
            }
        }
        [DefaultValue(false)]
        public new bool FullRowSelect
        {
            get { return fullRowSelect; }
            set
            {
                // Keeps the private copy and the native flag in step.
                fullRowSelect = value;
                base.FullRowSelect = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new bool ShowRootLines
        {
            get
            {
                // Root lines are never shown; the native ShowRootLines flag is reused by
                // ShowRootPlusMinus instead.
                return false;
            }
        }


        [DefaultValue(true)]
        public bool ShowRootPlusMinus
        {
            get
            {
                // Backed by base.ShowRootLines, which also adds one indent level to every node in
                // GetNodeIndent.
                return base.ShowRootLines;
            }
            set
            {
                base.ShowRootLines = value;
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new bool ShowLines
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// the contex menu bind to this node not null indecated the right click menu shown.
        /// </summary>
        public TreeNode ContextualNode
        {
            get
            {
                // Set on a mouse down over a node that has a ContextMenuStrip, and cleared when
                // that strip closes.
                return contextualNode;
            }
        }
       
        private void UpdateHoveringNode(TreeNode node)
        {
            // For both the old and the new node, repaints a band that starts at the node's top and
            // is as wide and as tall as the control. The old reference is cleared before its band
            // is invalidated.
            if (hoveringNode != node)
            {
                // need to refresh old hovering node
                if (hoveringNode != null)
                {
                    Rectangle rectUpdate = new Rectangle(0, hoveringNode.Bounds.Top, this.Width, this.Height);
                    hoveringNode = null;
                    Invalidate(rectUpdate);

                }
                hoveringNode = node;
                if (hoveringNode != null)
                {
                    Invalidate(new Rectangle(0, hoveringNode.Bounds.Top, this.Width, this.Height));
                }

            }

        }
       

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Presses on blank nodes or empty space skip all of this, but the base handler still
            // runs.
            TreeNode node = GetNodeAt(e.Location);
            if (node != null && !IsBlankNode(node))
            {
                if (e.Button == MouseButtons.Left && e.Clicks == 1)
                {
                    // A single left click on the expand glyph of a node with children returns at
                    // once. That skips pre-selection, context menu binding, the hover update and
                    // base.OnMouseDown.
                    if (node.Nodes.Count > 0)
                    {
                        // click on "+-" do not trigger selection
                        Rectangle plusMinusBounds = GetPlusMinusBounds(node);
                        if (plusMinusBounds.Contains(e.Location))
                        {
                            return;
                        }
                    }

                    // No selection is made here. The node is only remembered, and OnMouseUp
                    // selects it if the button comes up on the same node.
                    if (!node.IsSelected)
                    {
                        // Ensure the mouse in the selecting region
                        if (fullRowSelect || node.Bounds.Contains(e.Location))
                        {
                            preSelectedNode = node;
                        }
                    }
                }


                // Any button records the node for its context menu. Handlers are attached on the
                // first press that meets a given strip and are kept for later presses.
                ContextMenuStrip contextStrip = node.ContextMenuStrip;
                if (contextStrip != null)
                {
                    contextualNode = node;
                    if (!bindedContextMenuStrip.ContainsKey(contextStrip))
                    {

                        bindedContextMenuStrip.Add(contextStrip, true);

                        contextStrip.Opening += contextStrip_Opening;
                        contextStrip.Closed += contextStrip_Closed;
                    }

                }
                UpdateHoveringNode(node);
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Clearing contextualNode and the hover ends the highlight that contextStrip_Opening set.
        /// </summary>
        void contextStrip_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // unbind previous contextstrip
            contextualNode = null;

            // need to  unflag the node.
            UpdateHoveringNode(null);
        }

        void contextStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Keeps the node under the menu highlighted while the menu is open, even after the
            // mouse has left it.
            UpdateHoveringNode(contextualNode);
        }


        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Example: press on node A and release on A inside its text bounds, and A is selected.
            // Release on B, or outside the text when FullRowSelect is off, and nothing is
            // selected. preSelectedNode is cleared either way.
            if (preSelectedNode != null)
            {
                TreeNode node = GetNodeAt(e.Location);
                if (node != null)
                {
                    // if the current node is the node user mouse down, see whether it should be select or not.
                    if (preSelectedNode == node)
                    {
                        if (fullRowSelect || node.Bounds.Contains(e.Location))
                        {
                            this.SelectedNode = node;
                        }
                    }
                }

                preSelectedNode = null;

            }

            // A right click on a node that has a menu lets the menu take the mouse. The flag makes
            // OnMouseLeave skip that one leave.
            if (e.Button == MouseButtons.Right)
            {
                if (contextualNode != null)
                {
                    fireLeaveEvent = false;
                }
            }
            base.OnMouseUp(e);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
           
            TreeNode node = GetNodeAt(e.Location);
            // First drops the hover if the mouse left the hovered node, or left its text bounds
            // when FullRowSelect is off. Then the node now under the mouse is hovered if it
            // qualifies.
            if (hoveringNode != null)
            {
                if (hoveringNode == node)
                {
                    if (!fullRowSelect)
                    {
                        Rectangle rect = hoveringNode.Bounds;
                        if (!rect.Contains(e.Location))
                        {
                            UpdateHoveringNode(null);
                        }
                    }
                }
                else
                {
                    UpdateHoveringNode(null);
                }
            }

            if (node != null && !IsBlankNode(node))
            {
                if (fullRowSelect || node.Bounds.Contains(e.Location))
                {
                    UpdateHoveringNode(node);
                }
            }

            // mouse down and moving between node will cancel the pre-selection
            if (node != preSelectedNode)
            {
                // Moving onto another node, or off all nodes, cancels the pending selection, so
                // OnMouseUp selects nothing.
                preSelectedNode = null;
            }

            base.OnMouseMove(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            // When the leave is skipped, the base MouseLeave event is not raised either. The flag
            // is reset so that only one leave is swallowed.
            if (fireLeaveEvent)
            {
                preSelectedNode = null;
                UpdateHoveringNode(null);
                base.OnMouseLeave(e);
            }
            fireLeaveEvent = true;
            
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            // Selecting a blank node is cancelled here, and the BeforeSelect event is not raised
            // for it.
            if (IsBlankNode(e.Node))
            {
                e.Cancel = true;
            }
            else
            {
                base.OnBeforeSelect(e);
            }
           
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            TreeNode node = e.Node;
            Rectangle bounds = e.Bounds;

            // no need to draw a empty rect
            if (bounds.Width > 0 && bounds.Height > 0)
            {
                Graphics g = e.Graphics;

                Color foreColor = Color.Empty;
                string text = node.Text;
                Font font = node.NodeFont ?? this.Font;
                Rectangle rectText = bounds;

                // no need to measure in fullRowSelect mode

                if (!fullRowSelect)
                {
                    // Outside full-row mode, the highlight and text box hug the measured text plus
                    // 5 pixels. In full-row mode the text rectangle keeps the full row width.
                    Size szFont = GraphicsUtils.MeasureString(g, text, font, stringFormat);
                    rectText.Width = szFont.Width;
                    rectText.Width += 5;
                }

                int stateImageWidth = 0;
                int imageWidth = 0;
                int stateImageIndex = -1;
                int imageIndex = -1;

                // Example: with ShowRootPlusMinus on and Indent 16, a level 1 node gets intent
                // (1+1)*16 = 32. With 16 pixel state and normal images, its text starts 5+32+16+16
                // = 69 pixels right of bounds.X.
                int intent = GetNodeIndent(node);

                if (this.StateImageList != null && this.StateImageList.Images.Count > 0)
                {
                    Size size = this.StateImageList.ImageSize;
                    stateImageWidth = size.Width;

                    // State image width is reserved whenever the list has images, even for a node
                    // with no state image, so the text of all nodes lines up.
                    if (node.StateImageIndex != -1)
                    {
                        stateImageIndex = node.StateImageIndex;
                    }
                }


                if (this.ImageList != null && this.ImageList.Images.Count > 0)
                {
                    imageWidth = this.ImageList.ImageSize.Width;
                    // Image fallback order: SelectedImageIndex when the node is selected, then the
                    // node's ImageIndex, then the tree's ImageIndex. If the result is -1, no image
                    // is drawn.
                    if (node.IsSelected)
                    {
                        imageIndex = node.SelectedImageIndex;
                    }
                    if (imageIndex == -1)
                    {
                        imageIndex = node.ImageIndex;
                    }
                    if (imageIndex == -1)
                    {
                        imageIndex = this.ImageIndex;
                    }
                }

                // Calculate Text bounds.

                rectText.X += (5 + intent + stateImageWidth + imageWidth);


                if (node.IsSelected || node == hoveringNode)
                {


                    Rectangle backRect;
                    if (fullRowSelect)
                    {
                        // The full-row highlight starts at x = -10 and runs the control width plus
                        // 20 pixels, so it reaches past both edges. Its height is the row height.
                        backRect = bounds;

                        // hoveringNode must not go beyond treeview's border, checek the SelectedImageIndex and  ImageIndex below.
                        backRect.X = -10; // When the top node is overlap with treeview title, it still nesessary to paint the above area 
                        backRect.Width = this.Width + nodeHeight; // extend the hovering/selection to the Right 20px.  
                        backRect.Height = rectText.Height;

                    }
                    else
                    {
                        backRect = rectText;
                    }
                    // Selection takes precedence over hover. An empty style draws no background
                    // and leaves the text colour to the fallbacks below.
                    if (node.IsSelected)
                    {

                        TreeViewStyle v = this.TreeViewStyle;

                        RoundStyleColor selectionStyle = v.SelectionStyle;
                        if (!selectionStyle.IsEmpty)
                        {


                            GraphicsUtils.RenderStyledRectangle(g, backRect, this.TreeViewStyle.SelectionStyle);
                            if (foreColor.IsEmpty)
                            {
                                StyleColor sc = selectionStyle.StyleColor;
                                foreColor = sc.TextColor;
                            }
                        }
                    }
                    else if (node == hoveringNode)
                    {
                        TreeViewStyle v = this.TreeViewStyle;
                        RoundStyleColor style = v.HoveringSelectionStyle;
                        if (!style.IsEmpty)
                        {


                            GraphicsUtils.RenderStyledRectangle(g, backRect, this.TreeViewStyle.HoveringSelectionStyle);
                            if (foreColor.IsEmpty)
                            {
                                foreColor = v.HoveringSelectionStyle.StyleColor.TextColor;
                            }
                        }
                    }
                }

                if (stateImageIndex > -1)
                {
                    Image image = this.StateImageList.Images[stateImageIndex];
                    // Images are drawn unscaled, 3 pixels into the indent column and vertically
                    // centred in the row.
                    g.DrawImageUnscaled(image, 3 + bounds.Left + intent, bounds.Top + bounds.Height / 2 - image.Height / 2);
                }

                if (imageIndex > -1)
                {
                    Image image = this.ImageList.Images[imageIndex];
                    g.DrawImageUnscaled(image, 3 + bounds.Left + intent + stateImageWidth, bounds.Top + bounds.Height / 2 - image.Height / 2);
                }

                // Text colour fallback: the selection or hover style, then the style's TextColor,
                // then the node's own ForeColor.
                if (foreColor.IsEmpty)
                {
                    foreColor = this.TreeViewStyle.TextColor;
                }

                if (foreColor.IsEmpty)
                {
                    foreColor = node.ForeColor;
                }

                GraphicsUtils.DrawString(g, text, font, foreColor, rectText, stringFormat, !Enabled);


                if (node.Nodes.Count > 0 && ShowPlusMinus)
                {

                    // Nodes at level 0 and level 1 get a glyph only while ShowRootPlusMinus is on;
                    // deeper nodes always get one.
                    if (node.Level > 1 || ShowRootPlusMinus)
                    {
                        Rectangle plusMinusBounds = GetPlusMinusBounds(node);

                        // GetPlusMinusBounds gives x as an offset from the row's left edge, so
                        // that edge is added here. Its y is already absolute.
                        plusMinusBounds.X += bounds.Left;

                        g.DrawImage(node.IsExpanded ? Resources.Minus : Resources.Plus, plusMinusBounds);
                    }

                }
            }

            // Raises the DrawNode event for any subscribers after the custom drawing.
            base.OnDrawNode(e);

        }

        /// <summary>
        /// Rectangle of the plus/minus symbol's bounds
        /// </summary>
        /// <param name="node">the node it belong to</param>
        /// <returns></returns>
        private Rectangle GetPlusMinusBounds(TreeNode node)
        {
            // Centres the 9 pixel square in the indent column just left of the node content. With
            // Indent 16, ShowRootPlusMinus on and a level 0 node, intent is 17 and x = 17 - 8 - 4
            // = 5. y is the row top plus 10 - 4 = 6.
            int intent = 1 + GetNodeIndent(node);
            Rectangle bounds = node.Bounds;
            return new Rectangle(intent - Indent / 2 - plusMinusSize / 2, bounds.Top + ItemHeight / 2 - plusMinusSize / 2, plusMinusSize, plusMinusSize);

        }
        /// <summary>
        /// set Style.
        /// Double Buffered.
        /// </summary>
        private void UpdateExtendedStyles()
        {
            int exStyles = 0;
            // Only double buffering is mapped: the mask and the value both carry
            // TVS_EX_DOUBLEBUFFER, and nothing is sent when DoubleBuffered is false. Sending needs
            // Handle, so this runs from OnHandleCreated.
            if (DoubleBuffered)
            {
                exStyles |= Win32.TVS_EX_DOUBLEBUFFER;
            }
            if (exStyles != 0)
            {
                Win32.SendMessage(Handle, Win32.TVM_SETEXTENDEDSTYLE, Win32.TVS_EX_DOUBLEBUFFER, exStyles);
            }
        }

       

        protected override void OnHandleCreated(EventArgs e)
        {
            // The base call comes first so that Handle exists for the messages sent below.
            base.OnHandleCreated(e);
            // must after create
            UpdateStyle();
            UpdateExtendedStyles();

            // Background color in XP will inhirent from its parent
            if (!Win32.IsWinXP)
            {
                // Pushes the background chosen by UpdateStyle to the native control. This is
                // skipped when Win32.IsWinXP is true.
                Win32.SendMessage(Handle, Win32.TVM_SETBKCOLOR, 0, ColorTranslator.ToWin32(BackColor));
            }

        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // This code is necessary avoid displaying borders in user control containers.

            if (GetStyle(ControlStyles.UserPaint))
            {
                // With UserPaint on, the default window procedure is asked to render its client
                // area into the paint Graphics through WM_PRINTCLIENT with PRF_CLIENT, before base
                // painting.
                Message message = new Message();
                message.HWnd = Handle;
                message.Msg = Win32.WM_PRINTCLIENT;
                message.WParam = e.Graphics.GetHdc();
                message.LParam = (IntPtr)Win32.PRF_CLIENT;
                this.DefWndProc(ref message);
                // The device context must be released before base.OnPaint uses the Graphics again.
                e.Graphics.ReleaseHdc(message.WParam);
            }


            base.OnPaint(e);
        }
        private int GetNodeIndent(TreeNode node)
        {
            // Example: Indent 16, level 2 and ShowRootPlusMinus on give (2+1)*16 = 48 pixels.
            int intent = node.Level;
            if (ShowRootPlusMinus)
            {
                intent++;
            }
            return intent * Indent;
        }
        private bool IsBlankNode(TreeNode node)
        {
            // A node counts as blank only when its text is null or empty and its ImageIndex is
            // below -1. Blank nodes are not hovered, pressed or selected.
            return string.IsNullOrEmpty(node.Text) && node.ImageIndex < -1;

        }

        private void UpdateStyle()
        {
            // The background comes from the style when the style sets one, otherwise from the
            // parent. With neither, BackColor keeps its current value.
            this.treeViewStyle = ThemeService.Default.GetStyle<TreeViewStyle>(styleName);
            if (!treeViewStyle.Value.BackgroundColor.IsEmpty)
            {
                base.BackColor = treeViewStyle.Value.BackgroundColor;
            }
            else
            {
                if (this.Parent != null)
                {
                    base.BackColor = this.Parent.BackColor;
                }
            }

        }

      
    }
}
