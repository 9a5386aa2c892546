/*
 * Edits a set of region ids as a checkbox tree whose rows come from an embedded Region.xml
 * resource, linked into a hierarchy by Id and ParentId. Only leaf rows carry selectable ids.
 * Initialize checks the leaves whose ids are given and then recomputes every parent bottom-up, and
 * Value reads back the ids of the checked leaves. When the user clicks a node, its whole subtree
 * takes the new state and each ancestor is recomputed from its children, so a parent is Checked,
 * Unchecked or Indeterminate according to the mix below it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    public partial class RegionEditForSpecific : UserControl, IRegionTargetEdit
    {
        [SuppressMessage("System.Design", "CA1805:DoNotInitializeUnnecessarily")]
        private static class SourceFields
        {
            public const string Id = "Id";
            public const string Name = "Name";
            public const string ParentId = "ParentId";
        }

        public RegionEditForSpecific()
        {
            InitializeComponent();

            tvwAll.DataSource = CreateDataSource();
            tvwAll.KeyFieldName = SourceFields.Id;
            tvwAll.PreviewFieldName = SourceFields.Name;
            tvwAll.ParentFieldName = SourceFields.ParentId;
            // Assumes the resource yields at least one root row; Nodes[0] throws on an empty tree.
            tvwAll.Nodes[0].Expanded = true;
        }

        #region IRegionTargetEdit Members

        public void Initialize(object arg)
        {
            // Any argument other than an int array, including null, is ignored and leaves the
            // checks as they are.
            if (arg is int[])
            {
                // Copied into a list because CheckItems removes ids as it matches them.
                var lstKey = new List<int>((int[])arg);
                CheckItems(tvwAll.Nodes, lstKey);
                RefreshCheckState(tvwAll.Nodes);
            }
        }

        /// <summary>
        /// Only leaves are set, and every leaf not in the list is unchecked. Each match is removed
        /// from the list, so each occurrence of an id in the input checks at most one leaf.
        /// </summary>
        private void CheckItems(TreeListNodes nodes, List<int> lstKey)
        {
            if (lstKey != null)
            {
                foreach (TreeListNode item in nodes)
                {
                    if (item.Nodes.Count > 0)
                    {
                        CheckItems(item.Nodes, lstKey);
                    }
                    else
                    {
                        var regionId = (int)item.GetValue(SourceFields.Id);
                        if (lstKey.Contains(regionId))
                        {
                            lstKey.Remove(regionId);
                            item.Checked = true;
                        }
                        else
                        {
                            item.Checked = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Children are refreshed before their parent, so each parent's state comes from children
        /// that are already correct.
        /// </summary>
        private void RefreshCheckState(TreeListNodes nodes)
        {
            foreach (TreeListNode item in nodes)
            {
                RefreshCheckState(item.Nodes);
                item.CheckState = GetNodeCheckState(item);
            }
        }

        /// <summary>
        /// Each child ORs in a bit: Unchecked 1, Checked 2, Indeterminate 3. Subtracting 1 maps 1,
        /// 2 and 3 to the CheckState values Unchecked, Checked and Indeterminate. For example, one
        /// checked and one unchecked child give 1 | 2 = 3, which becomes Indeterminate, and the
        /// loop stops early once both bits are set. A node with no children keeps its own state.
        /// </summary>
        private CheckState GetNodeCheckState(TreeListNode node)
        {
            int temp = 0;
            foreach (TreeListNode subNode in node.Nodes)
            {
                switch (subNode.CheckState)
                {
                    case CheckState.Unchecked: temp = temp | 1; break;
                    case CheckState.Checked: temp = temp | 2; break;
                    case CheckState.Indeterminate: temp = temp | 3; break;
                }
                if ((temp & 3) == 3)
                    break;
            }
            if (temp != 0)
                return (CheckState)(temp - 1);
            return node.CheckState;
        }

        public int[] Value
        {
            get { return GetCheckedRegionIds(tvwAll.Nodes); }
            // Goes through Initialize, so assigning null is ignored.
            set { Initialize(value); }
        }

        /// <summary>
        /// Parent nodes never contribute their own id; only checked leaves do, in tree order.
        /// </summary>
        private int[] GetCheckedRegionIds(TreeListNodes nodes)
        {
            var lstResult = new List<int>();
            foreach (TreeListNode node in nodes)
            {
                if (node.Nodes.Count > 0)
                {
                    lstResult.AddRange(GetCheckedRegionIds(node.Nodes));
                }
                else if (node.Checked)
                {
                    lstResult.Add((int)node.GetValue(SourceFields.Id));
                }
            }
            return lstResult.ToArray();
        }

        private DataTable CreateDataSource()
        {
            DataTable regionTarget = new DataTable();
            regionTarget.TableName = "RegionTarget";
            regionTarget.Columns.Add(SourceFields.Id, typeof(int));
            regionTarget.Columns.Add(SourceFields.Name, typeof(string));
            regionTarget.Columns.Add(SourceFields.ParentId, typeof(int));

            // The rows are read into the three-column schema declared above.
            using (Stream stream = typeof(RegionEditForSpecific).Assembly.GetManifestResourceStream("VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Resources.Region.xml"))
            {
                regionTarget.ReadXml(stream);
            }
            return regionTarget;
        }

        public bool Editable
        {
            get { return false; }
        }

        #endregion

        private void tvwAll_AfterCheckNode(object sender, NodeEventArgs e)
        {
            // An indeterminate state from the click is turned into Checked, so a click only ever
            // pushes Checked or Unchecked down to the subtree.
            if (e.Node.CheckState == CheckState.Indeterminate)
                e.Node.CheckState = CheckState.Checked;

            var temp = e.Node.CheckState;

            // Ancestors are updated from the states of their children, then every descendant is
            // set to the clicked state.
            CheckParent(e.Node, temp);
            CheckChildren(e.Node, temp);
        }

        /// <summary>
        /// Recomputes the parent with the same bit scheme as GetNodeCheckState, then climbs to the
        /// root. temp is always positive here because the parent contains node.
        /// </summary>
        private void CheckParent(TreeListNode node, CheckState state)
        {
            var parent = node.ParentNode;
            if (parent != null)
            {
                int temp = 0;
                foreach (TreeListNode child in parent.Nodes)
                {
                    switch (child.CheckState)
                    {
                        case CheckState.Checked: temp = temp | 2; break;
                        case CheckState.Unchecked: temp = temp | 1; break;
                        case CheckState.Indeterminate: temp = temp | 3; break;
                    }
                    if ((temp & 3) == 3)
                        break;
                }
                if (temp > 0)
                {
                    parent.CheckState = (CheckState)(temp - 1);
                }
                CheckParent(parent, parent.CheckState);
            }
        }

        /// <summary>
        /// Sets every descendant, at all depths, to the given state.
        /// </summary>
        private void CheckChildren(TreeListNode node, CheckState state)
        {
            foreach (TreeListNode child in node.Nodes)
            {
                child.CheckState = state;
                CheckChildren(child, state);
            }
        }
    }
}
