using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace VeldaBex.Threading
{
	/// <summary>
	/// Abstract thread header
	/// </summary>
	public abstract class ThreadHeader
	{
		/// <summary>
		/// Untyped value
		/// </summary>
		public abstract object UntypedValue { get; }
		/// <summary>
		/// Name
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Create thread header
		/// </summary>
		/// <typeparam name="T">Type of header</typeparam>
		/// <param name="name">Name</param>
		/// <param name="value">Value</param>
		/// <returns>The thread header</returns>
		public static ThreadHeader CreateThreadHeader<T>(string name, T value)
		{
			// Creates the generic header, whose value keeps its static type T.
			return new ThreadHeader<T>(name, value);
		}

		/// <summary>
		/// Determine whether the specified object is equal to the current object
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			// Headers are equal by name alone, so a list can hold only one header per name
			// whatever its value or type.
			ThreadHeader other = obj as ThreadHeader;
			return other != null && Name == other.Name;
		}

		/// <summary>
		/// Serves as a hash function for a particular type
		/// </summary>
		/// <returns>A hash code for the current object</returns>
		public override int GetHashCode()
		{
			// Throws when Name is null, so headers need a name before they go in a list.
			return Name.GetHashCode();
		}
	}

	/// <summary>
	/// Thread header for specific type
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public sealed class ThreadHeader<T> : ThreadHeader
	{
		#region Public constructor
		/// <summary>
		/// Construcotr
		/// </summary>
		/// <param name="name">Name</param>
		/// <param name="value">Value</param>
		public ThreadHeader(string name, T value)
		{
			this.Name = name;
			this.Value = value;
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Value
		/// </summary>
		public T Value { get; set; }

		/// <summary>
		/// Untyped value
		/// </summary>
		public override object UntypedValue
		{
			get { return Value; }
		}
		#endregion
	}

	/// <summary>
	/// Thread context
	/// </summary>
	public sealed class ThreadContext
	{
		#region Private members
		/// <summary>
		/// Current context
		/// </summary>
		[ThreadStatic]
		private static ThreadContext currentContext;

		/// <summary>
		/// Headers
		/// </summary>
		private readonly List<ThreadHeader> headers;

		/// <summary>
		/// Advertiser ID
		/// </summary>
		private long? advertiserId;

		/// <summary>
		/// Constructor
		/// </summary>
		private ThreadContext()
		{
			headers = new List<ThreadHeader>();
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Get thread header by name
		/// </summary>
		/// <typeparam name="T">Type of thread header</typeparam>
		/// <param name="name">Name of thread header</param>
		/// <param name="value">Value to return</param>
		/// <returns></returns>
		public bool GetThreadHeader<T>(string name, out T value)
		{
			if (headers != null)
			{
				foreach (var header in headers)
				{
					// Lookup ignores case, but removal and Contains compare names exactly, so "Id"
					// and "ID" can both be stored yet only the first one is found.
					if (header.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase))
					{
						// The cast throws InvalidCastException when the stored value is not a T.
						value = (T)header.UntypedValue;
						return true;
					}
				}
			}
			value = default(T);
			return false;
		}

		/// <summary>
		/// Remove thread header
		/// </summary>
		/// <param name="name">Name of thread header</param>
		public void RemoveThreadHeader(string name)
		{
			if (headers == null)
			{
				return;
			}
			lock (headers) 
			{
				int index = headers.FindIndex(c => c.Name == name);
				if (index != -1)
				{
					headers.RemoveAt(index);
				}
			}
		}

		/// <summary>
		/// Add thread header
		/// </summary>
		/// <typeparam name="T">Type of thread header</typeparam>
		/// <param name="name">Name of thread header</param>
		/// <param name="value">Value to set</param>
		public void AddThreadHeader<T>(string name, T value)
		{
			var header = ThreadHeader.CreateThreadHeader(name, value);
			// The check is repeated inside the lock so two callers cannot both add the same name.
			if (!headers.Contains(header))
			{
				lock (headers)
				{
					if (!headers.Contains(header))
					{
						headers.Add(header);
					}
				}
			}
		}

		/// <summary>
		/// Reset thread header
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="name"></param>
		/// <param name="value"></param>
		public void ResetThreadHeader<T>(string name, T value)
		{
			var header = ThreadHeader.CreateThreadHeader(name, value);
			// Value is ignored in this comparison; any header with the same name is replaced.
			if (headers.Contains(header))
			{
				RemoveThreadHeader(name);
			}
			AddThreadHeader(name, value);
		}

		/// <summary>
		/// Clear all thread headers
		/// </summary>
		/// <typeparam name="T">Typeof thread header</typeparam>
		/// <param name="name">Name of thread header</param>
		/// <param name="value">Value tog set</param>
		public void ClearThreadHeaders<T>(string name, T value)
		{
			// The name and value arguments are not used; every header is removed.
			lock (headers)
			{
				headers.Clear();
			}
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Check if headers is not empty
		/// </summary>
		public bool HasThreadHeaders
		{
			get
			{
				if (headers == null)
				{
					return false;
				}
				bool ret;
				lock (headers)
				{
					ret = headers != null && headers.Count > 0;
				}
				return ret;
			}
		}

		/// <summary>
		/// Current thread context
		/// </summary>
		public static ThreadContext Current
		{
			get
			{
				// Lazily creates one context per thread on first access, with no locking needed
				// since the field is per thread.
				if (ThreadContext.currentContext == null)
				{
					ThreadContext.currentContext = new ThreadContext();
				}
				return ThreadContext.currentContext;
			}
		}

		/// <summary>
		/// Advertiser ID
		/// </summary>
		public long? AdvertiserID
		{
			get { return advertiserId; }
			set { advertiserId = value; }
		}

		/// <summary>
		/// The thread which hosts the context
		/// </summary>
		public Thread HostThread { get; set; }
		#endregion
	}
}
