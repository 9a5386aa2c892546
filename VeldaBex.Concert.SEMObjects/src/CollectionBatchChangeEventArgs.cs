using System;
using System.ComponentModel;

namespace VeldaBex.Concert.SEMObjects {
	public delegate void CollectionBatchChangeEventHandler(object sender, CollectionBatchChangeEventArgs e);

	#region class CollectionBatchChangeEventArgs

	/// <summary>
	/// Provides data for the SEMObjectCollection&lt;SEMObjectType&gt;.BatchChanged event.
	/// </summary>
	public class CollectionBatchChangeEventArgs {
		/// <summary>
		/// Elements holds every item changed in one batch, so a single event stands for the whole
		/// change.
		/// </summary>
		public CollectionBatchChangeEventArgs(CollectionChangeAction action,
		  System.Collections.IEnumerable elements) {
			this.Action = action;
			this.Elements = elements;
		}

        /// <summary>Specifies how the collection changed.</summary>
        public virtual CollectionChangeAction Action {
			get;
			protected set;
		}

        /// <summary>Gets the elements which form the cause of the CollectionChangedEvent.</summary>
        /// <value>The elements which changed</value>
        public virtual System.Collections.IEnumerable Elements {
			get;
			protected set;
		}
	}
	#endregion

}
