/*
 * Creates local Fenvitor campaigns, ad groups and their children, counts and summarizes an
 * object's descendants from the account's SQLite status views, and reads daily account cost. The
 * import helpers build objects with fixed defaults, pass them through BandingSerivce and the
 * Do/Create methods, and then drop the matching children-count cache entry so later reads recount.
 * The descendant queries first check campaign access through SecurityService and then build one
 * UNION ALL statement over the status views for the object type. CreateOneObject walks an object
 * tree top-down, creating each child collection before recursing into it.
 */
namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider
{
	using VeldaBex.Concert.Data;
	using VeldaBex.Concert.Connector.Providers;
	using VeldaBex.Concert.Core;
	using VeldaBex.Concert.Cache;
	using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
	using VeldaBex.Concert.Fenvitor.EvriTo;
	using VeldaBex.Concert.Fenvitor.DradaLia;
	using VeldaBex.Concert.Reporting;
	using VeldaBex.Concert.Security;
	using VeldaBex.Concert.SEMObjects;
	using VeldaBex.Concert.SQLiteManager;
	using VeldaBex.Concert.Static;
	using VeldaBex.Hosting;
	using VeldaBex.Hosting.DateRange;
	using System;
	using System.Data;
	using System.Data.SQLite;
	using System.Linq;
	using System.Text;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;

	public sealed partial class SEMObjectsProvider : AppBase, ISEMObjectsProvider
	{
		/// <summary>
		/// One shared converter instance, used by both ConvertTo overloads.
		/// </summary>
		private static readonly FenvitorObjectConversionEngine conversionEngine = new FenvitorObjectConversionEngine();

		/// <summary>
		/// For each name key in adGroups, creates a paused, eligible ad group with a 0.30 price
		/// under campaignId. Then, for each created group, imports that name's list as keywords,
		/// ads or sublink ads according to type. Any other type creates only the groups.
		/// </summary>
		private void ImportNewAdGroups(ImportObjectsResult result, long accountId, long campaignId, IDictionary<string, IList<SEMObjectBase>> adGroups, SEMObjectDetailType type, IDbCommandProxy command)
		{
			if (adGroups!=null && adGroups.Any())
			{
				// Handed to DoCreateAdGroups empty and read afterwards as new ad group id to name
				// pairs, which is how each created group is matched back to its child list.
				Dictionary<long, string> namelist = new Dictionary<long, string>();
				var adgroups = new List<SEMAdGroupBase>();

				foreach (var name in adGroups.Keys)
				{
					var adgroup = new FenvitorAdGroup()
					{
						Name = name,
						ParentID = campaignId,
						AccountId=accountId,
						Price = 0.30,
						Pause = true,
						Status=FenvitorAdGroupStatus.Eligible,
						NegativeWords=null,
						ExactNegativeWords=null
					};
					BandingSerivce(adgroup);
					adgroups.Add(adgroup);
				}
				DoCreateAdGroups(accountId, campaignId, adgroups, namelist, command);
				// The created groups are reported even when namelist comes back empty.
				result.NewAdGroups.AddRange(adgroups.Cast<SEMObjectBase>());

				//create children
				if (namelist.Any())
				{
					foreach (var ag in namelist)
					{
						var agid = ag.Key;
						var agname = ag.Value;

						// A name whose list is null or empty gets a group but no children.
						if (adGroups[agname] != null && adGroups[agname].Any())
						{
							if (type == SEMObjectDetailType.Keyword)
							{
								this.ImportNewKeywords(result, campaignId, agid, adGroups[agname].Cast<SEMOrderItemBase>(), command);
							}
							else if(type == SEMObjectDetailType.Ad)
							{
								this.ImportNewAds(result, campaignId, agid, adGroups[agname].Cast<SEMAdBase>(), command);
							}
							else if (type == SEMObjectDetailType.SublinkAd)
							{
								this.ImportNewSublinkAds(result, campaignId, agid, adGroups[agname].Cast<SEMAdBase>(), command);
							}
						}
					}
				}
				//refresh campaign children count
				var campaignChildrenCacheKey = CacheHelper.GetFenvitorChildrenCacheKey(SEMObjectDetailType.AdGroup, campaignId);
				// Removes the campaign's cached ad group children entry so the next read reflects
				// the new groups.
				CacheService.Instance.Remove(campaignChildrenCacheKey);
			}
		}

		/// <summary>
		/// Creates one enabled campaign with zero budget, a single region 0 and the default
		/// schedules. Returns the first id DoCreateCampaigns puts in ids, or -1 when it adds none.
		/// </summary>
		private long ImportNewCampaigns(ImportObjectsResult result, long accountId, string campaignName, IDbCommandProxy command)
		{
			var ids = new List<long>();

			var campaign = new FenvitorCampaign()
			{
				Name=campaignName,
				AccountId=accountId,
				Pause=false,
				Status=FenvitorCampaignStatus.Enabled,
				Budget=0,
				Regions = new int[]{ 0 },
				Schedules=FenvitorUtility.DefaultSchedules
			};
			BandingSerivce(campaign);
			
			DoCreateCampaigns(accountId, new SEMCampaignBase[] { campaign }, ids, command);
			// The campaign is added to the result whether or not an id came back.
			result.NewCampaigns.Add(campaign);

            //refresh account children count
			var accountChildrenCacheKey = CacheHelper.GetFenvitorChildrenCacheKey(SEMObjectDetailType.Campaign, accountId);
			CacheService.Instance.Remove(accountChildrenCacheKey);

			// A -1 return lets the caller tell that no id was produced.
			if (ids.Any())
			{
				return ids[0];
			}
			return -1;
		}

		/// <summary>
		/// Returns, per descendant view, a total count and status flags for the object objectId of
		/// type objectDetailType.
		/// </summary>
		public IEnumerable<ObjectDescendantStatusAndCount> GetDescendantStatusAndCount(long accountId, SEMObjectDetailType objectDetailType, long objectId)
		{
			var result = new List<ObjectDescendantStatusAndCount>();
			var campaignIds = SecurityService.Default.GetAccountCampaignIds((int)SearchEngineType.Fenvitor , accountId); 
			bool isfullcontrol = SecurityService.Default.IsFullControl((int)SearchEngineType.Fenvitor, accountId);
			// A campaign-level query by a user without full control and with no permitted
			// campaigns short-circuits to zero counts with LocalAll status for the five descendant
			// types.
			if (objectDetailType == SEMObjectDetailType.Campaign && !isfullcontrol && campaignIds.Count() <= 0)
			{
				result.Add(new ObjectDescendantStatusAndCount { ObjectDetailType = SEMObjectDetailType.AdGroup, Count = 0, Status = DescendantStatus.LocalAll });
				result.Add(new ObjectDescendantStatusAndCount { ObjectDetailType = SEMObjectDetailType.ExcludedKeyword, Count = 0, Status = DescendantStatus.LocalAll });
				result.Add(new ObjectDescendantStatusAndCount { ObjectDetailType = SEMObjectDetailType.Keyword, Count = 0, Status = DescendantStatus.LocalAll });
				result.Add(new ObjectDescendantStatusAndCount { ObjectDetailType = SEMObjectDetailType.Ad, Count = 0, Status = DescendantStatus.LocalAll });
				result.Add(new ObjectDescendantStatusAndCount { ObjectDetailType = SEMObjectDetailType.SublinkAd, Count = 0, Status = DescendantStatus.LocalAll });
				return result;
			}
			string connStr = ConnectionStringsCache.Get_Fenvitor(accountId);
			// The status views for the type plus the type's own view, e.g. Keyword adds
			// "vwStatusKeyword".
			var views = ProviderHelper.GetStatusViews(objectDetailType).Concat(new string[] { "vwStatus" + objectDetailType });
			var sql = new StringBuilder("select distinct * from (");
			foreach (var view in views)
			{
				string wheresql = string.Empty;			
				 // The campaign restriction is added to every view except the account view.
				 if (objectDetailType == SEMObjectDetailType.Campaign && !isfullcontrol && view != "vwStatusFenvitorAccount")
				{
					wheresql = " and FenvitorCampaignId IN (" + campaignIds.Concat() + ")";
				}		
				// Each view contributes four selects tagged in the fourth column: 0 counts rows
				// with LocalState>=8, 1 counts LocalState=4, 2 counts LocalStatus>0, and 3 is the
				// total. Each row is (view name, count, object id, tag).
				sql.Append("select '").Append(view).Append("', count(1), ").Append(objectDetailType).Append("id, 0 from ").Append(view).Append(" where ").Append(objectDetailType).Append("id=").Append(objectId).Append(wheresql).Append(" and LocalState>=8 union all ");
				sql.Append("select '").Append(view).Append("', count(1), ").Append(objectDetailType).Append("id, 1 from ").Append(view).Append(" where ").Append(objectDetailType).Append("id=").Append(objectId).Append(wheresql).Append(" and LocalState=4 union all ");
				sql.Append("select '").Append(view).Append("', count(1), ").Append(objectDetailType).Append("id, 2 from ").Append(view).Append(" where ").Append(objectDetailType).Append("id=").Append(objectId).Append(wheresql).Append(" and LocalStatus>0 union all ");
				sql.Append("select '").Append(view).Append("', count(").Append(objectDetailType).Append("Id), ").Append(objectDetailType).Append("id, 3 from ").Append(view).Append(" where ").Append(objectDetailType).Append("id=").Append(objectId).Append(wheresql).Append(" union all ");
			}
			sql.Append(");");
			// Each select ends with " union all ", so the last one is cut by matching it against
			// the closing ");".
			var commandText = sql.ToString().Replace(" union all );", ");");
			sql = null;
			var items = new Dictionary<string, ObjectDescendantStatusAndCount>();
			using (var connObject = SQLiteConnectionManager.GetConnection(connStr))
			{
				connObject.DoProcedureCall(() =>
				{
					using (var command = connObject.CreateCommand())
					{
						command.CommandText = commandText;
						using (var reader = command.ExecuteReader())
						{
							while (reader.Read())
							{
								var viewname = reader.GetString(0);
								var count = reader.GetInt64(1);
								var state = reader.GetInt64(3);

								ObjectDescendantStatusAndCount d;
								// One result entry per view name, shared by all four tagged rows
								// of that view.
								if (!items.TryGetValue(viewname, out d))
								{
									d = new ObjectDescendantStatusAndCount();
									items.Add(viewname, d);
								}

								// Zero counts change nothing, so a view with no matching rows
								// stays in items with its default status and a count of 0.
								if(count>0)
								{
									if (state == 0)
									{
										d.Status |= DescendantStatus.LocalActived;
									}
									else if (state == 1)
									{
										// A paused tag assigns the status instead of OR-ing it, so
										// it replaces any flag already set for this view by an
										// earlier row.
										d.Status = DescendantStatus.LocalPaused;
									}
									else if (state == 2)
									{
										d.Status |= DescendantStatus.LocalError;
									}
									else if (state == 3)
									{
										d.Count = count;
									}
								}								
							}
						}
					}					
				});
			}
			foreach (var kv in items)
			{
				// Dropping the eight-character "vwStatus" prefix yields the enum name, e.g.
				// "vwStatusAdGroup" becomes AdGroup. The match ignores case.
				SEMObjectDetailType type = (SEMObjectDetailType)Enum.Parse(typeof(SEMObjectDetailType), kv.Key.Substring(8), true);	
				kv.Value.ObjectDetailType =type; 
				result.Add(kv.Value); 
			}
			return result;
		}


		/// <summary>
		/// Returns the number of descendant rows per view type under objectId, using the same
		/// access short-circuit and view list as GetDescendantStatusAndCount.
		/// </summary>
		public IDictionary<SEMObjectDetailType, int> GetDescendantCount(long accountId, SEMObjectDetailType objectDetailType, long objectId)
		{
			var campaignIds = SecurityService.Default.GetAccountCampaignIds((int)SearchEngineType.Fenvitor, accountId);
			bool isfullcontrol = SecurityService.Default.IsFullControl((int)SearchEngineType.Fenvitor, accountId);
			if (objectDetailType == SEMObjectDetailType.Campaign && !isfullcontrol && campaignIds.Count() <= 0)
			{	
				return new Dictionary<SEMObjectDetailType, int>() { { SEMObjectDetailType.AdGroup, 0 }, { SEMObjectDetailType.ExcludedKeyword, 0 }, { SEMObjectDetailType.Keyword, 0 }, { SEMObjectDetailType.Ad, 0 }, { SEMObjectDetailType.SublinkAd, 0 } };
			}

			string connStr = ConnectionStringsCache.Get_Fenvitor(accountId);
			var views = ProviderHelper.GetStatusViews(objectDetailType).Concat(new string[] { "vwStatus" + objectDetailType });
			var sql = new StringBuilder("select distinct * from (");
			foreach (var view in views)
			{
				string wheresql = string.Empty;			
				 if (objectDetailType == SEMObjectDetailType.Campaign && !isfullcontrol && view != "vwStatusFenvitorAccount")
				{
					wheresql = " and FenvitorCampaignId IN (" + campaignIds.Concat() + ")";
				}	
				// One select per view yields (view name, row count), filtered to the object id
				// plus any campaign restriction.
				sql.Append("select '").Append(view).Append("',count(1) AS [Count] from ").Append(view).Append(" where ").Append(objectDetailType).Append("id=").Append(objectId).Append(wheresql).Append(" union all ");
			}
			sql.Append(");");
			var commandText = sql.ToString().Replace(" union all );" , ");");
			sql = null;
			var items = new Dictionary<SEMObjectDetailType, int>();
			using (var connObject = SQLiteConnectionManager.GetConnection(connStr))
			{
				connObject.DoProcedureCall(() =>
				{
					using (var command = connObject.CreateCommand())
					{
						command.CommandText = commandText;
						using (var reader = command.ExecuteReader())
						{
							while (reader.Read())
							{
								// Strips the "vwStatus" prefix as above. This parse is
								// case-sensitive, so the view name must match the enum name's
								// casing.
								SEMObjectDetailType type =(SEMObjectDetailType)Enum.Parse(typeof(SEMObjectDetailType) , reader.GetString(0).Substring(8));
								int count;
								// If two rows map to the same type, the first count read is kept.
								if (!items.TryGetValue(type, out count))
								{
									var temp = reader.GetInt32(1);
									items.Add(type, temp);
								}
							}
						}
					}
				});
			}
			return items;
		}

		/// <summary>
		/// Returns total cost per day from the account's daily performance table, or null when the
		/// account has no connection string.
		/// </summary>
		public IDictionary<DateTime, double> GetAccountTotalCost(long accountId, DateTime startDate, DateTime endDate)
		{
			// The date range is adjusted in place before the filter text is built from it.
			ReportUtils.SplitDateRange(DateRangeInfoType.AllTime, ref startDate, ref endDate);
			var DateFilterText = CuteHelper.GetDateFilterText(startDate, endDate);
			string strSql = "SELECT datetime(Date,'unixepoch') AS Date,TotalCost FROM tblPerfFenvitorAccount_daily " +
				" WHERE " + DateFilterText; 
			var connStr = ConnectionStringsCache.Get_Fenvitor(accountId);
			if (string.IsNullOrEmpty(connStr))
			{
				return null; 
			}
			// Each row is read as a single-entry dictionary of date to cost. The loop below takes
			// that one entry from each.
			Func<IDataReader, Dictionary<DateTime, double>> read = reader =>
				new Dictionary<DateTime, double> {
					{ Convert.ToDateTime(reader["Date"]), Convert.ToDouble(reader["TotalCost"])}
					};
			var rows = SQLiteHelper.ReadValues(connStr, strSql, read);
			Dictionary<DateTime, double> dailyCosts = new Dictionary<DateTime, double>();
			foreach (var row in rows)
			{
				// Dictionary.Add throws if two rows share the same date.
				dailyCosts.Add(row.First().Key, row.First().Value);
			}
			return dailyCosts;

		}

		private SEMObjectBase ConvertTo(SEMObjectBase from, bool includeChildren)
		{
			return conversionEngine.ConvertTo(from, includeChildren);
		}

		/// <summary>
		/// Converts each object, dropping any whose conversion returns null. The list starts with
		/// room for 100000 items.
		/// </summary>
		private IEnumerable<SEMObjectBase> ConvertTo(IEnumerable<SEMObjectBase> from, bool includeChildren)
		{
			IList<SEMObjectBase> result = new List<SEMObjectBase>(100000);
			foreach (var f in from)
			{
				var r = ConvertTo(f, includeChildren);
				if (r != null)
				{
					result.Add(r);
				}
			}
			return result;
		}

		/// <summary>
		/// Creates obj's descendants depth-first. Each child collection is created through the
		/// method matching its first element's object type before any child is visited, so parents
		/// always exist when their own children are created. Leaf objects end the recursion.
		/// </summary>
		private void CreateOneObject(long accountId, SEMObjectBase obj)
		{
			if (obj.IsLeafObject)
			{
				return;
			}

			var childCollections = obj.GetAllChildrenCollections();
			foreach (var childObjects in childCollections)
			{
				if (childObjects.Any())
				{
					for (int i = 0; i < childObjects.Count(); i++)
					{
						// Copies each child's ParentID from its Parent's ID before creation so the
						// stored rows link to the parent.
						childObjects.ElementAt(i).ParentID = childObjects.ElementAt(i).Parent.ID;
						BandingSerivce(childObjects.ElementAt(i));
					}

					// The collection is assumed to hold one object type, taken from its first
					// element. Types not listed throw NotSupportedException.
					switch (childObjects.First().ObjectType)
					{
						case SEMObjectType.Campaign:
							this.CreateCampaigns(obj as SEMAccountBase, childObjects.Cast<SEMCampaignBase>());
							break;
						case SEMObjectType.AdGroup:
							this.CreateAdGroups(accountId, obj as SEMCampaignBase, childObjects.Cast<SEMAdGroupBase>());
							break;
						case SEMObjectType.Keyword:
							this.CreateKeywords(accountId, obj as SEMAdGroupBase, childObjects.Cast<SEMOrderItemBase>());
							break;
						case SEMObjectType.Ad:
							this.CreateAds(accountId, obj as SEMAdGroupBase, childObjects.Cast<SEMAdBase>());
							break;
						case SEMObjectType.SublinkAd:
							this.CreateSublinkAds(accountId, obj as SEMAdGroupBase, childObjects.Cast<SEMAdBase>()); 
							break;
						default:
							throw new NotSupportedException();
					}
				}

				// Recursion also runs for empty collections, where it does nothing.
				foreach (var child in childObjects)
				{
					CreateOneObject(accountId, child);
				}
			}
		}

		private static void RemoveChildrenCacheObjects(SEMObjectDetailType detailType)
		{
			CacheHelper.RemoveChildrenCacheObjects(SearchEngineType.Fenvitor, detailType);
		}

		/// <summary>
		/// Builds a SQL list of quoted literals, doubling embedded single quotes, e.g. ["a", "b'c"]
		/// gives 'a','b''c'. A null element becomes ''. A null or empty input returns an empty
		/// string.
		/// </summary>
		private static string ConcatString(IEnumerable<string> texts)
		{
			if (texts == null || !texts.Any())
			{
				return string.Empty;
			}
			StringBuilder builder = new StringBuilder(texts.Count());
			var te = texts.GetEnumerator();
			// The first MoveNext is safe because the Any check above guarantees at least one
			// element. The loop then writes a comma only when another element follows.
			te.MoveNext();
			while (true)
			{
				builder.Append("'");
				builder.Append((te.Current ?? string.Empty).Replace("'", "''"));
				builder.Append("'");
				if (!te.MoveNext())
				{
					break;
				}
				builder.Append(',');
			}
			return builder.ToString();
		}

		/// <summary>
		/// Adds the named parameters for a campaign command without values. Callers must assign
		/// them before executing. Campaign commands carry Budget, Regions, Schedule and the start
		/// and end dates.
		/// </summary>
		private static void PrepareCommand_Campaigns(IDbCommandProxy command)
		{
			command.Parameters.Add(SQLiteHelper.MakeParam("@LocalStatus"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@LocalState"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@LastUpdateTime"));

			command.Parameters.Add(SQLiteHelper.MakeParam("@Id"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@ParentId"));

			command.Parameters.Add(SQLiteHelper.MakeParam("@Status"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@Pause"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@Name"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@Budget"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@Regions"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@Schedule"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@StartDate"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@EndDate"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@UpdateTime"));
		}

		/// <summary>
		/// Same pattern for ad groups, which carry MaxPrice and the two negative word lists in
		/// place of the campaign budget and scheduling fields.
		/// </summary>
		private static void PrepareCommand_AdGroups(IDbCommandProxy command)
		{
			command.Parameters.Add(SQLiteHelper.MakeParam("@LocalStatus"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@LocalState"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@LastUpdateTime"));

			command.Parameters.Add(SQLiteHelper.MakeParam("@Id"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@ParentId"));

			command.Parameters.Add(SQLiteHelper.MakeParam("@Status"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@Pause"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@Name"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@MaxPrice"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@NegativeWords"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@ExactNegativeWords"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@UpdateTime"));
		}

		/// <summary>
		/// Same pattern for ads. Besides the parent id, ads carry a CampaignId along with title,
		/// descriptions and URLs.
		/// </summary>
		private static void PrepareCommand_Ads(IDbCommandProxy command)
		{
			command.Parameters.Add(SQLiteHelper.MakeParam("@LocalStatus"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@LocalState"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@LastUpdateTime"));

			command.Parameters.Add(SQLiteHelper.MakeParam("@Id"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@ParentId"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@CampaignId"));

			command.Parameters.Add(SQLiteHelper.MakeParam("@Status"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@Pause"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@Title"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@Description1"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@Description2"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@DestUrl"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@DisplayUrl"));
			command.Parameters.Add(SQLiteHelper.MakeParam("@UpdateTime"));
		}
	}
}
