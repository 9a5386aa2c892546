/*
 * Adds account-level keyword counts on top of the upload totals. Each increment override adds to
 * its own keyword counter only when the detail type is YahooAccountExcludedWord, then always calls
 * the base method, so the overall total grows for every type and the keyword count stays a subset
 * of it.
 */
namespace VeldaBex.Concert.SEMObjects
{
    public sealed class SEMManagementUploadAccountProgressEventArgs : SEMManagementUploadProgressEventArgs
    {
        public SEMManagementUploadAccountProgressEventArgs()
        {
        }

        public SEMManagementUploadAccountProgressEventArgs(SEMObjectBase semObject, string message) : base(semObject, message)
        {
        }

        #region Public Properties

        public int NewKeywordsCount { get; set; }

        public int ChangedKeywordsCount { get; set; }

        public int DeletedKeywordsCount { get; set; }

        #endregion

        public override void IncrementNewObjectsCount(int count, SEMObjectDetailType objectType)
        {
            // For example, (3, YahooAccountExcludedWord) adds 3 to both NewKeywordsCount and
            // NewObjectsCount, while any other type adds 3 only to NewObjectsCount.
            if (objectType == SEMObjectDetailType.YahooAccountExcludedWord)
            {
                NewKeywordsCount += count;
            }

            base.IncrementNewObjectsCount(count, objectType);
        }

        public override void IncrementChangedObjectsCount(int count, SEMObjectDetailType objectType)
        {
            // The same single-type test as for new objects, applied to changed ones.
            if (objectType == SEMObjectDetailType.YahooAccountExcludedWord)
            {
                ChangedKeywordsCount += count;
            }

            base.IncrementChangedObjectsCount(count, objectType);
        }

        public override void IncrementDeletedObjectsCount(int count, SEMObjectDetailType objectType)
        {
            // Deleted excluded words are counted as deleted keywords, and the base total below
            // rises as well.
            if (objectType == SEMObjectDetailType.YahooAccountExcludedWord)
            {
                DeletedKeywordsCount += count;
            }

            base.IncrementDeletedObjectsCount(count, objectType);
        }
    }
}
