using System;
using System.Collections.Generic;
using System.Drawing;

namespace VeldaBex.Search.AdManagement.Controls
{
    public delegate void ShowContextMenuHandler(SEMObjectBase selectedObject, Point screenPoint);

    public delegate void CloseContextmenuHandler();

    /// <summary>
    /// An object dragged onto another in the account tree.
    /// </summary>
    public class DragArgs : EventArgs
    {
        public DragArgs(SEMObjectBase fromObject, SEMObjectBase toObject)
        {
            this.FromObject = fromObject;
            this.ToObject = toObject;
        }

        public SEMObjectBase FromObject { get; private set; }

        public SEMObjectBase ToObject { get; private set; }
    }

    /// <summary>
    /// What a background load of the account tree loads: the engine's objects (all engines when
    /// none is given) down to the leaf type.
    /// </summary>
    public class LoadArgs
    {
        public LoadArgs(SearchEngineType? searchType, SEMObjectType loadLeafType)
        {
            this.SearchType = searchType;
            this.LoadLeafType = loadLeafType;
        }

        public SearchEngineType? SearchType { get; private set; }

        public SEMObjectType LoadLeafType { get; private set; }
    }

    /// <summary>
    /// The objects whose tree nodes are to be rebuilt; with IsReloadAll the whole tree is rebuilt
    /// from them.
    /// </summary>
    public class TreeNodeEventArgs : EventArgs
    {
        public TreeNodeEventArgs(IEnumerable<SEMObjectBase> reloadObjects, bool isReloadAll)
        {
            this.ReloadObjects = reloadObjects;
            this.IsReloadAll = isReloadAll;
        }

        public IEnumerable<SEMObjectBase> ReloadObjects { get; private set; }

        public bool IsReloadAll { get; private set; }
    }

    /// <summary>
    /// Tells every account tree to rebuild nodes: one instance that all trees listen to.
    /// </summary>
    public sealed class ReloadTreeManager
    {
        private static readonly ReloadTreeManager instance = new ReloadTreeManager();

        private ReloadTreeManager()
        {
        }

        public static ReloadTreeManager Instance()
        {
            return instance;
        }

        public event EventHandler<TreeNodeEventArgs> ReloadTreeChanged;

        public void OnReloadTreeNodes(IEnumerable<SEMObjectBase> reloadObjects, bool isReloadAll)
        {
            EventHandler<TreeNodeEventArgs> handler = this.ReloadTreeChanged;
            if (handler != null)
            {
                handler(this, new TreeNodeEventArgs(reloadObjects, isReloadAll));
            }
        }
    }
}
