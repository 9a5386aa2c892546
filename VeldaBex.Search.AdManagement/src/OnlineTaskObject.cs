using System.Collections.Generic;

namespace VeldaBex.Search.AdManagement
{
    /// <summary>
    /// What the upload, and the download, is working on: the account and its campaigns.
    /// </summary>
    public sealed class OnlineTaskObject
    {
        private static readonly OnlineTaskObject uploadTask = new OnlineTaskObject();
        private static readonly OnlineTaskObject downloadTask = new OnlineTaskObject();

        private OnlineTaskObject()
        {
        }

        public static OnlineTaskObject UploadTask
        {
            get { return uploadTask; }
        }

        public static OnlineTaskObject DownloadTask
        {
            get { return downloadTask; }
        }

        public SEMAccountBase WorkAccount { get; set; }

        public IEnumerable<SEMCampaignBase> WorkCampaings { get; set; }
    }
}
