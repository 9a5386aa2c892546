/*
 * Keeps a keyed list of items in two parallel ArrayLists. One is sorted by ordinal key comparison
 * so Exists can binary-search it; the other holds the keys in append order, so integer positions,
 * IndexOf, CopyTo and enumeration follow the order in which items were added. Add, AddRange and
 * Insert all go through AppendItem, and Remove, RemoveAt and Clear update both lists, with the
 * virtual Before/After hooks run around each change so subclasses can reject items or track
 * ownership. Add, AddRange, Insert, Remove, RemoveAt and Clear lock on the instance, which
 * SyncRoot also returns.
 */
using System;
using System.Collections;

namespace VeldaBex.Concert.StringManager
{
	public class BisearchStringCollection<T> : IList
		where T : class, IBisearchStringItem
	{
		/// <summary>
		/// Items sorted by key with string.CompareOrdinal; Exists relies on this order for its
		/// binary search.
		/// </summary>
		ArrayList list;
		/// <summary>
		/// Keys in the order their items were appended; integer indexes refer to positions here,
		/// not in list.
		/// </summary>
		ArrayList lstKey;

		public BisearchStringCollection()
		{
			list = new ArrayList();
			lstKey = new ArrayList();
		}

		public T this[int index]
		{
			get
			{
				// Maps an append-order position to its key, then finds the item in the sorted list
				// by that key; the out argument reuses index for the sorted position.
				string key = lstKey[index] as string;
				if (Exists(key, out index))
				{
					return list[index] as T;
				}

				return null;
			}
		}

		public T this[string key]
		{
			get
			{
				int idx;
				if (Exists(key, out idx))
				{
					return list[idx] as T;
				}

				return null;
			}
		}

		public virtual void Add(T item)
		{
			lock (this)
			{
				if (item == null)
				{
					throw new ArgumentNullException("item", SR.GetString(SR.BisearchCollection_AddNull));
				}
				AppendItem(item, list.Count);
			}
		}

		public virtual void AddRange(T[] items)
		{
			lock (this)
			{
				if (items == null)
				{
					throw new ArgumentNullException("items", SR.GetString(SR.BisearchCollection_AddNullArray));
				}

				foreach (var item in items)
				{
					AppendItem(item, list.Count);
				}
			}
		}

		public virtual void Insert(int index, T item)
		{
			lock (this)
			{
				if (item == null)
				{
					throw new ArgumentNullException("item", SR.GetString(SR.BisearchCollection_InsertNull));
				}
				AppendItem(item, list.Count);
			}
		}

		public virtual void Remove(T item)
		{
			lock (this)
			{
				// Subclasses override Contains to test the item's owner reference, so an item held
				// by another collection is ignored.
				if (Contains(item))
				{
					BeforeRemove(item);
					int index;
					if (Exists(item.Key, out index))
					{
						list.RemoveAt(index);
						lstKey.Remove(item.Key);
					}
					AfterRemove(item);
				}
			}
		}

		public virtual void RemoveAt(int index)
		{
			lock (this)
			{
				// An out-of-range index is ignored rather than throwing.
				if (index >= 0 && index < Count)
				{
					Remove(this[index]);
				}
			}
		}

		public virtual void Clear()
		{
			lock (this)
			{
				// Walks backwards so RemoveAt never shifts positions still to be visited, and each
				// item still gets both remove hooks.
				for (int index = list.Count - 1; index >= 0; index--)
				{
					T item = list[index] as T;
					BeforeRemove(item);
					list.RemoveAt(index);
					lstKey.Remove(item.Key);
					AfterRemove(item);
				}
			}
		}

		public virtual bool Contains(T item)
		{
			return list.Contains(item);
		}

		public virtual bool ContainsKey(string key)
		{
			return lstKey.Contains(key);
		}

		public virtual int IndexOf(T item)
		{
			if (Contains(item))
			{
				// Returns the append-order position, matching the integer indexer, not the item's
				// sorted position.
				return lstKey.IndexOf(item.Key);
			}
			return -1;
		}

		public virtual int IndexOfKey(string key)
		{
			return lstKey.IndexOf(key);
		}

		public virtual void CopyTo(T[] array, int index)
		{
			if (array == null)
			{
				throw new ArgumentNullException("array", SR.GetString(SR.BisearchCollection_CopyToNull));
			}

			// The array needs Count free slots starting at index; for example, Length 5, index 3
			// and Count 3 throws.
			if (index < 0 || array.Length - index < Count)
			{
				throw new ArgumentOutOfRangeException("index", index, SR.GetString(SR.BisearchCollection_CopyToInvalidIndex));
			}

			for (int i = 0; i < Count; i++)
			{
				array[index + i] = this[i];
			}
		}

		#region ICollection members

		public bool IsSynchronized { get { return true; } }
		public object SyncRoot { get { return this; } }

		public bool IsReadOnly { get { return false; } }
		public bool IsFixedSize { get { return false; } }
		public int Count { get { return list.Count; } }

		public IEnumerator GetEnumerator()
		{
			// Enumerates a snapshot array in append order, so changing the collection inside a
			// foreach does not disturb the loop.
			T[] items = new T[Count];
			CopyTo(items, 0);
			return items.GetEnumerator();
		}

		#endregion

		#region other

		/// <summary>
		/// Binary search over the sorted list. It returns true with the item's position, or false
		/// with the position where the key would be inserted to keep the order. For keys a, c, e
		/// and key d, both ends miss, mid 1 (c) moves left to 1, and the loop stops with right 2,
		/// so d belongs before e.
		/// </summary>
		protected bool Exists(string key, out int index)
		{
			bool isExists = false;
			if (list.Count < 1)
			{
				index = 0;
				return isExists;
			}
			if (list.Count < 2)
			{
				int result = string.CompareOrdinal(key, (list[0] as T).Key);
				if (result == 0)
				{
					index = 0;
					return true;
				}

				index = result < 0 ? 0 : 1;
				return isExists;
			}

			int left = 0;
			int right = list.Count - 1;
			int lr, rr;
			if ((lr = string.CompareOrdinal(key, (list[left] as T).Key)) == 0)
			{
				index = left;
				return true;
			}
			if ((rr = string.CompareOrdinal(key, (list[right] as T).Key)) == 0)
			{
				index = right;
				return true;
			}
			// If the key sorts before the first item or after the last, the insertion point is
			// known without searching.
			if (lr < 0)
			{
				index = left;
				return isExists;
			}
			if (rr > 0)
			{
				index = right + 1;
				return isExists;
			}

			int mid = 0;
			// Invariant: the key sorts strictly after list[left] and before list[right], so once
			// they are adjacent, right is the insertion point.
			while (right - left > 1)
			{
				mid = (left + right) / 2;
				var res = string.CompareOrdinal(key, (list[mid] as T).Key);
				if (res == 0)
				{
					isExists = true;
					break;
				}
				else if (res > 0)
				{
					left = mid;
				}
				else
				{
					right = mid;
				}
			}
			index = isExists ? mid : right;
			return isExists;
		}

		private void AppendItem(T item, int index)
		{
			// The hook runs before the duplicate check, so a subclass ownership error takes
			// precedence over the same-key error.
			this.BeforeAppend(item);

			int idx;
			if (Exists(item.Key, out idx))
			{
				throw new InvalidOperationException(SR.GetString(SR.BisearchCollection_SameKeyExists, item.Key));
			}

			// idx is the sorted insertion point from Exists; index was Count before this insert,
			// so the key is appended to the end of lstKey.
			list.Insert(idx, item);
			lstKey.Insert(index, item.Key);

			AfterAppend(item);
		}

		#endregion

		#region internal method

		/// <summary>
		/// Must be called while the item still reports its old key, which locates its entries. The
		/// key in lstKey is replaced in place, and the item is removed from the sorted list and
		/// then reinserted where newKey sorts.
		/// </summary>
		internal void Rename(IBisearchStringItem item, string newKey)
		{
			int index = lstKey.IndexOf(item.Key);
			lstKey[index] = newKey;

			this.Exists(item.Key, out index);
			list.RemoveAt(index);

			this.Exists(newKey, out index);
			list.Insert(index, item);
		}

		#endregion

		#region IList 成员

		object IList.this[int index]
		{
			get { return this[index]; }
			set { throw new NotSupportedException(); }
		}

		int IList.Add(object value)
		{
			// Convert.ChangeType needs the value to be a T or convertible to one; the returned
			// value is the append-order position just filled.
			Add((T)Convert.ChangeType(value, typeof(T)));
			return Count - 1;
		}

		void IList.Insert(int index, object value)
		{
			Insert(index, (T)Convert.ChangeType(value, typeof(T)));
		}

		void IList.Remove(object value)
		{
			Remove(value as T);
		}

		bool IList.Contains(object value)
		{
			return Contains(value as T);
		}

		int IList.IndexOf(object value)
		{
			return IndexOf(value as T);
		}

		#endregion

		#region ICollection 成员


		void ICollection.CopyTo(Array array, int index)
		{
			T[] items = new T[Count];
			this.CopyTo(items, 0);
			Array.Copy(items, 0, array, index, items.Length);
		}

		#endregion

		#region protected method

		protected virtual void BeforeAppend(T item) { }
		protected virtual void AfterAppend(T item) { }
		protected virtual void BeforeRemove(T item) { }
		protected virtual void AfterRemove(T item) { }

		#endregion
	}
}
