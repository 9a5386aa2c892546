/*
 * Adds campaign-level negative keyword and negative website counts on top of the upload totals.
 * Each increment override compares the detail type with GoogleCampaignNegativeKeyword and
 * GoogleCampaignNegativeWebsite, raises the matching negative counter, and then calls the base
 * method so the totals include every type.
 */
namespace VeldaBex.Concert.SEMObjects
{
    public sealed class SEMManagementUploadCampaignProgressEventArgs : SEMManagementUploadProgressEventArgs
    {
        public SEMManagementUploadCampaignProgressEventArgs()
        {
        }

        #region Public Properties

        public int NewNegativeKeywordsCount { get; set; }

        public int ChangedNegativeKeywordsCount { get; set; }

        public int DeletedNegativeKeywordsCount { get; set; }

        public int NewNegativeWebsitesCount { get; set; }

        public int ChangedNegativeWebsitesCount { get; set; }

        public int DeletedNegativeWebsitesCount { get; set; }

        #endregion

        #region Public Constructors

        /// <summary>
        /// This constructor passes the object and message up the chain to the base progress
        /// arguments.
        /// </summary>
        public SEMManagementUploadCampaignProgressEventArgs(SEMObjectBase semObject, string message) : base(semObject, message)
        {
        }

        #endregion

        public override void IncrementNewObjectsCount(int count, SEMObjectDetailType objectType)
        {
            // For example, (4, GoogleCampaignNegativeKeyword) adds 4 to NewNegativeKeywordsCount
            // and 4 to NewObjectsCount. A campaign keyword that is not negative changes only the
            // total.
            if (objectType == SEMObjectDetailType.GoogleCampaignNegativeKeyword)
            {
                NewNegativeKeywordsCount += count;
            }
            if (objectType == SEMObjectDetailType.GoogleCampaignNegativeWebsite)
            {
                NewNegativeWebsitesCount += count;
            }

            // The base call runs whether or not either test matched.
            base.IncrementNewObjectsCount(count, objectType);
        }

        public override void IncrementChangedObjectsCount(int count, SEMObjectDetailType objectType)
        {
            if (objectType == SEMObjectDetailType.GoogleCampaignNegativeKeyword)
            {
                ChangedNegativeKeywordsCount += count;
            }
            // The two tests name different types, so a single call can never raise both negative
            // counters.
            if (objectType == SEMObjectDetailType.GoogleCampaignNegativeWebsite)
            {
                ChangedNegativeWebsitesCount += count;
            }

            base.IncrementChangedObjectsCount(count, objectType);
        }

        /// <summary>
        /// Deletions follow the same pattern: the negative counter is raised first, and the total
        /// afterwards.
        /// </summary>
        public override void IncrementDeletedObjectsCount(int count, SEMObjectDetailType objectType)
        {
            if (objectType == SEMObjectDetailType.GoogleCampaignNegativeKeyword)
            {
                DeletedNegativeKeywordsCount += count;
            }
            if (objectType == SEMObjectDetailType.GoogleCampaignNegativeWebsite)
            {
                DeletedNegativeWebsitesCount += count;
            }

            base.IncrementDeletedObjectsCount(count, objectType);
        }
    }
}
