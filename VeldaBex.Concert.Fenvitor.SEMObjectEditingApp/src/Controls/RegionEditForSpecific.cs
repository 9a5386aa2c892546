/*
 * Shows a checkbox tree of regions loaded from an embedded tab-separated resource and converts
 * between that tree and an array of region ids. The constructor binds the table to tvwAll with Id
 * and ParentId as the hierarchy keys. Value's setter clears every node and hands the ids to
 * Initialize, which checks each listed node downward and then recomputes parent states bottom-up.
 * User clicks go through tvwAll_AfterCheckNode, which pushes the new state to all descendants and
 * recalculates each ancestor. Value's getter reads the tree back, returning a fully checked
 * non-root node as its own id instead of listing its children.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    /// <summary>
    /// Editor for the specific-regions choice; it reads and writes its selection as an int[]
    /// through Value and Initialize.
    /// </summary>
    public class RegionEditForSpecific : UserControl, IRegionTargetEdit
    {
        /// <summary>
        /// Column names shared by the DataTable built in CreateDataSource and the TreeList field
        /// bindings, so the table and the tree refer to the same columns.
        /// </summary>
        private static class SourceFields
        {
            public const string Id = "Id";
            public const string Name = "Name";
            public const string ParentId = "ParentId";
        }

        private IContainer components;
        private TreeList tvwAll;

        public RegionEditForSpecific()
        {
            InitializeComponent();
            // Binds the table built from the embedded resource; with KeyFieldName and
            // ParentFieldName set below, each row is shown under the row whose Id equals its
            // ParentId.
            tvwAll.DataSource=CreateDataSource();
            tvwAll.KeyFieldName = SourceFields.Id;
            tvwAll.PreviewFieldName = SourceFields.Name;

            tvwAll.ParentFieldName = SourceFields.ParentId;

            // Starts with every node folded, so only the top-level regions are visible.
            tvwAll.CollapseAll();
        }


        public void Initialize(object arg)
        {
            // Anything other than an int[], including null, makes the call do nothing and leaves
            // the current check states as they are.
            int[] lstRegionIds = arg as int[];
            if (lstRegionIds != null)
            {
                List<int> keys = new List<int>(lstRegionIds);

                CheckItems(keys);

                // Runs after CheckItems because CheckItems sets only listed nodes and their
                // descendants; parent states are recomputed from them here.
                RefreshCheckState(tvwAll.Nodes);
            }
        }

        /// <summary>
        /// Each key is looked up by Id and keys with no node are skipped. The node and all its
        /// descendants become Checked.
        /// </summary>
        private void CheckItems(List<int> lstKey)
        {
            if (lstKey.Any())
            {
                TreeListNode node;
                foreach (int key in lstKey)
                {
                    node = tvwAll.FindNodeByFieldValue(SourceFields.Id, key);
                    if (node == null)
                        continue;

                    // Ancestors are left as they were; Initialize recomputes them afterwards
                    // through RefreshCheckState.
                    node.CheckState = CheckState.Checked;

                    // Each direct child is set here and CheckChildren covers the levels below it,
                    // so the whole subtree ends up Checked.
                    foreach (TreeListNode subNode in node.Nodes)
                    {
                        subNode.CheckState = CheckState.Checked;
                        CheckChildren(subNode, CheckState.Checked);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the tree and sets only leaves: a leaf is checked if its Id is in lstKey and
        /// unchecked otherwise, while nodes with children keep their state. Matched ids are removed
        /// from the caller's list, so the list ends up holding only the ids that matched no leaf.
        /// </summary>
        private void CheckItems(TreeListNodes nodes, List<int> lstKey)
        {
            if (lstKey.Count > 0)
            {
                int nodeId;
                foreach (TreeListNode node in nodes)
                {
                    if (node.Nodes.Count > 0)
                    {
                        CheckItems(node.Nodes, lstKey);
                    }
                    else
                    {
                        nodeId = (int)node.GetValue(SourceFields.Id);

                        if (lstKey.Contains(nodeId))
                        {
                            lstKey.Remove(nodeId);
                            node.Checked = true;
                        }
                        else
                        {
                            node.Checked = false;
                        }
                    }//else
                }//foreach
            }
        }

        /// <summary>
        /// Post-order: children are refreshed before their parent, so each parent's state is
        /// computed from child states that are already final. A leaf has no children, so
        /// GetNodeCheckState returns its own state unchanged.
        /// </summary>
        private void RefreshCheckState(TreeListNodes nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                RefreshCheckState(node.Nodes);

                node.CheckState = GetNodeCheckState(node);
            }
        }

        /// <summary>
        /// Combines the child states as bit flags and maps them onto CheckState by subtracting one.
        /// Only Unchecked children gives 1, which maps to Unchecked (0); only Checked gives 2,
        /// which maps to Checked (1). A mix, or any Indeterminate child, gives 3, which maps to
        /// Indeterminate (2). With no children the state stays 0 and the node keeps its own state.
        /// </summary>
        private CheckState GetNodeCheckState(TreeListNode node)
        {
            const int ChildHasUncheckedState = 0x00000001;
            const int ChildHasCheckedState = 0x00000002;
            
            int state = 0;
            foreach (TreeListNode child in node.Nodes)
            {
                switch (child.CheckState)
                {
                    case CheckState.Unchecked:
                        state |= ChildHasUncheckedState;
                        break;
                    case CheckState.Checked:
                        state |= ChildHasCheckedState;
                        break;
                    case CheckState.Indeterminate:
                        state = ChildHasCheckedState | ChildHasUncheckedState;
                        break;
                }

                // Once both flags are set the result can only be Indeterminate, so the remaining
                // children are not examined.
                if ((state & (ChildHasCheckedState | ChildHasUncheckedState)) == (ChildHasCheckedState | ChildHasUncheckedState))
                    break;
            }

            if (state != 0)
                return (CheckState)(state - 1);
            else return node.CheckState;
        }

        public int[] Value
        {
            get
            {
                return GetCheckedRegionIdsNew(tvwAll.Nodes);
            }
            set
            {
                // Clears every node first so ids from an earlier assignment don't remain checked;
                // Initialize then checks only the new ones, and null or unmatched ids leave the
                // whole tree unchecked.
                foreach (TreeListNode node in tvwAll.Nodes)
                {
                    node.CheckState = CheckState.Unchecked;
                    CheckChildren(node, CheckState.Unchecked);
                }
                Initialize(value);
            }
        }

        /// <summary>
        /// Returns the Ids of checked leaves only, recursing into every node that has children
        /// regardless of that node's own state.
        /// </summary>
        private int[] GetCheckedRegionIds(TreeListNodes nodes)
        {
            List<int> result = new List<int>();
            foreach (TreeListNode node in nodes)
            {
                if (node.Nodes.Count > 0)
                {
                    result.AddRange(GetCheckedRegionIds(node.Nodes));
                }
                else if (node.Checked)
                {
                    result.Add((int)node.GetValue(SourceFields.Id));
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Returns the most compact set of ids. A Checked node below the top level stands for its
        /// whole subtree and is returned alone, while a Checked top-level node (ParentId 0) is
        /// expanded into its children. Indeterminate nodes are descended into and Unchecked
        /// subtrees are skipped. E.g. a fully checked top-level A whose children are B and C gives
        /// [B, C], while a fully checked B alone gives [B].
        /// </summary>
        private int[] GetCheckedRegionIdsNew(TreeListNodes nodes)
        {
            List<int> result = new List<int>();
            foreach (TreeListNode node in nodes)
            {
                switch (node.CheckState)
                {
                    case CheckState.Checked:
                        if ((int)node.GetValue(SourceFields.ParentId) != 0)
                            result.Add((int)node.GetValue(SourceFields.Id));
                        else
                            result.AddRange(GetCheckedRegionIdsNew(node.Nodes));
                        break;
                    case CheckState.Indeterminate:
                        result.AddRange(GetCheckedRegionIdsNew(node.Nodes));
                        break;
                    case CheckState.Unchecked:
                        break;
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Builds the region table from an embedded text resource, one region per line as Id, Name
        /// and ParentId separated by tabs. Lines with fewer than three fields are skipped and extra
        /// fields are ignored. Id and ParentId arrive as strings and are converted by the DataTable
        /// into the int columns, so a non-numeric value there throws.
        /// </summary>
        private DataTable CreateDataSource()
        {
            DataTable dtb = new DataTable();

            dtb.TableName = "RegionTarget";
            dtb.Columns.Add(SourceFields.Id, typeof(int));
            dtb.Columns.Add(SourceFields.Name,typeof(string));
            dtb.Columns.Add(SourceFields.ParentId, typeof(int));

            using (Stream s = typeof(RegionEditForSpecific).Assembly.GetManifestResourceStream("VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Resources.Region.txt"))
            {
                using (StreamReader sr = new StreamReader(s))
                {
                    do
                    {
                        // Checked before each read, so an empty resource yields an empty table and
                        // the loop stops after the last line.
                        if (sr.EndOfStream) break;

                        string item = sr.ReadLine();

                        string[] fields = item.Split('\t');

                        if (fields.Length >= 3)
                        {
                            DataRow dr = dtb.NewRow();
                            dr[SourceFields.Id] = fields[0];
                            dr[SourceFields.Name] = fields[1];
                            dr[SourceFields.ParentId] = fields[2];
                            dtb.Rows.Add(dr);
                        }
                    }
                    while (true);
                }//using
            }//using

            return dtb;
        }

        /// <summary>
        /// Part of IRegionTargetEdit; this editor reports false unconditionally.
        /// </summary>
        public bool Editable
        {
            get { return false; }
        }

        /// <summary>
        /// A click that leaves a node Indeterminate is turned into Checked, so the user can only
        /// produce Checked or Unchecked. The resulting state is then pushed down to every
        /// descendant, and the ancestors are recomputed from their children.
        /// </summary>
        private void tvwAll_AfterCheckNode(object sender, NodeEventArgs e)
        {
            if (e.Node.CheckState == CheckState.Indeterminate)
            {
                e.Node.CheckState = CheckState.Checked;
            }

            CheckState state = e.Node.CheckState;

            CheckParent(e.Node, state);

            CheckChildren(e.Node, state);
        }

        /// <summary>
        /// Recomputes the parent's state from all of its children, using the same
        /// flag-to-CheckState mapping as GetNodeCheckState. It then recurses to the grandparent, so
        /// the whole chain up to a root is updated.
        /// </summary>
        private void CheckParent(TreeListNode node, CheckState state)
        {
            TreeListNode parent = node.ParentNode;
            if (parent != null)
            {
                int p = 0;
                const int ChildContainsUnchecked = 0x00000001;
                const int ChildContainsChecked = 0x00000002;
                foreach (TreeListNode child in parent.Nodes)
                {
                    switch (child.CheckState)
                    {
                        case CheckState.Checked:
                            p |= ChildContainsChecked;
                            break;
                        case CheckState.Unchecked:
                            p |= ChildContainsUnchecked;
                            break;
                        case CheckState.Indeterminate:
                            p |= (ChildContainsChecked | ChildContainsUnchecked);
                            break;
                    }

                    if ((p & (ChildContainsChecked | ChildContainsUnchecked)) == (ChildContainsChecked | ChildContainsUnchecked))
                        break;
                }
                if (p > 0)
                {
                    parent.CheckState = (CheckState)(p - 1);
                }
                CheckParent(parent,parent.CheckState);
            }
        }

        /// <summary>
        /// Sets every descendant, depth first, to the given state.
        /// </summary>
        private void CheckChildren(TreeListNode node, CheckState state)
        {
            foreach (TreeListNode child in node.Nodes)
            {
                child.CheckState = state;
                CheckChildren(child, state);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a borderless, docked TreeList with checkboxes and indeterminate states allowed
        /// and cell editing off, and wires AfterCheckNode to tvwAll_AfterCheckNode.
        /// </summary>
        private void InitializeComponent()
        {
            this.tvwAll = new TreeList();
            ((ISupportInitialize)(this.tvwAll)).BeginInit();
            this.SuspendLayout();
            // 
            // tvwAll
            // 
            this.tvwAll.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tvwAll.Dock = DockStyle.Fill;
            this.tvwAll.Location = new Point(0, 0);
            this.tvwAll.Name = "tvwAll";
            this.tvwAll.OptionsBehavior.AllowIndeterminateCheckState = true;
            this.tvwAll.OptionsBehavior.Editable = false;
            this.tvwAll.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tvwAll.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.tvwAll.OptionsView.ShowCheckBoxes = true;
            this.tvwAll.OptionsView.ShowColumns = false;
            this.tvwAll.OptionsView.ShowFocusedFrame = false;
            this.tvwAll.OptionsView.ShowHorzLines = false;
            this.tvwAll.OptionsView.ShowIndicator = false;
            this.tvwAll.OptionsView.ShowVertLines = false;
            this.tvwAll.Size = new Size(523, 272);
            this.tvwAll.TabIndex = 1;
            this.tvwAll.AfterCheckNode += new NodeEventHandler(this.tvwAll_AfterCheckNode);
            // 
            // RegionEditForSpecific
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tvwAll);
            this.Name = "RegionEditForSpecific";
            this.Size = new Size(523, 272);
            ((ISupportInitialize)(this.tvwAll)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
