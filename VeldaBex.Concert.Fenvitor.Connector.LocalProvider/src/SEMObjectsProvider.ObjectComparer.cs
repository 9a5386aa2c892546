/*
 * Defines two parameter-setup helpers for SEMObjectsProvider commands, an equality comparer for
 * SEM objects, and a single shared duplicate-objects cache. The helpers add named SQLite
 * parameters to a command in a fixed order: keyword commands get fifteen and sublink ad commands
 * get ten, and the first eight are the same in both. The comparer matches objects by name and
 * parent name, and adds type-specific fields when both objects are keywords or both are ads. Both
 * the comparer and the cache are reached only through their static Default instances.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;

namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider {
	/// <summary>
	/// SEM对象提供程序，提供本地SEM对象的读写功能
	/// </summary>
	public sealed partial class SEMObjectsProvider : AppBase, ISEMObjectsProvider
	{
		/// <summary>
		/// Registers the parameters by name only and sets no values here, so each name must match a
		/// placeholder in the SQL text the command runs.
		/// </summary>
		private static void PrepareCommand_Keywords(IDbCommandProxy command) {
			command.Parameters.Add(SQLiteHelper.MakeParam("@LocalStatus"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@LocalState"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@LastUpdateTime"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@Id"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@ParentId"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@CampaignId"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@Status"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@Pause"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@Keyword"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@MatchType"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@Price"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@DestUrl"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@TrackingId"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@UpdateTime"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@Quality"));
		}

		/// <summary>
		/// The first eight parameters match PrepareCommand_Keywords in name and order; only the
		/// last two differ.
		/// </summary>
		private static void PrepareCommand_SublinkAds(IDbCommandProxy command) {
			command.Parameters.Add(SQLiteHelper.MakeParam("@LocalStatus"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@LocalState"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@LastUpdateTime"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@Id"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@ParentId"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@CampaignId"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@Status"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@Pause"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@Sublink"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@SublinkUrl"));
		}
	}

	/// <summary>
	/// The private constructor means the only instance is the one returned by Default.
	/// </summary>
	internal sealed class SEMObjectComparer : IEqualityComparer<SEMObjectBase> {
		private SEMObjectComparer() {
		}

		/// <summary>
		/// Two keywords must match on name, parent name and match type. Two ads must match on name,
		/// parent name, first description, destination URL and display URL. Any other pair,
		/// including a keyword compared with an ad, needs only an equal name and parent name.
		/// </summary>
		public bool Equals(SEMObjectBase x, SEMObjectBase y) {
			var keyword1 = x as FenvitorKeyword;
			var keyword2 = y as FenvitorKeyword;

			if (keyword1 != null && keyword2 != null) {
				return x.Name.Equals(y.Name) && x.Parent.Name.Equals(y.Parent.Name) && keyword1.MatchType.Equals(keyword2.MatchType);
			}

			FenvitorAd ad1 = x as FenvitorAd;
			FenvitorAd ad2 = y as FenvitorAd;

			if (ad1 != null && ad2 != null) {
				return x.Name.Equals(y.Name) && x.Parent.Name.Equals(y.Parent.Name) && ad1.Description1.Equals(ad2.Description1) && ad1.DestinationUrl.Equals(ad2.DestinationUrl) && ad1.DisplayUrl.Equals(ad2.DisplayUrl);
			}

			return x.Name.Equals(y.Name) && x.Parent.Name.Equals(y.Parent.Name);
		}

		public int GetHashCode(SEMObjectBase obj) {
			// The hash uses only the name and parent name, which every branch of Equals also
			// requires, so equal objects always hash alike. For example, keyword "shoes" under
			// group "A" hashes "shoes.A" whatever its match type.
			return (obj.Name + "." + obj.Parent.Name).GetHashCode();
		}

		public static SEMObjectComparer Default {
			get {
				return NestedSinglton.instance;
			}
		}

		/// <summary>
		/// The nested class holds the shared comparer so that the instance lives in one static
		/// readonly field.
		/// </summary>
		private sealed class NestedSinglton {
			internal static readonly SEMObjectComparer instance = new SEMObjectComparer();
		}
	}

	/// <summary>
	/// One shared instance is exposed through Default, and the private constructor stops other code
	/// from creating more.
	/// </summary>
	public sealed class FenvitorDuplicateObjectsCache : DuplicateObjectsCacheBase {
		private class NestedSingleton {
			internal static readonly FenvitorDuplicateObjectsCache instance = new FenvitorDuplicateObjectsCache();
		}

		private FenvitorDuplicateObjectsCache() {
		}

		public static FenvitorDuplicateObjectsCache Default {
			get {
				return NestedSingleton.instance;
			}
		}
	}
}
