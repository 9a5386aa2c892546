/*
 * A tree node bound to one SEM object: its text, tooltip and styling follow that object, and its
 * children load lazily. A node made expandable holds a single "..." placeholder child so the tree
 * draws an expand glyph. LoadChildren clears that child and asks the object to reload its
 * children, while Reset puts the node back into the placeholder state. Each time the bound object
 * is set or the node is reset, the status-style updaters run against the node with the current
 * theme.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using VeldaBex.Concert.SEMObjects;
using VeldaBex.Search.Presentation;
using System.Runtime.CompilerServices;

namespace VeldaBex.Concert.AccountNavigatorApp.Controls
{
    public class NavigatorNode : TreeNode
    {
        private const string ExpandableChildText = "...";

        private SEMObjectBase editingObject;
        private bool isChildrenLoaded;

        public static NavigatorNode Create(SEMObjectBase obj)
        {
            return Create(obj, false);
        }

        public static NavigatorNode Create(SEMObjectBase obj, bool expandable)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("obj");
            }
            NavigatorNode node = new NavigatorNode(obj);
            if (expandable)
            {
                // The placeholder makes the node expandable before any real child exists;
                // LoadChildren removes it.
                node.Nodes.Add(NavigatorNode.ExpandableChildText);
                node.Collapse();
            }
            return node;
        }

        private NavigatorNode(SEMObjectBase obj)
        {
            EditingObject = obj;
        }

        [Browsable(false)]
        public SEMObjectBase EditingObject
        {
            get
            {
                return this.editingObject;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException("EditingObject");
                }
                this.editingObject = value;
                // Text and tooltip are written only when the name differs, so reassigning an
                // object with the same name leaves the label untouched but still restyles the
                // node.
                if (Text != this.editingObject.Name)
                {
                    Text = this.ToolTipText = this.editingObject.Name;
                }
                this.UpdateStyles();
            }
        }

        [Browsable(false)]
        public bool IsChildrenLoaded
        {
            // Synchronized on an instance member locks on the node itself, so reads and writes of
            // the flag from worker and UI threads are serialized.
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return this.isChildrenLoaded;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            private set
            {
                this.isChildrenLoaded = value;
            }
        }

        [Browsable(false)]
        public SEMAccountBase EditingAccount
        {
            get
            {
                if (this.EditingObject.ObjectType == SEMObjectType.Account)
                {
                    return this.EditingObject as SEMAccountBase;
                }
                return this.EditingObject.GetParent<SEMAccountBase>();
            }
        }

        [Browsable(false)]
        public Theme Theme
        {
            get
            {
                return ThemeService.Default.Theme;
            }
        }

        public AccountNavigatorControl NavigatorControl
        {
            get
            {
                TreeView treeView = this.TreeView;
                if (treeView != null)
                {
                    // Null when the node is not in a tree, or when the tree sits in some other
                    // kind of container.
                    return treeView.Parent as AccountNavigatorControl;
                }
                return null;
            }
        }

        public void LoadChildren()
        {
            this.LoadChildren(false);
        }

        public void LoadChildren(bool isForced)
        {
            if (isForced)
            {
                this.IsChildrenLoaded = false;
            }
            if (!this.IsChildrenLoaded)
            {
                // Clearing child nodes touches the control, so from a worker thread it is
                // marshalled to the UI thread and finishes there before the object reload starts.
                if (TreeView.InvokeRequired)
                {
                    TreeView.Invoke(new Action(() =>
                    {
                        Nodes.Clear();
                    }));
                }
                else
                {
                    Nodes.Clear();
                }
                this.EditingObject.ReloadAllChildren();
                // The flag is set only after the reload, so a second call made before then, or any
                // forced call, repeats the clear and the reload.
                this.IsChildrenLoaded = true;
            }
        }

        public void Reset()
        {
            this.Reset(false);
        }

        public void Reset(bool select)
        {
            if (select && this.TreeView != null)
            {
                this.TreeView.SelectedNode = this;
            }
            // Dropping the object's children and the loaded flag together means the next
            // LoadChildren call clears and reloads again.
            this.EditingObject.Children = null;
            this.IsChildrenLoaded = false;
            Nodes.Clear();
            Nodes.Add(ExpandableChildText);
            this.Collapse();
            this.UpdateStyles();
            // Pumps pending window messages so the collapsed, restyled node is processed before
            // the caller continues.
            Application.DoEvents();
        }

        private void UpdateStyles()
        {
            StatusStyleUpdatorFacade.Instance.TryUpdate(new StyleUpdateContext(this, this.Theme));
        }
    }
}
