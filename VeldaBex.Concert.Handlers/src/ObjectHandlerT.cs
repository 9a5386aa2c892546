using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.SEMObjects;
using System.Threading;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Common;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Hosting;
using VeldaBex.Concert.Cache;

namespace VeldaBex.Concert.Handlers
{
    /// <summary>
    /// Object handler
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract partial class ObjectHandler<T> : ObjectHandler,
                                             IDisposable
        where T : SEMObjectBase // Inherits the T from the SEMObjectBase
    {
        #region Public Events

        /// <summary>
        /// Queried Handle Result EventHandler.
        /// </summary>
        public event EventHandler<QueriedHandleResultEventArgs<T>> Queried;
        /// <summary>
        /// Created Handle Result EventHandler
        /// </summary>
        public event EventHandler<CreatedHandleResultEventArgs<T>> Created;
        /// <summary>
        /// Updated Handle Result EventHandler
        /// </summary>
        public event EventHandler<UpdatedHandleResultEventArgs<T>> Updated;
        /// <summary>
        /// Deleted Handle Result EventHandler
        /// </summary>
        public event EventHandler<DeletedHandleResultEventArgs<T>> Deleted;
        /// <summary>
        /// Selected Handle Result EventHandler
        /// </summary>
        public event EventHandler<SelectedHandleResultEventArgs<T>> Selected;
        /// <summary>
        /// Validated EventHandler
        /// </summary>
        public event EventHandler<ValidatedResultEventArgs<T>> Validated;

        #endregion

        #region Protected Args Method

        /// <summary>
        /// Raises the Queried event.
        /// </summary>
        /// <param name="args">
        /// A <see cref="QueriedHandleResultEventArgs<T>"/> that contains the event data.
        /// </param>
        protected virtual void RaiseQueried(QueriedHandleResultEventArgs<T> args)
        {
            if (this.Queried != null)
            {
                this.Queried(this, args);
            }
        }

        /// <summary>
        /// Raises the Created event.
        /// </summary>
        /// <param name="args">
        /// A <see cref="CreatedHandleResultEventArgs<T>"/> that contains the event data.
        /// </param>
        protected virtual void RaiseCreated(CreatedHandleResultEventArgs<T> args)
        {
            if (this.Created != null)
            {
                this.Created(this, args);
            }
        }

        /// <summary>
        /// Raises the Updated event.
        /// </summary>
        /// <param name="args">
        /// A <see cref="UpdatedHandleResultEventArgs<T>"/> that contains the event data.
        /// </param>
        protected virtual void RaiseUpdated(UpdatedHandleResultEventArgs<T> args)
        {
            if (this.Updated != null)
            {
                this.Updated(this, args);
            }
        }

        /// <summary>
        /// Raises the Deleted event.
        /// </summary>
        /// <param name="args">
        /// A <see cref="DeletedHandleResultEventArgs<T>"/> that contains the event data.
        /// </param>
        protected virtual void RaiseDeleted(DeletedHandleResultEventArgs<T> args)
        {
            if (this.Deleted != null)
            {
                this.Deleted(this, args);
            }
        }

        /// <summary>
        /// Raises the Selected event.
        /// </summary>
        /// <param name="args">
        /// A <see cref="SelectedHandleResultEventArgs<T>"/> that contains the event data.
        /// </param>
        protected virtual void RaiseSelected(SelectedHandleResultEventArgs<T> args)
        {
            if (this.Selected != null)
            {
                this.Selected(this, args);
            }
        }

        /// <summary>
        /// Raises the Validated event.
        /// </summary>
        /// <param name="args">
        /// A <see cref="ValidatedResultEventArgs<T>"/> that contains the event data.
        /// </param>
        protected virtual void RaiseValidated(ValidatedResultEventArgs<T> args)
        {
            if (this.Validated != null)
            {
                this.Validated(this, args);
            }
        }

        #endregion

        #region Protected Abstract Action Method

        /// <summary>
        /// Create CORE
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        protected abstract CreateHandleResult<T> CreateCore(T[] items);

        /// <summary>
        /// Update CORE
        /// </summary>
        /// <param name="items"></param>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        /// <param name="isBatch"></param>
        /// <returns></returns>
        protected abstract UpdateHandleResult<T> UpdateCore(T[] items, string propertyName, object propertyValue, bool isBatch);

        /// <summary>
        /// Delete CORE
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        protected abstract DeleteHandleResult<T> DeleteCore(T[] items);

        /// <summary>
        /// validate CORE process
        /// </summary>
        /// <param name="items"></param>
        /// <param name="semantic"> whether validate the the semantic </param>
        /// <returns></returns>
        protected abstract ValidatedResult ValidateCore(T[] items, bool semantic);

        /// <summary>
        /// validate CORE process
        /// </summary>
        /// <param name="items"></param>
        /// <param name="propertyName"> the name of property. </param>
        /// <param name="propertyValue"></param>
        /// <returns></returns>
        protected abstract ValidatedResult ValidateCore(T[] items, string propertyName, object propertyValue);

        /// <summary>
        /// Paste process
        /// </summary>
        /// <param name="items"></param>
        /// <param name="toParent"></param>
        /// <param name="deep">The criteria during pasting, by default is deep paste.</param>
        /// <returns></returns>
        protected abstract CreateHandleResult<T> PasteCore(T[] items, SEMObjectBase toParent, bool deep);

        /// <summary>
        /// Revert CORE process
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        protected abstract UpdateHandleResult<T> RevertCore(T[] items);
        /// <summary>
        /// Add to service.
        /// </summary>
        /// <param name="items"></param>
        protected abstract void BindingService(T[] items);
        #endregion

        #region Object Result And Validation Collection Mapping

        private ResultHandlerMapping<T> resultHandlers;
        /// <summary>
        /// Certian semobject's  dealing result handler collection
        /// </summary>
        public ResultHandlerMapping<T> ResultHandlers
        {
            get
            {
                // The collection is created on first access, and Dispose reads the property, so it
                // is always created by then. This lazy creation has no locking, so two threads
                // reading it for the first time at once could each build one.
                if (resultHandlers == null)
                {
                    resultHandlers = new ResultHandlerMapping<T>(this);
                }
                return resultHandlers;
            }
        }
   
        private ValidationCollection<T> validationHandlers;
        /// <summary>
        /// Gets the semobject validation collection.
        /// </summary>
        public ValidationCollection<T> ValidationHandlers
        {
            get
            {
                // The collection is created on first access, and Dispose reads the property, so it
                // is always created by then.
                if (validationHandlers == null)
                {
                    validationHandlers = new ValidationCollection<T>(this);
                }
                return validationHandlers;
            }
        }
        #endregion

        #region Protected Update Method

        #region Create


        /// <summary>
        /// Clears the cached children of the parent of the created items.
        /// </summary>
        /// <param name="semObjs"></param>
        protected virtual void CreateNoticed(IEnumerable<SEMObjectBase> semObjs)
        {
            // A null or empty notice returns without touching the cache.
            if (semObjs == null || !semObjs.Any())
            {
                return;
            }

            // Only the first item's parent key is cleared. Every item in the batch is assumed to
            // share the same search engine, parent type and parent id.
            var item = semObjs.First();
            ObjectHandler<T>.RemoveCachedKey(item);
        }

        /// <summary>
        /// Drops the cached child list of the item's parent, so the next read of that parent's
        /// children rebuilds it from current data.
        /// </summary>
        static void RemoveCachedKey(SEMObjectBase item)
        {
            String cacheKey = CacheHelper.GetChildrenCacheKey(item.SearchEngineID, item.ParentObjectDetailType, item.ParentID);
            CacheService.Instance.Remove(cacheKey);
        }

        #endregion

        #region Update

        /// <summary>
        /// Clears the cached children of the parent of the updated items.
        /// </summary>
        /// <param name="semObjs"></param>
        protected virtual void UpdateNoticed(IEnumerable<SEMObjectBase> semObjs)
        {
            // A null or empty notice returns without touching the cache.
            if (semObjs == null || !semObjs.Any())
            {
                return;
            }

            var item = semObjs.First();
            ObjectHandler<T>.RemoveCachedKey(item);
        }

        #endregion

        #region Delete

        /// <summary>
        /// Clears the cached children of the parent of the deleted items.
        /// </summary>
        /// <param name="semObjs"></param>
        protected virtual void DeleteNoticed(IEnumerable<SEMObjectBase> semObjs)
        {
            // A null or empty notice returns without touching the cache.
            if (semObjs == null || !semObjs.Any())
            {
                return;
            }

            var item = semObjs.First();
            ObjectHandler<T>.RemoveCachedKey(item);
        }

        #endregion


        #endregion

        #region ACTION METHOD


        /// <summary>
        /// Lock used to wait until the running query has finished.
        /// </summary>
        private Object waitingQueryLock = new Object();

        /// <summary>
        /// Set to querying.
        /// </summary>
        public bool IsQuerying
        {
            get
            {
                // queryState 0 means a query is running and 1 means none, so true here means "a
                // query is in progress". VolatileRead lets callers poll the flag without taking
                // waitingQueryLock.
                return Thread.VolatileRead(ref this.queryState) == stateQuerying;
            }

            set
            {
                // The write and the PulseAll share one lock with WaitingQuery, so a waiter cannot
                // check the state and then miss the wake-up that follows it.
                lock(waitingQueryLock)
                {
                 
                    this.queryState = value ? stateQuerying : stateQueryFinished;
                    if (!value)
                    {
                        // Waiters are woken only when the flag is cleared. Setting it to true
                        // leaves them blocked until some later call sets it to false.
                        Monitor.PulseAll(waitingQueryLock);
                    }
                }//release the lock.
            }
        }

        /// <summary>
        /// wait for any action
        /// </summary>
        private void WaitingQuery()
        {
            lock(waitingQueryLock)
            {
                // The state is checked again in a loop after every wake-up, so a waiter resumes
                // only once no query is running, even if another query started between the pulse
                // and the wake-up.
                while (queryState == stateQuerying)
                {
                    // Wait releases waitingQueryLock while it blocks. That lets the IsQuerying
                    // setter take the lock and pulse.
                    Monitor.Wait(waitingQueryLock);
                }
            }
        }

        /// <summary>
        /// Paste process
        /// </summary>
        /// <param name="items"></param>
        /// <param name="toParent"></param>
        /// <param name="deep">The criteria during pasting, by default is deep paste.</param>
        public void Paste(T[] items, SEMObjectBase toParent, bool deep)
        {
            var actionResult = this.PasteCore(items, toParent, deep);
            var eventArgs = ConvertToEventArgs(actionResult);
            this.RaiseCreated(eventArgs);
            // Only the items returned by PasteCore are validated. The Validated event, however,
            // carries the original items that were passed in.
            var validateResult = this.ValidateCore(actionResult.Items, INCLUDE_SEMANTIC_VALIDATE);
            var eventArgsValidate = ConvertToEventArgs(items, validateResult);
            eventArgsValidate.Source = "Paste";
            this.RaiseValidated(eventArgsValidate);
        }

        /// <summary>
        /// Revert process
        /// </summary>
        /// <param name="items"></param>
        public void Revert(T[] items)
        {
            UpdateHandleResult<T> actionResult = this.RevertCore(items);
            UpdatedHandleResultEventArgs<T> eventArgs = ConvertToEventArgs(actionResult);
            // Items the revert returned that were not locally New are reported as updated.
            IEnumerable<T> updateItems = eventArgs.Items.Where(obj => obj.LocalStatus != SEMObjectStatus.New);
            // Items that were locally New are taken from the input array rather than from the
            // result and are reported as deleted, because reverting them removes them.
            IEnumerable<T> deleteItems = items.Where(obj => obj.LocalStatus == SEMObjectStatus.New);

            //if there is any data.
            if (updateItems.Any())
            {
                // The reverted items are always sent with the refresh flag set to true, whatever
                // NeedRefresh value the result carried.
                this.RaiseUpdated(new UpdatedHandleResultEventArgs<T>(updateItems.ToArray(), actionResult.Successful, actionResult.UserCancel, actionResult.Exception, true));
            }
            if (deleteItems.Any())
            {
                this.RaiseDeleted(new DeletedHandleResultEventArgs<T>(deleteItems.ToArray(), actionResult.Successful, actionResult.UserCancel, actionResult.Exception));
            }
            // Validation runs on the items returned by the revert, not on the input items.
            ValidatedResult validateResult = this.ValidateCore(actionResult.UpdateItems, INCLUDE_SEMANTIC_VALIDATE);
            ValidatedResultEventArgs<T> eventArgsValidate = ConvertToEventArgs(actionResult.UpdateItems, validateResult);
            eventArgsValidate.Source = "Revert";
            this.RaiseValidated(eventArgsValidate);
        }
 
        /// <summary>
        /// In creating process, the method need to determine whether item exists in the grid.
        /// </summary>
        protected static readonly bool INCLUDE_SEMANTIC_VALIDATE = false;

        /// <summary>
        /// 目前的方法不能满足写批量更新的逻辑，所以有些地方绕过了这个方法。
        /// </summary>
        /// <param name="item"></param>
        public void Create(T item)
        {
            this.Create(new []{item});
        }

        /// <summary>
        /// Creates the items, taking into account where the change comes from.
        /// </summary>
        /// <param name="items"></param>
        /// <param name="updatingType"></param>
        public void Create(T[] items, UpdatingFromType updatingType)
        {
            CreateHandleResult<T> createHandleResult = null;
            // A change from hosting sync is already applied elsewhere. It is reported as
            // successful, its parent's child cache is cleared, and it skips the query wait,
            // CreateCore and binding.
            if (updatingType == UpdatingFromType.HostingSync)
            {
                createHandleResult = this.CreateSuccessful(items);
                CreateNoticed(items);
            }
            else
            {
                // Local creation blocks until any running query has finished, so the new items are
                // not mixed into a result set still being loaded.
                this.WaitingQuery();
                createHandleResult = this.CreateCore(items);
                //when create operation is success. bind to service, all core silence update should here.
                this.BindingService(createHandleResult.Items);
            }
          
            CreatedHandleResultEventArgs<T> eventArgs = this.ConvertToEventArgs(createHandleResult);
            // The caller's origin is passed on to the event.
            eventArgs.UpdatingFrom = updatingType;
            this.RaiseCreated(eventArgs);
            // Items coming from sync are not validated again and raise no Validated event.
            if (updatingType == UpdatingFromType.HostingSync)
            {
                return;

            }
            ValidatedResult validateResult = this.ValidateCore(items, INCLUDE_SEMANTIC_VALIDATE);
            ValidatedResultEventArgs<T> eventArgsValidate = ConvertToEventArgs(items, validateResult);
            eventArgsValidate.Source = "Create";
            this.RaiseValidated(eventArgsValidate);
        }

        public void CreateResult(CreateHandleResult<T> result)
        {
        }

        /// <summary>
        /// Update the items directly..
        /// </summary>
        /// <param name="items"></param>
        public void Update(T[] items)
        {
            Update(items, UpdatingFromType.Default);
        }

        public void Create(T[] items)
        {
            Create(items, UpdatingFromType.Default);
        }

        public void Delete(T[] items)
        {
                Delete(items, UpdatingFromType.Default);
        }

        /// <summary>
        /// Updates the items, taking into account where the change comes from.
        /// </summary>
        /// <param name="items"></param>
        /// <param name="updatingType"></param>
        public void Update(T[] items, UpdatingFromType updatingType)
        {
            UpdateHandleResult<T> updateHandleResult = null;
            if (updatingType == UpdatingFromType.HostingSync)
            {
                updateHandleResult = this.UpdateSuccessful(items);
                // This check is already made inside UpdateNoticed.
                if (items != null && items.Any())
                {
                    UpdateNoticed(items);
                }
            }
            else
            {
                // This is the only create, update or delete path that reaches the core without
                // calling WaitingQuery first.
                updateHandleResult = this.UpdateCore(items);
            }

            UpdatedHandleResultEventArgs<T> eventArgs = this.ConvertToEventArgs(updateHandleResult);
            eventArgs.UpdatingFrom = updatingType;
            this.RaiseUpdated(eventArgs);

            // Validation runs for sync updates too, unlike Create. The Validated event gets no
            // Source here.
            ValidatedResult validateResult = this.ValidateCore(items, INCLUDE_SEMANTIC_VALIDATE);
            this.RaiseValidated(ConvertToEventArgs(items, validateResult));
        }

        public void Update(T[] items, string propertyName, object propertyValue)
        {
            Update(items, propertyName, propertyValue, false);
        }

        public void Update(T[] items, string propertyName, object propertyValue, bool isBatch)
        {
            // Blocks until any running query has finished before the property change is applied.
            this.WaitingQuery();

            UpdateHandleResult<T> actionResult = this.UpdateCore(items, propertyName, propertyValue, isBatch);
            UpdatedHandleResultEventArgs<T> eventArgs = this.ConvertToEventArgs(actionResult);
            this.RaiseUpdated(eventArgs);
            ValidatedResult validateResult = this.ValidateCore(items, INCLUDE_SEMANTIC_VALIDATE);
            ValidatedResultEventArgs<T> eventArgsValidate = ConvertToEventArgs(items, validateResult);
            eventArgsValidate.Source = "Update";
            this.RaiseValidated(eventArgsValidate);
        }

        /// <summary>
        /// Deletes the items, taking into account where the change comes from.
        /// </summary>
        /// <param name="items"></param>
        /// <param name="updatingType"></param>
        public void Delete(T[] items, UpdatingFromType updatingType)
        {
            DeleteHandleResult<T> deleteHandleResult = null;
            // A deletion from sync is reported as successful without DeleteCore. A local deletion
            // does not wait for a running query.
            if (updatingType == UpdatingFromType.HostingSync)
            {
                deleteHandleResult = this.DeleteSuccessful(items);
                DeleteNoticed(items);
            }
            else
            {
                deleteHandleResult = this.DeleteCore(items);
            }

            DeletedHandleResultEventArgs<T> eventArgs = this.ConvertToEventArgs(deleteHandleResult);
            eventArgs.UpdatingFrom = updatingType;
            this.RaiseDeleted(eventArgs);
        }

        /// <summary>
        /// Selecting the items
        /// </summary>
        /// <param name="selectedItems"></param>
        public void Select(T[] selectedItems)
        {
            // Blocks until any running query has finished, so the selection refers to the loaded
            // rows.
            this.WaitingQuery();

            SelectedHandleResultEventArgs<T> eventArgs = new SelectedHandleResultEventArgs<T>(selectedItems);
            this.RaiseSelected(eventArgs);
            //when there is any edited item in selected collection, need to validate.
            ValidatedResult validateResult = null;
            // Edited items are those whose LocalStatus is anything other than None. Any null
            // element in the array throws here.
            T[] editedItems = selectedItems.Where(t => t.LocalStatus != SEMObjectStatus.None).ToArray();
            if (editedItems.Any())
            {
                // Validation runs only when exactly one edited item is selected. With two or more,
                // an empty result is used. For example, selecting 3 rows of which 2 are edited
                // gives an empty result.
                validateResult = editedItems != null && editedItems.Length == 1 ? ValidateCore(editedItems, INCLUDE_SEMANTIC_VALIDATE) : new ValidatedResult(null);
            }
            else
            {
                T[] noItems = new T[] { };
                // noItems always has a length of 0, so this branch always yields an empty
                // ValidatedResult.
                validateResult = noItems != null && noItems.Length == 1 ? ValidateCore(noItems, INCLUDE_SEMANTIC_VALIDATE) : new ValidatedResult(null);
            }
            // The event carries every selected item, not only the edited ones.
            ValidatedResultEventArgs<T> eventArgsValidate = new ValidatedResultEventArgs<T>(selectedItems, validateResult.Results);
            eventArgsValidate.Source = "Select";
            this.RaiseValidated(eventArgsValidate);
        }

        /// <summary>
        /// Validates the semobject instance.
        /// </summary>
        /// <param name="items">Default compare all the data in the panels, then compare the grid data.</param>
        /// <param name="semantic">Validate semantics or syntax.</param>
        public void Validate(T[] items, bool semantic)
        {
            Validate(items, semantic, false);
        }

        /// <summary>
        /// Validates the semobject instance.
        /// </summary>
        /// <param name="items">Default compare all the data in the panels, then compare the grid data.</param>
        /// <param name="semantic">Validate semantics or syntax.</param>
        public void Validate(T[] items, bool semantic, bool isShowOKMessage)
        {
            ValidatedResult result = ValidateCore(items, semantic);

            ValidatedResultEventArgs<T> args = new ValidatedResultEventArgs<T>(items, result.Results);
            args.Source = "Validate";
            args.IsShowOKMessage = isShowOKMessage;
            RaiseValidated(args);
        }
        /// <summary>
        /// Validates the semobject instance.
        /// </summary>
        /// <param name="items">Default compare all the data in the panels, then compare the grid data.</param>
        /// <param name="semantic">Validate semantics or syntax.</param>
        public void Validate(String source, T[] items, bool semantic)
        {
            ValidatedResult result = ValidateCore(items, semantic);
            ValidatedResultEventArgs<T> args = new ValidatedResultEventArgs<T>(items, result.Results);
            args.Source = source;
            RaiseValidated(args);
        }
        /// <summary>
        /// Validates the semobject instance.
        /// </summary>
        /// <param name="items">Default compare all the data in the panels, then compare the grid data.</param>
        /// <param name="propertyName">Specify the  semantic property name</param>
        ///  <param name="propertyValue">Specify the  semantic property value</param>
        public void Validate(T[] items, string propertyName, object propertyValue)
        {
            ValidatedResult result = ValidateCore(items, propertyName, propertyValue);

            ValidatedResultEventArgs<T> args = new ValidatedResultEventArgs<T>(items, result.Results);
            args.Source = "Validate";
            RaiseValidated(args);
        }

        /// <summary>
        /// Set the items to be the delete status.
        /// </summary>
        /// <param name="deleteItems"></param>
        /// <returns></returns>
        protected virtual DeleteHandleResult<T> UpdateObjectToDeleteStatus(T[] deleteItems)
        {
            // Deletion is done as an update that sets LocalStatus to Delete, with isBatch false.
            // The update result is then reshaped into a delete result.
            UpdateHandleResult<T> updateResult =
                            UpdateCore(deleteItems, "LocalStatus", SEMObjectStatus.Delete, false);
            return UpdateResultConvertToDeleteResult(updateResult);
        }

        #endregion

        #region Private Helper Method

        /// <summary>
        /// Handle the action result.
        /// </summary>
        /// <param name="result">The result data, only the result is success.(mean that we get the data from server correctly.)</param>
        /// <returns></returns>
        protected QueryHandleResult<T> QuerySuccessful(IPageOfList<T> result)
        {
            return new QueryHandleResult<T>(result, true, false, null);
        }

        /// <summary>
        /// Handle the action result.
        /// </summary>
        /// <param name="exception">The failed reason..</param>
        protected QueryHandleResult<T> QueryFailed(Exception exception)
        {
            return new QueryHandleResult<T>(null, false, false, exception);
        }

        /// <summary>
        /// Handle the action result.
        /// </summary>
        /// <param name="items">The result data, only the result is success.(mean that we get the data from server correctly.)</param>
        /// <returns></returns>
        protected CreateHandleResult<T> CreateSuccessful(T[] items)
        {
            return new CreateHandleResult<T>(items, true, false, null);
        }

        /// <summary>
        /// Handle the action result.
        /// </summary>
        /// <param name="result">The result data, only the result is success.(mean that we get the data from server correctly.)</param>
        /// <returns></returns>
        protected CreateHandleResult<T> CreateFailed(T[] items, Exception exception)
        {
            return new CreateHandleResult<T>(items, false, false, exception);
        }

        /// <summary>
        /// Handle the action result.
        /// </summary>
        /// <param name="result">The result data, only the result is success.(mean that we get the data from server correctly.)</param>
        /// <returns></returns>
        protected UpdateHandleResult<T> UpdateSuccessful(T[] updateItems)
        {
            return new UpdateHandleResult<T>(updateItems, true, false, null);
        }

        /// <summary>
        /// Handle the action result.
        /// </summary>
        /// <param name="exception">The failed reason..</param>
        protected UpdateHandleResult<T> UpdateFailed(T[] updateItems, Exception exception)
        {
            return new UpdateHandleResult<T>(updateItems, false, false, exception);
        }

        /// <summary>
        /// Convert update result to delete result.
        /// </summary>
        /// <param name="deleteItems"></param>
        /// <returns></returns>
        protected DeleteHandleResult<T> UpdateResultConvertToDeleteResult(UpdateHandleResult<T> result)
        {
            return new DeleteHandleResult<T>(result.UpdateItems, result.Successful, result.UserCancel, result.Exception);
        }

        /// <summary>
        /// Handle the action result.
        /// </summary>
        protected DeleteHandleResult<T> DeleteSuccessful(T[] deleteItems)
        {
            return new DeleteHandleResult<T>(deleteItems, true, false, null);
        }

        /// <summary>
        /// Handle the action result.
        /// </summary>
        /// <param name="deleteItems"></param>
        /// <param name="exception"></param>
        /// <returns></returns>
        protected DeleteHandleResult<T> DeleteFailed(T[] deleteItems, Exception exception)
        {
            return new DeleteHandleResult<T>(deleteItems, false, false, exception);
        }

        /// <summary>
        /// Convert source data to event args data
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        protected QueriedHandleResultEventArgs<T> ConvertToEventArgs(QueryHandleResult<T> result)
        {
            return new QueriedHandleResultEventArgs<T>(result.Result, result.Successful, result.UserCancel, result.Exception);
        }

        /// <summary>
        /// Convert source data to event args data
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        protected CreatedHandleResultEventArgs<T> ConvertToEventArgs(CreateHandleResult<T> result)
        {
            return new CreatedHandleResultEventArgs<T>(result.Items, result.Successful, result.UserCancel, result.Exception);
        }

        /// <summary>
        /// Convert source data to event args data
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        protected UpdatedHandleResultEventArgs<T> ConvertToEventArgs(UpdateHandleResult<T> result)
        {
            return new UpdatedHandleResultEventArgs<T>(result.UpdateItems, result.Successful, result.UserCancel, result.Exception, result.NeedRefresh);
        }

        /// <summary>
        /// Convert source data to event args data
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        protected DeletedHandleResultEventArgs<T> ConvertToEventArgs(DeleteHandleResult<T> result)
        {
            return new DeletedHandleResultEventArgs<T>(result.DeleteItems, result.Successful, result.UserCancel, result.Exception);
        }

        /// <summary>
        /// Convert source data to event args data
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        protected ValidatedResultEventArgs<T> ConvertToEventArgs(T[] items, ValidatedResult result)
        {
            return new ValidatedResultEventArgs<T>(items, result.Results);
        }

        /// <summary>
        /// Convert args to result
        /// </summary>
        /// <param name="args">The event data.</param>
        /// <returns></returns>
        protected ValidatedResult ConvertToResult(ValidatedResultEventArgs<T> args)
        {
            return new ValidatedResult(args.Results);
        }

        #endregion

        #region IDisposable Members
        /// <summary>
        /// Dispose Method
        /// </summary>
        public virtual void Dispose()
        {
            // Reading the properties creates the collections if they were never used, so both are
            // always disposed.
            this.ResultHandlers.Dispose();
            this.ValidationHandlers.Dispose();
        }
        #endregion


    }
}
