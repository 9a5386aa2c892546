/*
 * Owns the top-level tree of string sections and resolves backslash-separated paths to sections,
 * items and string values. A process-wide Current manager is created empty on first use, and a
 * Default manager can be loaded from a file or a stream; the static GetString tries Current first,
 * then Default. Load and Save use the binary format of StreamExtension: a section count followed
 * by each section, which in turn writes its items and child sections. During loading, sections and
 * items report progress through UpdateLoadProgress, which raises LoadProgressChanged with the
 * stream position and length.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace VeldaBex.Concert.StringManager
{
	public class StringManager : ILocalizable, ISectionOwner
	{
		const string ElementName = "StringManager";
		public const char DefaultSeparator = '\\';

		#region attribute

		private static StringManager current;
		private static StringManager @default;
		public static StringManager Current
		{
			get
			{
				// Double-checked lock, so only the first caller creates the empty manager.
				if (current == null)
				{
					lock (typeof(StringManager))
					{
						if (current == null)
						{
							current = new StringManager();
						}
					}
				}
				return current;
			}
		}

		public static StringManager Default { get { return @default; } }

		public static void LoadDefault(string fileName)
		{
			var mgr = new StringManager();
			mgr.Load(fileName);
			// Assigned only after Load returns, so a load that throws leaves the previous Default
			// in place.
			@default = mgr;
		}

		public static void LoadDefault(Stream stream)
		{
			var mgr = new StringManager();
			mgr.Load(stream);
			@default = mgr;
		}

		#endregion

		#region ctor

		private StringManager()
		{
			this.sections = new StringSectionCollection(this);
		}

		#endregion

		#region event manger
		private static readonly object EventSourceChanged = new object();
		private static readonly object EventLoadProgressChanged = new object();
		private static readonly object EventSaveProgressChanged = new object();

		private EventHandlerList events;

		protected EventHandlerList Events
		{
			get
			{
				// Created on first use under a double-checked lock.
				if (this.events == null)
				{
					lock (this)
					{
						if (this.events == null)
						{
							this.events = new EventHandlerList();
						}
					}
				}
				return this.events;
			}
		}
		#endregion

		#region property
		private StringSectionCollection sections;
		public StringSectionCollection Sections { get { return this.sections; } }
		#endregion

		#region method

		public StringSection GetStringSection(string path)
		{
			return GetStringSection(path, DefaultSeparator);
		}

		public StringSection GetStringSection(string path, char separator)
		{
			// Steps down one name per segment from the top-level sections; ui\menu yields
			// Sections[ui].Sections[menu], and a missing segment gives null.
			string[] arr = path.Split(separator);
			ISectionOwner owner = this;
			foreach (string name in arr)
			{
				if (owner == null)
				{
					break;
				}
				owner = owner.Sections[name];
			}
			return owner as StringSection;
		}

		public StringItem GetStringItem(string sectionPath, string name)
		{
			return GetStringItem(sectionPath, name, DefaultSeparator);
		}

		public StringItem GetStringItem(string sectionPath, string name, char separator)
		{
			StringItem item = null;
			var section = GetStringSection(sectionPath, separator);
			// Looks in the named section first, then in each parent in turn up to the top level,
			// so a name defined higher up is inherited by nested sections.
			if (section != null)
			{
				while ((item = section.Items[name]) == null && (section = section.Parent) != null);
			}

			return item;
		}

		public StringItem GetStringItem(string path)
		{
			return GetStringItem(path, DefaultSeparator);
		}

		public StringItem GetStringItem(string path, char separator)
		{
			int index = path.LastIndexOf(separator);
			// The separator must not be the last character: ui\menu\ok splits into section ui\menu
			// and name ok, while a path with no separator, or one ending with it, gives null.
			if ((index >= 0) && (index < path.Length - 1))
			{
				string sectionPath = path.Remove(index);
				string name = path.Substring(index + 1);
				return GetStringItem(sectionPath, name, separator);
			}
			return null;
		}

		public static string GetString(string path)
		{
			return GetString(path, DefaultSeparator);
		}

		public static string GetString(string path, char separator)
		{
			var item = StringManager.Current.GetStringItem(path, separator);
			// Default is consulted only when Current has no match.
			if (item == null && StringManager.Default != null)
			{
				item = StringManager.Default.GetStringItem(path, separator);
			}

			if (item != null)
			{
				return item.Value;
			}
			return null;
		}

		#endregion

		#region protected event method

		public event EventHandler SourceChanged
		{
			add { Events.AddHandler(EventSourceChanged, value); }
			remove { Events.RemoveHandler(EventSourceChanged, value); }
		}
		protected virtual void OnSourceChanged(EventArgs e)
		{
			var handler = Events[EventSourceChanged] as EventHandler;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		#endregion

		#region ILocalizable 成员

		public void Load(string fileName)
		{
			using (Stream stream = File.OpenRead(fileName))
			{
				Load(stream);
			}
		}

		public virtual void Load(Stream stream)
		{
			var count = stream.ReadInt32();
			this.Sections.Clear();
			for (int index = 0; index < count; index++)
			{
				var section = new StringSection();
				// Each section is attached before it loads, so its Manager is reachable and the
				// nested loads can report progress.
				this.Sections.Add(section);
				((ILocalizable)section).Load(stream);
				UpdateLoadProgress(stream);
			}
		}

		public void Save(string fileName)
		{
			using (Stream stream = File.OpenWrite(fileName))
			{
				Save(stream);
				// File.OpenWrite keeps an existing file's length, so this trims any bytes left
				// over from a longer earlier file.
				stream.SetLength(stream.Position);
			}
		}

		public virtual void Save(Stream stream)
		{
			stream.WriteInt32(Sections.Count);

			foreach (ILocalizable item in Sections)
			{
				item.Save(stream);
			}
		}
		#endregion

		#region progress

		public event SRProgressChangedEventHandler LoadProgressChanged
		{
			add { Events.AddHandler(EventLoadProgressChanged, value); }
			remove { Events.RemoveHandler(EventLoadProgressChanged, value); }
		}

		protected virtual void OnLoadProgressChanged(SRProgressChangedEventArgs e)
		{
			var handler = Events[EventLoadProgressChanged] as SRProgressChangedEventHandler;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		internal void UpdateLoadProgress(Stream stream)
		{
			// Reads Length and Position and casts both to int, so any load that goes through a
			// manager needs a stream that supports both.
			OnLoadProgressChanged(new SRProgressChangedEventArgs((int)stream.Position, (int)stream.Length));
		}

		#endregion

	}
}
