/*
 * Plain data carriers for an object download, with no logic beyond storing values. An event
 * argument reports a download status, optionally with a set of file paths and an integer file
 * type. An immutable record holds the account, campaign, ad group, ad and keyword IDs. A mutable
 * record pairs, for each of five object levels, a file path with an Md5 string.
 */
namespace VeldaBex.Concert.SEMObjects
{
    using System;
    using VeldaBex.Hosting;

    /// <summary>
    /// The status-only constructor leaves FilesPath null and FileType 0.
    /// </summary>
    public class UpdateObjDownloaderStatusEvent : EventArgs
    {
        /// <summary>
        /// Public fields, so any holder of the event arguments can change them after construction.
        /// </summary>
        public ObjectDownloadStatus status;

        public int FileType;




        private SEMObjectDownloaderFilePath filesPath;

        public UpdateObjDownloaderStatusEvent(ObjectDownloadStatus status)
        {
            this.status = status;
        }

        public UpdateObjDownloaderStatusEvent(SEMObjectDownloaderFilePath filesPath, ObjectDownloadStatus status)
        {
            this.FilesPath = filesPath;
            this.status = status;
        }

        public SEMObjectDownloaderFilePath FilesPath
        {
            get { return filesPath; }
            set { filesPath = value; }
        }
    }


    /// <summary>
    /// Immutable after construction: the setters are private and only the constructor assigns the
    /// five IDs.
    /// </summary>
    public sealed class SEMObjectDownloaderControlId
    {
        public SEMObjectDownloaderControlId(long accountId, long campaignId, long adGroupId, long adId, long keywordId)
        {
            this.AccountId = accountId;
            this.CampaignId = campaignId;
            this.AdGroupId = adGroupId;
            this.AdId = adId;
            this.KeywordId = keywordId;
        }

        public long AccountId { get; private set; }

        public long CampaignId { get; private set; }

        public long AdGroupId { get; private set; }

        public long AdId { get; private set; }

        public long KeywordId { get; private set; }
    }

    /// <summary>
    /// Each path and Md5 value is an independent string; nothing here checks that they match, that
    /// a path exists or that a pair is complete, and unset values stay null.
    /// </summary>
    public sealed class SEMObjectDownloaderFilePath
    {
        #region Variable
        private string accountFilePath;

        private string accountFileMd5;

        private string campaignFilePath;

        private string campaignFileMd5;

        private string adgroupFilePath;

        private string adgroupFileMd5;

        private string creativeFilePath;

        private string creativeFileMd5;

        private string keywordFilePath;

        private string keywordFileMd5;
        #endregion

        #region Properties

        public string AccountFilePath
        {
            get { return accountFilePath; }
            set { accountFilePath = value; }
        }

        public string AccountFileMd5
        {
            get { return accountFileMd5; }
            set { accountFileMd5 = value; }
        }

        public string CampaignFilePath
        {
            get { return campaignFilePath; }
            set { campaignFilePath = value; }
        }

        public string CampaignFileMd5
        {
            get { return campaignFileMd5; }
            set { campaignFileMd5 = value; }
        }

        public string AdgroupFilePath
        {
            get { return adgroupFilePath; }
            set { adgroupFilePath = value; }
        }

        public string AdgroupFileMd5
        {
            get { return adgroupFileMd5; }
            set { adgroupFileMd5 = value; }
        }

        public string KeywordFilePath
        {
            get { return keywordFilePath; }
            set { keywordFilePath = value; }
        }

        public string KeywordFileMd5
        {
            get { return keywordFileMd5; }
            set { keywordFileMd5 = value; }
        }

        public string CreativeFilePath
        {
            get { return creativeFilePath; }
            set { creativeFilePath = value; }
        }

        public string CreativeFileMd5
        {
            get { return creativeFileMd5; }
            set { creativeFileMd5 = value; }
        }
        #endregion

    }
}
