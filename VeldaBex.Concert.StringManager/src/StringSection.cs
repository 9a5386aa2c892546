/*
 * Represents a named node in the string tree, holding its own StringItemCollection and a child
 * StringSectionCollection, both created with this section as owner. Parent and Manager come from
 * the collection the section sits in, which sets and clears the Collection reference, and renames
 * go through that collection to keep its sorted order. The binary layout is the name, the item
 * count, the section count, then every item and every child section, read back in the same order.
 */
using System;
using System.IO;

namespace VeldaBex.Concert.StringManager
{
	public class StringSection : IBisearchStringItem, ILocalizable, ISectionOwner
	{
		const string ElementName = "Section";

		private StringItemCollection items;
		private StringSectionCollection sections;
		private string name;

		public StringSection()
			: this(null)
		{
		}

		public StringSection(string name)
		{
			this.name = name ?? string.Empty;
			this.items = new StringItemCollection(this);
			this.sections = new StringSectionCollection(this);
		}

		internal StringSectionCollection Collection { get; set; }

		public StringSection Parent
		{
			get
			{
				var collection = Collection;
				if (collection != null)
				{
					// The owner is null for a top-level section held by the manager, so Parent is
					// null there.
					return collection.Owner;
				}
				return null;
			}
		}

		public StringManager Manager
		{
			get
			{
				var collection = Collection;
				if (collection != null)
				{
					return collection.Manager;
				}
				return null;
			}
		}

		public string Name
		{
			get { return this.name; }
			set
			{
				value = value ?? string.Empty;
				if (this.name != value)
				{
					var collection = Collection;
					if (collection != null)
					{
						if (collection.ContainsKey(value))
						{
							throw new InvalidOperationException(SR.GetString(SR.BisearchItem_SameKeyExists));
						}

						// Rename must run while Name still returns the old key, which locates this
						// section in the collection.
						collection.Rename(this, value);
					}

					this.name = value;
				}
			}
		}

		public StringItemCollection Items
		{
			get { return this.items; }
		}

		public StringSectionCollection Sections
		{
			get { return this.sections; }
		}

		public override string ToString()
		{
			return Name;
		}

		public StringSection Clone()
		{
			return Clone(false);
		}

		/// <summary>
		/// A shallow clone copies only the name, while a deep clone also copies every item and,
		/// recursively, every child section; the copy is detached either way.
		/// </summary>
		public StringSection Clone(bool deepClone)
		{
			var section = new StringSection(this.Name);
			if (deepClone)
			{
				foreach (StringItem item in this.Items)
				{
					section.Items.Add(item.Clone());
				}

				foreach (StringSection sub in this.Sections)
				{
					section.Sections.Add(sub.Clone(true));
				}
			}
			return section;
		}

		#region ILocalizable 成员

		void ILocalizable.Load(Stream stream)
		{
			this.Name = stream.ReadString();
			var itemCount = stream.ReadInt32();
			var sectionCount = stream.ReadInt32();
			// Clearing runs the remove hooks, so the old children lose their Collection reference.
			this.Items.Clear();
			this.Sections.Clear();

			for (int index = 0; index < itemCount; index++)
			{
				var item = new StringItem();
				// Added before loading, so the item can reach the manager for progress and its
				// loaded name is placed in sorted order through Rename.
				this.Items.Add(item);
				((ILocalizable)item).Load(stream);
			}

			for (int index = 0; index < sectionCount; index++)
			{
				var section = new StringSection();
				this.Sections.Add(section);
				((ILocalizable)section).Load(stream);
			}

			var mgr = Manager;
			if (mgr != null)
			{
				// Reported once the section's whole subtree has been read.
				mgr.UpdateLoadProgress(stream);
			}
		}

		void ILocalizable.Save(Stream stream)
		{
			stream.WriteString(this.Name);
			stream.WriteInt32(this.Items.Count);
			stream.WriteInt32(this.Sections.Count);

			foreach (ILocalizable item in Items)
			{
				item.Save(stream);
			}

			foreach (ILocalizable subSection in this.Sections)
			{
				subSection.Save(stream);
			}
		}

		#endregion

		#region serialization

		public static StringSection FromStream(Stream stream)
		{
			StringSection section = new StringSection();
			((ILocalizable)section).Load(stream);
			return section;
		}

		#endregion

		#region IBisearchStringItem 成员

		string IBisearchStringItem.Key
		{
			get { return this.Name; }
		}

		#endregion
	}
}
