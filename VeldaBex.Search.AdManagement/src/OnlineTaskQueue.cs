/*
 * Keeps two process-wide work queues of SEM objects, one for downloading and one for uploading,
 * each with a pending queue, an unfinished queue, an error list and an overwrite flag per object.
 * Callers add objects with EnqueuePendingObject, read WorkingObject to look at the head, and take
 * it off with DequeuePendingObject; each step raises events carrying the object and its flag, and
 * on the download queue also sets or clears the Importing bit of the object's LocalState.
 * RefreshPendingObjects folds unfinished objects back into the pending queue. ClearQueue empties
 * everything, and Cancel does the same while the attached SEMOnlineManager is working. A cancel
 * reported by that manager makes the download queue clear itself and raise CanceledFinished, while
 * DownloadInfo and UploadInfo are plain counter holders with Reset methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.SEMObjects;
using VeldaBex.SEMObjectManagement;

namespace VeldaBex.Search.AdManagement
{
    /// <summary>
    /// Defines a queue of pending, unfinished and error SEM objects.
    /// </summary>
    public sealed class OnlineTaskQueue
    {
        /// <summary>
        /// Shared empty queue that CurrentQueue returns when neither singleton has pending work, so
        /// callers get an empty queue instead of null; it is one instance for all callers.
        /// </summary>
        private static readonly Queue<SEMObjectBase> INVALID_QUEUE = new Queue<SEMObjectBase>();
        /// <summary>
        /// Lock object used only while the singleton properties create their instances.
        /// </summary>
        private static readonly object syncObj = new object();
        #region Statics Methods
        /// <summary>
        /// Gets a download queue.
        /// </summary>
        public static OnlineTaskQueue DownLoadQueue
        {
            get
            {
                // Created on first read and marked as the download queue, which turns on the
                // Importing bit handling in OnWorkingObjectChanging and OnpendingQueueRemoved.
                if (downLoadQueue == null)
                {
                    lock (OnlineTaskQueue.syncObj)
                    {
                        downLoadQueue = new OnlineTaskQueue();
                        downLoadQueue.isDownload = true;
                    }
                }
                return downLoadQueue;
            }
        }

        /// <summary>
        /// Created on first read like DownLoadQueue but with isDownload false, so objects passing
        /// through it never have their Importing bit touched.
        /// </summary>
        public static OnlineTaskQueue UploadQueue
        {
            get
            {

                if (uploadQueue == null)
                {
                    lock (OnlineTaskQueue.syncObj)
                    {
                        uploadQueue = new OnlineTaskQueue();
                        uploadQueue.isDownload = false;
                    }
                }
                return uploadQueue;
            }
        }
     

        /// <summary>
        /// Gets or sets the queue status.
        /// </summary>
        public TaskQueueStatus Status
        {
            get
            {
                return this.status;
            }
            set
            {
                // Only a real change is stored and announced; setting the same value again raises
                // no StatusChanged.
                if (this.status != value)
                {
                    this.status = value;
                    this.OnStatusChanged();
                }
            }
        }

        /// <summary>
        /// Picks the pending queue that has work, preferring the download queue: if download holds
        /// 2 objects and upload 5, the download queue is returned; if download is empty and upload
        /// holds 5, the upload queue; if both are empty, the shared INVALID_QUEUE. Reading it
        /// creates the download singleton, and the upload one as well when download has no work.
        /// </summary>
        public static Queue<SEMObjectBase> CurrentQueue
        {
            get
            {
                if (DownLoadQueue != null
                    && DownLoadQueue.pendingQueue != null
                    && DownLoadQueue.pendingQueue.Count != 0)
                {
                    return DownLoadQueue.pendingQueue;
                }
                else if (UploadQueue != null
                    && UploadQueue.pendingQueue != null
                    && UploadQueue.pendingQueue.Count != 0)
                {
                    return UploadQueue.pendingQueue;
                }
                return INVALID_QUEUE;
            }
        }

        #endregion
        #region Construct

        /// <summary>
        /// Private so that instances come only from DownLoadQueue and UploadQueue; all four
        /// collections start empty.
        /// </summary>
        private OnlineTaskQueue()
        {
            this.pendingQueue = new Queue<SEMObjectBase>();
            this.errorQueue = new List<SEMObjectBase>();
            this.unFinishedQueue = new Queue<SEMObjectBase>();
            this.dicOverwritable = new Dictionary<SEMObjectBase, bool>();
        }
        #endregion

        #region Events
        /// <summary>
        /// Raised after an object enters the pending queue, with the object and its overwrite flag.
        /// </summary>
        public event EventHandler<PendingQueueChangedEventArgs> PendingQueueAdded
        {
            add
            {
                this.pendingQueueAdded += value;
            }
            remove
            {
                this.pendingQueueAdded -= value;
            }
        }

        /// <summary>
        /// Raised for each object taken off the pending or unfinished queue, whether by
        /// DequeuePendingObject, ClearQueue or RefreshPendingObjects.
        /// </summary>
        public event EventHandler<PendingQueueChangedEventArgs> PendingQueueRemoved
        {
            add
            {
                this.pendingQueueRemoved += value;
            }
            remove
            {
                this.pendingQueueRemoved -= value;
            }
        }

        public event EventHandler<PendingQueueChangedEventArgs> ValidationError
        {
            add
            {
                this.validateError += value;
            }
            remove
            {
                this.validateError -= value;
            }
        }

        /// <summary>
        /// Raised from the WorkingObject getter when a new object reaches the head; a handler may
        /// set Canceled on the event args to stop the run.
        /// </summary>
        public event EventHandler<WorkingObjectChangedEventArgs> WorkingObjectChanging
        {
            add
            {
                this.workingObjectChanging += value;
            }
            remove
            {
                this.workingObjectChanging -= value;
            }
        }

        /// <summary>
        /// Raised by DequeuePendingObject for the object just removed, and by the download queue's
        /// cancel handling for the cached working object.
        /// </summary>
        public event EventHandler<PendingQueueChangedEventArgs> WorkingObjectChanged
        {
            add
            {
                this.workingObjectChanged += value;
            }
            remove
            {
                this.workingObjectChanged -= value;
            }
        }

        public event EventHandler StatusChanged
        {
            add
            {
                this.statusChanged += value;
            }
            remove
            {
                this.statusChanged -= value;
            }
        }

        public event EventHandler ValidateCompleted
        {
            add
            {
                this.validateCompleted += value;
            }
            remove
            {
                this.validateCompleted -= value;
            }
        }

        public event EventHandler<PendingQueueChangedEventArgs> ChangeFind
        {
            add
            {
                this.changeFind += value;
            }
            remove
            {
                this.changeFind -= value;
            }
        }

        public event EventHandler ProgressChanged
        {
            add
            {
                this.progressChanged += value;
            }
            remove
            {
                this.progressChanged -= value;
            }
        }

        /// <summary>
        /// Raised by the download queue once it has cleared itself after the attached manager
        /// reported Canceled.
        /// </summary>
        public event EventHandler CanceledFinished
        {
            add
            {
                this.canceledFinished += value;

            }
            remove
            {
                this.canceledFinished -= value;
            }
        }

        #endregion

        #region Attributes
        #region Queue properties
        /// <summary>
        /// Get(Peek) the pending SEM object.
        /// </summary>
        public SEMObjectBase WorkingObject
        {
            get
            {
                // Reading this property has side effects: when the head differs from the cached
                // object, the cache is updated and WorkingObjectChanging fires, so repeated reads
                // with the same head raise the event once. If a handler cancels,
                // OnWorkingObjectChanging clears the cache and this getter returns null.
                if (this.pendingQueue.Count > 0)
                {
                    if (this.workingObject != this.pendingQueue.Peek())
                    {
                        this.workingObject = this.pendingQueue.Peek();
                        this.OnWorkingObjectChanging(this.workingObject);
                    }
                }
                else
                {
                    // An empty queue drops the cache, so the next object to arrive is treated as
                    // new even if it was the last one seen.
                    this.workingObject = null;
                }
                return this.workingObject;
            }
        }
        /// <summary>
        /// Add a pending object into pending queue.
        /// </summary>
        /// <param name="semObj">The pending object.</param>
        public void EnqueuePendingObject(SEMObjectBase semObj)
        {
            this.EnqueuePendingObject(semObj, true);
        }
        /// <summary>
        /// Add a pending object into pending queue.
        /// </summary>
        /// <param name="semObj">The pending object.</param>
        /// <param name="isOverwrite">Current obj can be overwritten if it is true.</param>
        public void EnqueuePendingObject(SEMObjectBase semObj, bool isOverwrite)
        {
            // An object already waiting in the pending or unfinished queue is not added twice;
            // only its flag may change.
            if (!this.pendingQueue.Contains(semObj) && !this.unFinishedQueue.Contains(semObj))
            {
                lock (this)
                {
                    this.pendingQueue.Enqueue(semObj);
                    // Dictionary.Add throws if the object already has a flag entry, and the added
                    // event reads this entry, so it must be stored before OnpendingQueueAdded
                    // runs.
                    this.dicOverwritable.Add(semObj, isOverwrite);
                }
                // The event is raised outside the lock.
                this.OnpendingQueueAdded(semObj);
            }
            else
            {
                // The flag can only be raised, never lowered: enqueuing with false then true
                // leaves true, while true then false still leaves true. The indexer requires the
                // object to already have an entry.
                if (!this.dicOverwritable[semObj])
                    if (isOverwrite)
                        this.dicOverwritable[semObj] = isOverwrite;
            }
        }
        /// <summary>
        /// Add a object which can't be pulished to error queue.
        /// </summary>
        /// <param name="semObj">The obj can't be published.</param>
        public void EnqueueErrorObject(SEMObjectBase semObj)
        {
            // Error objects are kept in a list with no duplicate check and no event; adding the
            // same object twice stores it twice.
            lock (this)
            {
                    this.errorQueue.Add(semObj);
            }

        }
        /// <summary>
        /// Adds an object to the unfinished queue unless it is already there, raising no event and
        /// storing no flag; its flag comes only from an earlier pending enqueue, which is why
        /// OnpendingQueueRemoved keeps the flag of objects already in this queue.
        /// </summary>
        public void EnqueueUnFinishedObject(SEMObjectBase semObj)
        {
            if (!this.unFinishedQueue.Contains(semObj))
            {
                lock (this)
                {
                    this.unFinishedQueue.Enqueue(semObj);
                }
            }
        }
        /// <summary>
        /// Clears the error, pending and unfinished queues.
        /// </summary>
        public void ClearQueue()
        {
            // Error objects are dropped silently, while each pending and then each unfinished
            // object raises PendingQueueRemoved before all flags are discarded. The handlers run
            // while the lock on this instance is held.
            lock (this)
            {
                this.errorQueue.Clear();
                while (this.pendingQueue.Count > 0)
                {
                    SEMObjectBase semObj = this.pendingQueue.Dequeue();
                    this.OnpendingQueueRemoved(semObj);
                }
                while (this.unFinishedQueue.Count > 0)
                {
                    SEMObjectBase semObj = this.unFinishedQueue.Dequeue();
                    this.OnpendingQueueRemoved(semObj);
                }
                this.dicOverwritable.Clear();
            }
        }
        /// <summary>
        /// Looks in all three collections, so an object only in the error list still counts.
        /// </summary>
        public bool ContainsObject(SEMObjectBase semObj)
        {
            if (this.pendingQueue.Contains(semObj))
                return true;
            if (this.errorQueue.Contains(semObj))
                return true;
            if (this.unFinishedQueue.Contains(semObj))
                return true;
            return false;
        }
        /// <summary>
        /// Dequeue the next pending SEM object.
        /// </summary>
        /// <returns>The next pending SEM object.</returns>
        public SEMObjectBase DequeuePendingObject()
        {
            // Returns null on an empty queue without raising any event.
            if (this.pendingQueue.Count > 0)
            {
                SEMObjectBase semObj;
                lock (this)
                {
                    semObj = this.pendingQueue.Dequeue();
                }
                // Clearing the cache makes the next WorkingObject read treat the new head as
                // changed and raise WorkingObjectChanging for it.
                this.workingObject = null;
                // The changed event runs before the removed event, because OnpendingQueueRemoved
                // may drop the flag that both events read.
                this.OnWorkingObjectChanged(semObj);
                this.OnpendingQueueRemoved(semObj);
                return semObj;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Removes one occurrence; an object absent from the list is ignored.
        /// </summary>
        public void RemoveErrorObject(SEMObjectBase semObj)
        {
            if (this.errorQueue.Contains(semObj))
            {
                lock (this)
                {
                    this.errorQueue.Remove(semObj);
                }
            }
        }

        /// <summary>
        /// Get the queue of error objects.
        /// </summary>
        public List<SEMObjectBase> ErrorObjects
        {
            // Returns the live list, not a copy, so changes made by callers act on the queue
            // directly.
            get
            {
                return this.errorQueue;
            }
        }
        /// <summary>
        /// Get the pending queue.
        /// </summary>
        public Queue<SEMObjectBase> PendingObjects
        {
            get
            {
                return this.pendingQueue;
            }
        }

        public Queue<SEMObjectBase> UnfinishedObjects
        {
            get
            {
                return this.unFinishedQueue;
            }
        }

        /// <summary>
        /// Moves every pending object behind the unfinished ones, then re-enqueues them all as
        /// pending with their saved flags. With unfinished U1 and pending P1, P2, the pending queue
        /// ends as U1, P1, P2, and each object raises PendingQueueRemoved followed by
        /// PendingQueueAdded. Each object must have a flag entry, since the indexer reads it.
        /// </summary>
        public void RefreshPendingObjects()
        {
            this.workingObject = null;
            while (this.pendingQueue.Count > 0)
            {
                SEMObjectBase semObj = this.pendingQueue.Dequeue();
                this.unFinishedQueue.Enqueue(semObj);
            }

            while (this.unFinishedQueue.Count > 0)
            {
                SEMObjectBase semObj = this.unFinishedQueue.Dequeue();
                // The flag is read before OnpendingQueueRemoved, which drops it because the object
                // has already left the unfinished queue.
                bool isOverWrite = this.dicOverwritable[semObj];
                this.OnpendingQueueRemoved(semObj);
                this.EnqueuePendingObject(semObj, isOverWrite);
            }
        }

        /// <summary>
        /// Gathers campaigns to work on and removes them from the error list, so a second read
        /// returns fewer or none. With an account at the head, error-list campaigns whose parent
        /// account is that account are taken; with a campaign at the head, that campaign is taken.
        /// Each WorkingObject read here may raise WorkingObjectChanging, and null is returned
        /// rather than an empty list when nothing matches.
        /// </summary>
        public List<SEMCampaignBase> WorkingCampaigns
        {
            get
            {
                List<SEMCampaignBase> lstCamps = new List<SEMCampaignBase>();
                if (WorkingObject is SEMAccountBase)
                {
                    foreach (SEMObjectBase obj in errorQueue)
                    {
                        if (obj.ObjectType == SEMObjectType.SEMCampaign)
                        {
                            if (obj.GetParent<SEMAccountBase>() == this.WorkingObject)
                            {
                                lstCamps.Add(obj as SEMCampaignBase);
                            }
                        }
                    }
                }
                if (WorkingObject is SEMCampaignBase)
                {
                    lstCamps.Add(this.WorkingObject as SEMCampaignBase);
                }

                foreach (SEMCampaignBase camp in lstCamps)
                {
                    // Removing the head campaign does nothing when it was not in the error list.
                    this.errorQueue.Remove(camp);
                }

                if (lstCamps.Count > 0)
                {
                    return lstCamps;
                }
                return null;
            }
        }

       

        /// <summary>
        /// Works like WorkingCampaigns for ad groups: error-list ad groups under the head account,
        /// or the head ad group itself, are returned and removed from the error list, and null is
        /// returned when none match.
        /// </summary>
        public List<SEMAdGroupBase> WorkingAdGroups
        {
            get
            {

                List<SEMAdGroupBase> lstAdgroup = new List<SEMAdGroupBase>();
                if (WorkingObject is SEMAccountBase)
                {
                    foreach (SEMObjectBase obj in errorQueue)
                    {
                        if (obj.ObjectType == SEMObjectType.SEMAdGroup)
                        {
                            if (obj.GetParent<SEMAccountBase>() == this.WorkingObject)
                            {
                                lstAdgroup.Add(obj as SEMAdGroupBase);
                            }
                        }
                    }
                }
                if (WorkingObject is SEMAdGroupBase)
                {
                    lstAdgroup.Add(this.WorkingObject as SEMAdGroupBase);
                }

                foreach (SEMAdGroupBase group in lstAdgroup)
                {
                    this.errorQueue.Remove(group);
                }

                if (lstAdgroup.Count > 0)
                {
                    return lstAdgroup;
                }
                return null;

            }
        }
        #endregion
        #endregion

       

        /// <summary>
        /// Reads the flag through the indexer, so it throws for an object with no entry, such as
        /// one that has left the pending queue without being in the unfinished queue.
        /// </summary>
        public bool GetOverwriteFlag(SEMObjectBase pendingObject)
        {
            return this.dicOverwritable[pendingObject];
        }
        
        /// <summary>
        /// Needs OnlineManager to be set. The status is checked again inside the lock so that, when
        /// several callers race through Cancel, only the first clears the queue and cancels the
        /// manager.
        /// </summary>
        public void Cancel()
        {
            if (this.onlineManager.Status == OnlineManagerStatus.Working)
            {
                lock (this.onlineManager)
                {
                    if (this.onlineManager.Status == OnlineManagerStatus.Working)
                    {
                        this.ClearQueue();
                        this.onlineManager.Cancel();
                    }
                }
            }
        }

        /// <summary>
        /// Enqueues each account of each returned user with the overwrite flag set, users ordered
        /// by SearchEngineID and accounts by Name, so the pending order follows that sort; accounts
        /// already queued are not added again but get their flag raised to true.
        /// </summary>
        public void SyncAll(bool isUpload)
        {
            List<SEMObjectBase> lstAllUsers
                    = SEMObjectManagementManager.Manager.GetAllUsers().OrderBy(obj => obj.SearchEngineID).ToList<SEMObjectBase>();
            foreach (SEMUserBase user in lstAllUsers)
            {
                List<SEMObjectBase> lstAccounts = user.Accounts.OrderBy(acc => acc.Name).ToList<SEMObjectBase>();
                foreach (SEMAccountBase account in lstAccounts)
                {
                    this.EnqueuePendingObject(account);
                }
            }
        }

        /// <summary>
        /// Same walk as SyncAll but enqueues with the flag false; accounts already queued with true
        /// keep true.
        /// </summary>
        public void DownloadAllRecentChanges()
        {
            List<SEMObjectBase> lstAllUsers
                    = SEMObjectManagementManager.Manager.GetAllUsers().OrderBy(obj => obj.SearchEngineID).ToList<SEMObjectBase>();
            foreach (SEMUserBase user in lstAllUsers)
            {
                List<SEMObjectBase> lstAccounts = user.Accounts.OrderBy(acc => acc.Name).ToList<SEMObjectBase>();
                foreach (SEMAccountBase account in lstAccounts)
                {
                    this.EnqueuePendingObject(account, false);
                }
            }
        }

        #region Privates

        /// <summary>
        /// Reads the flag from the dictionary, so the entry must exist when this runs.
        /// </summary>
        private void OnpendingQueueAdded(SEMObjectBase semObj)
        {
            if (this.pendingQueueAdded != null)
            {
                this.pendingQueueAdded(this, new PendingQueueChangedEventArgs(semObj, this.dicOverwritable[semObj]));
            }
        }

        /// <summary>
        /// On the download queue this clears the Importing bit set by OnWorkingObjectChanging.
        /// </summary>
        private void OnpendingQueueRemoved(SEMObjectBase semObj)
        {
            if (isDownload)
            {
                lock (this)
                {
                    semObj.LocalState = semObj.LocalState & ~SEMObjectState.Importing;
                }
            }
            // The event reads the flag before it is dropped below.
            if (this.pendingQueueRemoved != null)
            {
                this.pendingQueueRemoved(this, new PendingQueueChangedEventArgs(semObj, this.dicOverwritable[semObj]));
            }
            // The flag is kept while the object is still in the unfinished queue, so
            // RefreshPendingObjects can reuse it later.
            if (!this.UnfinishedObjects.Contains(semObj))
                this.dicOverwritable.Remove(semObj);
        }

        /// <summary>
        /// On the download queue, marks the object as Importing before handlers see it.
        /// </summary>
        private void OnWorkingObjectChanging(SEMObjectBase semObj)
        {
            if (isDownload)
            {
                semObj.LocalState = semObj.LocalState | SEMObjectState.Importing;
            }
            if (this.workingObjectChanging != null)
            {
                WorkingObjectChangedEventArgs eventArgs = new WorkingObjectChangedEventArgs(semObj, this.dicOverwritable[semObj], false);
                this.workingObjectChanging(this, eventArgs);
                // A handler's cancel request cancels the whole run through Cancel and clears the
                // cache, which makes the WorkingObject getter return null.
                if (eventArgs.Canceled)
                {
                    this.Cancel();
                    this.workingObject = null;
                }
            }
        }

        private void OnWorkingObjectChanged(SEMObjectBase semObj)
        {
            if (this.workingObjectChanged != null)
            {
                // A null object, such as an empty cache during cancel handling, raises nothing.
                if (semObj != null)
                    this.workingObjectChanged(this, new PendingQueueChangedEventArgs(semObj, this.dicOverwritable[semObj]));
            }
        }

        /// <summary>
        /// Reports the object with the flag fixed at false.
        /// </summary>
        private void OnValidateError(SEMObjectBase semObj)
        {
            if (this.validateError != null)
            {
                this.validateError(this, new PendingQueueChangedEventArgs(semObj, false));
            }
        }

        private void OnValidateCompleted()
        {
            if (this.validateCompleted != null)
            {
                this.validateCompleted(this, EventArgs.Empty);
            }
        }



        /// <summary>
        /// Like OnValidateError, reports the object with the flag fixed at false.
        /// </summary>
        private void OnChangeFind(SEMObjectBase semObj)
        {
            if (this.changeFind != null)
            {
                this.changeFind(this, new PendingQueueChangedEventArgs(semObj, false));
            }
        }

        private void OnProgressChanged()
        {
            if (this.progressChanged != null)
            {
                this.progressChanged(this, EventArgs.Empty);

            }
        }

        private void OnCancelFinished()
        {
            if (this.canceledFinished != null)
            {
                this.canceledFinished(this, EventArgs.Empty);
            }
        }

        private void OnStatusChanged()
        {
            if (this.statusChanged != null)
            {
                // Passes null instead of EventArgs.Empty, so handlers must not rely on the args.
                this.statusChanged(this, null);
            }
        }
        #endregion

        #region Properties
        public SEMOnlineManager OnlineManager
        {
            get { return this.onlineManager; }
            set
            {
                // Unsubscribes from the previous manager before switching, so the queue listens to
                // at most one manager and setting the same manager twice does not subscribe twice.
                if (onlineManager != null)
                    onlineManager.StatusChanged -= OnlineManager_StatusChanged;
                onlineManager = value;
                if (onlineManager != null)
                    onlineManager.StatusChanged += OnlineManager_StatusChanged;
            }
        }

        private void OnlineManager_StatusChanged(object sender, EventArgs e)
        {
            // Only the download queue reacts to a cancel: it reports the cached working object,
            // clears all queues and then raises CanceledFinished; the upload queue ignores the
            // change.
            if (OnlineManager.Status == OnlineManagerStatus.Canceled)
            {
                if (isDownload)
                {
                    OnWorkingObjectChanged(workingObject);
                    ClearQueue();
                    OnCancelFinished();
                }
            }

        }
        #endregion

        /// <summary>
        /// True by default; UploadQueue sets it to false.
        /// </summary>
        private bool isDownload = true;

        private static OnlineTaskQueue downLoadQueue;
        private static OnlineTaskQueue uploadQueue;
        private Queue<SEMObjectBase> pendingQueue;
        private Queue<SEMObjectBase> unFinishedQueue;
        private List<SEMObjectBase> errorQueue;
        /// <summary>
        /// Overwrite flag per object; added when an object enters the pending queue, removed when
        /// it leaves unless it is in the unfinished queue, and cleared by ClearQueue.
        /// </summary>
        private Dictionary<SEMObjectBase, bool> dicOverwritable;

        private TaskQueueStatus status;

        private EventHandler<PendingQueueChangedEventArgs> pendingQueueAdded;
        private EventHandler<PendingQueueChangedEventArgs> pendingQueueRemoved;
        private EventHandler<WorkingObjectChangedEventArgs> workingObjectChanging;
        private EventHandler<PendingQueueChangedEventArgs> workingObjectChanged;
        private EventHandler statusChanged;
        private EventHandler<PendingQueueChangedEventArgs> validateError;
        private EventHandler validateCompleted;
        private EventHandler canceledFinished;
        private EventHandler<PendingQueueChangedEventArgs> changeFind;

        private EventHandler progressChanged;

        /// <summary>
        /// Head object last seen by the WorkingObject getter; null means the next read treats the
        /// head as new.
        /// </summary>
        private SEMObjectBase workingObject;

        /// <summary>
        /// Set through OnlineManager; Cancel reads its status, and the status handler is attached
        /// to it.
        /// </summary>
        private SEMOnlineManager onlineManager;
    }


    /// <summary>
    /// Carries the object and its overwrite flag; the parameterless constructor leaves them null
    /// and false.
    /// </summary>
    public sealed class PendingQueueChangedEventArgs : EventArgs
    {
        public PendingQueueChangedEventArgs()
        {

        }
        public PendingQueueChangedEventArgs(SEMObjectBase semObje, bool isOverwrite)
        {
            this.CurrentObject = semObje;
            this.IsOverwrite = isOverwrite;
        }

        public SEMObjectBase CurrentObject { get; private set; }
        public bool IsOverwrite { get; private set; }
    }

    /// <summary>
    /// Canceled has a public setter so that WorkingObjectChanging handlers can write it and
    /// OnWorkingObjectChanging can read it back.
    /// </summary>
    public sealed class WorkingObjectChangedEventArgs : EventArgs
    {
        public WorkingObjectChangedEventArgs()
        {

        }

        public WorkingObjectChangedEventArgs(SEMObjectBase semObje, bool isOverwrite,bool isCancel)
        {
            this.CurrentObject = semObje;
            this.IsOverwrite = isOverwrite;
            this.Canceled = isCancel;
        }

        public SEMObjectBase CurrentObject { get; private set; }
        public bool IsOverwrite { get; private set; }
        public bool Canceled { get; set; }
    }

    /// <summary>
    /// Mutable counters for a download run, read and written through plain properties with no range
    /// checks.
    /// </summary>
    public sealed class DownloadInfo
    {
        private int failedAccount;

        private int totalCampaigns;
        private int finishedCampaigns;
        private int failedCampaigns;

        private int totaleAdGroups;
        private int finishedAdGroups;
        private int failedAdGroups;

        private int finishedKeywords;

        private int finishedTextAds;

        private int finishedPlacements;

        private List<string> errorMessages;

        public DownloadInfo()
        {
            this.totalCampaigns = 0;
            this.finishedCampaigns = 0;
            this.failedCampaigns = 0;
            this.totaleAdGroups = 0;
            this.finishedAdGroups = 0;
            this.failedAdGroups = 0;
            this.finishedKeywords = 0;
            this.finishedTextAds = 0;
            this.finishedPlacements = 0;
            this.errorMessages = new List<string>();
        }

        /// <summary>
        /// Zeroes the campaign, ad group, keyword, text ad and placement counters and empties the
        /// current message list in place, so anyone holding that list sees it cleared;
        /// FailedAccount keeps its value.
        /// </summary>
        public void Reset()
        {
            this.totalCampaigns = 0;
            this.finishedCampaigns = 0;
            this.failedCampaigns = 0;
            this.totaleAdGroups = 0;
            this.finishedAdGroups = 0;
            this.failedAdGroups = 0;
            this.finishedKeywords = 0;
            this.finishedTextAds = 0;
            this.finishedPlacements = 0;
            this.errorMessages.Clear();
        }


        public int FailedAccount
        {
            get { return this.failedAccount; }
            set { this.failedAccount = value; }
        }

        public int TotalCampaigns
        {
            get { return this.totalCampaigns; }
            set { this.totalCampaigns = value; }
        }

        public int FinishedCampaigns
        {
            get { return this.finishedCampaigns; }
            set { this.finishedCampaigns = value; }
        }

        public int FailedCampaigns
        {
            get { return this.failedCampaigns; }
            set { this.failedCampaigns = value; }
        }

        public int TotalAdGroups
        {
            get { return this.totaleAdGroups; }
            set { this.totaleAdGroups = value; }
        }

        public int FinishedAdGroups
        {
            get { return this.finishedAdGroups; }
            set { this.finishedAdGroups = value; }
        }

        public int FailedAdGroups
        {
            get { return this.failedAdGroups; }
            set { this.failedAdGroups = value; }
        }

        public int FinishedKeywords
        {
            get { return this.finishedKeywords; }
            set { this.finishedKeywords = value; }
        }

        public int FinishedTextAds
        {
            get { return this.finishedTextAds; }
            set { this.finishedTextAds = value; }
        }

        public int FinishedPlacements
        {
            get { return this.finishedPlacements; }
            set { this.finishedPlacements = value; }
        }

        public List<String> ErrorMessages
        {
            get
            {
                return this.errorMessages;
            }
            // Replacing the list changes which list Reset clears.
            set
            {
                this.errorMessages = value;
            }
        }
    }

    /// <summary>
    /// Counters for an upload run, grouped by object type into finished, failed, validation error
    /// and validation success counts, plus overall totals and message lists.
    /// </summary>
    public sealed class UploadInfo
    {
        // Accounts
        public int FinishedAccounts { get; set; }
        public int FailedAccounts { get; set; }
        public int ValidateErrorAccounts { get; set; }
        public int ValidateSuccessAccounts { get; set; } 

        // Campaigns
        public int FinishedCampaigns { get; set; }
        public int FailedCampaigns { get; set; }
        public int ValidateErrorCampaigns { get; set; }
        public int ValidateSuccessCampaigns { get; set; } 

        // AdGroups
        public int FinishedAdGroups { get; set; }
        public int FailedAdGroups { get; set; }
        public int ValidateErrorAdGroups { get; set; } 
        public int ValidateSuccessAdGroups { get; set; }

        // Keywords
        public int FinishedKeywords { get; set; }
        public int FailedKeywords { get; set; }
        public int ValidateErrorKeywords { get; set; }
        public int ValidateSuccessKeywords { get; set; }

        // Ads
        public int FinishedTextAds { get; set; }
        public int FailedTextAds { get; set; }
        public int ValidateErrorTextAds { get; set; }
        public int ValidateSuccessTextAds { get; set; }

        public int TotalCount { get; set; }

        public int TotalPublishCount { get; set; }
        public int PublishCompleteCount { get; set; }

        public List<string> AllErrorMessages { get; set; }
        public List<string> IgoredMessages { get; set; }

        /// <summary>
        /// Starts every counter at zero and creates AllErrorMessages.
        /// </summary>
        public UploadInfo()
        {
           this.FailedAccounts = 0;
           this.FinishedAccounts = 0;
           this.ValidateErrorAccounts = 0;
           this.ValidateSuccessAccounts = 0;
           this.FinishedCampaigns = 0;
           this.FailedCampaigns = 0;
           this.ValidateErrorCampaigns = 0;
           this.ValidateSuccessCampaigns = 0;
           this.FinishedAdGroups = 0;
           this.FailedAdGroups = 0;
           this.ValidateErrorAdGroups = 0;
           this.ValidateSuccessAdGroups = 0;
           this.FinishedKeywords = 0;
           this.FailedKeywords = 0;
           this.ValidateErrorKeywords = 0;
           this.ValidateSuccessKeywords = 0;
           this.FinishedTextAds = 0;
           this.FailedTextAds = 0;
           this.ValidateErrorTextAds = 0;
           this.ValidateSuccessTextAds = 0;

           this.TotalCount = 0;
           this.TotalPublishCount = 0;
           this.PublishCompleteCount = 0;

           this.AllErrorMessages = new List<string>();
        }

        /// <summary>
        /// Zeroes every counter and clears AllErrorMessages in place, keeping the same list
        /// instance.
        /// </summary>
        public void Reset()
        {
            this.FailedAccounts = 0;
            this.FinishedAccounts = 0;
            this.ValidateErrorAccounts = 0;
            this.ValidateSuccessAccounts = 0;
            this.FinishedCampaigns = 0;
            this.FailedCampaigns = 0;
            this.ValidateErrorCampaigns = 0;
            this.ValidateSuccessCampaigns = 0;
            this.FinishedAdGroups = 0;
            this.FailedAdGroups = 0;
            this.ValidateErrorAdGroups = 0;
            this.ValidateSuccessAdGroups = 0;
            this.FinishedKeywords = 0;
            this.FailedKeywords = 0;
            this.ValidateErrorKeywords = 0;
            this.ValidateSuccessKeywords = 0;
            this.FinishedTextAds = 0;
            this.FailedTextAds = 0;
            this.ValidateErrorTextAds = 0;
            this.ValidateSuccessTextAds = 0;

            this.TotalCount = 0;
            this.TotalPublishCount = 0;
            this.PublishCompleteCount = 0;

            this.AllErrorMessages.Clear();
        }

    }


}
