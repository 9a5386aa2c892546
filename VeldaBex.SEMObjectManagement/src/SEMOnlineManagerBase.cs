/*
 * Runs batches of SEM object jobs on the thread pool while tracking how many jobs are still open
 * for each object and its ancestors, and raises status, progress and error events as they finish.
 * QueueWorkItems starts a batch only when Status is Idle, placing each item in a list shared by
 * the batch and in the outstanding dictionary before queueing a WorkerProc callback. WorkerProc
 * takes the first item from that list, runs the handler chosen by type from JobHandlers, and then
 * reports completion. Completion lowers the counts up the parent chain and raises ProgressChanged
 * for each object whose count reaches zero. Once nothing is outstanding, deferred campaigns are
 * queued one at a time; otherwise Status becomes WorkCompleted, which notifies listeners and
 * returns the manager to Idle through Reset.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using VeldaBex.SEMObjects;
using VeldaBex.Shared;
using System.Linq;

namespace VeldaBex.SEMObjectManagement
{
    public abstract class SEMOnlineManagerBase : SEMManagementManagerBase
    {
        //****************************************************************
        // Fields and properties
        //****************************************************************
        private int currentWorkerThreadCount;
        /// <summary>
        /// Maps each queued object to its own open-job count, which includes its queued
        /// descendants, plus optional event data for its completion; shared by worker threads and
        /// accessed under a lock on the dictionary.
        /// </summary>
        internal Dictionary<SEMObjectBase, OutstandingWorkItemsInfo> outstandingWorkItems;
        /// <summary>
        /// Campaigns held back until the outstanding dictionary empties; OnWorkItemCompleted queues
        /// them one at a time from the front.
        /// </summary>
        internal List<SEMCampaignBase> campaignWorkItems;
        /// <summary>
        /// Objects whose processing threw; its size is compared with MaximumErrors before any
        /// further item is queued.
        /// </summary>
        private List<SEMObjectBase> erroredItems;

        private EventHandler statusChanged;
        private EventHandler<SEMManagementProgressEventArgs> objectQueued;
        private EventHandler<SEMManagementProgressEventArgs> objectsIgnored;
        private EventHandler<SEMManagementProgressEventArgs> progressChanging;
        private EventHandler<SEMManagementProgressEventArgs> progressChanged;
        private EventHandler<SEMManagementErrorEventArgs> errorOccurred;

        public SEMOnlineManagerBase(IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            // With these defaults, once five errors are recorded no further item is queued, and a
            // caller outside the thread pool waits while more than 20 workers are counted.
            MaximumErrors = 5;
            MaximumWorkerThreads = 20;
        }

        // Management Events
        public event EventHandler StatusChanged
        {
            add { statusChanged += value; }
            remove { statusChanged -= value; }
        }

        // Progress events
        public event EventHandler<SEMManagementProgressEventArgs> ObjectQueued
        {
            add { objectQueued += value; }
            remove { objectQueued -= value; }
        }

        public event EventHandler<SEMManagementProgressEventArgs> ObjectsIgnored
        {
            add { objectsIgnored += value; }
            remove { objectsIgnored -= value; }
        }

        public event EventHandler<SEMManagementProgressEventArgs> ProgressChanging
        {
            add { progressChanging += value; }
            remove { progressChanging -= value; }
        }

        public event EventHandler<SEMManagementProgressEventArgs> ProgressChanged
        {
            add { progressChanged += value; }
            remove { progressChanged -= value; }
        }

        public event EventHandler<SEMManagementErrorEventArgs> ErrorOccurred
        {
            add { errorOccurred += value; }
            remove { errorOccurred -= value; }
        }

        // Options
        public int MaximumErrors { get; set; }

        public int MaximumWorkerThreads { get; set; } 

        // Status
        private OnlineManagerStatus status;
        public OnlineManagerStatus Status
        {
            get { return status; }
            protected set
            {
                // StatusChanged handlers run while this lock is held, including the two
                // notifications raised on the way back to Idle.
                lock (this)
                {
                    if (status != value)
                    {
                        // A cancel request that arrives after the work already completed is
                        // dropped, so a finished batch is never reported as canceled.
                        if ((value == OnlineManagerStatus.CancelPending ||
                             value == OnlineManagerStatus.Canceled) &&
                            status == OnlineManagerStatus.WorkCompleted)
                        {
                            return;
                        }

                        // Completion during a pending cancel is recorded as Canceled; for example,
                        // CancelPending followed by WorkCompleted raises StatusChanged with
                        // Canceled, then again with Idle.
                        if (value == OnlineManagerStatus.WorkCompleted && status == OnlineManagerStatus.CancelPending)
                        {
                            status = OnlineManagerStatus.Canceled;
                        }
                        else
                        {
                            status = value;
                        }

                        OnStatusChanged();
                        // Both terminal states are transient: listeners see them once, then the
                        // tracking collections are rebuilt and listeners see Idle.
                        if (value == OnlineManagerStatus.WorkCompleted || value == OnlineManagerStatus.Canceled)
                        {
                            status = OnlineManagerStatus.Idle;
                            Reset();
                            OnStatusChanged();
                        }
                    }
                }
            }
        }

        public virtual void Cancel()
        {
            // Cancel has no effect while Idle, so the status never moves from Idle to
            // CancelPending.
            if (IsWorkPending())
            {
                Status = OnlineManagerStatus.CancelPending;
            }
        }

        // Management state
        private SEMObjectState errorState = SEMObjectState.UploadError;
        protected SEMObjectState ErrorState
        {
            get { return errorState; }
            set { errorState = value; }
        }

        protected SEMAccountBase CurrentAccount { get; set; }
        protected ISEMOnlineService OnlineService { get; set; }
        protected IDictionary<Type, Action<SEMObjectBase, IList<SEMObjectBase>>> JobHandlers { get; set; }

        /// <summary>
        /// Looks for an exact type match first, then takes the first key the type is assignable to,
        /// in dictionary enumeration order; with no match it returns null, and invoking that in
        /// WorkerProc throws, which is caught and reported through HandleError.
        /// </summary>
        private Action<SEMObjectBase, IList<SEMObjectBase>> GetHandler(Type objectType, IDictionary<Type, Action<SEMObjectBase, IList<SEMObjectBase>>> handlers)
        {
            Action<SEMObjectBase, IList<SEMObjectBase>> handler;
            if (!handlers.TryGetValue(objectType, out handler))
            {
                foreach (var item in handlers)
                {
                    if (item.Key.IsAssignableFrom(objectType))
                    {
                        handler = item.Value;
                        break;
                    }
                }
            }
            return handler;
        }

        protected bool IsOverwrite { get; set; }
        protected bool IsDownload { get; set; }
        
        /// <summary>
        /// Carries the object whose job failed and the objects reported as errored; HandleError
        /// reports those objects and removes errored campaigns from the deferred list.
        /// </summary>
        internal class UploadErrorException : Exception
        {
            public UploadErrorException(SEMObjectBase parentObject, IEnumerable<SEMObjectBase> errorObjects, string message, Exception innerException)
                : base(message, innerException)
            {
                ParentObject = parentObject;
                ErrorObjects = errorObjects;
            }

            public SEMObjectBase ParentObject { get; private set; }
            public IEnumerable<SEMObjectBase> ErrorObjects { get; private set; }
        }

        /// <summary>
        /// The count starts at 1 for the object itself and rises by one for each descendant queued
        /// while the object is still outstanding.
        /// </summary>
        internal class OutstandingWorkItemsInfo
        {
            public OutstandingWorkItemsInfo(int outstandingWorkItemsCount, SEMManagementProgressEventArgs completionEventArg)
            {
                OutstandingWorkItemsCount = outstandingWorkItemsCount;
                CompletionEventArg = completionEventArg;
            }

            public int OutstandingWorkItemsCount { get; set; }
            public SEMManagementProgressEventArgs CompletionEventArg { get; set; }
        }

        //****************************************************************
        // Helper Methods
        //****************************************************************
        
        protected virtual void Reset()
        {
            // Only the Status setter calls Reset, on the way back to Idle, so every new batch
            // starts with empty collections and a zero worker count.
            currentWorkerThreadCount = 0;
            outstandingWorkItems = new Dictionary<SEMObjectBase, OutstandingWorkItemsInfo>();
            campaignWorkItems = new List<SEMCampaignBase>();
            erroredItems = new List<SEMObjectBase>();
        }

        protected bool IsWorkPending()
        {
            return Status != OnlineManagerStatus.Idle;
        }

        protected bool IsCancelPending()
        {
            return Status == OnlineManagerStatus.CancelPending;
        }

        /// <summary>
        /// Compares with the == operator of SEMObjectBase against each recorded error, in order.
        /// </summary>
        protected bool IsErroredObject(SEMObjectBase erroredObject)
        {
            for (int i = 0; i < erroredItems.Count; i++)
            {
                if (erroredObject == erroredItems[i])
                {
                    return true;
                }
            }
            return false;
        }

        //****************************************************************
        // Event trigger methods
        //****************************************************************
        
        protected virtual void OnStatusChanged()
        {
            if (statusChanged != null)
            {
                statusChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnErrorOccurred(SEMManagementErrorEventArgs args)
        {
            if (errorOccurred != null)
            {
                errorOccurred(this, args);
            }
        }

        protected virtual void OnObjectQueued(SEMManagementProgressEventArgs args)
        {
            if (objectQueued != null)
            {
                objectQueued(this, args);
            }
        }

        protected virtual void OnObjectsIgnored(SEMManagementProgressEventArgs args)
        {
            if (objectsIgnored != null)
            {
                objectsIgnored(this, args);
            }
        }

        protected virtual void OnProgressChanging(SEMManagementProgressEventArgs args)
        {
            if (progressChanging != null)
            {
                progressChanging(this, args);
            }
        }

        protected virtual void OnProgressChanged(SEMManagementProgressEventArgs args)
        {
            if (progressChanged != null)
            {
                progressChanged(this, args);
            }
        }

        /// <summary>
        /// Walks every ancestor of the item, not only the direct parent, and adjusts each one found
        /// in the dictionary; ancestors that were never queued are skipped, and the walk continues
        /// past them.
        /// </summary>
        private void UpdateOutstandingWorkItems(SEMObjectBase workItem, Func<int, int> updateCount)
        {
            OutstandingWorkItemsInfo info;
            for (var currentItem = workItem.Parent; currentItem != null; currentItem = currentItem.Parent)
            {
                // The lookup can replace currentItem with the matching dictionary key, so the walk
                // continues from that key's Parent.
                if (TryGetValueFromOutstandingWorkItems(ref currentItem, out info))
                {
                    info.OutstandingWorkItemsCount = updateCount(info.OutstandingWorkItemsCount);
                }
            }
        }

        protected virtual bool OnWorkItemQueued(SEMObjectBase workItem, WaitCallback worker, IList<SEMObjectBase> workItemsList)
        {
            // The error limit is checked once per item; for example, with MaximumErrors 5 and five
            // recorded errors, this returns false and the item is neither tracked nor run.
            if (erroredItems.Count < MaximumErrors)
            {

                // Blocks a calling thread outside the pool, polling once a second, until the worker
                // count drops back to the limit.
                while (!Thread.CurrentThread.IsThreadPoolThread && currentWorkerThreadCount > MaximumWorkerThreads)
                {
                    Thread.Sleep(1000);
                }

                // The item has to be in the list before its callback is queued, because WorkerProc
                // takes the first list entry rather than a specific item.
                lock (workItemsList)
                {
                    workItemsList.Add(workItem);
                }
                lock (outstandingWorkItems)
                {
                    // Dictionary.Add throws if the same key is already outstanding. For downloads,
                    // completion is reported with a prepared argument that carries an empty
                    // string; otherwise, ProcessCompletedObject builds one when the object
                    // finishes.
                    outstandingWorkItems.Add(workItem, new OutstandingWorkItemsInfo(1, (IsDownload) ? new SEMManagementProgressEventArgs(workItem, string.Empty) : null));
                    // Example: account A is queued (A:1), then campaign C under A is queued (C:1,
                    // A:2).
                    UpdateOutstandingWorkItems(workItem, (count) => count + 1);
                }

                ThreadPool.QueueUserWorkItem(worker, workItemsList);
                Interlocked.Increment(ref currentWorkerThreadCount);
                // Campaigns are queued without an ObjectQueued event, but they are still tracked
                // and counted.
                if (!(workItem is SEMCampaignBase))
                {
                    OnObjectQueued(new SEMManagementProgressEventArgs(workItem));
                }
                return true;
            }
            return false;
        }

        protected virtual void OnWorkItemStarted(SEMObjectBase workItem)
        {
            // A pending cancel is not overwritten by Working; the item still raises
            // ProgressChanging.
            if (Status != OnlineManagerStatus.CancelPending)
            {
                Status = OnlineManagerStatus.Working;
            }
            // The null cast selects the constructor that takes a string message.
            OnProgressChanging(new SEMManagementProgressEventArgs(workItem, (string)null));
        }

        protected virtual void ProcessCompletedObject(SEMObjectBase workItem, SEMObjectBase completedWorkItem)
        {
            OutstandingWorkItemsInfo info;
            lock (outstandingWorkItems)
            {
                // The indexer throws if the object is no longer tracked. The event is raised
                // between the two locked sections, so handlers do not run while holding the
                // dictionary lock.
                info = outstandingWorkItems[completedWorkItem];
            }
            OnProgressChanged(info.CompletionEventArg ?? new SEMManagementProgressEventArgs(completedWorkItem));
            lock (outstandingWorkItems)
            {
                outstandingWorkItems.Remove(completedWorkItem);
            }
        }

        /// <summary>
        /// Matches on ID and ObjectDetailType rather than reference, so an equivalent instance
        /// finds the tracked entry. On a miss, info is a fresh zero-count placeholder and workItem
        /// is left unchanged.
        /// </summary>
        private bool TryGetValueFromOutstandingWorkItems(ref SEMObjectBase workItem, out OutstandingWorkItemsInfo info)
        {
            info = new OutstandingWorkItemsInfo(0, null);
            foreach (var item in outstandingWorkItems)
            {
                if (item.Key.ID == workItem.ID && item.Key.ObjectDetailType == workItem.ObjectDetailType)
                {
                    workItem = item.Key;
                    info = item.Value;
                    return true;
                }
            }
            return false;
        }

        protected virtual void OnWorkItemCompleted(SEMObjectBase workItem, IList<SEMObjectBase> workItemsList)
        {
            var parentsToUpdate = new List<SEMObjectBase>();
            var previousWorkItemsCount = 0;
            OutstandingWorkItemsInfo info;
            SEMCampaignBase campaignWorkItem;
            lock (outstandingWorkItems)
            {
                // An object that is not tracked, such as one already removed, is ignored, so its
                // ancestors' counts do not change.
                if (!TryGetValueFromOutstandingWorkItems(ref workItem, out info))
                {
                    return;
                }
                previousWorkItemsCount = info.OutstandingWorkItemsCount;
                info.OutstandingWorkItemsCount -= 1;
                UpdateOutstandingWorkItems(workItem, (count) => count - 1);

                // Only the item's own last job can complete ancestors. In the A and C example,
                // completing C takes C from 1 to 0 and A from 2 to 1, so only C is collected; when
                // A later completes, A reaches 0 and is collected.
                if (previousWorkItemsCount == 1)
                {
                    for (; workItem != null; workItem = workItem.Parent)
                    {
                        if (!TryGetValueFromOutstandingWorkItems(ref workItem, out info) ||
                            info.OutstandingWorkItemsCount != 0)
                        {
                            break;
                        }
                        parentsToUpdate.Add(workItem);
                    }
                }
            }

            // Completion events are raised outside the dictionary lock, starting with the
            // innermost object and moving up through its ancestors.
            foreach (var parent in parentsToUpdate)
            {
                ProcessCompletedObject(workItem, parent);
            }

            // The lock covers the whole if statement, so draining campaigns and setting
            // WorkCompleted happen together.
            lock (outstandingWorkItems)
            if (outstandingWorkItems.Count == 0 && IsWorkPending())
            {
                if (campaignWorkItems.Count > 0 && !IsCancelPending())
                {
                    campaignWorkItem = campaignWorkItems[0];
                    campaignWorkItems.RemoveAt(0);
                    // If this queue is refused because the error limit has been reached, the
                    // dictionary stays empty and the batch completes below.
                    OnWorkItemQueued(campaignWorkItem, new WaitCallback(WorkerProc), workItemsList);
                }
                
                if (outstandingWorkItems.Count == 0)
                {
                    Status = OnlineManagerStatus.WorkCompleted;
                }
            }
        }

        protected virtual void HandleError(SEMObjectBase objectBeingProcessed, Exception error)
        {
            ExceptionHandler.LogError(error);

            // Every error counts toward MaximumErrors, whatever its type.
            erroredItems.Add(objectBeingProcessed);
            var errorObject = error as UploadErrorException;
            SEMManagementErrorEventArgs errorArgs;
            if (errorObject == null)
            {
                var semException = error as SEMObjectOnlineServiceException;
                // For service errors with per-object messages, the event lists the failed objects;
                // any other exception is passed through as the error itself.
                if (semException != null && semException.FailedObjectsWithMessage != null)
                {
                    errorArgs = new SEMManagementErrorEventArgs(objectBeingProcessed, semException.FailedObjectsWithMessage.Keys, null, semException);
                }
                else
                {
                    errorArgs = new SEMManagementErrorEventArgs(objectBeingProcessed, (string)null, error);
                }
            }
            else
            {
                var semObjects = new List<SEMObjectBase>(errorObject.ErrorObjects);
                errorArgs = new SEMManagementErrorEventArgs(objectBeingProcessed, semObjects, null, errorObject.InnerException);
                // For an account job, campaigns listed among the errored objects are dropped from
                // the deferred list so they are never queued.
                if (objectBeingProcessed is SEMAccountBase && errorObject.ErrorObjects != null)
                {
                    var campaignAssociatedToErroredKeywordsList = new List<SEMObjectBase>(errorObject.ErrorObjects);
                    foreach (SEMObjectBase item in campaignAssociatedToErroredKeywordsList)
                    {
                        if (item is SEMCampaignBase)
                        {
                            campaignWorkItems.Remove(item as SEMCampaignBase);
                        }
                    }
                }
            }

            OnErrorOccurred(errorArgs);
        }

        protected bool TestOnlineService()
        {
            try
            {
                // Any exception from the connection test is reported against CurrentAccount, and
                // the method returns false instead of throwing.
                OnlineService.TestConnection();
                return true;
            }
            catch(Exception error)
            {
                OnErrorOccurred(new SEMManagementErrorEventArgs(CurrentAccount, SR.OnlineServiceNotAvailable, error));
            }
            return false;
        }

        protected void QueueWorkItems(SEMObjectBase workItem, WaitCallback worker)
        {
            QueueWorkItems(new[] { workItem }, worker);
        }

        protected void QueueWorkItems(IEnumerable<SEMObjectBase> workItems, WaitCallback worker)
        {
            // A call made while a batch is active is silently ignored; nothing is queued and no
            // event is raised.
            if (IsWorkPending())
            {
                return;
            }

            // Each batch gets its own list, shared by all of its callbacks and passed on to the
            // job handlers.
            var wItemList = new List<SEMObjectBase>();
            foreach (SEMObjectBase workItem in workItems)
            {
                OnWorkItemQueued(workItem, worker, wItemList);
            }
        }

        protected void WorkerProc(object state)
        {
            var workItemsList = (IList<SEMObjectBase>)state;
            SEMObjectBase workItem;
            // Callbacks and items are paired only by order, so each callback processes whichever
            // item is first in the list.
            lock (workItemsList)
            {
                workItem = workItemsList[0];
                workItemsList.RemoveAt(0);
            }

            try
            {
                // A cancelled item is skipped, but completion still runs, so the counts drain and
                // the batch finishes as Canceled.
                if (!IsCancelPending())
                {
                    OnWorkItemStarted(workItem);
                    // The handler runs inside a ChangeNotificationDisabler scope on ChangeService,
                    // which is disposed even if the handler throws.
                    using (new ChangeNotificationDisabler(ChangeService))
                    {
                        GetHandler(workItem.GetType(), JobHandlers)(workItem, workItemsList);
                    }
                }
            }
            catch (Exception error)
            {
                HandleError(workItem, error);
            }
            finally
            {
                // This runs whether the job succeeded, failed or was skipped, so counts and the
                // worker total are always reduced.
                OnWorkItemCompleted(workItem, workItemsList);
                Interlocked.Decrement(ref currentWorkerThreadCount);
            }
        }
    }
}
