/*
 * Hands out one reader-writer lock per string key, created on first request and kept afterwards,
 * so callers using the same key share many-readers-or-one-writer access.
 */
namespace VeldaBex.Concert.SQLiteManager
{
	using System.Collections.Generic;
	using System.Threading;

	public static class DbLockManager
	{
		private static readonly Dictionary<string, ReaderWriterResourceLock> locks = new Dictionary<string, ReaderWriterResourceLock>();

		public static ReaderWriterResourceLock Get(string key)
		{
			ReaderWriterResourceLock lockStore;

			// Locking the dictionary makes lookup-and-add atomic, so racing first calls for a key
			// get one instance.
			lock (locks)
			{
				if (!locks.TryGetValue(key, out lockStore))
				{
					lockStore = new ReaderWriterResourceLock();
					locks.Add(key, lockStore);
				}
			}

			return lockStore;
		}
	}

	public sealed class ReaderWriterResourceLock
	{
		private readonly ReaderWriterLockSlim _lock = new ReaderWriterLockSlim();

		public void OnEnter(bool exclusive)
		{
			if (exclusive)
			{
				_lock.EnterWriteLock();
			}
			else
			{
				_lock.EnterReadLock();
			}
		}

		/// <summary>
		/// Pass the flag given to the matching OnEnter on this thread, or the exit throws
		/// SynchronizationLockException.
		/// </summary>
		public void OnLeave(bool exclusive)
		{
			if (exclusive)
			{
				_lock.ExitWriteLock();
			}
			else
			{
				_lock.ExitReadLock();
			}
		}
	}
}
