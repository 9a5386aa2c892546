/*
 * Adds running totals of new, changed and deleted objects to the progress arguments. The totals
 * have private setters, so they change only through the virtual increment methods, which
 * subclasses override to keep per-type counts before calling back here.
 */
namespace VeldaBex.Concert.SEMObjects
{
    public class SEMManagementUploadProgressEventArgs : SEMManagementProgressEventArgs
    {
        public SEMManagementUploadProgressEventArgs()
        {
        }

        public SEMManagementUploadProgressEventArgs(SEMObjectBase semObject, string message) : base(semObject, message)
        {
        }

        #region Public Properties

        public int NewObjectsCount { get; private set; }

        public int ChangedObjectsCount { get; private set; }

        public int DeletedObjectsCount { get; private set; }

        #endregion

        /// <summary>
        /// The count is not checked, so zero leaves the total unchanged and a negative value lowers
        /// it. objectType is ignored at this level.
        /// </summary>
        public virtual void IncrementNewObjectsCount(int count, SEMObjectDetailType objectType)
        {
            NewObjectsCount += count;
        }

        public virtual void IncrementChangedObjectsCount(int count, SEMObjectDetailType objectType)
        {
            ChangedObjectsCount += count;
        }

        public virtual void IncrementDeletedObjectsCount(int count, SEMObjectDetailType objectType)
        {
            DeletedObjectsCount += count;
        }
    }
}
