/*
 * Declares the operations for reading and changing SEM objects relative to a parent. These cover
 * paged and id-based retrieval, children of an account, validation errors with descendant error
 * and warning counts, property updates, creation, deletion by filter or by list, summaries,
 * performance and tag ids.
 */
using System.Collections.Generic;

namespace VeldaBex.Concert.SEMObjects
{
    public interface ISEMObjectManagement
    {
        SEMObjectBase GetParent(SEMObjectBase child);

        SEMObjectBase GetObject(SEMObjectBase parent, long parentID, SEMObjectDetailType parentDetailType);

        /// <summary>
        /// start and count select a page. The returned SEMObjectResultChunk is IDisposable, so
        /// callers should dispose it once they have finished reading Result.
        /// </summary>
        SEMObjectResultChunk<SEMObjectBase> GetObjects(SEMObjectBase parent, int start, int count);

        SEMObjectResultChunk<SEMObjectBase> GetObjects(SEMObjectBase parent, SEMObjectDetailType objectType, int start, int count);

        SEMObjectResultChunk<SEMObjectBase> GetObjects(SEMObjectBase parent, IEnumerable<int> ids, SEMObjectDetailType objectType);

        IEnumerable<SEMObjectValidationResult> GetObjectValidationErrors(SEMObjectBase semObject);

        void SetObjectValidationErrors(SEMObjectBase semObject, IEnumerable<SEMObjectValidationResult> errors);

        void GetDescendantErrorCount(SEMObjectBase semObject, SEMObjectDetailType decendantType, out int errorCount, out int warningCount);

        void UpdateObject(SEMObjectBase semObject, string propertyName, object propertyValue);

        void CreateObject(SEMObjectBase parent, SEMObjectBase child);

        void CreateObjects(SEMObjectBase parent, IEnumerable<SEMObjectBase> children);

        void DeleteObjects(SEMObjectBase semObject, string filter, SEMObjectDetailType objectType);

        void DeleteObjects(IEnumerable<SEMObjectBase> semObjects);

        SEMObjectResultChunk<SEMObjectBase> GetChildren(long accountId, SEMObjectBase parent, SEMObjectDetailType childrenType);

        Dictionary<SEMObjectDetailType, int> GetSummary(SEMObjectBase semObject, bool includeDescendants);

        SEMObjectPerformance GetPerformance(SEMObjectBase semObject);

        long[] GetSEMObjectTags(SEMObjectBase semObject);
    }
}
