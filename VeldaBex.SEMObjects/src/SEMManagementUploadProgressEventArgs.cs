/*
 * Upload progress event data. The base upload type keeps new, changed and deleted totals, which
 * change only through its virtual Increment methods. The campaign and account variants override
 * those methods but only forward to the base, so every increment lands in the generic totals
 * whatever SEMObjectDetailType is passed. Their extra negative-keyword, negative-website and
 * keyword counts are plain settable properties that callers fill in themselves.
 */
namespace VeldaBex.SEMObjects
{
    public class SEMManagementUploadProgressEventArgs : SEMManagementProgressEventArgs
    {
        public SEMManagementUploadProgressEventArgs()
            : base()
        { }
        public SEMManagementUploadProgressEventArgs(SEMObjectBase semObject, string message)
            : base(semObject, message)
        { }

        /// <summary>
        /// The three totals have private setters, so outside code can move them only through the
        /// Increment methods below.
        /// </summary>
        public int NewObjectsCount { get; private set; }
        public int ChangedObjectsCount { get; private set; }
        public int DeletedObjectsCount { get; private set; }

        /// <summary>
        /// The objectType argument is ignored here, and count is added as given. A negative count
        /// lowers the total, and nothing checks for int overflow.
        /// </summary>
        public virtual void IncrementNewObjectsCount(int count, SEMObjectDetailType objectType)
        { NewObjectsCount += count; }

        public virtual void IncrementChangedObjectsCount(int count, SEMObjectDetailType objectType)
        { ChangedObjectsCount += count; }

        public virtual void IncrementDeletedObjectsCount(int count, SEMObjectDetailType objectType)
        { DeletedObjectsCount += count; }
    }

    public sealed class SEMManagementUploadCampaignProgressEventArgs : SEMManagementUploadProgressEventArgs
    {
        public SEMManagementUploadCampaignProgressEventArgs()
            : base()
        { }

        /// <summary>
        /// These six counts are never touched by the Increment overrides in this class; they change
        /// only through their public setters.
        /// </summary>
        public int NewNegativeKeywordsCount { get; set; }
        public int ChangedNegativeKeywordsCount { get; set; }
        public int DeletedNegativeKeywordsCount { get; set; }

        public int NewNegativeWebsitesCount { get; set; }
        public int ChangedNegativeWebsitesCount { get; set; }
        public int DeletedNegativeWebsitesCount { get; set; }

        public SEMManagementUploadCampaignProgressEventArgs(SEMObjectBase semObject, string message)
            : base(semObject, message)
        { }

        /// <summary>
        /// Forwarding to the base means, for example, that IncrementNewObjectsCount(3, anyType)
        /// raises NewObjectsCount by 3 and leaves NewNegativeKeywordsCount unchanged.
        /// </summary>
        public override void IncrementNewObjectsCount(int count, SEMObjectDetailType objectType)
        {
            base.IncrementNewObjectsCount(count, objectType);
        }

        public override void IncrementChangedObjectsCount(int count, SEMObjectDetailType objectType)
        {
            base.IncrementChangedObjectsCount(count, objectType);
        }

        public override void IncrementDeletedObjectsCount(int count, SEMObjectDetailType objectType)
        {
            base.IncrementDeletedObjectsCount(count, objectType);
        }
    }

    public sealed class SEMManagementUploadAccountProgressEventArgs : SEMManagementUploadProgressEventArgs
    {
        public SEMManagementUploadAccountProgressEventArgs()
            : base()
        { }
        public SEMManagementUploadAccountProgressEventArgs(SEMObjectBase semObject, string message)
            : base(semObject, message)
        { }

        /// <summary>
        /// The keyword counts are independent of the generic totals and are updated only by direct
        /// assignment.
        /// </summary>
        public int NewKeywordsCount { get; set; }
        public int ChangedKeywordsCount { get; set; }
        public int DeletedKeywordsCount { get; set; }

        /// <summary>
        /// This override only forwards to the base, so the detail type still has no effect on which
        /// counter grows.
        /// </summary>
        public override void IncrementNewObjectsCount(int count, SEMObjectDetailType objectType)
        {
            base.IncrementNewObjectsCount(count, objectType);
        }

        public override void IncrementChangedObjectsCount(int count, SEMObjectDetailType objectType)
        {
            base.IncrementChangedObjectsCount(count, objectType);
        }

        public override void IncrementDeletedObjectsCount(int count, SEMObjectDetailType objectType)
        {
            base.IncrementDeletedObjectsCount(count, objectType);
        }
    }
}
