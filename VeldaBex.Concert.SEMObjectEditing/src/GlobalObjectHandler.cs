using System;
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.Static;
namespace VeldaBex.Concert.SEMObjectEditing
{
    /// <summary>
    /// Accepts every create, update and delete as successful and reports no validation errors.
    /// </summary>
    public sealed class GlobalObjectHandler : ObjectHandler<SEMObjectBase>
    {
        #region Singleton
        static readonly object lockObj = new object();
        private static GlobalObjectHandler instance;
        /// <summary>
        /// The instance of the <see cref="GlobalObjectHandler"/>
        /// </summary>
        public static GlobalObjectHandler Instance
        {
            // Double-checked locking: the lock is taken only while no instance exists, and the
            // second check stops two threads both creating one.
            get
            {
                if (instance == null)
                {
                    lock (lockObj)
                    {
                        if (instance == null)
                        {
                            instance = new GlobalObjectHandler();
                        }
                    }
                }
                return instance;
            }
        }
        #endregion

        #region Events
        public event EventHandler<RefreshHandleResultEventArgs<SEMObjectBase>> Refreshed;

        public event EventHandler<RefreshHandleResultEventArgs<SEMAccountBase>> AccountNameRefreshed;

        public void Refresh(SEMObjectBase[] items)
        {
            RaiseRefresh(new RefreshHandleResultEventArgs<SEMObjectBase>(items));
        }

        /// <summary>
        /// The old ID is not passed on; subscribers receive only the item.
        /// </summary>
        public void Refresh(SEMObjectBase item, long oldID)
        {
            RaiseRefresh(new RefreshHandleResultEventArgs<SEMObjectBase>(new SEMObjectBase[] { item }));
        }

        private void RaiseRefresh(RefreshHandleResultEventArgs<SEMObjectBase> e)
        {
            // Raised on the calling thread; subscribers that touch controls need to be on the UI
            // thread.
            if (Refreshed != null)
                Refreshed(this, e);
        }

        public void RefreshAccountName(SEMAccountBase[] accounts)
        {
            if (AccountNameRefreshed != null)
            {
                AccountNameRefreshed.Invoke(this, new RefreshHandleResultEventArgs<SEMAccountBase>(accounts));
            }
        }

        #endregion

        /// <summary>
        /// Creates the objects.
        /// </summary>
        /// <param name="items">The items.</param>
        /// <returns>The result of the created operation.</returns>
        protected override CreateHandleResult<SEMObjectBase> CreateCore(SEMObjectBase[] items)
        {
            return base.CreateSuccessful(items);
        }

        /// <summary>
        /// Updates the objects.
        /// </summary>
        /// <param name="items">The items.</param>
        /// <returns>The result of the updated operation.</returns>
        protected override UpdateHandleResult<SEMObjectBase> UpdateCore(SEMObjectBase[] items)
        {
            return base.UpdateSuccessful(items);
        }

        /// <summary>
        /// Updates the objects with given property name and value.
        /// </summary>
        /// <param name="items">The items.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="propertyValue">The property value.</param>
        /// <param name="isBatch">if set to <c>true</c> [is batch].</param>
        /// <returns>The result of the updated operation.</returns>
        protected override UpdateHandleResult<SEMObjectBase> UpdateCore(SEMObjectBase[] items, string propertyName, object propertyValue, bool isBatch)
        {
            return base.UpdateSuccessful(items);
        }

        /// <summary>
        /// Deletes the objects.
        /// </summary>
        /// <param name="items">The items.</param>
        /// <returns>The result of the deleted operation.</returns>
        protected override DeleteHandleResult<SEMObjectBase> DeleteCore(SEMObjectBase[] items)
        {
            return base.DeleteSuccessful(items);
        }

        /// <summary>
        /// Validates the given objects.
        /// </summary>
        /// <param name="items">The items.</param>
        /// <param name="semantic">
        /// If set to <c>true</c> [semantic].
        /// </param>
        protected override ValidatedResult ValidateCore(SEMObjectBase[] items, bool semantic)
        {
            return new ValidatedResult(null);
        }

        protected override ValidatedResult ValidateCore(SEMObjectBase[] items, string propertyName, object propertyValue)
        {
            return new ValidatedResult(null);
        }

        protected override CreateHandleResult<SEMObjectBase> PasteCore(SEMObjectBase[] items, SEMObjectBase toParent, bool deep)
        {
            return base.CreateSuccessful(items);
        }

        protected override UpdateHandleResult<SEMObjectBase> RevertCore(SEMObjectBase[] items)
        {
            return base.UpdateSuccessful(items);
        }

        protected override void BindingService(SEMObjectBase[] items)
        {
        }
    }
}
