/*
 * Relays the outcome events of an ObjectHandler to result handlers registered per operation type.
 * The constructor subscribes to the owner's five outcome events. Each event is turned into one
 * result object, which every handler registered under the matching type receives through
 * HandleResultAsync. Dispose removes those subscriptions, while registered handlers stay listed.
 */
using System;
using System.Linq;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Handlers
{
    /// <summary>
    /// Respresents handle result handler mapping.
    /// </summary>
    public class ResultHandlerMapping<T> : Mapping<IResultHandler<T>>, IDisposable where T : SEMObjectBase
    {
        /// <summary>
        /// Event source; set once in the constructor and never null after it.
        /// </summary>
        private ObjectHandler<T> owner;


        public ResultHandlerMapping(ObjectHandler<T> owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            this.owner = owner;

            // Because it subscribes in the constructor, the mapping relays from the moment it
            // exists, and the owner's events keep referencing it until Dispose.
            AttachOwnerEvents();
        }

        private void AttachOwnerEvents()
        {
            owner.Queried += new EventHandler<QueriedHandleResultEventArgs<T>>(OnOwnerQueried);
            owner.Created += new EventHandler<CreatedHandleResultEventArgs<T>>(OnOwnerCreated);
            owner.Updated += new EventHandler<UpdatedHandleResultEventArgs<T>>(OnOwnerUpdated);
            owner.Deleted += new EventHandler<DeletedHandleResultEventArgs<T>>(OnOwnerDeleted);
            owner.Selected += new EventHandler<SelectedHandleResultEventArgs<T>>(OnOwnerSelected);
        }

        private void DetachOwnerEvents()
        {
            owner.Queried -= new EventHandler<QueriedHandleResultEventArgs<T>>(OnOwnerQueried);
            owner.Created -= new EventHandler<CreatedHandleResultEventArgs<T>>(OnOwnerCreated);
            owner.Updated -= new EventHandler<UpdatedHandleResultEventArgs<T>>(OnOwnerUpdated);
            owner.Deleted -= new EventHandler<DeletedHandleResultEventArgs<T>>(OnOwnerDeleted);
            owner.Selected -= new EventHandler<SelectedHandleResultEventArgs<T>>(OnOwnerSelected);
        }

        /// <summary>
        /// One result object is built and shared by every Delete handler, and handlers listed only
        /// under other types never see it. The method is protected and virtual so a subclass can
        /// change how results are dispatched.
        /// </summary>
        protected virtual void OnOwnerDeleted(object sender, DeletedHandleResultEventArgs<T> e)
        {
            DeleteHandleResult<T> result = ConvertToResult(e);
            foreach (IResultHandler<T> handler in GetHandleTypeItems(HandlerType.Delete))
            {
                handler.HandleResultAsync(result);
            }
        }
        /// <summary>
        /// Same flow for Update handlers; the shared result also carries NeedRefresh from the
        /// event.
        /// </summary>
        protected virtual void OnOwnerUpdated(object sender, UpdatedHandleResultEventArgs<T> e)
        {
            UpdateHandleResult<T> result = ConvertToResult(e);
            foreach (IResultHandler<T> handler in GetHandleTypeItems(HandlerType.Update))
            {
                handler.HandleResultAsync(result);
            }
        }
        protected virtual void OnOwnerCreated(object sender, CreatedHandleResultEventArgs<T> e)
        {
            CreateHandleResult<T> result = ConvertToResult(e);
            foreach (IResultHandler<T> handler in GetHandleTypeItems(HandlerType.Create))
            {
                handler.HandleResultAsync(result);
            }
        }
        protected virtual void OnOwnerQueried(object sender, QueriedHandleResultEventArgs<T> e)
        {
            QueryHandleResult<T> result = ConvertToResult(e);
            foreach (IResultHandler<T> handler in GetHandleTypeItems(HandlerType.Query))
            {
                handler.HandleResultAsync(result);
            }
        }

        protected virtual void OnOwnerSelected(object sender, SelectedHandleResultEventArgs<T> e)
        {
            SelectHandleResult<T> result = ConvertToResult(e);
            foreach (IResultHandler<T> handler in GetHandleTypeItems(HandlerType.Select))
            {
                handler.HandleResultAsync(result);
            }
        }

        private DeleteHandleResult<T> ConvertToResult(DeletedHandleResultEventArgs<T> args)
        {
            // Delete, Create and Update results carry the items, success, user cancel, exception
            // and update source.
            return new DeleteHandleResult<T>(args.Items, args.Successful, args.UserCancel, args.Exception, args.UpdatingFrom);
        }
        private UpdateHandleResult<T> ConvertToResult(UpdatedHandleResultEventArgs<T> args)
        {
            return new UpdateHandleResult<T>(args.Items, args.Successful, args.UserCancel, args.Exception, args.UpdatingFrom)
            {
                NeedRefresh = args.NeedRefresh
            };
        }
        private QueryHandleResult<T> ConvertToResult(QueriedHandleResultEventArgs<T> args)
        {
            // Query results carry the event's Result in place of items, and no update source.
            return new QueryHandleResult<T>(args.Result, args.Successful, args.UserCancel, args.Exception);
        }
        private CreateHandleResult<T> ConvertToResult(CreatedHandleResultEventArgs<T> args)
        {
            return new CreateHandleResult<T>(args.Items, args.Successful, args.UserCancel, args.Exception, args.UpdatingFrom);
        }
        private SelectHandleResult<T> ConvertToResult(SelectedHandleResultEventArgs<T> args)
        {
            // Select results carry only the items; success and error are not part of them.
            return new SelectHandleResult<T>(args.Items);
        }

        public void Dispose()
        {
            DetachOwnerEvents();
        }
    }
}
