/*
 * Looks up the localized exception messages from an embedded resources file in this assembly. A
 * single SR instance is created lazily and shared. Its constructor picks the manifest resource
 * whose name ends with SR.resources and passes that name, without the .resources suffix, to a
 * ResourceManager. The constants are the resource keys, each equal to its own name.
 */
using System;
using System.Resources;
using System.Threading;
using System.Globalization;

namespace VeldaBex.Concert.StringManager
{
	internal class SR
	{
		internal const string BisearchCollection_AddNull = "BisearchCollection_AddNull";
		internal const string BisearchCollection_AddExists = "BisearchCollection_AddExists";
		internal const string BisearchCollection_AddCollected = "BisearchCollection_AddCollected";
		internal const string BisearchCollection_InsertNull = "BisearchCollection_InsertNull";
		internal const string BisearchCollection_InsertExists = "BisearchCollection_InsertExists";
		internal const string BisearchCollection_InsertCollected = "BisearchCollection_InsertCollected";
		internal const string BisearchCollection_InsertInvalidIndex = "BisearchCollection_InsertInvalidIndex";
		internal const string BisearchCollection_SameKeyExists = "BisearchCollection_SameKeyExists";
		internal const string BisearchCollection_AddNullArray = "BisearchCollection_AddNullArray";
		internal const string BisearchCollection_AddExistsArray = "BisearchCollection_AddExistsArray";
		internal const string BisearchCollection_AddCollectedArray = "BisearchCollection_AddCollectedArray";
		internal const string BisearchCollection_CopyToNull = "BisearchCollection_CopyToNull";
		internal const string BisearchCollection_CopyToInvalidIndex = "BisearchCollection_CopyToInvalidIndex";
		internal const string BisearchItem_SameKeyExists = "BisearchItem_SameKeyExists";
		internal const string StringManager_BadXmlReader = "StringManager_BadXmlReader";
		internal const string StringManager_NodeNotFound = "StringManager_NodeNotFound";
		internal const string StreamExtension_NullStream = "StreamExtension_NullStream";

		ResourceManager resources;
		private static SR loader;

		private SR()
		{
			// If several names match, the last one wins; removing 10 characters strips the
			// .resources extension, so Foo.SR.resources gives the base name Foo.SR.
			var names = this.GetType().Assembly.GetManifestResourceNames();
			foreach (var name in names)
			{
				if (name.EndsWith("SR.resources"))
				{
					resources = new ResourceManager(name.Remove(name.Length - 10), this.GetType().Assembly);
				}
			}
		}

		private static SR GetLoader()
		{
			// Two threads may each build an instance, but CompareExchange stores only the first,
			// and both callers then return the stored loader.
			if (loader == null)
			{
				SR sr = new SR();
				Interlocked.CompareExchange(ref loader, sr, null);
			}

			return loader;
		}

		public static ResourceManager ResourceManager
		{
			get
			{
				SR sR = GetLoader();
				if (sR == null)
				{
					return null;
				}
				return sR.resources;
			}
		}

		internal static CultureInfo CultureInfo
		{
			get
			{
				return null;
			}
		}

		internal static string GetString(string name)
		{
			SR sR = GetLoader();
			if (sR == null)
			{
				return null;
			}
			// No culture is passed, so the lookup uses the current UI culture.
			return sR.resources.GetString(name);
		}

		internal static string GetString(string name, params object[] args)
		{
			SR sR = GetLoader();
			if (sR == null)
			{
				return null;
			}
			// The resource text is a composite format string filled with args, for example the
			// duplicate key in the same-key message.
			return string.Format(sR.resources.GetString(name), args);
		}
	}
}
