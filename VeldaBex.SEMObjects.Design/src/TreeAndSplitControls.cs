using System.Windows.Forms;

namespace VeldaBex.SEMObjects.Design
{
    /// <summary>
    /// The tree view that lists the accounts and their objects.
    /// </summary>
    public class SEMObjectTreeView : TreeView
    {
    }

    /// <summary>
    /// The split container of the editor's main layout.
    /// </summary>
    public class SEMObjectSplitContainer : SplitContainer
    {
    }
}
