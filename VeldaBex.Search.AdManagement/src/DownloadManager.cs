using System;
using System.Collections.Generic;
using VeldaBex.SEMObjectManagement;

namespace VeldaBex.Search.AdManagement
{
    /// <summary>
    /// Process-wide singleton for one download at a time. Download resets DownloadInfo, and the
    /// online manager's events update it under SyncObj.
    /// </summary>
    public sealed class DownloadManager
    {
        private const int MaxErrorCount = 99999;
        internal static object SyncObj = new object();
        private static DownloadManager downloadManager = null;

        private OnlineTaskObject downloadTask;
        private SEMOnlineManager onlineManager;

        private DownloadManager()
        {
            this.downloadTask = OnlineTaskObject.DownloadTask;
            this.DownloadInfo = new DownloadInfo();

            onlineManager = SEMOnlineManager.PhoenixOnlineManager;
            onlineManager.MaximumErrors = MaxErrorCount;
            onlineManager.ObjectQueued += new EventHandler<SEMManagementProgressEventArgs>(onlineManager_ObjectQueued);
            onlineManager.ProgressChanged += new EventHandler<SEMManagementProgressEventArgs>(onlineManager_ProgressChanged);
            onlineManager.ErrorOccurred += new EventHandler<SEMManagementErrorEventArgs>(onlineManager_ErrorOccurred);
            onlineManager.StatusChanged += new EventHandler(onlineManager_StatusChanged);
        }

        public static DownloadManager Manager
        {
            get
            {
                if (downloadManager == null)
                {
                    lock (SyncObj)
                    {
                        if (downloadManager == null)
                        {
                            downloadManager = new DownloadManager();
                        }
                    }
                }
                return downloadManager;
            }
        }

        /// <summary>
        /// The account being downloaded; null when no download runs.
        /// </summary>
        public SEMObjectBase CurrentAccount { get; private set; }

        public DownloadInfo DownloadInfo { get; private set; }

        /// <summary>
        /// Raised with the account when its download has completed.
        /// </summary>
        public event EventHandler<SEMManagementProgressEventArgs> DownloadFinished;

        /// <summary>
        /// Downloads the account, or only the given campaigns of it; null campaigns means the whole
        /// account. isOverwrite false downloads recent changes only.
        /// </summary>
        public void Download(SEMAccountBase account, IEnumerable<SEMCampaignBase> campaigns, bool isOverwrite)
        {
            lock (SyncObj)
            {
                this.DownloadInfo.Reset();
                downloadTask.WorkAccount = account;
                downloadTask.WorkCampaings = campaigns;
                CurrentAccount = account;
            }
            onlineManager.DownloadChanges(account, campaigns, isOverwrite);
        }

        private void onlineManager_ObjectQueued(object sender, SEMManagementProgressEventArgs e)
        {
            lock (SyncObj)
            {
                if (e.CurrentObject is SEMCampaignBase)
                {
                    this.DownloadInfo.TotalCampaigns++;
                }
                else if (e.CurrentObject is SEMAdGroupBase)
                {
                    this.DownloadInfo.TotalAdGroups++;
                }
            }
        }

        private void onlineManager_ProgressChanged(object sender, SEMManagementProgressEventArgs e)
        {
            lock (SyncObj)
            {
                if (e.CurrentObject is SEMCampaignBase)
                {
                    this.DownloadInfo.FinishedCampaigns++;
                }
                else if (e.CurrentObject is SEMAdGroupBase)
                {
                    this.DownloadInfo.FinishedAdGroups++;
                }
                this.DownloadInfo.FinishedKeywords += e.CompletedKeywords;
                this.DownloadInfo.FinishedTextAds += e.CompletedAds;
            }
        }

        private void onlineManager_ErrorOccurred(object sender, SEMManagementErrorEventArgs e)
        {
            lock (SyncObj)
            {
                SEMObjectBase errorObject = e.ErrorObject ?? CurrentAccount;
                if (errorObject is SEMCampaignBase)
                {
                    this.DownloadInfo.FailedCampaigns++;
                }
                else if (errorObject is SEMAdGroupBase)
                {
                    this.DownloadInfo.FailedAdGroups++;
                }
                else if (errorObject is SEMAccountBase)
                {
                    this.DownloadInfo.FailedAccount++;
                }
                string message = e.Error != null ? e.Error.Message : e.Message;
                if (errorObject != null)
                {
                    this.DownloadInfo.ErrorMessages.Add(SR.Download_ObjectErrorMessage(errorObject.SEMObjectTypeName, errorObject.Name, message));
                }
                else
                {
                    this.DownloadInfo.ErrorMessages.Add(message);
                }
            }
        }

        /// <summary>
        /// The download ends when the manager reports its work completed, nothing to do, or
        /// canceled; only a completed download raises DownloadFinished.
        /// </summary>
        private void onlineManager_StatusChanged(object sender, EventArgs e)
        {
            SEMObjectBase finishedAccount = null;
            lock (SyncObj)
            {
                switch (onlineManager.Status)
                {
                    case OnlineManagerStatus.WorkCompleted:
                        finishedAccount = CurrentAccount;
                        CurrentAccount = null;
                        break;
                    case OnlineManagerStatus.NotNeedWork:
                    case OnlineManagerStatus.Canceled:
                        CurrentAccount = null;
                        break;
                }
            }
            EventHandler<SEMManagementProgressEventArgs> handler = this.DownloadFinished;
            if (finishedAccount != null && handler != null)
            {
                handler(this, new SEMManagementProgressEventArgs(finishedAccount, (string)null));
            }
        }
    }
}
