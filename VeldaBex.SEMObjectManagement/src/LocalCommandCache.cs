/*
 * Keeps one shared, process-wide list of SEMObjectCommand objects, which is created the first time
 * CommandCache is read. AddCommand and RemoveCommand change the list under the static syncObj
 * lock, and they ignore a command that is already present or already gone. The indexer and the
 * enumerator read the list without taking the lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using VeldaBex.SEMObjects;

namespace VeldaBex.SEMObjectManagement
{
	public sealed class LocalCommandCache : IEnumerable<SEMObjectCommand>
	{
		private List<SEMObjectCommand> innerList;

		/// <summary>
		/// Created once by CommandCache; the double null check lets later reads skip the lock.
		/// </summary>
		private static LocalCommandCache cmdCache;

		private LocalCommandCache()
		{
			innerList = new List<SEMObjectCommand>();
		}

		public static LocalCommandCache CommandCache
		{
			get
			{
				if (cmdCache == null)
				{
					lock (syncObj)
					{
						if (cmdCache == null)
						{
							cmdCache = new LocalCommandCache();
						}
					}
				}
				return cmdCache;
			}
		}

		public void AddCommand(SEMObjectCommand cmd)
		{
			// Contains compares with Equals, so a command equal to one already listed is not added
			// a second time.
			if (!innerList.Contains(cmd))
			{
				lock (syncObj)
				{
					if (!innerList.Contains(cmd))
					{
						innerList.Add(cmd);
					}
				}
			}
		}

		public void RemoveCommand(SEMObjectCommand cmd)
		{
			if (innerList.Contains(cmd))
			{
				lock (syncObj)
				{
					if (innerList.Contains(cmd))
					{
						innerList.Remove(cmd);
					}
				}
			}
		}

		public SEMObjectCommand this[int index]
		{
			get
			{
				return innerList[index];
			}
		}

		public Dictionary<ChangedType, IEnumerable<SEMObjectBase>> LocalChangedObjects()
		{
			var changedObjects = new Dictionary<ChangedType, IEnumerable<SEMObjectBase>>();
			foreach (var command in innerList)
			{
			}
			return changedObjects;
		}

		private IEnumerable<SEMObjectBase> GetCommandObjects(SEMObjectCommand cmd)
		{
			switch (cmd.GetType().ToString())
			{
				case "SEMObjectBatchCreateCommand":
					return ((SEMObjectBatchCreateCommand)cmd).NewObjects;
				case "SEMObjectBatchUpdateCommand":
					return ((SEMObjectBatchUpdateCommand)cmd).UpdateObjects;
				case "SEMObjectBatchDeleteCommand":
					return ((SEMObjectBatchDeleteCommand)cmd).DeleteObjects;
			}

			return new SEMObjectBase[] { cmd.SEMObject };
		}

		/// <summary>
		/// Iterates innerList itself, so an AddCommand or RemoveCommand during enumeration makes
		/// List throw InvalidOperationException on the next step.
		/// </summary>
		public IEnumerator<SEMObjectCommand> GetEnumerator()
		{
			foreach (SEMObjectCommand cmd in innerList)
			{
				yield return cmd;
			}
		}


		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		private static readonly int RetryTimes = 3;

		private static object syncObj = new object();
	}
}
