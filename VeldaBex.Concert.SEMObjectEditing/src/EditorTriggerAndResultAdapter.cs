/*
 * Bridges a generic editor control to the object trigger and result-handler contracts. The
 * constructors subscribe to the control's property-change and self-paste events. Property changes
 * are re-raised as typed update events through RaiseUpdate, and self-paste requests are passed on
 * to the public OnSelfPasteAction delegate. Select and update results flow the other way: they
 * replace the current selection, and each selection assignment builds a new SelectedObject wrapper
 * and refreshes the control. Dispose unsubscribes from the control's events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using VeldaBex.Concert.SEMObjects;
using System.Runtime.CompilerServices;

namespace VeldaBex.Concert.SEMObjectEditing
{
    /// <summary>
    /// The <see cref="EditorTriggerAndResultAdapter{T, TCondition}"/> adapts the editor control to
    /// <see cref="IObjectTrigger{T}"/> and <see cref="IObjectResultHandler{T, TCondition}"/>.
    /// </summary>
    /// <typeparam name="T">The type of the object.</typeparam>
    /// <typeparam name="TCondition">The type of the condition.</typeparam>
    public class EditorTriggerAndResultAdapter<T, TCondition> : 
        TriggerAndResultAdapter<T, TCondition, GenericEditorControlBase>, IDisposable
        where T : SEMObjectBase
        where TCondition : class
    {                
        /// <summary>
        /// Receives the control's self-paste requests through FireSelfPaste; while it is null,
        /// those requests are ignored.
        /// </summary>
        public Action<IEnumerable<SEMObjectBase>> OnSelfPasteAction;

        public EditorTriggerAndResultAdapter(GenericEditorControlBase adaptSource) :
            base(adaptSource)
        {
            // Subscribing here ties the control's events to this instance until Dispose detaches
            // them.
            AttachEvents();
        }

        public EditorTriggerAndResultAdapter(IAdapter<GenericEditorControlBase> adapter) 
            : base(adapter)
        {
            AttachEvents();
        }

        /// <summary>
        /// Handles the create result.
        /// </summary>
        /// <param name="createResult">The create result.</param>
        public override void HandleCreateResult(CreateHandleResult<T> createResult)
        {
        }

        /// <summary>
        /// Handles the delete result.
        /// </summary>
        /// <param name="deleteResult">The delete result.</param>
        public override void HandleDeleteResult(DeleteHandleResult<T> deleteResult)
        {
        }

        /// <summary>
        /// Handles the query result.
        /// </summary>
        /// <param name="queryResult">The query result.</param>
        public override void HandleQueryResult(QueryHandleResult<T> queryResult)
        {
        }

        /// <summary>
        /// Handles the update result.
        /// </summary>
        /// <param name="updateResult">The update result.</param>
        public override void HandleUpdateResult(UpdateHandleResult<T> updateResult)
        {
            // The getter returns a fresh array from ToArray, so the in-place replacements below
            // only take effect through the final assignment to SelectedItems.
            T[] selectedItems = this.SelectedItems;
            if (selectedItems == null || !selectedItems.Any())
            {
                return;
            }

            if (updateResult.UpdateItems == null || !updateResult.UpdateItems.Any())
            {
                return;
            }

            // Swaps each selected entry for the updated instance it equals and keeps its position.
            // For example, selection [A, B] with an update containing B2, where B2.Equals(B),
            // becomes [A, B2]. Updated items that are not in the selection are ignored.
            foreach (T item in updateResult.UpdateItems)
            {
                for (int i = 0; i < selectedItems.Length; i++)
                {
                    T selectedItem = selectedItems[i];
                    if (item.Equals(selectedItem))
                    {
                        selectedItems[i] = item;
                    }
                }
            }

            // Runs even when nothing matched, so every non-empty update that finds a selection
            // refreshes the control.
            this.SelectedItems = selectedItems;
        }

        /// <summary>
        /// Handles the select result.
        /// </summary>
        /// <param name="selectResult">The select result.</param>
        public override void HandleSelectResult(SelectHandleResult<T> selectResult)
        {
            this.SelectedItems = selectResult.SelectedItems;
        }

        #region Events of the object


        void AttachEvents()
        {
            AdaptSource.OnObjectPropertyChanged += new Action<IEnumerable<SEMObjectBase>, string, object, bool>(AdaptSource_OnObjectPropertyChanged);
            AdaptSource.OnSelfPasteAction += new Action<IEnumerable<SEMObjectBase>>(FireSelfPaste);
        }

        void DetachEvents()
        {
            // Removal works with new delegate instances because delegates compare equal by target
            // and method.
            AdaptSource.OnObjectPropertyChanged -= new Action<IEnumerable<SEMObjectBase>, string, object, bool>(AdaptSource_OnObjectPropertyChanged);
            AdaptSource.OnSelfPasteAction -= new Action<IEnumerable<SEMObjectBase>>(FireSelfPaste);
        }

        void AdaptSource_OnObjectPropertyChanged(IEnumerable<SEMObjectBase> source, string propertyName, object value, bool isBatch)
        {
            // Cast<T> throws InvalidCastException if any reported object is not a T, so the
            // control must only report objects of this adapter's type.
            T[] items = source.Cast<T>().ToArray();
            UpdateEventArgs<T> args = new UpdateEventArgs<T>(items, propertyName, value, isBatch);
            this.RaiseUpdate(args);
        }

        void FireSelfPaste(IEnumerable<SEMObjectBase> source)
        {
            if (this.OnSelfPasteAction != null)
            {
                this.OnSelfPasteAction(source);
            }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            DetachEvents();
        }

        #endregion

        /// <summary>
        /// Holds the current selection; it is null until the first assignment, and while it is null
        /// the getter returns an empty array.
        /// </summary>
        SelectedObject obj;

        public override T[] SelectedItems
        {
            // Synchronized locks on this instance, so getter and setter calls from different
            // threads are serialized, including the control refresh in the setter.
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                if (obj != null)
                {
                    return obj.SelectedObjects.Cast<T>().ToArray();
                }
                else
                {
                    return new T[0];
                }
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                obj = new SelectedObject(value);
                AdaptSource.RefreshControl(obj);
            }
        }
    }
}
