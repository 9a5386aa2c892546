/*
 * Holds child sections sorted by name. The collection is owned either by a StringSection or by the
 * StringManager itself, and it keeps each section's Collection reference in step with membership,
 * so a section sits in at most one collection.
 */
using System;

namespace VeldaBex.Concert.StringManager
{
	public class StringSectionCollection : BisearchStringCollection<StringSection>
	{
		private StringSection owner;
		private StringManager manager;


		internal StringSectionCollection(StringSection owner)
			: this()
		{
			this.owner = owner;
		}

		internal StringSectionCollection(StringManager manager)
			: this()
		{
			this.manager = manager;
		}

		private StringSectionCollection()
		{
		}

		internal StringSection Owner { get { return this.owner; } }

		/// <summary>
		/// A manager-owned collection answers directly; a section-owned one asks its owner, which
		/// walks up the tree and gives null when the top section is detached.
		/// </summary>
		internal StringManager Manager { get { return this.manager ?? this.owner.Manager; } }

		protected override void BeforeAppend(StringSection item)
		{
			// Runs before the duplicate-key check, so adding a section already here, or one held
			// by another collection, throws ArgumentException before either list changes.
			if (item.Collection == this)
			{
				throw new ArgumentException(SR.GetString(SR.BisearchCollection_AddExists), "item");
			}

			if (item.Collection != null)
			{
				throw new ArgumentException(SR.GetString(SR.BisearchCollection_AddCollected), "item");
			}
		}

		protected override void AfterAppend(StringSection item)
		{
			item.Collection = this;
		}

		protected override void AfterRemove(StringSection item)
		{
			item.Collection = null;
		}

		public override bool Contains(StringSection item)
		{
			return item != null && item.Collection == this;
		}
	}
}
