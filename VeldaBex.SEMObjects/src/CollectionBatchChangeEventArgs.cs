/*
 * Event data for a change that affects many collection elements at once. It carries the kind of
 * change and the affected elements, which SEMObjectBase passes on to the change and management
 * services.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace VeldaBex.SEMObjects
{
    /// <summary>
    /// Stands for when collection batch changes.
    /// </summary>
    public class CollectionBatchChangeEventArgs
    {
        public CollectionBatchChangeEventArgs(CollectionChangeAction action, IEnumerable elements)
        {
            this.Action = action;
            this.Elements = elements;
        }

        public virtual CollectionChangeAction Action { get; protected set; }

        public virtual IEnumerable Elements { get; protected set; }
    }
}
