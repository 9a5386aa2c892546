using System.Collections.Generic;

namespace VeldaBex.SEMObjectManagement
{
    /// <summary>
    /// Members of the shared object model's ISEMObjectManagement that this older store answers
    /// from what it holds: children come from the local database; it keeps no summary,
    /// performance or tags, so those are null (the object model reads null as "none").
    /// </summary>
    public sealed partial class SEMObjectManagementManager
    {
        public SEMObjectResultChunk<SEMObjectBase> GetChildren(long accountId, SEMObjectBase parent, SEMObjectDetailType childrenType)
        {
            return this.GetObjects(parent, childrenType, 0, -1);
        }

        public Dictionary<SEMObjectDetailType, int> GetSummary(SEMObjectBase semObject, bool includeDescendants)
        {
            return null;
        }

        public SEMObjectPerformance GetPerformance(SEMObjectBase semObject)
        {
            return null;
        }

        public long[] GetSEMObjectTags(SEMObjectBase semObject)
        {
            return null;
        }
    }
}
