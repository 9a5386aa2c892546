using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using VeldaBex.Concert.SEMObjectManagement.FilterManager;

namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
	#region FilterToolItemCollection

	/// <summary>
	/// Provides collection of <see cref="FilterToolItem"/>
	/// </summary>
	public class FilterToolItemCollection : IList
	{
		private ToolStripItemCollection list;
		private FilterToolButton owner;
		private ToolStripItem after,before;
		private ToolStripMenuItem overflowItem;
		private int capacity;
		
		#region CTOR

		internal FilterToolItemCollection(FilterToolButton owner,ToolStripItem after,ToolStripItem before)
		{
			if(owner == null)
				throw new ArgumentNullException("owner","owner cannot be null.");
			// Each button can own only one collection. A non-null CustomFilters means the button
			// is already taken.
			if(owner.CustomFilters != null)
				throw new ArgumentException("owner has been related to another collection.","owner");
			this.after = after;
			this.before = before;
			this.owner = owner;
			this.list = owner.DropDownItems;
			this.overflowItem = new ToolStripMenuItem();
			this.overflowItem.Visible = false;
			this.overflowItem.Text = "Other filters...";
			// The overflow item is placed immediately before "before", and NextIndex relies on
			// this position.
			this.list.Insert(this.before == null ? this.list.Count : this.list.IndexOf(this.before),overflowItem);
		}

		#endregion

		#region Public Methods

        /// <summary>
        /// Gets the item of specified index.
        /// </summary>
		public FilterToolItem this[int index]
		{
			get 
			{
				if(index < 0 || index >= this.Count)
					throw new ArgumentOutOfRangeException("index",index,"Index is out of range.");
				// A capacity of 0 means there is no limit, so every item is on the first level.
				// Otherwise indexes at or above Capacity map into the overflow submenu. With
				// Capacity 5, index 7 is overflow item 2.
				if(this.capacity <= 0 || index < this.capacity)
					return (FilterToolItem)list[StartIndex + index];
				return (FilterToolItem)overflowItem.DropDownItems[index - capacity];
			}
		}

        /// <summary>
        /// Adds the new item with specified text and filter value.
        /// </summary>
		public FilterToolItem Add(string text,string value)
		{
            FilterToolItem item = new FilterToolItem(text, value);
			this.Add(item);
            return item;
		}

        /// <summary>
        /// Adds the new <see cref="FilterToolItem"/>.
        /// </summary>
		public void Add(FilterToolItem item)
		{
			this.InsertItemCore(this.Count,item);
			this.OnCountChanged(EventArgs.Empty);
		}

        /// <summary>
        /// Adds the specified new items.
        /// </summary>
		public void AddRange(FilterToolItem[] items)
		{
			if(items == null)
				throw new ArgumentNullException("items","items cannot be null.");
			foreach(FilterToolItem item in items)
				this.InsertItemCore(this.Count,item);
			// CountChanged is raised once for the whole batch, and not at all for an empty array.
			if(items.Length > 0)
				this.OnCountChanged(EventArgs.Empty);
		}

        /// <summary>
        /// Inserts the specified <see cref="FilterToolItem"/> at specified index.
        /// </summary>
		public void Insert(int index,FilterToolItem item)
		{
			if(index < 0 || index > this.Count)
				throw new ArgumentOutOfRangeException("index",index,"index is out of range.");
			if(item == null)
				throw new ArgumentNullException("item","item cannot be null");
			this.InsertItemCore(index,item);
			this.OnCountChanged(EventArgs.Empty);
		}

        /// <summary>
        /// Removes the specified <see cref="FilterToolItem"/>.
        /// </summary>
		public void Remove(FilterToolItem item)
		{
			this.RemoveItemCore(item);
			this.OnCountChanged(EventArgs.Empty);
		}

        /// <summary>
        /// Removes the <see cref="FilterToolItem"/> in specified index.
        /// </summary>
		public void RemoveAt(int index)
		{
			this.RemoveItemCore(this[index]);
			this.OnCountChanged(EventArgs.Empty);
		}

        /// <summary>
        /// Removes all contained <see cref="FilterToolItem"/>.
        /// </summary>
		public void Clear()
		{
			// Each removal can pull an item up from the overflow, so index 0 always stays valid
			// until Count reaches 0.
			while(this.Count > 0)
			{
				this.RemoveItemCore(this[0]);
			}
			// CountChanged is raised once, even when the collection was already empty.
			this.OnCountChanged(EventArgs.Empty);
		}

        /// <summary>
        /// Returns true if the collection contains specified item.
        /// </summary>
		public bool Contains(FilterToolItem item)
		{
			return this.IndexOf(item) >= 0;
		}
		
        /// <summary>
        /// Returns index of specified item.
        /// </summary>
		public int IndexOf(FilterToolItem item)
		{
			for(int i = StartIndex;i < NextIndex;i++)
				if(this.list[i].Equals(item))
					return i - StartIndex;
			int overflowIndex = overflowItem.DropDownItems.IndexOf(item);
			if(overflowIndex < 0)
				return -1;
			// Overflow positions come after the first level. Counting them from Capacity is
			// correct only while the first level is full whenever the overflow holds items.
			return overflowIndex + capacity;
		}

        /// <summary>
        /// Copies all <see cref="FilterToolItem"/> to an array, starting at a particular array index.
        /// </summary>
		public void CopyTo(FilterToolItem[] array,int index)
		{
			if(array == null)
				throw new ArgumentNullException("array","array is null.");
			// An empty array accepts index 0, so copying an empty collection succeeds.
			if(index < 0 || (array.Length > 0 && index >= array.Length))
				throw new ArgumentOutOfRangeException("index",index,"index is out of range.");
			if(array.Length - index < this.Count)
				throw new ArgumentException("array","array is not large enough");
			for(int i = 0;i < this.Count;i++)
				array[index + i] = this[i];
		}

        /// <summary>
        /// Gets an enumerator that can iterate through the collection.
        /// </summary>
		public IEnumerator GetEnumerator()
		{
			return new Enumerator(this);
		}

        /// <summary>
        /// Converts the item collection to an array.
        /// </summary>
		public ReportFilter[] ToArray()
		{
			// Each filter copies the item's Text as its Name and its Value, giving a snapshot that
			// does not track later edits.
			ReportFilter[] array = new ReportFilter[this.Count];
			for(int i = 0,count = this.Count;i < count;i++)
			{
				ReportFilter filter = new ReportFilter();
				array[i] = filter;
				FilterToolItem item = this[i];
				filter.Name = item.Text;
				filter.Value = item.Value;
			}
			return array;
		}

		#endregion

		#region Protected Methods

        /// <summary>
        /// Inserts the specified <see cref="FilterToolItem"/> at specified index.
        /// </summary>
		protected virtual void InsertItemCore(int index,FilterToolItem item)
		{
			if(item == null)
				throw new ArgumentNullException("item","item cannot be null.");
			// An item belongs to at most one collection at a time. Its Collection back-reference
			// is set on insert and cleared on removal.
			if(item.Collection == this)
				throw new ArgumentException("item has been in collection.","item");
			if(item.Collection != null)
				throw new ArgumentException("item has been in another collection.","item");
			if(this.Capacity > 0)
			{
				// An index equal to Capacity or more goes straight into the overflow submenu at
				// the matching offset. The early return skips the rebalance below, because the
				// first level is unchanged.
				if(index < this.Capacity)
				{
					this.list.Insert(index + StartIndex,item);
					item.Collection = this;
				}
				else
				{
					this.overflowItem.DropDownItems.Insert(index - Capacity,item);
					this.overflowItem.Visible = true;
					item.Collection = this;
					return;
				}
			}
			else
			{
				// Without a capacity, every item goes on the first level at the requested index.
				this.list.Insert(index + StartIndex,item);
				item.Collection = this;
			}
			// After an insert into the first level pushes it past Capacity, the last first-level
			// item moves to the head of the overflow submenu, so order is kept. With Capacity 3
			// and items A,B,C, inserting X at 0 gives X,A,B on the first level and C first in
			// "Other filters...".
			if(this.Capacity > 0 && this.NextIndex - StartIndex > this.Capacity)
			{
				ToolStripItem current = this.list[this.NextIndex - 1];
				this.list.Remove(current);
				this.overflowItem.DropDownItems.Insert(0,current);
				this.overflowItem.Visible = true;
			}
		}

        /// <summary>
        /// Removes the specified <see cref="FilterToolItem"/>.
        /// </summary>
		protected virtual void RemoveItemCore(FilterToolItem item)
		{
			if(item.Collection != this)
				throw new ArgumentException("Item is not in collection.","item");
			// Items in the overflow never affect the first level, so no refill is needed here. The
			// SelectedFilter check below runs only for first-level items.
			if(this.Capacity > 0 && this.overflowItem.DropDownItems.Contains(item))
			{
				this.overflowItem.DropDownItems.Remove(item);
				item.Collection = null;
				this.overflowItem.Visible = this.overflowItem.DropDownItems.Count > 0;
				return;
			}
			if(this.list.Contains(item))
			{
				this.list.Remove(item);
				item.Collection = null;
			}
			// Clears the owner's selection when the removed item was selected, so the button does
			// not keep pointing to a detached item.
			if(this.Owner.SelectedFilter == item)
				this.Owner.SelectedFilter = null;
			// Refills the first level from the front of the overflow submenu. One removal frees at
			// most one slot, so one item is enough.
			if(this.NextIndex - StartIndex < this.Capacity && this.overflowItem.DropDownItems.Count > 0)
			{
				ToolStripItem current = this.overflowItem.DropDownItems[0];
				this.overflowItem.DropDownItems.Remove(current);
				this.list.Insert(this.NextIndex,current);
				this.overflowItem.Visible = this.overflowItem.DropDownItems.Count > 0;
			}
		}

		#endregion

		#region Private Methods

        /// <summary>
        /// Gets the index of first collection in <see cref="list"/>.
        /// </summary>
		protected virtual int StartIndex
		{
			get
			{
				if(this.after == null)
					return 0;
				// First-level items begin right after "after". If "after" is gone from the list,
				// IndexOf gives -1 and this gives 0.
				return this.list.IndexOf(this.after) + 1;
			}
		}

        /// <summary>
        /// Gets the index next the last collection in <see cref="list"/>.
        /// </summary>
		protected virtual int NextIndex
		{
			get
			{
				// With no "before" item, the overflow item was appended at the end of the list, so
				// the last list entry is the overflow item.
				if(this.before == null)
					return this.list.Count - 1;
				// The overflow item sits just before "before" from the constructor onward, so its
				// index marks the end of the first-level items. This assumes nothing else is
				// inserted between them.
				return this.list.IndexOf(this.overflowItem);
			}
		}

		#endregion

		#region Public properties

        /// <summary>
        /// Gets the <see cref="FilterToolButton"/> who owns the collection.
        /// </summary>
		[Browsable(false)]
		public FilterToolButton Owner
		{
			get { return this.owner; }
		}
		
        /// <summary>
        /// Gets the number of items contained in the collection.
        /// </summary>
		[Browsable(false)]
		public int Count
		{
			get 
			{
				// The first-level span between StartIndex and NextIndex plus the overflow entries.
				return this.NextIndex - this.StartIndex
					+ this.overflowItem.DropDownItems.Count;
			}
		}

        /// <summary>
        /// Gets or sets the capacity of first-level <see cref="FilterToolItem"/>.
        /// </summary>
		[Description("Indicates the capacity of the first level.")]
		[Category("Appearance")]
		[DefaultValue(0)]
		public int Capacity
		{
			get { return this.capacity; }
			set 
			{
				// Negative values are stored as 0, which means unlimited.
				int newValue = Math.Max(value,0);
				if(this.capacity != newValue)
				{
					int oldVal = this.capacity;
					this.capacity = newValue;
					if(newValue > oldVal || newValue == 0)
					{
						if(this.overflowItem.DropDownItems.Count > 0)
						{
							// Inserting an item into another ToolStripItemCollection takes it out
							// of its old one, so each pass shrinks the overflow list by one and
							// the loop ends.
							while((this.capacity == 0 || this.NextIndex - this.StartIndex < this.capacity) &&
								(this.overflowItem.DropDownItems.Count > 0))
							{
								ToolStripItem current = this.overflowItem.DropDownItems[0];
								this.list.Insert(this.NextIndex,current);
							}
							this.overflowItem.Visible = this.overflowItem.DropDownItems.Count > 0;
						}
					}
					else if(this.NextIndex - this.StartIndex > this.capacity)
					{
						// Items leave from the end of the first level and go to the front of the
						// overflow submenu one at a time, so the overall order is unchanged.
						while(this.NextIndex - this.StartIndex > this.capacity)
						{
							ToolStripItem current = this.list[this.NextIndex - 1];
							this.list.Remove(current);
							this.overflowItem.DropDownItems.Insert(0,current);
						}
						// This branch runs only when items were actually moved, so the submenu is
						// never empty here.
						this.overflowItem.Visible = true;
					}
					this.OnCapacityChanged(EventArgs.Empty);
				}
			}
		}

        /// <summary>
        /// Event raised when the <see cref="Capacity"/> is changed.
        /// </summary>
		[Description("Event raised when the Capacity property is changed.")]
		[Category("Property Changed")]
		public event EventHandler CapacityChanged
		{
			add
			{
				// Each event has its own lock object, so add and remove on different events do not
				// block each other.
				lock(this.ek_CapacityChanged)
				{
					this.eh_CapacityChanged += value;
				}
			}
			remove
			{
				lock(this.ek_CapacityChanged)
				{
					this.eh_CapacityChanged -= value;
				}
			}
		}
		private EventHandler eh_CapacityChanged;
		private object ek_CapacityChanged = new object();

        /// <summary>
        /// Raises the <see cref="CapacityChanged"/> event.
        /// </summary>
		protected virtual void OnCapacityChanged(EventArgs e)
		{
			EventHandler h = this.eh_CapacityChanged;
			if(h != null)
				h(this,e);
		}

        /// <summary>
        /// Gets or sets the display text of overflow item.
        /// </summary>
		[Category("Appearance")]
		[Description("Indicates the display text of overflow item.")]
		[DefaultValue("Other filters...")]
		public string OverflowText
		{
			get { return this.overflowItem.Text; }
			set 
			{
				string text = value ?? string.Empty;
				if(this.overflowItem.Text != text)
				{
					this.overflowItem.Text = text;
					this.OnOverflowTextChanged(EventArgs.Empty);
				}
			}
		}

        /// <summary>
        /// Event raised when the <see cref="OverflowText"/> is changed.
        /// </summary>
		[Description("Event raised when the OverflowText property is changed.")]
		[Category("Property Changed")]
		public event EventHandler OverflowTextChanged
		{
			add
			{
				lock(this.ek_OverflowTextChanged)
				{
					this.eh_OverflowTextChanged += value;
				}
			}
			remove
			{
				lock(this.ek_OverflowTextChanged)
				{
					this.eh_OverflowTextChanged -= value;
				}
			}
		}
		private EventHandler eh_OverflowTextChanged;
		private object ek_OverflowTextChanged = new object();

        /// <summary>
        /// Raises the <see cref="OverflowTextChanged"/> event.
        /// </summary>
		protected virtual void OnOverflowTextChanged(EventArgs e)
		{
			EventHandler h = this.eh_OverflowTextChanged;
			if(h != null)
				h(this,e);
		}
		#endregion

        /// <summary>
        /// Event raised when the <see cref="Count"/> is changed.
        /// </summary>
		[Category("Property Changed")]
		[Description("Event raised when the Count property is changed.")]
		public event EventHandler CountChanged
		{
			add
			{
				lock(this.ek_CountChanged)
				{
					this.eh_CountChanged += value;
				}
			}
			remove
			{
				lock(this.ek_CountChanged)
				{
					this.eh_CountChanged -= value;
				}
			}
		}
		private EventHandler eh_CountChanged;
		private object ek_CountChanged = new object();
        
        /// <summary>
        /// Raises the <see cref="CountChanged"/> event.
        /// </summary>
		protected virtual void OnCountChanged(EventArgs e)
		{
			EventHandler h = this.eh_CountChanged;
			if(h != null)
				h(this,e);
		}

		#region IList members and Provide Enumerator

		object IList.this[int index]
		{
			get 
			{
				return this[index];
			}
			set
			{
				throw new InvalidOperationException("Items in FilterItemCollection cannot be set by indexer.");
			}
		}

		int IList.Add(object item)
		{
			this.Add((FilterToolItem)Convert.ChangeType(item,typeof(FilterToolItem)));
			// This assumes the item was appended last, which matches Add inserting at Count.
			return this.Count - 1;
		}

		void IList.Insert(int index, object item)
		{
			this.Insert(index,(FilterToolItem)Convert.ChangeType(item,typeof(FilterToolItem)));
		}

		void IList.Remove(object item)
		{
			this.Remove((FilterToolItem)Convert.ChangeType(item,typeof(FilterToolItem)));
		}

		bool IList.IsFixedSize
		{
			get { return false; }
		}

		bool IList.IsReadOnly
		{
			get { return false; }
		}

		bool IList.Contains(object item)
		{
			return this.Contains(item as FilterToolItem);
		}

		int IList.IndexOf(object item)
		{
			return this.IndexOf(item as FilterToolItem);
		}

		object ICollection.SyncRoot
		{
			// No synchronization object is offered.
			get { return null; }
		}

		bool ICollection.IsSynchronized
		{
			get { return false; }
		}

		void ICollection.CopyTo(Array array,int index)
		{
			// The array must already be a FilterToolItem[] for the conversion to succeed.
			this.CopyTo((FilterToolItem[])Convert.ChangeType(array,typeof(FilterToolItem[])),index);
		}

		private class Enumerator : System.Collections.IEnumerator 
		{
			private bool invalid;
			private int currentIndex;
			private System.Collections.ArrayList list;
			public Enumerator(FilterToolItemCollection owner)
			{
				this.currentIndex = -1;
				this.invalid = false;
				owner.CountChanged += new EventHandler(owner_CountChanged);
				// The enumerator walks a snapshot. Any later CountChanged makes Current throw. The
				// handler stays subscribed, so the collection keeps a reference to the enumerator.
				FilterToolItem[] array = new FilterToolItem[owner.Count];
				owner.CopyTo(array,0);
				this.list = new System.Collections.ArrayList(array);
			}

			private void owner_CountChanged(object sender, EventArgs e)
			{
				this.invalid = true;
			}

			#region Implementation of IEnumerator

			public object Current
			{
				get 
				{
					// MoveNext still advances after invalidation, and only Current reports the
					// change.
					if(this.invalid)
						throw new InvalidOperationException("Collection has been changed.");
					return this.list[this.currentIndex];
				}
			}

			public void Reset()
			{
				this.currentIndex = -1;
			}

			public bool MoveNext()
			{
				this.currentIndex ++;
				return this.currentIndex < this.list.Count;
			}
			#endregion
		}
		#endregion
	}
	#endregion
}
