/*
 * Keeps the locally stored objects (campaigns, ad groups, ads, sublink ads, keywords) in step with
 * user actions: reverting local edits, reporting error, warning and change status, setting status
 * and state columns, loading single objects and pasting copies under a parent. Each public method
 * gets the account's connection string and either runs one statement or hands a static worker to
 * SQLiteHelper, which supplies a command that the worker reuses for several statements in turn.
 * Reverting runs from campaigns down to ad groups and then their ads, sublink ads and keywords,
 * restoring each table from its matching _bak table and clearing cached child lists. Status checks
 * build union queries over status views and fold the matches into flags per id. Paste loads the
 * parent, converts the sources, creates them and binds each new object to the service container.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;

using VeldaBex.Concert.Cache;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;

namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider
{
    public sealed partial class SEMObjectsProvider : AppBase, ISEMObjectsProvider
    {
        #region Revert object

        /// <summary>
        /// Runs inside the ExecuteTransaction call made by RevertObjects and fills the caller's
        /// results list instead of returning one. Campaigns and ad groups go through their own
        /// revert helpers, which can walk down to children when recursive is set, and then drop the
        /// cached child lists that the revert made stale. Every other type is reverted by id alone,
        /// with no recursion and no cache removal.
        /// </summary>
        private static void DoRevertObjects(
            long accountId,
            SEMObjectDetailType detailType,
            IEnumerable<long> objectIds,
            bool recursive,
            IList<SEMObjectBase> results, Data.IDbCommandProxy command)
        {
            IList<SEMObjectBase> result = new List<SEMObjectBase>();
            switch (detailType)
            {
                case SEMObjectDetailType.Campaign:
                    // For campaigns the cache is cleared by the requested ids, since
                    // RevertCampaigns returns only campaign rows; the account's children entry is
                    // cleared as well because its list of campaigns may change.
                    result = RevertCampaigns(accountId, objectIds, recursive, command);
                    foreach (long campaignId in objectIds)
                    {
                        CacheService.Instance.Remove(CacheHelper.GetFenvitorChildrenCacheKey(SEMObjectDetailType.Campaign, campaignId));
                    }

                    CacheService.Instance.Remove(CacheHelper.GetFenvitorChildrenCacheKey(SEMObjectDetailType.Account, accountId));
                    break;
                case SEMObjectDetailType.AdGroup:
                    // Ad groups are reverted by id with no parent filter; the cache is then
                    // cleared by the ids of the rows read back, so a requested id with no row
                    // after the revert gets no cache removal.
                    result = RevertAdGroups(accountId, null, objectIds, recursive, command);
                    foreach (SEMObjectBase adGroup in result)
                    {
                        if (adGroup != null)
                        {
                            CacheService.Instance.Remove(CacheHelper.GetFenvitorChildrenCacheKey(SEMObjectDetailType.AdGroup, adGroup.ID));
                        }
                    }

                    // The parent campaigns are not known here, so every cached Fenvitor campaign entry
                    // under this prefix is removed.
                    CacheHelper.RemoveByKeys(string.Format(@"{0}_{1}_{2}", SearchEngineType.Fenvitor, CacheItemType.Object, SEMObjectDetailType.Campaign));
                    break;
                default:
                    // Any other type, such as ads or keywords, is reverted by id alone, and
                    // recursive is ignored.
                    result = RevertSEMObjects(accountId, null, objectIds, detailType, command);
                    break;
            }

            // Null entries from the helpers are skipped, so the caller only receives loaded
            // objects.
            foreach (var project in result)
            {
                if (project != null)
                {
                    results.Add(project);
                }
            }
        }

        /// <summary>
        /// Reverts the objects.
        /// </summary>
        /// <param name="accountId">The account id.</param>
        /// <param name="detailType">Type of the detail.</param>
        /// <param name="objectIds">The object ids.</param>
        /// <param name="recursive">if set to <c>true</c> [recursive].</param>
        public IEnumerable<SEMObjectBase> RevertObjects(long accountId, SEMObjectDetailType detailType, IEnumerable<long> objectIds, bool recursive)
        {
            // Accounts and users cannot be reverted through this path; every other detail type is
            // accepted.
            if (detailType == SEMObjectDetailType.Account || detailType == SEMObjectDetailType.User)
            {
                throw new NotSupportedException();
            }

            IList<SEMObjectBase> results = new List<SEMObjectBase>();

            // ExecuteTransaction passes the four arguments and a command on this connection to
            // DoRevertObjects, which appends the reverted objects to results; the list is returned
            // once that call completes.
            string connectionString = ConnectionStringsCache.Get_Fenvitor(accountId);
            SQLiteHelper.ExecuteTransaction(connectionString, DoRevertObjects,
                accountId,
                   detailType,
                   objectIds,
                   recursive,
                   results);
            return results;
        }

        /// <summary>
        /// Reverts the campaign rows first. When recursive, it passes the campaign ids as parent
        /// ids with no ad group ids, so RevertAdGroups reverts every ad group under those campaigns
        /// and, through them, their ads, sublink ads and keywords. Only the campaign objects are
        /// returned; the descendant results are discarded.
        /// </summary>
        private static IList<SEMObjectBase> RevertCampaigns(long accountId, IEnumerable<long> ids, bool recursive, Data.IDbCommandProxy command)
        {
            IList<SEMObjectBase> revertedCampaigns = RevertSEMObjects(accountId, null, ids, SEMObjectDetailType.Campaign, command);
            if (recursive)
            {
                RevertAdGroups(accountId, ids, null, recursive, command);
            }

            return revertedCampaigns;
        }

        /// <summary>
        /// Reverts ad groups chosen by ids, by parentIds or both, and, when recursive, reverts the
        /// ads, sublink ads and keywords whose parentId is one of those ad groups. It is called
        /// either with explicit ids from DoRevertObjects or with only parent campaign ids from
        /// RevertCampaigns; in the second case the ad group ids must first be found by query.
        /// </summary>
        private static IList<SEMObjectBase> RevertAdGroups(long accountId, IEnumerable<long> parentIds, IEnumerable<long> ids, bool recursive, Data.IDbCommandProxy command)
        {
            IEnumerable<long> adGroupIds = ids;
            // Only the parent-id call needs a lookup; with explicit ids, those ids serve directly
            // as the parents of the children reverted below.
            if (recursive && ids == null)
            {
                List<long> foundIds = new List<long>();
                string adGroupTable = ProviderHelper.GetTableByDetailType(SEMObjectDetailType.AdGroup);
                string parentFilter = string.Empty;
                // Each parent id is bound as its own parameter, named from @ParentId plus the
                // running count of names, so with two parents the names end in 0 and 1 and both go
                // into one in list.
                if (parentIds != null && parentIds.Any())
                {
                    var names = new List<string>();
                    foreach (long parentId in parentIds)
                    {
                        var parameter = SQLiteHelper.MakeParam("@ParentId" + names.Count);
                        parameter.Value = parentId;
                        command.Parameters.Add(parameter);
                        names.Add(parameter.ParameterName);
                    }
                    parentFilter = " where parentId in (" + string.Join(",", names) + ")";
                }
                // Ids are read from both the live table and its _bak table, because an ad group
                // that exists only in the backup is restored by the revert below and its children
                // must be reverted as well; union also drops ids present in both. With no parent
                // ids the filter is empty and every ad group id is read.
                command.CommandText = "select Id from " + adGroupTable + parentFilter + " union select Id from " + adGroupTable + "_bak" + parentFilter;
                using (IDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        foundIds.Add(Convert.ToInt64(reader[0]));
                    }
                }
                // The parameters are cleared because the same command object is reused for the
                // following statements, whose text has no placeholders for them.
                command.Parameters.Clear();
                adGroupIds = foundIds;
            }

            // The revert itself uses the original ids and parentIds, not the ids found above, so
            // its where clause selects by the same parent filter the lookup used.
            IList<SEMObjectBase> revertedObjects = RevertSEMObjects(accountId, parentIds, ids, SEMObjectDetailType.AdGroup, command);
            // When the lookup found no ad groups the child reverts are skipped: an empty parent
            // list adds no parentId filter in RevertSEMObjects, which would then select every row
            // of the child tables.
            if (recursive && (ids != null || adGroupIds.Any()))
            {
                // The ad group ids are used as parent ids here. When the ad groups were
                // themselves reached through campaign ids, their ids are read before the revert.
                RevertSEMObjects(accountId, adGroupIds, null, SEMObjectDetailType.Ad, command);
                RevertSEMObjects(accountId, adGroupIds, null, SEMObjectDetailType.SublinkAd, command);
                RevertSEMObjects(accountId, adGroupIds, null, SEMObjectDetailType.Keyword, command);
            }

            return revertedObjects;
        }

        /// <summary>
        /// Reverts the rows selected by ids and parentIds in one table and returns them as they
        /// read after the revert. The same where clause is used by every statement, so deletion,
        /// restore, state reset and the final read all apply to the same selection.
        /// </summary>
        private static IList<SEMObjectBase> RevertSEMObjects(long accountId, IEnumerable<long> parentIds, IEnumerable<long> ids, SEMObjectDetailType detailType, Data.IDbCommandProxy command)
        {
            List<SEMObjectBase> results = new List<SEMObjectBase>();

            string idList = String.Empty;
            StringBuilder sb = new StringBuilder(1024);
            // Starting from 1=1 lets each optional filter begin with " and". With ids only, the
            // condition becomes 1=1 and Id in (<ids>); with neither filter it stays 1=1 and
            // matches every row in the table.
            StringBuilder sbCondition = new StringBuilder("1=1");
            if (ids != null && ids.Any())
            {
                idList = CuteHelper.Concat<long>(ids);
                sbCondition.Append(string.Format(" and Id in ({0})", idList));
            }
            if (parentIds != null && parentIds.Any())
            {
                sbCondition.Append(string.Format(" and parentId in ({0})", CuteHelper.Concat(parentIds)));
            }
            string whereCondition = sbCondition.ToString();

            string tableName = ProviderHelper.GetTableByDetailType(detailType);
            string columns = ProviderHelper.GetColumnsByObjectDetailType(detailType);

            // Matching rows with LocalStatus above zero are deleted first, so such a row with no
            // _bak copy does not come back, while rows that have a backup are put back by the next
            // statement.
            sb.Append(@"delete from ").Append(tableName).Append(" where ").Append(whereCondition).Append(" and LocalStatus>0;");
            command.CommandText = sb.ToString();
            sb.Length = 0;
            command.ExecuteNonQuery();

            // replace into copies each matching _bak row over the live row with the same key, so
            // backed-up values win; select * relies on the _bak table having the same columns in
            // the same order as the live table.
            sb.Append(@"replace into ").Append(tableName).Append(" select * from ").Append(tableName).Append("_bak where ").Append(whereCondition);
            command.CommandText = sb.ToString();
            sb.Length = 0;
            command.ExecuteNonQuery();

            command.CommandText = string.Format("delete from tblSEMObjectValidationResult where ID in ({0}) and ObjectDetailTypeId={1}", idList, (int)detailType);
            command.ExecuteNonQuery();

            // Restored rows can still carry a nonzero LocalState from the backup, so the state is
            // reset to 0 after the restore rather than before it.
            sb.Append(@"update ").Append(tableName).Append(" set localState=0 where ").Append(whereCondition).Append(" and LocalState>0;");
            command.CommandText = sb.ToString();
            sb.Length = 0;
            command.ExecuteNonQuery();

            // The account id is written into the select list as a literal, so each loaded object
            // gets the argument's account id; with accountId 42 the column reads 42 as
            // FenvitorAccountId. Replace changes every occurrence of that text in the column list.
            columns = columns.Replace("FenvitorAccountId", accountId + " as FenvitorAccountId");
            sb.Append("select ").Append(columns).Append(" from ").Append(tableName).Append(" t where ").Append(whereCondition);
            command.CommandText = sb.ToString();
            sb.Length = 0;
            // Rows are read after all the changes, so the result reflects the reverted data; rows
            // deleted above and not restored do not appear.
            using (IDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    SEMObjectBase obj = SEMObjectBase.LoadFromDataReader(detailType, reader);
                    results.Add(obj);
                }
            }
            return results;
        }

        #endregion Revert object

        #region GetObjectStatus

        /// <summary>
        /// Determines whether this instance has error warning changed descendants. Error warning changed is errors, warnings or new/changed objects.
        /// </summary>
        /// <param name="accountId">The account id.</param>
        /// <param name="detailType">Type of the detail.</param>
        /// <param name="objectIds">The object ids.</param>
        /// <param name="includeAncestor">if set to <c>true</c> [include ancestor].</param>
        /// <returns>
        /// 	The descendant status of each of the specified objects.
        /// </returns>
        public IDictionary<long, DescendantStatus> HasErrorWarningChangedDescendants(long accountId, SEMObjectDetailType detailType, IEnumerable<long> objectIds, bool includeAncestor)
        {
            // Every requested id starts at None, so the caller gets an entry for each id even when
            // no query matches it; ToDictionary throws ArgumentException when objectIds holds the
            // same id twice.
            IDictionary<long, DescendantStatus> results = objectIds.ToDictionary(p => p, q => DescendantStatus.None);

            string connectionString = ConnectionStringsCache.Get_Fenvitor(accountId);

            IEnumerable<string> views = ProviderHelper.GetStatusViews(detailType);
            // With no status views for this type and no ancestor check there is nothing to query,
            // so all ids stay None.
            if (!views.Any() && !includeAncestor)
            {
                return results;
            }

            string objectIdsString = CuteHelper.Concat(objectIds);

            StringBuilder sbAllErrors = new StringBuilder(1024);
            StringBuilder sbAllWarnings = new StringBuilder(1024);
            StringBuilder sbAllChanged = new StringBuilder(1024);
            // When includeAncestor is set, the object's own view vwStatus<type> is queried too, so
            // the object itself, not only its descendants, can set the flags.
            if (includeAncestor)
            {
                sbAllErrors.Append(@"select ").Append(detailType).Append(@"id from vwStatus").Append(detailType).Append(@" where ").Append(detailType).Append(@"id in (").Append(objectIdsString).Append(") and LocalState>=8 union ");
                sbAllWarnings.Append(@"select ").Append(detailType).Append(@"id from vwStatus").Append(detailType).Append(@" where ").Append(detailType).Append(@"id in (").Append(objectIdsString).Append(") and LocalState=4 union ");
                sbAllChanged.Append(@"select ").Append(detailType).Append(@"id from vwStatus").Append(detailType).Append(@" where ").Append(detailType).Append(@"id in (").Append(objectIdsString).Append(") and LocalStatus>0 union ");
            }

            // Append writes the enum name, so the column is named like Campaignid. Each builder
            // ends up as selects joined by " union " with one trailing " union " left over. For a
            // Campaign with one view vwX and no ancestor check, the error text reads select
            // Campaignid from vwX where Campaignid in (<ids>) and LocalState>=8 union ; and the Do
            // method turns the trailing " union ;" into ";".
            foreach (string view in views)
            {
                sbAllErrors.Append(@"select ").Append(detailType).Append(@"id from ").Append(view).Append(@" where ").Append(detailType).Append(@"id in (").Append(objectIdsString).Append(") and LocalState>=8 union ");
                sbAllWarnings.Append(@"select ").Append(detailType).Append(@"id from ").Append(view).Append(@" where ").Append(detailType).Append(@"id in (").Append(objectIdsString).Append(") and LocalState=4 union ");
                sbAllChanged.Append(@"select ").Append(detailType).Append(@"id from ").Append(view).Append(@" where ").Append(detailType).Append(@"id in (").Append(objectIdsString).Append(") and LocalStatus>0 union ");
            }

            sbAllErrors.Append(";");
            sbAllWarnings.Append(";");
            sbAllChanged.Append(";");

            #region read status
            // ReadMultiResult is given the connection string, the three texts and the dictionary,
            // and calls DoHasErrorWarningChangedDescendants with a command; the dictionary is
            // updated in place and returned.
            SQLiteHelper.ReadMultiResult(connectionString, DoHasErrorWarningChangedDescendants,
                sbAllErrors.ToString(),
                sbAllWarnings.ToString(),
                sbAllChanged.ToString(), results);
            #endregion
            return results;
        }

        /// <summary>
        /// Runs the three queries in turn on one command, each adding its own flag to the ids it
        /// returns. Setting the parameters to null only drops these local references to the
        /// original strings.
        /// </summary>
        private static void DoHasErrorWarningChangedDescendants(string errors, string warnings, string changed, IDictionary<long, DescendantStatus> result, Data.IDbCommandProxy command)
        {
            // 错误
            string allErrors = errors.Replace(" union ;", ";");
            errors = null;
            ReadStatus(allErrors, command, result, DescendantStatus.HasError);

            // 警告
            string allWarnings = warnings.Replace(" union ;", ";");
            warnings = null;
            ReadStatus(allWarnings, command, result, DescendantStatus.HasWarning);

            // 变化
            string allChanged = changed.Replace(" union ;", ";");
            changed = null;
            ReadStatus(allChanged, command, result, DescendantStatus.HasChanged);
        }
        /// <summary>
        /// Flags are combined with |=, so one id can end up with HasError, HasWarning and
        /// HasChanged together. Each returned id came from the in list built from the dictionary's
        /// keys, so the indexer finds it; the first column must hold a 64-bit integer for the cast
        /// to succeed.
        /// </summary>
        private static void ReadStatus(string commandText, Data.IDbCommandProxy command, IDictionary<long, DescendantStatus> result, DescendantStatus type)
        {
            command.CommandText = commandText;
            using (IDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    long id = (long)reader[0];
                    result[id] |= type;
                }
            }
        }
        #endregion GetObjectStatus

        #region UpdateObjectStatus

        /// <summary>
        /// Updates the object status.
        /// </summary>
        /// <param name="accountId">The account id.</param>
        /// <param name="objectDetailType">Type of the object detail.</param>
        /// <param name="objectIds">The object ids.</param>
        /// <param name="newStatus">The new status.</param>
        public void UpdateObjectStatus(Int64 accountId, SEMObjectDetailType objectDetailType, IEnumerable<Int64> objectIds, SEMObjectStatus newStatus)
        {
            // The table is looked up before the empty check; a null or empty id list then returns
            // without touching the database.
            string tableName = ProviderHelper.GetTableByDetailType(objectDetailType);
            if (objectIds == null || !objectIds.Any())
            {
                return;
            }

            string idString = CuteHelper.Concat(objectIds);
            // The enum's numeric value is written straight into the statement text, and all listed
            // ids are updated by a single statement.
            string commandText = @"UPDATE " + tableName + @" SET  LocalStatus = " + (int)newStatus + @" WHERE Id IN (" + idString + @");";

            string cnstring = ConnectionStringsCache.Get_Fenvitor(accountId);
            SQLiteHelper.ExecuteNonQuery(cnstring, commandText);
        }

        /// <summary>
        /// Updates the object state.
        /// </summary>
        /// <param name="accountId">The account id.</param>
        /// <param name="objectDetailType">Type of the object detail.</param>
        /// <param name="objectIds">The object ids.</param>
        /// <param name="newState">The new state.</param>
        public void UpdateObjectState(Int64 accountId, SEMObjectDetailType objectDetailType, IEnumerable<Int64> objectIds, SEMObjectState newState)
        {
            // Same steps as UpdateObjectStatus, but the LocalState column is written.
            string tableName = ProviderHelper.GetTableByDetailType(objectDetailType);
            if (objectIds == null || !objectIds.Any())
            {
                return;
            }

            string idString = CuteHelper.Concat(objectIds);
            string commandText = @"UPDATE " + tableName + @" SET  LocalState = " + (int)newState + @" WHERE Id IN (" + idString + @");";

            string cnstring = ConnectionStringsCache.Get_Fenvitor(accountId);
            SQLiteHelper.ExecuteNonQuery(cnstring, commandText);
        }

        /// <summary>
        /// Updates the object state and status.
        /// </summary>
        /// <param name="accountId">The account id.</param>
        /// <param name="objectDetailType">Type of the object detail.</param>
        /// <param name="objectIds">The object ids.</param>
        /// <param name="newState">The new state.</param>
        /// <param name="newStatus">The new status.</param>
        public void UpdateObjectStateAndStatus(Int64 accountId, SEMObjectDetailType objectDetailType, IEnumerable<long> objectIds, SEMObjectState newState, SEMObjectStatus newStatus)
        {
            // Both columns are set in a single statement, so state and status change together for
            // every listed id.
            string tableName = ProviderHelper.GetTableByDetailType(objectDetailType);
            if (objectIds == null || !objectIds.Any())
            {
                return;
            }

            string idString = CuteHelper.Concat(objectIds);
            string commandText = @"UPDATE " + tableName + @" SET  LocalState = " + (int)newState
                + @", LocalStatus = " + (int)newStatus
                + @" WHERE Id IN (" + idString + @");";

            string cnstring = ConnectionStringsCache.Get_Fenvitor(accountId);
            SQLiteHelper.ExecuteNonQuery(cnstring, commandText);
        }
        #endregion UpdateObjectStatus


        #region GetObject
        /// <summary>
        /// Gets the object.
        /// </summary>
        /// <param name="accountId">The account id.</param>
        /// <param name="id">The id.</param>
        /// <param name="objType">Type of the obj.</param>
        public SEMObjectBase GetObject(long accountId, long id, SEMObjectDetailType objType)
        {
            SEMObjectBase obj = null;
            string columns = ProviderHelper.GetColumnsByObjectDetailType(objType);
            // As in RevertSEMObjects, the account id is put in as a literal column so the loaded
            // object carries the requested account.
            columns = columns.Replace("FenvitorAccountId", accountId + " as FenvitorAccountId");
            // {0} is filled with the table name by string.Format below, and the ? placeholder is
            // bound to id through ReadValues.
            string strSql = "select " + columns + " from {0} t where Id=?";
            string cnstring = ConnectionStringsCache.Get_Fenvitor(accountId);
            // Without a connection string for the account there is nothing to read, so null is
            // returned, the same result as for an id with no row.
            if (string.IsNullOrEmpty(cnstring))
            {
                return null;
            }
            obj = SQLiteHelper.ReadValues(cnstring, string.Format(strSql, ProviderHelper.GetTableByDetailType(objType)),
                (reader) =>
                {
                    return SEMObjectBase.LoadFromDataReader(objType, reader);
                }, id).FirstOrDefault();
            return obj;
        }
        #endregion GetObject

        #region Tools

        /// <summary>
        /// Attaches a site that links the object to the default service container; a null object is
        /// left unchanged.
        /// </summary>
        public void BandingSerivce(SEMObjectBase obj)
        {
            IComponent component = obj;
            if (component != null)
            {
                component.Site = new SEMObjectSite(component, FenvitorServiceContainer.Default);
            }
        }

        #endregion Tools

        #region Paste

        /// <summary>
        /// Loads one entry per row of the joined query, built from the requested ids: an object
        /// loaded from the row, or a placeholder of the matching class constructed with -1 when the
        /// row's Id column is null.
        /// </summary>
        private static void DoGetOriginalObjects(
            long accountId,
            IEnumerable<long> changedObjectIds,
            SEMObjectDetailType objectDetailType,
            IList<SEMObjectBase> results, Data.IDbCommandProxy command)
        {
            string tableName = ProviderHelper.GetTableByDetailType(objectDetailType);

            // The id list is loaded into a scratch table that is dropped and recreated on each
            // call, so ids from an earlier call never carry over; its primary key makes a repeated
            // id in changedObjectIds fail on insert.
            command.CommandText = @"DROP TABLE IF EXISTS tblUploadTempIds;"
                + @"CREATE TABLE tblUploadTempIds(UploadObjectId BIGINT PRIMARY KEY);";
            command.ExecuteNonQuery();
            command.CommandText = @"INSERT INTO tblUploadTempIds(UploadObjectId) values(?)";
            // One parameter is added once and only its value changes per id, so every insert
            // reuses the same command text.
            command.Parameters.Add(SQLiteHelper.MakeParam("@Id"));
            foreach (var item in changedObjectIds)
            {
                command.Parameters["@Id"].Value = item;
                command.ExecuteNonQuery();
            }

            // The left joins keep one row for each requested id. Backed-up values are returned
            // only for rows whose current status is Discarded and that have a backup.
            command.CommandText = @"select  "
                + ProviderHelper.GetUploadBakColumnsByObjectDetailType(objectDetailType)
                + @" from tblUploadTempIds t1 left join " + tableName + @" t2 on t1.UploadObjectId = t2.Id"
                + @" left join " + tableName + @"_bak t3 on t2.Id = t3.Id and t2.LocalStatus = " + (int)SEMObjectStatus.Discarded + @";";
            using (var reader = command.ExecuteReader())
            {
                // The ordinal of Id is looked up once before the loop; a null there marks a
                // requested id the joins could not match.
                int ordNull = reader.GetOrdinal("Id");
                while (reader.Read())
                {
                    if (reader.IsDBNull(ordNull))
                    {
                        switch (objectDetailType)
                        {
                            case SEMObjectDetailType.Account:
                                results.Add(new FenvitorAccount(-1));
                                continue;
                            case SEMObjectDetailType.Ad:
                            case SEMObjectDetailType.FenvitorAd:
                                results.Add(new FenvitorAd(-1));
                                continue;
                            case SEMObjectDetailType.SublinkAd:
                            case SEMObjectDetailType.FenvitorSublinkAd:
                                results.Add(new FenvitorSublinkAd(-1));
                                continue;
                            case SEMObjectDetailType.AdGroup:
                                results.Add(new FenvitorAdGroup(-1));
                                continue;
                            case SEMObjectDetailType.Campaign:
                                results.Add(new FenvitorCampaign(-1));
                                continue;
                            case SEMObjectDetailType.Keyword:
                            case SEMObjectDetailType.FenvitorKeyword:
                                results.Add(new FenvitorKeyword(-1));
                                continue;
                            case SEMObjectDetailType.User:
                                results.Add(new FenvitorUser(-1));
                                continue;
                            // Detail types outside the listed ones have no placeholder class and
                            // stop the read with an exception.
                            default:
                                throw new ApplicationException("wrong type here");
                        }
                    }

                    // The loaded object is stamped with the requested account id.
                    var item = SEMObjectBase.LoadFromDataReader(objectDetailType, reader);
                    item.AccountId = accountId;
                    results.Add(item);
                }
            }
        }

        /// <summary>
        /// Gets the original objects.
        /// </summary>
        /// <param name="accountId">The account id.</param>
        /// <param name="changedObjectIds">The changed object ids.</param>
        /// <param name="objectDetailType">Type of the object detail.</param>
        internal SEMObjectBase[] GetOriginalObjects(long accountId, IEnumerable<long> changedObjectIds, SEMObjectDetailType objectDetailType)
        {
            // A null or empty id list returns null, not an empty array, so callers have to check
            // for null.
            if (changedObjectIds == null || !changedObjectIds.Any()) return null;
            string cnstring = ConnectionStringsCache.Get_Fenvitor(accountId);
            List<SEMObjectBase> results = new List<SEMObjectBase>();

            // The scratch-table setup, the inserts and the read all run through one
            // ExecuteTransaction call on the account's connection.
            SQLiteHelper.ExecuteTransaction(cnstring, DoGetOriginalObjects,
                accountId,
                changedObjectIds,
                objectDetailType,
                results);
            return results.ToArray();
        }

        /// <summary>
        /// Pastes the objects under the specified parent object.
        /// </summary>
        /// <param name="accountId">The account id.</param>
        /// <param name="toObjId">The id of the parent object.</param>
        /// <param name="toObjType">Type of the parent object.</param>
        /// <param name="childIds">The ids of the objects to paste.</param>
        /// <param name="childDetailType">Type of the objects to paste.</param>
        /// <param name="deepCopy">if set to <c>true</c> [deep copy].</param>
        public IEnumerable<SEMObjectBase> PasteObjects(long accountId, long toObjId, SEMObjectDetailType toObjType, long[] childIds, SEMObjectDetailType childDetailType, bool deepCopy)
        {
            // The parent is loaded first and must exist; each child is then loaded by its own
            // query.
            SEMObjectBase parent = GetObject(accountId, toObjId, toObjType);
            List<SEMObjectBase> children = new List<SEMObjectBase>();
            if (parent == null)
            {
                throw new ApplicationException("The parent object does not exist.");
            }

            foreach (long childId in childIds)
            {
                // A child id that is not found is skipped.
                SEMObjectBase child = GetObject(accountId, childId, childDetailType);
                if (child != null)
                {
                    children.Add(child);
                }
            }

            // If none of the child ids are found the list is empty, and the other overload throws
            // ArgumentNullException.
            return PasteObjects(accountId, parent, children, deepCopy);
        }

        /// <summary>
        /// Pastes the objects under the specified parent object.
        /// </summary>
        /// <param name="accountId">The account id.</param>
        /// <param name="parent">The parent object.</param>
        /// <param name="semObjects">The objects to paste.</param>
        /// <param name="deepCopy">if set to <c>true</c> [deep copy].</param>
        public IEnumerable<SEMObjectBase> PasteObjects(long accountId, SEMObjectBase parent, IEnumerable<SEMObjectBase> semObjects, bool deepCopy)
        {
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }

            // An empty sequence is rejected with the same exception as a null one.
            if (semObjects == null || !semObjects.Any())
            {
                throw new ArgumentNullException("semObjects");
            }

            // Everything below creates and returns the objects produced by ConvertTo; the inputs
            // are consulted again only for their type.
            IEnumerable<SEMObjectBase> newObjects = ConvertTo(semObjects, deepCopy);
            string cnstring = ConnectionStringsCache.Get_Fenvitor(accountId);
            // Copy names are made only when the first converted object's type is at or below
            // SEMObjectType.AdGroup in the enum's order, and that first object decides for the
            // whole batch.
            if (newObjects != null && newObjects.Any() && newObjects.First().ObjectType <= SEMObjectType.AdGroup)
            {
                foreach (SEMObjectBase item in newObjects)
                {
                    item.Name = ProviderHelper.GetCopyName(cnstring, item.ObjectDetailType, item.Name);
                }
            }

            // A null or empty conversion result is returned as it is, before any create call.
            if (newObjects == null || !newObjects.Any())
            {
                return newObjects;
            }

            // The create call is chosen from the first source object's type, so the batch is
            // expected to hold one type; the parent is cast to the class that type's create method
            // takes.
            switch (semObjects.First().ObjectType)
            {
                case SEMObjectType.Campaign:
                    CreateCampaigns(parent as SEMAccountBase, newObjects.Cast<SEMCampaignBase>());
                    break;
                case SEMObjectType.AdGroup:
                    CreateAdGroups(accountId, parent as SEMCampaignBase, newObjects.Cast<SEMAdGroupBase>());
                    break;
                case SEMObjectType.Keyword:
                    CreateKeywords(accountId, parent as SEMAdGroupBase, newObjects.Cast<SEMOrderItemBase>());
                    break;
                case SEMObjectType.Ad:
                    CreateAds(accountId, parent as SEMAdGroupBase, newObjects.Cast<SEMAdBase>());
                    break;
                case SEMObjectType.SublinkAd:
                    CreateSublinkAds(accountId, parent as SEMAdGroupBase, newObjects.Cast<SEMAdBase>());
                    break;
                default:
                    throw new NotSupportedException();
            }

            // Parent id, account id and the service site are set on the new objects after the
            // create call has run.
            foreach (SEMObjectBase item in newObjects)
            {
                item.ParentID = parent.ID;
                item.AccountId = accountId;
                BandingSerivce(item);
            }

            // With deepCopy, each new object is also passed to CreateOneObject after the
            // parent-level create.
            if (deepCopy)
            {
                foreach (SEMObjectBase item in newObjects)
                {
                    CreateOneObject(accountId, item);
                }
            }

            return newObjects;
        }

        #endregion Paste
    }
}
