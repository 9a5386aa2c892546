// Stand-in for DevExpress XtraTreeList node operations (commercial, not available): an action run on every node by TreeList.NodesIterator.
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    public abstract partial class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);
        public virtual bool NeedsVisitChildren(TreeListNode node) { return true; }
        public virtual bool CanContinueIteration(TreeListNode node) { return true; }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public partial class TreeListNodesIterator
    {
        private readonly TreeList treeList;
        internal TreeListNodesIterator(TreeList treeList) { this.treeList = treeList; }

        public void DoOperation(Operations.TreeListOperation operation) { DoOperation(treeList.Nodes, operation); }
        public void DoOperation(TreeListNodes nodes, Operations.TreeListOperation operation) { Visit(nodes, operation); }
        public void DoLocalOperation(Operations.TreeListOperation operation, TreeListNodes nodes) { Visit(nodes, operation); }

        private static bool Visit(TreeListNodes nodes, Operations.TreeListOperation operation)
        {
            foreach (TreeListNode node in nodes.Items.ToArray())
            {
                if (!operation.CanContinueIteration(node)) return false;
                operation.Execute(node);
                if (operation.NeedsVisitChildren(node) && !Visit(node.Nodes, operation)) return false;
            }
            return true;
        }
    }
}
