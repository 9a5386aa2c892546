/*
 * Extends ISEMObjectManagement with bulk operations over SEM objects: property updates, id
 * assignment, copying, merging, paged and filtered queries, unique naming, duplicate lookup,
 * validation errors, state changes and reverts. Only signatures are declared here; every behaviour
 * comes from the implementing class.
 */
using System.Collections.Generic;
using VeldaBex.SEMObjects;

namespace VeldaBex.SEMObjectManagement
{
    public interface ISEMObjectManagementEx : ISEMObjectManagement
    {
        /// <summary>
        /// Applies one shared value to the named property of each object in the sequence.
        /// </summary>
        void UpdateObjects(IEnumerable<SEMObjectBase> semObjects, string propertyName, object propertyValue);

        /// <summary>
        /// Changes the named property by a numeric factor; isMultiplyChangeFactor selects whether
        /// that factor is used as a multiplier.
        /// </summary>
        void UpdateObjects(IEnumerable<SEMObjectBase> semObjects, string propertyName, double changeFactor,
            bool isMultiplyChangeFactor);

        /// <summary>
        /// Takes a sequence of values for the named property instead of a single shared value.
        /// </summary>
        void UpdateObjects(IEnumerable<SEMObjectBase> semObjects, string propertyName, System.Collections.IEnumerable propertyValues);

        void UpdateObjectIds(IEnumerable<SEMObjectBase> semObjects, IEnumerable<long> ids);

        /// <summary>
        /// Same single-value update, but also given the owning account and covering the backup
        /// copies the name refers to.
        /// </summary>
        void UpdateObjectsAndBaks(SEMAccountBase account, IEnumerable<SEMObjectBase
            > semObjects, string propertyName, object propertyValue);

        /// <summary>
        /// Selects the objects to copy by id; the overload below selects them by instance, and
        /// isShallowCopy is passed through unchanged in both.
        /// </summary>
        void CopyObjects(SEMObjectBase toSEMObject, SEMObjectBase fromSEMObject, SEMObjectDetailType objectDetailType,
            IEnumerable<long> semObjectIds, bool isShallowCopy);

        void CopyObjects(SEMObjectBase toSEMObject, SEMObjectBase fromSEMObject, SEMObjectDetailType objectDetailType,
            IEnumerable<SEMObjectBase> semObjects, bool isShallowCopy);

        /// <summary>
        /// isOverwrite and removeNonexistentObjects decide how existing children of the parent are
        /// treated during the merge.
        /// </summary>
        void MergeObjects(SEMObjectBase parentObject, IEnumerable<SEMObjectBase> semObjects, SEMObjectDetailType objectDetailType,
            bool isOverwrite, bool removeNonexistentObjects);

        /// <summary>
        /// Pages with a start index and a count, while the two overloads below take start and end
        /// instead.
        /// </summary>
        SEMObjectResultChunk<SEMObjectBase> GetObjects(SEMObjectBase parent, int start, int count, SEMObjectFilter filter);

        SEMObjectResultChunk<SEMObjectBase> GetObjects(SEMObjectBase semObject, IEnumerable<SEMObjectBase> semObjects, 
            IEnumerable<SEMObjectBase> excludedSemObjects, int start, int end, SEMObjectFilter filter);

        SEMObjectResultChunk<long> GetObjectIds(SEMObjectBase semObject, IEnumerable<SEMObjectBase> semObjects,
            IEnumerable<SEMObjectBase> excludedSemObjects, int start, int end, SEMObjectFilter filter);

        /// <summary>
        /// Returns a name for a new child of the given detail type under the parent.
        /// </summary>
        string GetUniqueObjectname(SEMObjectBase parent, SEMObjectDetailType objectType);

        SEMObjectResultChunk<SEMObjectBase> GetDuplicateChildObjects(SEMObjectBase parent, SEMObjectDetailType objectType,
            IEnumerable<string> objectNames, string orderBy);

        void SetObjectsValidationErrors(IEnumerable<SEMObjectBase> semObjects, IEnumerable<SEMObjectValidationResult> errors);

        void SetObjectState(SEMObjectBase semObject, SEMObjectState state);

        void ResetObjectState(SEMObjectBase semObject, SEMObjectState state);

        void RevertObjects(IEnumerable<SEMObjectBase> revertObjects);

        void RevertObjects(SEMObjectBase semObject, IEnumerable<SEMObjectBase> revertObjects);
    }
}
