/*
 * Counts the child objects under a Phoenix object and reads daily account cost from the account's
 * local SQLite store, and defines the parameter lists for the update commands. It also converts
 * SEM objects through one shared conversion engine and creates object trees recursively, parents
 * before children. The user's permissions narrow the counts: without full control of the account,
 * ad group counts are limited to the user's own campaigns. A separate singleton equality comparer
 * matches objects by their own name and the names of their parent and, for keywords and ads,
 * grandparent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.Permission;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Hosting;
using VeldaBex.Hosting.DateRange;
using VeldaBex.Concert.Cache;
using VeldaBex.Concert.Reporting;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    /// <summary>
    /// 获取和操作Phoenix数据的本地供应程序
    /// <remarks>
    /// 本类设计成单例利于全局管理。在返回数据前，将过滤掉不在权限范围内的数据。
    /// </remarks>
    /// </summary>
    public sealed partial class SEMObjectsProvider : AppBase, ISEMObjectsProvider
    {
        /// <summary>
        /// Static, so every provider instance shares it; both ConvertTo overloads delegate to it.
        /// </summary>
        private static readonly PhoenixObjectConversionEngine conversionEngine = new PhoenixObjectConversionEngine();

        #region ISEMObjectsProvider 成员

        /// <summary>
        /// 获取下一级对象数量
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="objectDetailType"></param>
        /// <param name="objectId"></param>
        /// <returns></returns>
        public IDictionary<SEMObjectDetailType, int> GetDescendantCount(long accountId, SEMObjectDetailType objectDetailType, long objectId)
        {
            // Campaign ids the current user may see in this account, and whether the user has full
            // control of it; together they decide whether ad group counts are filtered by
            // campaign.
            IEnumerable<long> cids = SecurityService.Default.GetAccountCampaignIds((int)SearchEngineType.Phoenix, accountId);
            bool hasPermissionForAdGroup = SecurityService.Default.IsFullControl((int)SearchEngineType.Phoenix, accountId);
            // Only for ad group queries by a user without full control and without visible
            // campaigns: four child types are reported as zero without opening the database.
            if (objectDetailType == SEMObjectDetailType.PhoenixAdGroup && !hasPermissionForAdGroup && cids.Count() <= 0)
            {
                return new Dictionary<SEMObjectDetailType, int>
                {
                        {SEMObjectDetailType.PhoenixAd, 0},
                        {SEMObjectDetailType.PhoenixKeyword, 0},
                        {SEMObjectDetailType.PhoenixNegativeKeyword, 0},
                        {SEMObjectDetailType.PhoenixRedirect, 0}
                    };
            }

            string connstr = ConnectionStringsCache.Get_Phoenix(accountId);
            // The views from ProviderHelper plus the status view of the requested type itself,
            // e.g. "vwStatusPhoenixAdGroup" for an ad group.
            var viewTypes = ProviderHelper.GetStatusViews(objectDetailType).Concat(new[] { "vwStatus" + objectDetailType });
            // The per-view selects are joined with UNION ALL inside this outer select; distinct
            // drops repeated (view name, count) rows.
            StringBuilder strb = new StringBuilder("select distinct * from (");
            foreach (var viewType in viewTypes)
            {
                string filterSyntax = string.Empty;
                // The campaign filter is added to every view except the account view. The early
                // return above guarantees at least one campaign id whenever this branch is taken.
                if (objectDetailType == SEMObjectDetailType.PhoenixAdGroup && !hasPermissionForAdGroup &&
                    viewType != "vwStatusPhoenixAccount")
                {
                    filterSyntax = " and PhoenixCampaignId IN (" + CuteHelper.Concat(cids) + ")";
                }
                // One select per view returns the view name and a row count. E.g. PhoenixAdGroup
                // with id 5 and view vwStatusPhoenixAd gives "select 'vwStatusPhoenixAd',count(1)
                // AS [Count] from vwStatusPhoenixAd where PhoenixAdGroupid=5 union all ".
                strb.Append("select '" + viewType + "',count(1) AS [Count] from " + viewType + " where " + objectDetailType +
                            "id=" + objectId + filterSyntax + " union all ");
            }
            strb.Append(");");

            // Strips the " union all " left after the last select. The Concat above always adds
            // one view, so the query never ends up empty.
            var sqlText = strb.ToString().Replace(" union all );", ");");
            strb = null;

            var countList = new Dictionary<SEMObjectDetailType, int>();

            using (var conn = SQLiteConnectionManager.GetConnection(connstr))
            {
                conn.DoProcedureCall(() =>
                {
                    using (var comm = conn.CreateCommand(DbOperationMode.Query))
                    {
                        comm.CommandText = sqlText;
                        using (var read = comm.ExecuteReader())
                        {
                            while (read.Read())
                            {
                                // Substring(8) removes the eight-character "vwStatus" prefix, e.g.
                                // "vwStatusPhoenixAd" becomes "PhoenixAd". The remainder must name
                                // an enum member exactly, or Enum.Parse throws.
                                var type = (SEMObjectDetailType)Enum.Parse(typeof(SEMObjectDetailType), read.GetString(0).Substring(8));
                                int count;
                                // The first row seen for a type wins; later rows for the same type
                                // are ignored.
                                if (!countList.TryGetValue(type, out count))
                                {
                                    int cou = read.GetInt32(1);
                                    countList.Add(type, cou);
                                }
                            }
                        }
                    }
                });
            }

            // Holds one entry per distinct view type, since count(1) yields a row even when
            // nothing matches.
            return countList;
        }

        /// <summary>
        /// 获取账号下的消耗项
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public IDictionary<DateTime, double> GetAccountTotalCost(long accountId, DateTime startDate, DateTime endDate)
        {
            // The date range is adjusted in place before the filter is built, so the query uses
            // the adjusted dates, not the caller's.
            ReportUtils.SplitDateRange(DateRangeInfoType.BaiduActualData, ref startDate, ref endDate);

            var where = CuteHelper.GetDateFilterText(startDate, endDate);
            // Date is stored as Unix epoch seconds; SQLite turns it into datetime text, which
            // Convert.ToDateTime then parses.
            var sqlText = @"SELECT datetime(Date,'unixepoch') AS Date,TotalCost FROM tblPerfPhoenixAccount_daily WHERE " + where;
            var connstr = ConnectionStringsCache.Get_Phoenix(accountId);
            // Returns null, not an empty dictionary, when the account has no connection string;
            // callers must check for null.
            if (string.IsNullOrEmpty(connstr))
            {
                return null;
            }

            // Each row becomes a one-entry dictionary; the loop below unpacks these into a single
            // dictionary.
            Func<IDataReader, Dictionary<DateTime, double>> func = (r =>
                                                                    new Dictionary<DateTime, double>
                                                                        {
                                                                        	{Convert.ToDateTime(r["Date"]), Convert.ToDouble(r["TotalCost"])}
                                                                        });
            var ds = SQLiteHelper.ReadValues(connstr, sqlText, func);
            var tempAccountStat = new Dictionary<DateTime, double>();
            foreach (Dictionary<DateTime, double> accountStat in ds)
            {
                // Add throws on a repeated date, so the daily table must hold at most one row per
                // date.
                tempAccountStat.Add(accountStat.First().Key, accountStat.First().Value);
            }
            return tempAccountStat;
        }

        private SEMObjectBase ConvertTo(SEMObjectBase from, bool includeChildren)
        {
            return conversionEngine.ConvertTo(from, includeChildren);
        }

        private IEnumerable<SEMObjectBase> ConvertTo(IEnumerable<SEMObjectBase> from, bool includeChildren)
        {
            // Preallocates room for 100000 items; objects the engine returns as null are left out
            // of the result.
            const int capacity = 100000;
            IList<SEMObjectBase> convertedList = new List<SEMObjectBase>(capacity);
            foreach (var semObj in from)
            {
                var convertedObj = ConvertTo(semObj, includeChildren);
                if (convertedObj != null)
                    convertedList.Add(convertedObj);
            }

            return convertedList;
        }

        #endregion

        /// <summary>
        /// Walks the object tree depth first. For each child collection it sets every child's
        /// ParentID from its Parent, binds it, and sends the whole collection to the creator for
        /// its type. Only then does it recurse into the children, so parents are always created
        /// before their own children. Leaf objects stop the recursion.
        /// </summary>
        private void CreateOneObject(long accountId, SEMObjectBase obj)
        {
            if (obj.IsLeafObject) return;
            var childrens = obj.GetAllChildrenCollections();
            foreach (var children in childrens)
            {
                if (children.Any())
                {
                    for (int i = 0; i < children.Count(); i++)
                    {
                        children.ElementAt(i).ParentID = children.ElementAt(i).Parent.ID;
                        BandingSerivce(children.ElementAt(i));
                    }
                    // The first child decides the type of the whole collection, so collections
                    // must not mix types. The parent is cast with "as" and becomes null if it is
                    // not of the expected kind. Any type other than the four handled throws
                    // NotImplementedException.
                    switch (children.First().ObjectType)
                    {
                        case SEMObjectType.Campaign:
                            CreateCampaigns(obj as SEMAccountBase, children.Cast<SEMCampaignBase>());
                            break;
                        case SEMObjectType.AdGroup:
                            CreateAdGroups(accountId, obj as SEMCampaignBase, children.Cast<SEMAdGroupBase>());
                            break;
                        case SEMObjectType.Keyword:
                            CreateKeywords(accountId, obj as SEMAdGroupBase, children.Cast<SEMOrderItemBase>());
                            break;
                        case SEMObjectType.Ad:
                            CreateAds(accountId, obj as SEMAdGroupBase, children.Cast<SEMAdBase>());
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                }
                // Runs for empty collections too, where it does nothing.
                foreach (SEMObjectBase objectBase in children)
                {
                    CreateOneObject(accountId, objectBase);
                }

            }
        }

        #region 私有方法

        /// <summary>
        /// 清除对象的缓存
        /// </summary>
        /// <param name="detailType"></param>
        private static void RemoveChildrenCacheObjects(SEMObjectDetailType detailType)
        {
            CacheHelper.RemoveChildrenCacheObjects(SearchEngineType.Phoenix, detailType);
        }

        #endregion

        private static string ConcatString(IEnumerable<string> texts)
        {
            // Null or empty input yields an empty string.
            if (texts == null || !texts.Any()) return string.Empty;

            // Wraps each text in single quotes and separates them with commas, e.g. ["a","b"]
            // gives "'a','b'". The Count-based capacity is only a starting size; the builder grows
            // as needed.
            var sbContent = new StringBuilder(texts.Count());
            var ator = texts.GetEnumerator();
            ator.MoveNext();
            while (true)
            {
                sbContent.Append("'");
                sbContent.Append(ator.Current);
                sbContent.Append("'");
                if (!ator.MoveNext()) break;
                sbContent.Append(',');
            }
            return sbContent.ToString();
        }

        #region 实体更新

        #region 活动更新

        /// <summary>
        /// Adds named parameters with no values for a campaign command. Values are assigned later
        /// by name, so these names must match the command text. The order is: local sync fields,
        /// then id, parent, status and pause, then campaign settings.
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
            command.Parameters.Add(SQLiteHelper.MakeParam("@RegionTarget"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@Schedule"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@ShowProb"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@ExcludeIp"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@ExcludeWord"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@DeviceType"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@MPriceFactor"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@ExactNegativeWords"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@BudgetOfflineTime"));
        }
        #endregion

        #region 组更新

        /// <summary>
        /// Same layout as the campaign parameters, with only name, max price and excluded words as
        /// ad group settings.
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
            command.Parameters.Add(SQLiteHelper.MakeParam("@ExcludeWord"));
        }
        #endregion

        #region 创意更新

        /// <summary>
        /// Ads also carry CampaignId besides ParentId. Their content fields cover the title, two
        /// descriptions and the PC and mobile link and display URLs.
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
            command.Parameters.Add(SQLiteHelper.MakeParam("@LinkUrl"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@ShowUrl"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@MobileLinkUrl"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@MobileShowUrl"));
        }
        #endregion

        #region 关键词更新

        /// <summary>
        /// Keywords also carry CampaignId. Their settings are keyword text, match type, price, PC
        /// and mobile quality scores, tracking id and the PC and mobile link URLs.
        /// </summary>
        private static void PrepareCommand_Keywords(IDbCommandProxy command)
        {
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
            command.Parameters.Add(SQLiteHelper.MakeParam("@QualityScore"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@LinkUrl"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@TrackingId"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@MQualityScore"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@MobileLinkUrl"));
        }
        #endregion

        #endregion
    }
    /// <summary>
    /// Treats SEM objects as equal by name and ancestor names. Parent, and for keywords and ads
    /// also Parent.Parent, must be non-null, or the comparison throws.
    /// </summary>
    internal sealed class SEMObjectComparer : IEqualityComparer<SEMObjectBase>
    {
        public static SEMObjectComparer Default
        {
            get { return NestedSinglton.instance; }
        }

        private SEMObjectComparer()
        { }

        /// <summary>
        /// Default returns the one instance held in this nested class's static field; the private
        /// constructor prevents any other instance.
        /// </summary>
        class NestedSinglton
        {
            public NestedSinglton()
            { }

            internal static readonly SEMObjectComparer instance = new SEMObjectComparer();
        }

        public bool Equals(SEMObjectBase x, SEMObjectBase y)
        {
            // Keywords match when their own name, parent name and grandparent name are all equal.
            if (x is PhoenixOrderItem && y is PhoenixOrderItem)
            {
                return x.Name.Equals(y.Name) && x.Parent.Name.Equals(y.Parent.Name)
                       && x.Parent.Parent.Name.Equals(y.Parent.Parent.Name);
            }
            // Ads match on the same three names plus both descriptions and the PC link and display
            // URLs.
            if (x is PhoenixAd && y is PhoenixAd)
            {
                return x.Name.Equals(y.Name) && x.Parent.Name.Equals(y.Parent.Name)
                       && x.Parent.Parent.Name.Equals(y.Parent.Parent.Name) &&
                       ((PhoenixAd)x).Description1.Equals(((PhoenixAd)y).Description1)
                       && ((PhoenixAd)x).Description2.Equals(((PhoenixAd)y).Description2)
                       && ((PhoenixAd)x).PcLinkUrl.Equals(((PhoenixAd)y).PcLinkUrl)
                       && ((PhoenixAd)x).PcShowUrl.Equals(((PhoenixAd)y).PcShowUrl);
            }
            // Any other pair, including two objects of different types, matches on its own name
            // and parent name only.
            return x.Name.Equals(y.Name) && x.Parent.Name.Equals(y.Parent.Name);
        }

        public int GetHashCode(SEMObjectBase obj)
        {
            // Builds the hash from the name and parent name, which every branch of Equals
            // compares, so equal objects always get equal hashes. E.g. "kw" under "group1" hashes
            // the string "kw.group1".
            return (obj.Name + "." + obj.Parent.Name).GetHashCode();
        }
    }
}
