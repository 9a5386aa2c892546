using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;

namespace VeldaBex.Concert.SEMObjects
{
    public delegate void ComponentsChangeEventHandler(object sender, ComponentsChangeEventArgs e);
    public delegate void ComponentsEventHandler(object sender, ComponentsEventArgs e);

    /// <summary>
    /// Extends the designer change service with batch notifications over many components at once.
    /// </summary>
    public interface ISEMObjectChangeService : IComponentChangeService
    {
        /// <summary>
        /// Batch-edit mode, exposed by IsBatchEdit. It is separate from BeginUpdate and EndUpdate,
        /// which govern ChangeDisabled.
        /// </summary>
        void StartBatchUpdate();

        void FinishBatchUpdate();

        bool IsBatchEdit { get; }

        void BeginUpdate();

        void EndUpdate();

        bool ChangeDisabled { get; }  

        /// <summary>
        /// Occurs when a component is changing..
        /// </summary>
        event ComponentsChangeEventHandler ComponentsChanging;

        /// <summary>
        /// Occurs when a component has changed.
        /// </summary>
        event ComponentsChangeEventHandler ComponentsChanged;

        /// <summary>
        /// Occurs when a component has been added.
        /// </summary>
        event ComponentsEventHandler ComponentsAdded;

        /// <summary>
        /// Occurs when a component is adding.
        /// </summary>
        event ComponentsEventHandler ComponentsAdding;

        /// <summary>
        /// Occurs when a component has been removed.
        /// </summary>
        event ComponentsEventHandler ComponentsRemoved;

        /// <summary>
        /// Occurs when a component is removing.
        /// </summary>
        event ComponentsEventHandler ComponentsRemoving;

        /// <summary>
        /// Use this method to notify a service that a component has been added.
        /// </summary>
        /// <param name="component">Added component.</param>
        void OnComponentAdded(IComponent component);

        /// <summary>
        /// Use this method to notify a service that a component is adding.
        /// </summary>
        /// <param name="component">Adding component.</param>
        void OnComponentAdding(IComponent component);

        /// <summary>
        /// Use this method to notify a service that a component has been changed.
        /// </summary>
        /// <param name="component">Changed component.</param>
        /// <param name="oldName">Old name.</param>
        /// <param name="newName">New name.</param>
        void OnComponentRename(IComponent component, string oldName, string newName);

        /// <summary>
        /// Use this method to notify a service that a component has been removed.
        /// </summary>
        /// <param name="component">Removed component.</param>
        void OnComponentRemoved(IComponent component);

        /// <summary>
        /// Use this method to notify a service that a component has been removing.
        /// </summary>
        /// <param name="component">Removing compoonent.</param>
        void OnComponentRemoving(IComponent component);

        /// <summary>
        /// Batch forms of the single-component notifications; one call covers the whole set.
        /// </summary>
        void OnComponentsChanging(IEnumerable components, MemberDescriptor member);

        void OnComponentsChanged(IEnumerable components, MemberDescriptor member, object newValue);

        /// <summary>
        /// For a change given as a factor rather than a fixed new value; named apart so a plain
        /// double or int new value reaches the object overload.
        /// </summary>
        void OnComponentsChangedDelta(IEnumerable components, MemberDescriptor member, double changeFactor);

        /// <summary>
        /// newValues pairs with components, one value for each.
        /// </summary>
        void OnComponentsChanged(IEnumerable components, MemberDescriptor member, IEnumerable newValues);

        void OnComponentsAdded(IEnumerable components);

        void OnComponentsAdding(IEnumerable components);

        void OnComponentsRemoved(IEnumerable components);

        void OnComponentsRemoving(IEnumerable components);
    }
}
