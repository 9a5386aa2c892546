/*
 * Represents one named string value that can belong to a single StringItemCollection, which sets
 * and clears the Collection back-reference. Section and Manager are reached through that
 * collection, and renaming goes through it so its sorted order stays correct. Saving writes the
 * name and then the value; loading reads them in the same order and reports progress to the
 * manager when the item is attached.
 */
using System;
using System.IO;

namespace VeldaBex.Concert.StringManager
{
	public class StringItem : IBisearchStringItem, ILocalizable
	{
		const string ElementName = "Data";

		private string name;
		private string value;

		public StringItem()
			: this(null, null)
		{
		}

		public StringItem(string name)
			: this(name, null)
		{
		}

		public StringItem(string name, string value)
		{
			this.name = name ?? string.Empty;
			this.value = value ?? string.Empty;
		}

		internal StringItemCollection Collection { get; set; }

		public StringSection Section
		{
			get
			{
				var collection = Collection;
				if (collection != null)
				{
					return collection.Section;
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
						// Renaming to a name already used in the same collection throws; a
						// detached item accepts any name.
						if (collection.ContainsKey(value))
						{
							throw new InvalidOperationException(SR.GetString(SR.BisearchItem_SameKeyExists));
						}

						// Rename runs before the field changes, because the collection finds this
						// item by its current, old key.
						collection.Rename(this, value);
					}

					this.name = value;
				}
			}
		}

		public string Value
		{
			get { return this.value; }
			set
			{
				value = value ?? string.Empty;
				if (this.value != value)
				{
					this.value = value;
				}
			}
		}

		public override string ToString()
		{
			return Name + " = " + Value;
		}

		public StringItem Clone()
		{
			// The copy has no collection, so it can be added to any collection.
			return new StringItem(this.name, this.value);
		}

		#region ILocalizable 成员

		void ILocalizable.Load(Stream stream)
		{
			// Assigning Name rather than the field keeps an attached item's sorted position
			// correct; a duplicate name in the stream throws.
			this.Name = stream.ReadString();
			this.Value = stream.ReadString();

			var mgr = Manager;
			if (mgr != null)
			{
				mgr.UpdateLoadProgress(stream);
			}
		}

		void ILocalizable.Save(Stream stream)
		{
			stream.WriteString(this.Name);
			stream.WriteString(this.Value);
		}

		#endregion

		#region serialization

		public static StringItem FromStream(Stream stream)
		{
			// The new item is detached, so no progress is reported while it loads.
			StringItem item = new StringItem();
			((ILocalizable)item).Load(stream);
			return item;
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
