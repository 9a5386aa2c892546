using System;
using System.Drawing;
using System.Windows.Forms;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.StringManagement.Common;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    /// <summary>
    /// Lets the user pick, below a given object, the object of the wanted type that new items go
    /// under. FindParent holds the choice after OK.
    /// </summary>
    public class ParentLocalizerForm : SageForm
    {
        private readonly TreeView tree;
        private readonly Button ok;
        private readonly SEMObjectType targetType;

        public ParentLocalizerForm(SEMObjectBase parent, SEMObjectType targetType)
        {
            this.targetType = targetType;
            Text = SEMObjectUtils.GetObjectTypeText(targetType, parent.SearchEngineID);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 400);

            tree = new TreeView { Location = new Point(12, 12), Size = new Size(336, 340), HideSelection = false };
            ok = new Button { Text = SR.GetString("Controls_OK"), Location = new Point(192, 363), Size = new Size(75, 25), DialogResult = DialogResult.OK, Enabled = false };
            Button cancel = new Button { Text = SR.GetString("Controls_Cancel"), Location = new Point(273, 363), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            tree.AfterSelect += (s, e) =>
            {
                SEMObjectBase selected = e.Node.Tag as SEMObjectBase;
                ok.Enabled = selected != null && selected.ObjectType == targetType;
                FindParent = ok.Enabled ? selected : null;
            };
            Controls.AddRange(new Control[] { tree, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;

            tree.BeginUpdate();
            AddChildren(tree.Nodes, parent);
            tree.EndUpdate();
        }

        public SEMObjectBase FindParent { get; private set; }

        private void AddChildren(TreeNodeCollection nodes, SEMObjectBase parent)
        {
            if (parent.ObjectType >= targetType || parent.Children == null)
            {
                return;
            }
            foreach (SEMObjectBase child in parent.Children)
            {
                TreeNode node = nodes.Add(child.Name);
                node.Tag = child;
                AddChildren(node.Nodes, child);
            }
        }
    }
}
