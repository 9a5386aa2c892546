/*
 * Holds the items of one StringSection sorted by name, and keeps each item's Collection reference
 * in step with membership, so an item belongs to at most one collection.
 */
using System;


namespace VeldaBex.Concert.StringManager
{
	public class StringItemCollection : BisearchStringCollection<StringItem>
	{
		private StringSection section;

		internal StringItemCollection(StringSection section)
		{
			this.section = section;
		}

		internal StringSection Section { get { return this.section; } }

		internal StringManager Manager { get { return this.section.Manager; } }

		protected override void BeforeAppend(StringItem item)
		{
			if (item.Collection == this)
			{
				throw new ArgumentException(SR.GetString(SR.BisearchCollection_AddExists), "item");
			}

			if (item.Collection != null)
			{
				throw new ArgumentException(SR.GetString(SR.BisearchCollection_AddCollected), "item");
			}
		}

		protected override void AfterAppend(StringItem item)
		{
			item.Collection = this;
		}

		protected override void AfterRemove(StringItem item)
		{
			item.Collection = null;
		}

		public override bool Contains(StringItem item)
		{
			// Membership is decided by the back-reference, without scanning the lists.
			return item != null && item.Collection == this;
		}
	}
}
