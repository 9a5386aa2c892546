/*
 * Turns the tree's state images into a three-state check box by loading checked, unchecked and
 * partially checked images into the StateImageList. A check change, whether from a click on the
 * state image, the Space key or code setting Checked, goes through SelectNode. SelectNode selects
 * the node, pushes its state down to every descendant and recomputes each ancestor as checked,
 * unchecked or partial. ignoreEvent keeps the Checked writes made during that walk from
 * re-entering SelectNode, and ignoreBaseEvent keeps the ancestor writes from raising the
 * AfterCheck event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using VeldaBex.Search.Presentation.Properties;

namespace VeldaBex.Search.Presentation.Controls
{
    public class ThreeStateTreeView : SageTreeView
    {
        #region Private members

        /// <summary>
        /// Positions of the three images in imageList, fixed by BuildImageList: 0 is checked, 1
        /// unchecked, 2 partial.
        /// </summary>
        private int checkedIndex;
        private int uncheckedIndex;
        private int partialCheckedIndex;

        private ImageList imageList;

        #endregion

        /// <summary>
        /// True while SelectNode is writing Checked, so OnAfterCheck does not start another
        /// propagation.
        /// </summary>
        private bool ignoreEvent;
        /// <summary>
        /// True only while ancestors are updated, so their changes do not reach AfterCheck
        /// subscribers. Descendant changes still do.
        /// </summary>
        private bool ignoreBaseEvent;

        /// <summary>
        /// Raised with the node concerned before a Space key toggle and on every node mouse click.
        /// </summary>
        public event EventHandler<TreeViewEventArgs> OnBeforeSelected;

        #region Constructor

        public ThreeStateTreeView()
        {
            // At design time no image list is built.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                BuildImageList();
            }

        }

        #endregion

        #region Initialize imagelist

        private void BuildImageList()
        {
            var theme = ThemeService.Default.Theme;

            // The list is owned here and disposed in Dispose.
            imageList = new ImageList();
            StateImageList = imageList;

            checkedIndex = 0;
            uncheckedIndex = 1;
            partialCheckedIndex = 2;
            imageList.Images.AddRange(new Bitmap[] {
                Resources.TreeNode_Checked,Resources.TreeNode_UnChecked,Resources.TreeNode_PartialChecked
            });

        }

        public TreeNode CurrentSelectNode { get; private set; }

        #endregion

        #region Events

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            // Any Checked change not made by SelectNode itself is propagated to children and
            // parents.
            if (!ignoreEvent)
            {
                if (e.Node != null)
                    SelectNode(e.Node, e.Node.Checked);
            }

            if (!ignoreBaseEvent)
            {
                base.OnAfterCheck(e);
            }

        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (e.KeyCode == Keys.Space && SelectedNode != null)
            {
                if (OnBeforeSelected != null)
                {
                    OnBeforeSelected(this, new TreeViewEventArgs(SelectedNode));
                }

                // Toggling Checked raises AfterCheck, and OnAfterCheck then propagates the new
                // state.
                SelectedNode.Checked = !SelectedNode.Checked;

            }
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);

            if (e.Node != null)
            {
                if (OnBeforeSelected != null)
                {
                    OnBeforeSelected(this, new TreeViewEventArgs(e.Node));
                }

                TreeViewHitTestInfo info = HitTest(e.X, e.Y);
                // Only a click on the state image toggles the check. Other clicks just raise
                // OnBeforeSelected.
                if ((info.Location & TreeViewHitTestLocations.StateImage) > 0)
                {
                    e.Node.Checked = !e.Node.Checked;
                    SelectNode(e.Node, e.Node.Checked);
                }

            }
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);

            // Expanding a checked node re-applies checked to all its descendants and selects the
            // node. Unchecked nodes are left alone.
            if (e.Node != null && e.Node.Checked)
            {
                SelectNode(e.Node, e.Node.Checked);
            }
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {

            // A node with no state image is given the unchecked one, and nothing is drawn for it
            // in this call.
            if (e.Node.StateImageIndex == -1)
            {
                e.Node.StateImageIndex = uncheckedIndex;
                return;
            }

            base.OnDrawNode(e);
        }

        #region Dispose (release imagelist)

        protected override void Dispose(bool disposing)
        {
            // imageList is released before the base dispose, whatever the value of disposing.
            if (imageList != null)
            {
                imageList.Dispose();
                imageList = null;
            }

            base.Dispose(disposing);
        }

        #endregion

        #endregion

        #region Select node according nodestate

        private void SelectNode(TreeNode node, bool isSelected)
        {
            // When ReadOnly, nothing is propagated, though a caller may already have toggled
            // Checked.
            if (!ReadOnly)
            {
                ignoreEvent = true;

               
                if (isSelected)
                {
                    node.Checked = true;
                    node.StateImageIndex = checkedIndex;

                }
                else
                {
                    node.Checked = false;
                    node.StateImageIndex = uncheckedIndex;
                }

                // UpdateParentState and UpdateChildState start from the newly selected node.
                SelectedNode = node;

                ignoreBaseEvent = true;

                UpdateParentState(SelectedNode, isSelected);
                ignoreBaseEvent = false;
                UpdateChildState(SelectedNode, isSelected);

                ignoreEvent = false;
            }
        }
        #endregion

        #region Update Parent state

        private void UpdateParentState(TreeNode node, bool isSelected)
        {
            if (node == null || node.Parent == null)
            {
                return;
            }

            // Example: a parent with three children, two of them checked, gets 2 != 3, so it is
            // unchecked with the partial image. All three checked and none partial makes it
            // checked. None checked or partial makes it unchecked.
            bool hasChecked = false;
            bool hasPartial = false;
            int checkedNodeCount = 0;

            foreach (TreeNode sibNode in node.Parent.Nodes)
            {
                if (sibNode.Checked)
                {
                    hasChecked = true;
                    checkedNodeCount++;
                }

                if (sibNode.StateImageIndex == partialCheckedIndex)
                {
                    hasPartial = true;
                }
            }

            if (hasChecked || hasPartial)
            {
                if (checkedNodeCount == node.Parent.Nodes.Count)
                {
                    node.Parent.Checked = true;

                    // If all siblings are checked but one shows partial, the parent is still
                    // checked while showing the partial image.
                    if (hasPartial)
                    {
                        node.Parent.StateImageIndex = partialCheckedIndex;
                    }
                    else
                    {
                        node.Parent.StateImageIndex = checkedIndex;
                    }
                }
                else
                {
                    node.Parent.Checked = false;
                    node.Parent.StateImageIndex = partialCheckedIndex;
                }
            }
            else
            {
                node.Parent.Checked = false;
                node.Parent.StateImageIndex = uncheckedIndex;
            }

            // Walks up until the parent is a root node, updating every ancestor in turn.
            if (node.Parent.Level != 0)
            {
                UpdateParentState(node.Parent, isSelected);
            }

        }

        public void SetPartialChecked(TreeNode node)
        {
            if (node != null)
            {
                node.StateImageIndex = partialCheckedIndex;
            }
        }

        public bool IsPartialChecked(TreeNode node)
        {
            // Partial is read from the image index alone, not from Checked.
            return node == null ? false : node.StateImageIndex == partialCheckedIndex;
        }

        #endregion

        #region Update child node state

        private void UpdateChildState(TreeNode node, bool isSelected)
        {
            if (node == null)
            {
                return;
            }

            // Every descendant, at any depth, is set to the same state as the node.
            foreach (TreeNode childNode in node.Nodes)
            {
                if (isSelected)
                {
                    childNode.Checked = true;
                    childNode.StateImageIndex = checkedIndex;
                }
                else
                {
                    childNode.Checked = false;
                    childNode.StateImageIndex = uncheckedIndex;
                }

                UpdateChildState(childNode, isSelected);
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Hides the base flag with a plain auto-property, so setting it here does not reach the
        /// native tree. Checks are shown with state images instead.
        /// </summary>
        [Browsable(false)]
        public new bool CheckBoxes { get; set; }

        [Browsable(false)]
        public bool ReadOnly { get; set; }

        #endregion

    }
}
