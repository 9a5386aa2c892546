/*
 * Adds ad-group counts split into keywords and websites on top of the upload totals. Each
 * increment override tests the detail type against two separate groups: the keyword group, which
 * includes both Yahoo excluded-word types, and the website group of Google websites and AdCenter
 * site placements. After the matching counter is raised, the base method always runs, so the
 * overall totals include every type, even types in neither group.
 */
namespace VeldaBex.Concert.SEMObjects
{
    public sealed class SEMManagementUploadAdGroupProgressEventArgs : SEMManagementUploadProgressEventArgs
    {
        public SEMManagementUploadAdGroupProgressEventArgs()
        {
        }

        public SEMManagementUploadAdGroupProgressEventArgs(SEMObjectBase semObject, string message) : base(semObject, message)
        {
        }

        #region Public Properties

        public int NewExcludedWordsCount { get; set; }

        public int ChangedExcludedWordsCount { get; set; }

        public int DeletedExcludedWordsCount { get; set; }

        public int NewKeywordsCount { get; set; }

        public int ChangedKeywordsCount { get; set; }

        public int DeletedKeywordsCount { get; set; }

        public int NewWebsitesCount { get; set; }

        public int ChangedWebsitesCount { get; set; }

        public int DeletedWebsitesCount { get; set; }

        #endregion

        public override void IncrementNewObjectsCount(int count, SEMObjectDetailType objectType)
        {
            // Excluded-word types count as keywords here. For example, (2,
            // YahooAdGroupExcludedWord) adds 2 to NewKeywordsCount and, through the base call, 2
            // to NewObjectsCount.
            if (objectType == SEMObjectDetailType.AdCenterKeyword ||
                objectType == SEMObjectDetailType.GoogleKeyword ||
                objectType == SEMObjectDetailType.YahooKeyword ||
                objectType == SEMObjectDetailType.PhoenixKeyword ||
                objectType == SEMObjectDetailType.YahooAccountExcludedWord ||
                objectType == SEMObjectDetailType.YahooAdGroupExcludedWord)
            {
                NewKeywordsCount += count;
            }
            // This is a separate if rather than an else. The two groups share no type, so a call
            // raises at most one category counter.
            if (objectType == SEMObjectDetailType.GoogleWebsite ||
                objectType == SEMObjectDetailType.AdCenterSitePlacement)
            {
                NewWebsitesCount += count;
            }

            // The base call is unconditional, so a type outside both groups still adds to
            // NewObjectsCount without touching either category counter.
            base.IncrementNewObjectsCount(count, objectType);
        }

        public override void IncrementChangedObjectsCount(int count, SEMObjectDetailType objectType)
        {
            // This uses the same keyword group as the new-object override. A change to the list
            // should be made in all three overrides to keep the counts consistent.
            if (objectType == SEMObjectDetailType.AdCenterKeyword ||
                objectType == SEMObjectDetailType.GoogleKeyword ||
                objectType == SEMObjectDetailType.YahooKeyword ||
                objectType == SEMObjectDetailType.PhoenixKeyword ||
                objectType == SEMObjectDetailType.YahooAccountExcludedWord ||
                objectType == SEMObjectDetailType.YahooAdGroupExcludedWord)
            {
                ChangedKeywordsCount += count;
            }
            // Website-type changes are counted separately from keyword changes.
            if (objectType == SEMObjectDetailType.GoogleWebsite ||
                objectType == SEMObjectDetailType.AdCenterSitePlacement)
            {
                ChangedWebsitesCount += count;
            }

            base.IncrementChangedObjectsCount(count, objectType);
        }

        public override void IncrementDeletedObjectsCount(int count, SEMObjectDetailType objectType)
        {
            // A deletion of any keyword-group type, including excluded words, raises
            // DeletedKeywordsCount.
            if (objectType == SEMObjectDetailType.AdCenterKeyword ||
                objectType == SEMObjectDetailType.GoogleKeyword ||
                objectType == SEMObjectDetailType.YahooKeyword ||
                objectType == SEMObjectDetailType.PhoenixKeyword ||
                objectType == SEMObjectDetailType.YahooAccountExcludedWord ||
                objectType == SEMObjectDetailType.YahooAdGroupExcludedWord)
            {
                DeletedKeywordsCount += count;
            }
            if (objectType == SEMObjectDetailType.GoogleWebsite ||
                objectType == SEMObjectDetailType.AdCenterSitePlacement)
            {
                DeletedWebsitesCount += count;
            }

            // The total deleted count rises for every type, whether or not a category counter
            // matched.
            base.IncrementDeletedObjectsCount(count, objectType);
        }
    }
}
