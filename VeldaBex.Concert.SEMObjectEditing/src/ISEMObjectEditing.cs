/*
 * IRefresh takes a refresh request that can be delayed, and ISEMObjectEditing adds a detail type,
 * querying, a paste check, pasting under a parent, and selecting items.
 */
using System.Windows.Forms;

using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.Common.UI;

namespace VeldaBex.Concert.SEMObjectEditing {
  public interface IRefresh {
    void Refresh(bool delayed);
  }
  public interface ISEMObjectEditing : IRefresh {
    SEMObjectDetailType ObjectDetailType { get; }
    bool Query();
    void Paste(SEMObjectBase currentParent);
    bool CanPaste();
    void SelectItems(SEMObjectBase[] items);
  }  
}
