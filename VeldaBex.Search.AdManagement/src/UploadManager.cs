/*
 * Keeps one process-wide upload coordinator that passes accounts and campaigns to the Phoenix
 * upload online manager and turns its events into running totals and error messages in UploadInfo.
 * The lazily created instance subscribes to progress, error and status events once, at
 * construction. Callers first call Upload to reset UploadInfo and record the work on the shared
 * upload task, then UploadAccount and UploadCampaigns to send it. All three event handlers lock
 * SyncObj, the lock also used to create the instance, so their counter updates never interleave.
 * UploadObjects must be set before failed objects are reported, as failure counts are derived from
 * it.
 */
using System.Collections.Generic;
using VeldaBex.PhoenixManagementObjects;
using VeldaBex.SEMObjectManagement;
using VeldaBex.SEMObjects;
using OnlineManager = VeldaBex.SEMObjectManagement.SEMOnlineManager;
using System.Linq;

namespace VeldaBex.Search.AdManagement
{
    public sealed class UploadManager
    {
        private const int MaxErrorCount = 99999;
        /// <summary>
        /// Shared lock that guards singleton creation and all three online manager event handlers.
        /// </summary>
        internal static object SyncObj = new object();
        private static UploadManager uploadManager = null;

        private OnlineTaskObject uploadTask = null;
        private SEMOnlineManager onlineManager;

        /// <summary>
        /// Set by UploadAccount and cleared on the Canceled and WorkCompleted statuses; errors that
        /// arrive without an object list are reported against it.
        /// </summary>
        public SEMObjectBase CurrentAccount
        {
            get;
            set;
        }

        /// <summary>
        /// Flat list of the objects in the upload; UpdateUploadFailInfo counts a failed object's
        /// descendants in it, so it has to be assigned before an error with failed objects arrives.
        /// </summary>
        public List<SEMObjectBase> UploadObjects
        {
            get;
            set;
        }

        /// <summary>
        /// Double-checked locking: the outer null test skips the lock once the instance exists, and
        /// the inner test stops two threads that both saw null from creating two instances.
        /// </summary>
        public static UploadManager Manager
        {
            get
            {
                if (uploadManager == null)
                {
                    lock (SyncObj)
                    {
                        if (uploadManager == null)
                        {
                            uploadManager = new UploadManager();
                        }
                    }
                }

                return uploadManager;
            }
        }

        private UploadManager()
        {
            this.Initialize();
        }

        public UploadInfo UploadInfo
        {
            get;
            private set;
        }

        /// <summary>
        /// UploadInfo is created only here and later only reset, so references to it held elsewhere
        /// stay valid across uploads.
        /// </summary>
        private void Initialize()
        {
            this.uploadTask = OnlineTaskObject.UploadTask;

            this.UploadInfo = new UploadInfo();

            onlineManager = OnlineManager.PhoenixUploadOnlineManager;
            onlineManager.MaximumErrors = MaxErrorCount;

            onlineManager.ProgressChanged += new System.EventHandler<SEMManagementProgressEventArgs>(onlineManager_ProgressChanged);
            onlineManager.ErrorOccurred += new System.EventHandler<SEMManagementErrorEventArgs>(onlineManager_ErrorOccurred);
            onlineManager.StatusChanged += new System.EventHandler(onlineManager_StatusChanged);
        }

        /// <summary>
        /// Records the work and zeroes the counters; nothing is sent until UploadAccount or
        /// UploadCampaigns is called.
        /// </summary>
        public void Upload(SEMAccountBase account, IEnumerable<SEMCampaignBase> campaigns)
        {
            this.UploadInfo.Reset();

            uploadTask.WorkAccount = account;
            uploadTask.WorkCampaings = campaigns;
        }

        /// <summary>
        /// Sends whatever account and campaigns were last stored on the task by Upload or
        /// UploadAccount.
        /// </summary>
        public void UploadCampaigns()
        {
            OnlineManager.PhoenixUploadOnlineManager.UploadChanges(uploadTask.WorkAccount, uploadTask.WorkCampaings);
        }

        /// <summary>
        /// Replaces the stored campaigns and sends the account only when it is locally new; for an
        /// existing account nothing is sent, but CurrentAccount is still set for error reporting.
        /// The flag passed is true when at least one campaign follows.
        /// </summary>
        public void UploadAccount(IEnumerable<SEMCampaignBase> workCampiangs)
        {
            CurrentAccount = uploadTask.WorkAccount;
            uploadTask.WorkCampaings = workCampiangs;
            if (uploadTask.WorkAccount.LocalStatus == SEMObjectStatus.New)
            {
                OnlineManager.PhoenixUploadOnlineManager.UploadAccount(uploadTask.WorkAccount, workCampiangs.Count() > 0);
            }
        }

        private void onlineManager_ProgressChanged(object sender, SEMManagementProgressEventArgs e)
        {
            lock (SyncObj)
            {
                // Events that are not upload progress events are ignored; each upload event
                // reports on the children of its CurrentObject.
                SEMManagementUploadProgressEventArgs uploadProgEvent = e as SEMManagementUploadProgressEventArgs;

                if (uploadProgEvent != null)
                {
                    switch (e.CurrentObject.ObjectType)
                    {
                        // A customer event counts one finished account and one completed item.
                        case SEMObjectType.Customer:
                            this.UploadInfo.FinishedAccounts++;
                            this.UploadInfo.PublishCompleteCount++;

                            break;
                        // An account event carries counts for its campaigns; new, changed and
                        // deleted ones all count as finished.
                        case SEMObjectType.Account:
                            SEMManagementUploadAccountProgressEventArgs accountProgEvent = uploadProgEvent as SEMManagementUploadAccountProgressEventArgs;

                            this.UploadInfo.FinishedCampaigns += accountProgEvent.NewObjectsCount;
                            this.UploadInfo.FinishedCampaigns += accountProgEvent.ChangedObjectsCount;
                            this.UploadInfo.FinishedCampaigns += accountProgEvent.DeletedObjectsCount;

                            this.UploadInfo.PublishCompleteCount += accountProgEvent.NewObjectsCount;
                            this.UploadInfo.PublishCompleteCount += accountProgEvent.ChangedObjectsCount;
                            this.UploadInfo.PublishCompleteCount += accountProgEvent.DeletedObjectsCount;

                            break;
                        case SEMObjectType.Campaign:
                            SEMManagementUploadCampaignProgressEventArgs groupProgEvent = uploadProgEvent as SEMManagementUploadCampaignProgressEventArgs;

                            this.UploadInfo.FinishedAdGroups += groupProgEvent.NewObjectsCount;
                            this.UploadInfo.FinishedAdGroups += groupProgEvent.ChangedObjectsCount;
                            this.UploadInfo.FinishedAdGroups += groupProgEvent.DeletedObjectsCount;

                            this.UploadInfo.PublishCompleteCount += groupProgEvent.NewObjectsCount;
                            this.UploadInfo.PublishCompleteCount += groupProgEvent.ChangedObjectsCount;
                            this.UploadInfo.PublishCompleteCount += groupProgEvent.DeletedObjectsCount;

                            break;
                        // Ad group events report keywords and ads together, so ad counts are
                        // derived by subtraction.
                        case SEMObjectType.AdGroup:
                            SEMManagementUploadAdGroupProgressEventArgs kwdGroupProgEvent = uploadProgEvent as SEMManagementUploadAdGroupProgressEventArgs;

                            this.UploadInfo.FinishedKeywords += kwdGroupProgEvent.NewKeywordsCount;
                            this.UploadInfo.FinishedKeywords += kwdGroupProgEvent.ChangedKeywordsCount;
                            this.UploadInfo.FinishedKeywords += kwdGroupProgEvent.DeletedKeywordsCount;

                            // Example: NewObjectsCount 10 with NewKeywordsCount 7 gives 3 new text
                            // ads; changed and deleted counts follow the same rule.
                            int newAds = kwdGroupProgEvent.NewObjectsCount - kwdGroupProgEvent.NewKeywordsCount;
                            int changedAds = kwdGroupProgEvent.ChangedObjectsCount - kwdGroupProgEvent.ChangedKeywordsCount;
                            int deletedAds = kwdGroupProgEvent.DeletedObjectsCount - kwdGroupProgEvent.DeletedKeywordsCount;

                            this.UploadInfo.FinishedTextAds += newAds;
                            this.UploadInfo.FinishedTextAds += changedAds;
                            this.UploadInfo.FinishedTextAds += deletedAds;

                            // The completed count takes the full object counts, so each keyword
                            // and each ad is counted once.
                            this.UploadInfo.PublishCompleteCount += kwdGroupProgEvent.NewObjectsCount;
                            this.UploadInfo.PublishCompleteCount += kwdGroupProgEvent.ChangedObjectsCount;
                            this.UploadInfo.PublishCompleteCount += kwdGroupProgEvent.DeletedObjectsCount;

                            break;
                    }
                }
            }
        }

        private void onlineManager_ErrorOccurred(object sender, SEMManagementErrorEventArgs e)
        {
            lock (SyncObj)
            {
                // With an object list, only SEMObjectOnlineServiceException errors are recorded;
                // any other error type with a list adds no message and no count.
                if (e.ErrorObjects != null)
                {
                    SEMObjectOnlineServiceException pwsoex = e.Error as SEMObjectOnlineServiceException;

                    if (pwsoex != null)
                    {
                        foreach (KeyValuePair<SEMObjectBase, string> keyValuePair in pwsoex.FailedObjectsWithMessage)
                        {
                            // A multi-line message becomes one entry per line, each prefixed with
                            // the object's type name and name; because of StringSplitOptions.None,
                            // empty lines become entries too.
                            foreach (string item in keyValuePair.Value.Split(new string[] { "\r\n" }, System.StringSplitOptions.None))
                            {
                                AddErrorMessage(SR.Upload_ErrorMessage(keyValuePair.Key.SEMObjectTypeName, keyValuePair.Key.Name, item));
                            }

                            // Fail counts are updated once per failed object, after all of its
                            // messages.
                            UpdateUploadFailInfo(keyValuePair.Key);
                        }

                        // Progress advances by the number of entries in ErrorObjects, not by the
                        // number of failed-message entries handled above.
                        this.UploadInfo.PublishCompleteCount += e.ErrorObjects.Count();
                    }
                }
                else
                {
                    // An error without an object list counts as one processed item and is reported
                    // against CurrentAccount, or else the task's work account.
                    this.UploadInfo.PublishCompleteCount ++;
                    if (e != null && e.Error != null)
                    {
                        SEMObjectBase account = CurrentAccount ?? uploadTask.WorkAccount;
                        // The raw service message is mapped through PhoenixUploadErrorEngine
                        // before display; when no account is known, it is added without an object
                        // prefix.
                        string errorMessage = PhoenixUploadErrorEngine.Instance.GetErrorMessage(e.Error.Message);
                        if (account != null)
                        {
                            AddErrorMessage(SR.Upload_ErrorMessage(
                                account.SEMObjectTypeName,
                                account.Name,
                                errorMessage));
                        }
                        else
                        {
                            AddErrorMessage(errorMessage);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Canceled and WorkCompleted both clear CurrentAccount; CancelPending leaves it set.
        /// </summary>
        private void onlineManager_StatusChanged(object sender, System.EventArgs e)
        {
            lock (SyncObj)
            {
                switch (onlineManager.Status)
                {
                    case OnlineManagerStatus.Canceled:
                        CurrentAccount = null;
                        break;
                    case OnlineManagerStatus.WorkCompleted:
                        CurrentAccount = null;

                        // WorkCompleted sets the completed count to the total, so progress ends at
                        // TotalPublishCount even when the events counted fewer.
                        this.UploadInfo.PublishCompleteCount = this.UploadInfo.TotalPublishCount;
                        break;

                    case OnlineManagerStatus.CancelPending:
                        break;
                }
            }
        }

        /// <summary>
        /// Failing a parent counts the parent once plus every descendant of each type found in
        /// UploadObjects. Example: a failed campaign with 2 ad groups, 5 keywords and 3 ads in
        /// UploadObjects adds 1, 2, 5 and 3 to the failed campaign, ad group, keyword and text ad
        /// counts. Accounts and campaigns match descendants at any depth through GetParent, ad
        /// groups match only direct children through Parent, and other object types change nothing.
        /// </summary>
        private void UpdateUploadFailInfo(SEMObjectBase semObject)
        {
            // 对出错的上传的对象更新失败数量
            switch (semObject.ObjectType)
            {
                case SEMObjectType.Account:
                    this.UploadInfo.FailedAccounts++;
                    this.UploadInfo.FailedCampaigns += this.UploadObjects.Count(obj => (obj is SEMCampaignBase) && (obj.GetParent<SEMAccountBase>() == semObject));
                    this.UploadInfo.FailedAdGroups += this.UploadObjects.Count(obj => (obj is SEMAdGroupBase) && (obj.GetParent<SEMAccountBase>() == semObject));
                    this.UploadInfo.FailedKeywords += this.UploadObjects.Count(obj => (obj is SEMOrderItemBase) && (obj.GetParent<SEMAccountBase>() == semObject));
                    this.UploadInfo.FailedTextAds += this.UploadObjects.Count(obj => (obj is SEMAdBase) && (obj.GetParent<SEMAccountBase>()
                        == semObject));
                    break;

                case SEMObjectType.Campaign:
                    this.UploadInfo.FailedCampaigns++;
                    this.UploadInfo.FailedAdGroups += this.UploadObjects.Count(obj => (obj is SEMAdGroupBase) && (obj.GetParent<SEMCampaignBase>() == semObject));
                    this.UploadInfo.FailedKeywords += this.UploadObjects.Count(obj => (obj is SEMOrderItemBase) && (obj.GetParent<SEMCampaignBase>() == semObject));
                    this.UploadInfo.FailedTextAds += this.UploadObjects.Count(obj => (obj is SEMAdBase) && (obj.GetParent<SEMCampaignBase>() == semObject));
                    break;

                case SEMObjectType.AdGroup:
                    this.UploadInfo.FailedAdGroups++;
                    this.UploadInfo.FailedKeywords += this.UploadObjects.Count(obj => (obj is SEMOrderItemBase) && (obj.Parent == semObject));
                    this.UploadInfo.FailedTextAds += this.UploadObjects.Count(obj => (obj is SEMAdBase) && (obj.Parent == semObject));
                    break;

                case SEMObjectType.SearchOrderItem:
                    this.UploadInfo.FailedKeywords++;
                    break;

                case SEMObjectType.TextAd:
                    this.UploadInfo.FailedTextAds++;
                    break;
            }
        }

        /// <summary>
        /// Called only from the error handler, which already holds SyncObj.
        /// </summary>
        private void AddErrorMessage(string message)
        {
            this.UploadInfo.AllErrorMessages.Add(message);
        }
    }
}
