/*
 * Restores locally edited campaigns, ad groups, ads and keywords from their `_bak` tables in an
 * account's SQLite database, and reports error, warning and changed flags for objects and their
 * descendants through status views. It also sets the LocalState and LocalStatus columns, loads
 * single objects and their backed-up originals, and pastes copies of objects under a parent. The
 * revert methods run their statements one after another on a command the caller passes in, so
 * CommandText and Parameters are reused from step to step. The public methods instead open their
 * own connection from ConnectionStringsCache.Get_Phoenix for the account. Pasting converts the
 * sources into copies, creates them through the Create* methods, sets parent and account, binds
 * them to the service container, and then creates their children when a deep copy is asked for.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ComponentModel;
using System.Text;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Core;
using System.Collections;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.Permission;
using System.Linq.Expressions;
using System.Data.Common;
using VeldaBex.Concert.SEMObjectManagement;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    public sealed partial class SEMObjectsProvider : AppBase, ISEMObjectsProvider
    {
        /// <summary>
        /// Reverts ad groups; when recursive, also reverts the ads and keywords of the reverted ad
        /// groups. Only the ad groups are returned.
        /// </summary>
        private static IList<SEMObjectBase> RevertAdGroups(long accountId, IEnumerable<long> parentIds, IEnumerable<long> ids, bool recursive, IDbCommandProxy command)
        {
            // adGroupIds is the set later used as the parent filter for ads and keywords, and it
            // starts out as the caller's ids.
            IEnumerable<long> adGroupIds = ids;
            // With no explicit ids, the ad groups under the given parents are looked up first, so
            // their ads and keywords can be found after the ad group rows have been reverted.
            if (recursive && ids == null)
            {
                List<long> foundIds = new List<long>();
                string adGroupTable = ProviderHelper.GetTableByDetailType(SEMObjectDetailType.AdGroup);
                string parentFilter = string.Empty;
                if (parentIds != null && parentIds.Any())
                {
                    var names = new List<string>();
                    foreach (long parentId in parentIds)
                    {
                        // Parameters are numbered by how many are already added, so parents {7, 9}
                        // give "where parentId in (@ParentId0,@ParentId1)".
                        var parameter = SQLiteHelper.MakeParam("@ParentId" + names.Count);
                        parameter.Value = parentId;
                        command.Parameters.Add(parameter);
                        names.Add(parameter.ParameterName);
                    }
                    parentFilter = " where parentId in (" + string.Join(",", names) + ")";
                }
                // The same filter is applied to the live table and the backup table, so ad groups
                // that exist in only one of them are still found. The union drops ids present in
                // both, and an empty filter selects every ad group.
                command.CommandText = "select Id from " + adGroupTable + parentFilter + " union select Id from " + adGroupTable + "_bak" + parentFilter;
                using (IDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        foundIds.Add(Convert.ToInt64(reader[0]));
                    }
                }
                // The parameters are cleared because RevertSEMObjects builds literal SQL on the
                // same command, which must not carry the parent parameters into its statements.
                command.Parameters.Clear();
                adGroupIds = foundIds;
            }

            // The ad group revert itself uses the caller's ids, not the looked-up set, with the
            // same parent filter.
            IList<SEMObjectBase> result = RevertSEMObjects(accountId, parentIds, ids, SEMObjectDetailType.AdGroup, command);
            // Children are reverted only in recursive mode, and only when ids were given or the
            // lookup found at least one ad group.
            if (recursive && (ids != null || adGroupIds.Any()))
            {
                // The ad group ids are used as parent ids here. When the ad groups were themselves
                // reached through campaign ids, their ids are read before the revert.
                RevertSEMObjects(accountId, adGroupIds, null, SEMObjectDetailType.Ad, command);
                // Keywords are filtered by the same ad group ids as the ads.
                RevertSEMObjects(accountId, adGroupIds, null, SEMObjectDetailType.Keyword, command);
            }

            return result;
        }

        /// <summary>
        /// Runs five statements in order on the caller's command: delete locally changed rows, copy
        /// rows back from the backup table, clear validation results, reset LocalState, and read
        /// the matching rows back. With both id lists null or empty, the filter is only "1=1" and
        /// covers the whole table.
        /// </summary>
        private static IList<SEMObjectBase> RevertSEMObjects(long accountId, IEnumerable<long> parentIds, IEnumerable<long> ids, SEMObjectDetailType detailType, IDbCommandProxy command)
        {
            List<SEMObjectBase> result = new List<SEMObjectBase>();
            var parameter = string.Empty;
            var sqlBuilder = new StringBuilder(1024);
            // Starting from "1=1" lets each optional clause be appended with a leading " and".
            var where = new StringBuilder("1=1");
            if (ids != null && ids.Any())
            {
                // The literal id list is kept in parameter and reused for the validation delete;
                // it stays empty when ids is null or empty.
                parameter = CuteHelper.Concat(ids);
                where.Append(string.Format(" and Id in ({0})", parameter));
            }
            if (parentIds != null && parentIds.Any())
            {
                where.Append(string.Format(" and parentId in ({0})", CuteHelper.Concat(parentIds)));
            }
            var whereSqlString = where.ToString();
            var tableName = ProviderHelper.GetTableByDetailType(detailType);

            var columnName = ProviderHelper.GetColumnsByObjectDetailType(detailType);

            // Matching rows with a positive LocalStatus are removed first, so a changed row that
            // has no backup copy does not survive the revert. Rows with status 0 are left for the
            // replace below.
            sqlBuilder.Append("delete from ").Append(tableName)
                .Append(" where ").Append(whereSqlString)
                .Append(" and LocalStatus>0;");

            command.CommandText = sqlBuilder.ToString();
            sqlBuilder.Length = 0;
            command.ExecuteNonQuery();

            // "replace into ... select *" overwrites live rows that share a key with a backup row
            // and inserts the rest, so the backup table must have the same column layout. The
            // parentId filter is evaluated against the backup rows.
            sqlBuilder.Append("replace into ")
                .Append(tableName)
                .Append(" select * from ").Append(tableName).Append("_bak")
                .Append(" where ").Append(whereSqlString);
            command.CommandText = sqlBuilder.ToString();
            sqlBuilder.Length = 0;
            command.ExecuteNonQuery();

            // When ids is null or empty, the ids are taken from the rows matching the same filter
            // after the restore, so validation rows of those objects are cleared as well.
            command.CommandText = string.Format("delete from tblSEMObjectValidationResult where ID in ({0}) and ObjectDetailTypeId={1}",
                string.IsNullOrEmpty(parameter) ? "select Id from " + tableName + " where " + whereSqlString : parameter, (int)detailType);
            // This runs after the restore, so the subquery form sees the ids as they are in the
            // restored table.
            command.ExecuteNonQuery();

            // Any matching row whose LocalState is still above 0, including rows just copied from
            // the backup, is reset to state 0.
            sqlBuilder.Append("update ").Append(tableName)
                .Append(" set localState=0")
                .Append(" where ").Append(whereSqlString)
                            .Append(" and LocalState>0;");

            command.CommandText = sqlBuilder.ToString();
            sqlBuilder.Length = 0;
            command.ExecuteNonQuery();

            // Every occurrence of PhoenixAccountId in the column list is replaced with the
            // constant account id, so each loaded object carries the caller's account.
            columnName = columnName.Replace("PhoenixAccountId", accountId + " as PhoenixAccountId");

            // Reads back every row matching the filter after the revert: the restored rows plus
            // the unchanged rows the filter also covers.
            sqlBuilder.Append("select ").Append(columnName)
                .Append(" from ").Append(tableName).Append(" t")
                .Append(" where ").Append(whereSqlString);
            command.CommandText = sqlBuilder.ToString();
            sqlBuilder.Length = 0;

            using (IDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // GetPhoenixDetailType maps the detail type to the type the loader builds from
                    // the current reader row.
                    var obj = SEMObjectBase.LoadFromDataReader(ProviderHelper.GetPhoenixDetailType(detailType), reader);
                    result.Add(obj);
                }
            }
            return result;
        }

        #region ISEMObjectsProvider Members

        /// <summary>
        /// Builds three union queries (error, warning, changed), runs them in that order, and ORs
        /// the matching flag into each returned id. The queries cover the descendant views for the
        /// type, plus vwStatus&lt;detailType&gt; when includeAncestor is set. objectIds is
        /// enumerated several times, so a lazy sequence is evaluated again each time.
        /// </summary>
        public IDictionary<long, DescendantStatus> HasErrorWarningChangedDescendants(long accountId, SEMObjectDetailType detailType, IEnumerable<long> objectIds, bool includeAncestor)
        {
            var result = new Dictionary<long, DescendantStatus>(objectIds.Count());
            string connection = ConnectionStringsCache.Get_Phoenix(accountId);

            var descendants = ProviderHelper.GetStatusViews(detailType);


            var objectIdSqlString = CuteHelper.Concat(objectIds);

            var sqlBuilder = new StringBuilder(1024);

            var warnings = new StringBuilder(1024);

            var changed = new StringBuilder(1024);

            //Init empty result
            result = objectIds.ToDictionary(p => p, q => (DescendantStatus)0);

            // With no descendant views and no ancestor view, there is nothing to query and every
            // id keeps value 0.
            if (!descendants.Any() && !includeAncestor)
                return result;

            if (includeAncestor)
            {
                // The enum name is inserted as text. For AdGroup this gives "select AdGroupid from
                // vwStatusAdGroup where AdGroupid in (...) and LocalState>=..." followed by "
                // union ". The error test is ">=" the Error state, while the warning test is an
                // exact match.
                sqlBuilder.Append("select ").Append(detailType).Append("id from vwStatus").Append(detailType).Append(" where " + detailType + "id in (")
                    .Append(objectIdSqlString).Append(") and LocalState>=" + (long)SEMObjectState.Error + " union ");
                warnings.Append("select ").Append(detailType).Append("id from vwStatus").Append(detailType).Append(" where " + detailType + "id in (")
                    .Append(objectIdSqlString).Append(") and LocalState=" + (long)SEMObjectState.Warning + " union ");
                changed.Append("select ").Append(detailType).Append("id from vwStatus").Append(detailType).Append(" where " + detailType + "id in (")
                    .Append(objectIdSqlString).Append(") and LocalStatus>0 union ");
            }
            // Each descendant view is filtered by the same "<detailType>id" column, so it must
            // expose that column.
            foreach (var viewName in descendants)
            {
                sqlBuilder.Append("select ").Append(detailType).Append("id from ").Append(viewName).Append(" where " + detailType + "id in (")
                    .Append(objectIdSqlString).Append(") and LocalState>=" + (long)SEMObjectState.Error + " union ");
                warnings.Append("select ").Append(detailType).Append("id from ").Append(viewName).Append(" where " + detailType + "id in (")
                    .Append(objectIdSqlString).Append(") and LocalState=" + (long)SEMObjectState.Warning + " union ");
                changed.Append("select ").Append(detailType).Append("id from ").Append(viewName).Append(" where " + detailType + "id in (")
                    .Append(objectIdSqlString).Append(") and LocalStatus>0 union ");
            }

            // The trailing " union " plus ";" becomes " union ;", which the Replace turns back
            // into ";", so "select a union select b union ;" becomes "select a union select b;".
            sqlBuilder.Append(";");
            warnings.Append(";");
            changed.Append(";");

            string sql = sqlBuilder.ToString().Replace(" union ;", ";");
            sqlBuilder = null;

            using (var connObject = SQLiteConnectionManager.GetConnection(connection))
            {
                connObject.DoProcedureCall(() =>
                {
                    using (var command = connObject.CreateCommand())
                    {

                        // The flags are combined with OR, so the order of the three reads does not
                        // change the final values.
                        ReadStatus(sql, command, result, DescendantStatus.Error);
                        sql = warnings.ToString().Replace(" union ;", ";");
                        warnings = null;

                        ReadStatus(sql, command, result, DescendantStatus.Warning);
                        sql = changed.ToString().Replace(" union ;", ";");
                        changed = null;
                        ReadStatus(sql, command, result, DescendantStatus.Changed);
                    }
                });
                return result;
            }
        }

        /// <summary>
        /// Sets the query on the shared command and ORs type into each returned id. For example, id
        /// 5 returned by both the error and changed queries ends as Error|Changed.
        /// </summary>
        private static void ReadStatus(string commandText, IDbCommandProxy command, IDictionary<long, DescendantStatus> result, DescendantStatus type)
        {
            command.CommandText = commandText;
            using (var r = command.ExecuteReader())
            {
                while (r.Read())
                {
                    // The direct cast needs the reader to return a boxed Int64; any other boxed
                    // type throws InvalidCastException.
                    long id = (long)r[0];
                    // An id missing from the dictionary would throw KeyNotFoundException; the in
                    // (...) filters keep the returned ids within the requested set.
                    result[id] = result[id] | type;
                }
            }
        }

        /// <summary>
        /// Sets LocalStatus for all the given ids in one statement run directly on the account's
        /// connection string. A null or empty id list does nothing.
        /// </summary>
        public void UpdateObjectStatus(long accountId, SEMObjectDetailType objectDetailType, IEnumerable<long> objectIds, SEMObjectStatus newStatus)
        {
            var tableName = ProviderHelper.GetTableByDetailType(objectDetailType);

            if (objectIds == null || !objectIds.Any())
                return;

            var updateSqlString = "UPDATE " + tableName + " SET LocalStatus=" + (int)newStatus +
                " WHERE Id IN (" + CuteHelper.Concat(objectIds) + ");";

            string connection = ConnectionStringsCache.Get_Phoenix(accountId);
            SQLiteHelper.ExecuteNonQuery(connection, updateSqlString);
        }

        /// <summary>
        /// Same pattern as UpdateObjectStatus, but writes LocalState.
        /// </summary>
        public void UpdateObjectState(long accountId, SEMObjectDetailType objectDetailType, IEnumerable<long> objectIds, SEMObjectState newState)
        {
            var tableName = ProviderHelper.GetTableByDetailType(objectDetailType);

            if (objectIds == null || !objectIds.Any())
                return;

            var updateSqlString = "UPDATE " + tableName + " SET LocalState=" + (int)newState +
                  " WHERE Id IN (" + CuteHelper.Concat(objectIds) + ");";

            string connection = ConnectionStringsCache.Get_Phoenix(accountId);
            SQLiteHelper.ExecuteNonQuery(connection, updateSqlString);
        }

        /// <summary>
        /// Writes LocalState and LocalStatus in a single update, so both change together for every
        /// listed id.
        /// </summary>
        public void UpdateObjectStateAndStatus(long accountId, SEMObjectDetailType objectDetailType, IEnumerable<long> objectIds, SEMObjectState newState, SEMObjectStatus newStatus)
        {
            var tableName = ProviderHelper.GetTableByDetailType(objectDetailType);

            if (objectIds == null || !objectIds.Any())
                return;

            var sqlForUpdate = string.Format("update {0} set localState={1},localStatus={2} where id in ({3})",
                 tableName,
                 (int)newState,
                 (int)newStatus,
                 CuteHelper.Concat(objectIds));

            string connection = ConnectionStringsCache.Get_Phoenix(accountId);
            SQLiteHelper.ExecuteNonQuery(connection, sqlForUpdate);
        }

        /// <summary>
        /// Loads one object by id through a positional "?" parameter bound by AddCommandParameters.
        /// It returns null when the account has no connection string or no row matches, and reads
        /// only the first row.
        /// </summary>
        public SEMObjectBase GetObject(long accountId, long id, SEMObjectDetailType objType)
        {
            SEMObjectBase obj = null;
            var columnName = ProviderHelper.GetTableColumnsByObjectDetailType(objType);

            var tableName = ProviderHelper.GetTableByDetailType(objType);

            // This uses the table column list (GetTableColumnsByObjectDetailType), not the list
            // RevertSEMObjects reads with, and the alias t is available to it.
            string sql = string.Format("select {1} from {0} t where Id=?", tableName, columnName);

            var connection = ConnectionStringsCache.Get_Phoenix(accountId);

            if (string.IsNullOrEmpty(connection))
                return null;

            using (var connObject = SQLiteConnectionManager.GetConnection(connection))
            {
                connObject.DoProcedureCall(() =>
                {
                    using (var command = connObject.CreateCommand())
                    {
                        command.CommandText = sql;
                        command.AddCommandParameters(id);
                        using (var reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                obj = SEMObjectBase.LoadFromDataReader(ProviderHelper.GetPhoenixDetailType(objType), reader);
                            }
                        }
                    }

                });

                return obj;
            }
        }

        /// <summary>
        /// Attaches a new SEMObjectSite backed by PhoenixServiceContainer.Default, replacing any
        /// existing site. Objects that are not IComponent are left as they are.
        /// </summary>
        public void BandingSerivce(SEMObjectBase obj)
        {
            var objComponent = obj as IComponent;
            if (objComponent != null)
                objComponent.Site =
                    new SEMObjectSite(objComponent, PhoenixServiceContainer.Default);
        }

        /// <summary>
        /// Returns the backed-up versions of the given ids, or null (not an empty array) for null
        /// or empty input. The ids are copied into a work table inside a transaction and joined to
        /// the live and backup tables.
        /// </summary>
        internal SEMObjectBase[] GetOriginalObjects(long accountId, IEnumerable<long> changedObjectIds, SEMObjectDetailType objectDetailType)
        {
            if (changedObjectIds == null || !changedObjectIds.Any())
                return null;

            var tableName = ProviderHelper.GetTableByDetailType(objectDetailType);

            var connection = ConnectionStringsCache.Get_Phoenix(accountId);
            List<SEMObjectBase> results = new List<SEMObjectBase>();
            using (var connObject = SQLiteConnectionManager.GetConnection(connection))
            {
                connObject.DoProcedureCall(() =>
                {
                    using (var command = connObject.CreateCommand(DbOperationMode.ReadWrite))
                    {
                        using (DbTransaction transaction = connObject.BeginTransaction())
                        {
                            command.Transaction = transaction;
                            // The work table is dropped and recreated on every call, so ids from
                            // an earlier call never join. Its primary key makes a duplicate input
                            // id fail the insert.
                            command.CommandText = "DROP TABLE IF EXISTS tblUploadTempIds;"
                                + "CREATE TABLE tblUploadTempIds(UploadObjectId BIGINT PRIMARY KEY);";
                            command.ExecuteNonQuery();

                            command.CommandText = "INSERT INTO tblUploadTempIds(UploadObjectId) values(?)";

                            // One parameter is added once and only its value changes on each
                            // insert.
                            command.Parameters.Add(SQLiteHelper.MakeParam("@Id"));

                            foreach (var changedObjectId in changedObjectIds)
                            {
                                command.Parameters["@Id"].Value = changedObjectId;
                                command.ExecuteNonQuery();
                            }

                            // Because the backup table is inner-joined on t2.Id, only ids with a
                            // live row that is Modified, not in Error, and present in the backup
                            // come back. The result can therefore be shorter than the input and
                            // need not follow its order.
                            command.CommandText = "select  " + ProviderHelper.GetUploadBakColumnsByObjectDetailType(objectDetailType) +
                            " from tblUploadTempIds t1" +
                            " left join " + tableName + " t2" +
                            " on t1.UploadObjectId = t2.Id" +
                             " inner join " + tableName + "_bak t3" +
                            " on t2.Id = t3.Id " +
                            "and t2.LocalStatus = " + (int)SEMObjectStatus.Modified +
                            " AND T2.LocalState != " + (long)SEMObjectState.Error + ";";

                            using (var reader = command.ExecuteReader())
                            {
                                int idOrd = reader.GetOrdinal("Id");

                                while (reader.Read())
                                {
                                    // A row whose Id column is null is replaced by an empty
                                    // placeholder of the matching type with id -1.
                                    if (reader.IsDBNull(idOrd))
                                    {
                                        switch (objectDetailType)
                                        {
                                            case SEMObjectDetailType.Account:
                                                results.Add(new PhoenixAccount(-1));
                                                break;
                                            case SEMObjectDetailType.Ad:
                                                results.Add(new PhoenixAd(-1));
                                                break;
                                            case SEMObjectDetailType.AdGroup:
                                                results.Add(new PhoenixAdGroup(-1));
                                                break;
                                            case SEMObjectDetailType.Campaign:
                                                results.Add(new PhoenixCampaign(-1));
                                                break;
                                            case SEMObjectDetailType.Keyword:
                                                // Keywords are represented by PhoenixOrderItem.
                                                results.Add(new PhoenixOrderItem(-1));
                                                break;
                                            case SEMObjectDetailType.User:
                                                results.Add(new PhoenixUser(-1));
                                                break;
                                            default:
                                                // Types other than the six listed throw, but only
                                                // when a null-id row is actually met.
                                                throw new ApplicationException("wrong type here");

                                        }
                                    }
                                    else
                                    {
                                        SEMObjectBase origin = SEMObjectBase.LoadFromDataReader(ProviderHelper.GetPhoenixDetailType(objectDetailType), reader);
                                        // The account id comes from the argument and is set on
                                        // each loaded original.
                                        origin.AccountId = accountId;
                                        results.Add(origin);
                                    }
                                }
                            }

                            // The commit keeps the inserted ids in the work table until the next
                            // call drops it.
                            transaction.Commit();
                        }
                    }
                });
            }
            return results.ToArray();
        }

        /// <summary>
        /// Loads the target parent and throws if it is missing, then loads each child by id with
        /// its own GetObject call and connection. A child that is not found becomes a null entry
        /// passed on to the other overload.
        /// </summary>
        public IEnumerable<SEMObjectBase> PasteObjects(long accountId, long toObjId, SEMObjectDetailType toObjType, long[] childIds, SEMObjectDetailType childDetailType, bool deepCopy)
        {
            var tarPar = this.GetObject(accountId, toObjId, toObjType);
            List<SEMObjectBase> sources = new List<SEMObjectBase>();
            if (tarPar == null)
            {
                throw new ApplicationException("The parent object does not exist.");
            }
            foreach (var i in childIds)
            {
                sources.Add(GetObject(accountId, i, childDetailType));
            }

            return PasteObjects(accountId, tarPar, sources, deepCopy);
        }

        /// <summary>
        /// Converts the sources to copies, renames them when their type qualifies, and creates them
        /// under parent. It then sets parent and account on each copy, binds the service site, and,
        /// for a deep copy, creates each copy's sub objects.
        /// </summary>
        public IEnumerable<SEMObjectBase> PasteObjects(long accountId, SEMObjectBase parent, IEnumerable<SEMObjectBase> semObjects, bool deepCopy)
        {
            if (parent == null)
                throw new ArgumentNullException("parent");
            if (semObjects == null || !semObjects.Any())
                throw new ArgumentNullException("semObjects");

            // ConvertTo builds the new objects from the sources; the deepCopy flag is passed on to
            // it.
            IEnumerable<SEMObjectBase> result = ConvertTo(semObjects, deepCopy);   //deep copy

            var connectionString = ConnectionStringsCache.Get_Phoenix(accountId);
            // Renaming depends only on the first copy: when its ObjectType, as an integer, is at
            // most 4, every copy gets a name from GetCopyName for this account's database.
            if (result != null && result.Any() && (int)result.First().ObjectType <= 4)
            {
                foreach (var item in result)
                {
                    item.Name = ProviderHelper.GetCopyName(connectionString, item.ObjectDetailType, item.Name);
                }
            }

            // A null or empty conversion is returned before anything is created.
            if (result == null || !result.Any())
                return result;

            // The switch uses the type of the first source, and parent is cast with as. A parent
            // of the wrong type reaches the Create* method as null, and the returned ids are not
            // used here.
            switch (semObjects.First().ObjectType)
            {
                case SEMObjectType.Campaign:
                    CreateCampaigns(parent as SEMAccountBase, result.Cast<SEMCampaignBase>());
                    break;
                case SEMObjectType.AdGroup:
                    CreateAdGroups(accountId, parent as SEMCampaignBase, result.Cast<SEMAdGroupBase>());
                    break;
                case SEMObjectType.Keyword:
                    CreateKeywords(accountId, parent as SEMAdGroupBase, result.Cast<SEMOrderItemBase>());
                    break;
                case SEMObjectType.Ad:
                    CreateAds(accountId, parent as SEMAdGroupBase, result.Cast<SEMAdBase>());
                    break;
                default:
                    throw new NotImplementedException();
            }

            ///Make it ready for uploading
            ///SEMObject parent id is needed for uploading
            if (result != null && result.Any())
            {
                // Count() and ElementAt re-enumerate result on each pass. ParentID and AccountId
                // are set only after creation, to prepare the copies for upload.
                for (int i = 0; i < result.Count(); i++)
                {
                    result.ElementAt(i).ParentID = parent.ID;
                    result.ElementAt(i).AccountId = accountId;
                    BandingSerivce(result.ElementAt(i));
                }
            }

            /// Recursive: copy children and their sub objects
            if (deepCopy)
            {
                // Sub objects are created only after each copy has its parent id, account id and
                // site set.
                foreach (var newObject in result)
                {
                    CreateOneObject(accountId, newObject);
                }
            }

            return result;
        }

        /// <summary>
        /// Creates each copy under the same parent as its source. Copy i takes the ParentID of
        /// source i, so ConvertTo's output must line up with the input by position; a shorter input
        /// makes ElementAt throw. Unlike PasteObjects, copies are not renamed and AccountId is not
        /// set.
        /// </summary>
        public IEnumerable<SEMObjectBase> PasteSelfObjects(long accountId, IEnumerable<SEMObjectBase> semObjects, bool deepCopy)
        {
            if (semObjects == null || !semObjects.Any())
                throw new ArgumentNullException("semObjects");

            IEnumerable<SEMObjectBase> result = ConvertTo(semObjects, deepCopy);   //deep copy

            if (result != null && result.Any())
            {
                for (int i = 0; i < result.Count(); i++)
                {
                    var semObject = result.ElementAt(i);
                    semObject.ParentID = semObjects.ElementAt(i).ParentID;
                    // The site is attached before the Create call, which reads semObject.Parent.
                    BandingSerivce(semObject);
                    switch (semObject.ObjectType)
                    {

                        case SEMObjectType.Campaign:
                            // The copy takes the first id returned by the creation call, or the
                            // default value when none is returned.
                            semObject.ID = CreateCampaigns(semObject.Parent as SEMAccountBase, new SEMCampaignBase[] { semObject as SEMCampaignBase }).ToList().FirstOrDefault();
                            break;
                        case SEMObjectType.AdGroup:
                            semObject.ID = CreateAdGroups(accountId, semObject.Parent as SEMCampaignBase, new SEMAdGroupBase[] { semObject as SEMAdGroupBase }).ToList().FirstOrDefault();
                            break;
                        case SEMObjectType.Keyword:
                            semObject.ID = CreateKeywords(accountId, semObject.Parent as SEMAdGroupBase, new SEMOrderItemBase[] { semObject as SEMOrderItemBase }).ToList().FirstOrDefault();
                            break;
                        case SEMObjectType.Ad:
                            semObject.ID = CreateAds(accountId, semObject.Parent as SEMAdGroupBase, new SEMAdBase[] { semObject as SEMAdBase }).ToList().FirstOrDefault();
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                }
            }

            /// Recursive: copy children and their sub objects
            if (deepCopy)
            {
                foreach (var newObject in result)
                {
                    CreateOneObject(accountId, newObject);
                }
            }

            return result;
        }

        #region import objects

        /// <summary>
        /// Adds 17 parameters with no values. The caller fills them for each imported row, and
        /// their names must match the statement placed on the command.
        /// </summary>
        private static void PrepareCommand_Import(IDbCommandProxy command)
        {
            command.Parameters.Add(SQLiteHelper.MakeParam("@Campaign"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@CampaignId"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@AdGroup"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@AdGroupId"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@KeywordId"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@Keyword"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@MatchType"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@Price"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@LinkUrl"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@Pause"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@AdId"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@Title"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@Description1"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@Description2"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@ShowUrl"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@MobileLinkUrl"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@MobileShowUrl"));
        }
        #endregion

        /// <summary>
        /// Reserves a block of count ids. It reads the highest id in tblIdManager (1 when the table
        /// is empty), records that value plus count, and returns the value read. For example, a
        /// maximum of 100 with count 5 inserts 105 and returns 100, and the next call reads 105.
        /// </summary>
        private static long GetId(int count, IDbCommandProxy command)
        {
            command.CommandText = @"select ifnull(max(id),1) as newId from tblIdManager";
            object objId = command.ExecuteScalar();
            var newId = Convert.ToInt64(objId);
            var maxId = newId + count;

            command.CommandText = @"insert into tblIdManager values(@Id,0)";
            // The @Id parameter stays on the command after the call returns.
            command.Parameters.Add(SQLiteHelper.MakeParam("@Id"));
            command.Parameters["@Id"].Value = maxId;
            command.ExecuteNonQuery();

            return newId;
        }
        #endregion
    }
}
