/*
 * Keeps the local SQLite copy of a Phoenix account's ads and keywords in step with client edits:
 * it deletes, updates and creates rows, reads keywords back, sets one column across many objects
 * and reverts objects. The public methods look up the account's connection string through
 * ConnectionStringsCache. The multi-statement writes open one connection, run a Do* helper on a
 * single write command inside a transaction, and commit only after the helper returns, so an
 * exception leaves the work uncommitted. Updates first copy rows whose LocalStatus is 0 into the
 * matching _bak table, then overwrite them. Keyword reads are narrowed to the campaigns the
 * security service permits when the caller lacks full control of the account.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Services;

using VeldaBex.Concert.Core;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.Permission;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.Cache;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider {
    public sealed partial class SEMObjectsProvider : AppBase, ISEMObjectsProvider {
        /// <summary>
        /// Deletes the listed ads with one statement run on the connection string, without an
        /// explicit transaction. A null or empty list does nothing, so no empty IN () query is ever
        /// sent. The ids are joined into the SQL text by CuteHelper.Concat rather than bound as
        /// parameters.
        /// </summary>
        public void DeleteAds(long accountId, IEnumerable<long> adIds) {
            
            if (null != adIds && adIds.Any()) {
                string cmdText = string.Format("DELETE FROM tblPhoenixAd where id in ({0})", CuteHelper.Concat(adIds));

                string connString = ConnectionStringsCache.Get_Phoenix(accountId);
                
                SQLiteHelper.ExecuteNonQuery(connString, cmdText);
            }
        }

        /// <summary>
        /// Writes edited ads back through DoUpdateAds on one write command and transaction. A null
        /// or empty sequence returns without opening a connection. The overwrite and merge flags
        /// are passed on unchanged.
        /// </summary>
        public void UpdateAds(long accountId, IEnumerable<SEMAdBase> ads, bool overwrite, bool merge) {
            if (null != ads && ads.Any()) {
                string connString = ConnectionStringsCache.Get_Phoenix(accountId);

                using (var connObj = SQLiteConnectionManager.GetConnection(connString)) {
                    connObj.DoProcedureCall(() => {
                        using (var command = connObj.CreateCommand(DbOperationMode.Write)) {
                            using (var tran = connObj.BeginTransaction()) {
                                // The command has to be enlisted before DoUpdateAds runs, so that
                                // the backup statements and every per-ad update commit together or
                                // not at all.
                                command.Transaction = tran;

                                DoUpdateAds(ads, overwrite, merge, command);

                                tran.Commit();
                            }
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Copies then updates ads on a command that already carries a transaction. The ads
        /// sequence is enumerated twice, once for the id list and once for the updates, so it
        /// should yield the same items both times.
        /// </summary>
        private static void DoUpdateAds(IEnumerable<SEMAdBase> ads, bool overwrite, bool merge, IDbCommandProxy command) {
            string idString = CuteHelper.Concat(from p in ads select p.ID);

            // Clears old backups only for ads whose live row has LocalStatus 0, and the next
            // statement copies those same rows in again. Each refreshed ad ends up with only the
            // copy taken now. Ads with any other LocalStatus keep their earlier backup untouched.
            string strCmd = string.Format("delete from tblPhoenixAd_bak where id in (select id from tblPhoenixAd where id in ({0}) and LocalStatus = 0)", idString);
            command.CommandText = strCmd;
            command.ExecuteNonQuery();

            // One list is used for both the insert target and the select, so both tables must have
            // these column names. The order here decides which value lands in which column.
            string bakColumnNames = " LocalStatus,LocalState,LastUpdateTime,Id,ParentId,CampaignId,Status,Pause,Title,Description1,Description2,LinkUrl,ShowUrl,MobileLinkUrl,MobileShowUrl ";
            strCmd =
                string.Format(
                    "insert into tblPhoenixAd_bak ({1}) select {1} from tblPhoenixAd where id in ({0}) and LocalStatus=0",
                    idString,
                    bakColumnNames);

            command.CommandText = strCmd;
            command.ExecuteNonQuery();

            // LastUpdateTime is stored as Unix seconds: strftime('%s', value, 'localtime') applies
            // SQLite's localtime modifier to the bound value before converting it. Id, ParentId
            // and CampaignId are not in the SET list, so an update never moves an ad.
            command.CommandText = "update tblPhoenixAd set LocalStatus=@LocalStatus,LocalState=@LocalState,LastUpdateTime=strftime('%s',@LastUpdateTime,'localtime'),Status=@Status,Pause=@Pause,Title=@Title,Description1=@Description1,Description2=@Description2,LinkUrl=@LinkUrl,ShowUrl=@ShowUrl,MobileLinkUrl=@MobileLinkUrl,MobileShowUrl=@MobileShowUrl where id=@id;";

            // PrepareCommand_Ads has to add the named parameters, because the loop below only sets
            // values through the indexer. The one command is then executed once per ad with fresh
            // values.
            PrepareCommand_Ads(command);

            foreach (var ad in ads) {
                // The loop reads PhoenixAd members, so each element must be a PhoenixAd; the as
                // cast yields null for any other type.
                var phoenixAd = ad as PhoenixAd;

                command.Parameters["@LocalStatus"].Value = (int)phoenixAd.LocalStatus;
                command.Parameters["@LocalState"].Value = (int)phoenixAd.LocalState;
                command.Parameters["@LastUpdateTime"].Value = phoenixAd.LastUpdateTime;
                command.Parameters["@id"].Value = phoenixAd.ID;

                command.Parameters["@Status"].Value = phoenixAd.Status;
                command.Parameters["@Pause"].Value = phoenixAd.Pause;
                command.Parameters["@Title"].Value = phoenixAd.Title;
                command.Parameters["@Description1"].Value = phoenixAd.Description1.GetDBString();
                command.Parameters["@Description2"].Value = phoenixAd.Description2.GetDBString();
                command.Parameters["@LinkUrl"].Value = phoenixAd.PcLinkUrl;
                command.Parameters["@ShowUrl"].Value = phoenixAd.PcShowUrl;
                command.Parameters["@MobileLinkUrl"].Value = phoenixAd.MobileLinkUrl;
                command.Parameters["@MobileShowUrl"].Value = phoenixAd.MobileShowUrl;

                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Serves the four-argument overload by passing a null performance range to the full
        /// overload, which applies the same permission checks.
        /// </summary>
        public IEnumerable<SEMOrderItemBase> GetKeywords(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter, SEMObjectFilter objectFilter) {
            return GetKeywords(accountId, idFilter, objTypeFilter, objectFilter, null);
        }

        /// <summary>
        /// Builds and runs the keyword query on a read command supplied by GetKeywords, and maps
        /// each row of the vwBaseExtendedPhoenixKeyword view (alias t) to an order item. Filters
        /// are appended to SqlFilter.Filter as " AND ..." fragments, and GetQueryString turns them
        /// into the final SQL text.
        /// </summary>
        private IEnumerable<SEMOrderItemBase> DoGetKeywords(IEnumerable<long> idFilter, SEMObjectType objTypeFilter, SEMObjectFilter objectFilter, PerformanceRange performanceRange, IEnumerable<long> permittedCampaignIds, IDbCommandProxy command) {
            // LastUpdateTime is stored as Unix seconds and converted back to datetime text here
            // under its own name, so the loader sees the column names the writers use.
            string fields = " LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,CampaignId,Status,Pause,Keyword,MatchType,Price,QualityScore,LinkUrl,PhoenixAccountId,TrackingId,MQualityScore,MobileLinkUrl ";

            SqlFilter sqlFilter = new SqlFilter();
            sqlFilter.Fields = fields;
            sqlFilter.TableName = "vwBaseExtendedPhoenixKeyword t";

            // The ids are matched against a different column for each object type: campaign ids
            // against CampaignId, ad group ids against ParentId and keyword ids against Id. Any
            // other type ignores idFilter. For example, AdGroup with ids 7 and 9 adds a ParentId
            // IN filter over those two ids.
            if (idFilter != null && idFilter.Any()) {
                string listString = CuteHelper.Concat(idFilter);

                // according to the object type and internal ids to do special supports
                if (objTypeFilter == SEMObjectType.Campaign) {
                    sqlFilter.Filter += string.Format(" AND CampaignId IN ({0})", listString);
                } else if (objTypeFilter == SEMObjectType.AdGroup) {
                    sqlFilter.Filter += string.Format(" AND ParentId IN ({0})", listString);
                } else if (objTypeFilter == SEMObjectType.Keyword) {
                    sqlFilter.Filter += string.Format(" AND Id IN ({0})", listString);
                }
            }

            // Permitted campaign ids are bound as parameters named @PermittedCampaignId0,
            // @PermittedCampaignId1 and so on, each index taken from names.Count before the add.
            // This filter comes on top of the idFilter one, so a keyword must satisfy both.
            // GetKeywords only passes a non-empty set here, because it returns early when the user
            // has no campaigns.
            if (permittedCampaignIds != null) {
                var names = new List<string>();
                foreach (long campaignId in permittedCampaignIds) {
                    var parameter = SQLiteHelper.MakeParam("@PermittedCampaignId" + names.Count);
                    parameter.Value = campaignId;
                    command.Parameters.Add(parameter);
                    names.Add(parameter.ParameterName);
                }
                sqlFilter.Filter += string.Format(" AND CampaignId IN ({0})", string.Join(",", names));
            }

            // The caller's object filter is appended with its own ExternalLogicalOperator and
            // wrapped in parentheses, so an OR inside it stays grouped. A filter whose text is
            // empty is skipped.
            if (objectFilter != null && objectFilter.ObjectFilter != null && !string.IsNullOrEmpty(objectFilter.ObjectFilter.ToString())) {
                sqlFilter.Filter += " " + objectFilter.ObjectFilter.ExternalLogicalOperator + " (" + objectFilter.ObjectFilter + ")";
            }

            // Each row is loaded as the PhoenixOrderItem detail type and cast to SEMOrderItemBase.
            var dataCreateFunction = new Func<System.Data.IDataReader, SEMOrderItemBase>((r) =>
                SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.PhoenixOrderItem, r) as SEMOrderItemBase);

            // The list is pre-sized for a million items. The reader is drained before the method
            // returns, so the caller gets a built list that no longer depends on the open reader.
            var result = new List<SEMOrderItemBase>(1000000);
            command.CommandText = sqlFilter.GetQueryString();

            using (var reader = command.ExecuteReader()) {
                while (reader.Read()) {
                    result.Add(dataCreateFunction(reader));
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the keywords the current user may see. When the security service does not grant
        /// full control of the account, the request is narrowed to the user's campaign ids. An
        /// Account request becomes a Campaign request over all of them, and a Campaign id list is
        /// intersected with them. Any request left with no ids falls back to all permitted
        /// campaigns. For example, with permitted campaigns 1 and 2, Campaign ids 2 and 3 give 2,
        /// while Campaign id 3 alone gives an empty intersection and so reads both 1 and 2.
        /// </summary>
        public IEnumerable<SEMOrderItemBase> GetKeywords(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter, SEMObjectFilter objectFilter, PerformanceRange performanceRange) {
            IEnumerable<long> permittedCampaignIds = null;
            if (!SecurityService.Default.IsFullControl((int)SearchEngineType.Phoenix, accountId)) {
                var campaignIds = SecurityService.Default.GetAccountCampaignIds((int)SearchEngineType.Phoenix, accountId);
                // With no permitted campaigns nothing is visible, so an empty array is returned
                // without touching the database.
                if (campaignIds == null || !campaignIds.Any()) {
                    return new SEMOrderItemBase[0];
                } else {
                    permittedCampaignIds = campaignIds;
                    if (objTypeFilter == SEMObjectType.Account) {
                        objTypeFilter = SEMObjectType.Campaign;
                        idFilter = campaignIds;
                    } else if (objTypeFilter == SEMObjectType.Campaign) {
                        if (null != idFilter && idFilter.Any()) {
                            // Where is lazy, so the intersection is evaluated when Any runs below
                            // and again when DoGetKeywords joins the ids.
                            idFilter = idFilter.Where(id => campaignIds.Any(cid => cid == id));
                        }
                    }

                    // This also catches AdGroup and Keyword requests that have no ids and turns
                    // them into a read of every permitted campaign.
                    if (null == idFilter || !idFilter.Any()) {
                        objTypeFilter = SEMObjectType.Campaign;
                        idFilter = campaignIds;
                    }
                }
            }

            var connString = ConnectionStringsCache.Get_Phoenix(accountId);

            // result is assigned inside the DoProcedureCall callback. DoGetKeywords returns a
            // fully built list, so the value stays usable after the command and connection are
            // disposed.
            IEnumerable<SEMOrderItemBase> result = null;
            using (var connObject = SQLiteConnectionManager.GetConnection(connString)) {
                connObject.DoProcedureCall(() => {
                    using (var command = connObject.CreateCommand(DbOperationMode.Read)) {
                        result = DoGetKeywords(idFilter, objTypeFilter, objectFilter, performanceRange, permittedCampaignIds, command);
                    }
                });
            }

            return result;
        }

        /// <summary>
        /// Uses the ad group's ParentID as the campaign id for the new keywords. A null ad group
        /// throws ArgumentNullException before any database work.
        /// </summary>
        public IEnumerable<long> CreateKeywords(long accountId, SEMAdGroupBase adGroup, IEnumerable<SEMOrderItemBase> keywords) {
            if (null == adGroup) {
                throw new ArgumentNullException("adGroup");
            }

            return CreateKeywords(accountId, adGroup.ParentID, adGroup.ID, keywords);
        }

        /// <summary>
        /// Inserts new keywords under one ad group in a single transaction and returns their
        /// assigned ids in input order. Null or empty input returns an empty list without opening a
        /// connection.
        /// </summary>
        public IEnumerable<long> CreateKeywords(long accountId, long campaignId, long adGroupId, IEnumerable<SEMOrderItemBase> keywords) {
            List<long> result = new List<long>();

            if (null == keywords || !keywords.Any()) {
                return result;
            }

            var connString = ConnectionStringsCache.Get_Phoenix(accountId);

            using (var connObject = SQLiteConnectionManager.GetConnection(connString)) {
                connObject.DoProcedureCall(() => {
                    using (var command = connObject.CreateCommand(DbOperationMode.Write)) {
                        using (var tran = connObject.BeginTransaction()) {
                            command.Transaction = tran;

                            // DoCreateKeywords fills result row by row, and the list is returned
                            // only after Commit.
                            DoCreateKeywords(campaignId, adGroupId, keywords, result, command);

                            tran.Commit();
                        }
                    }
                });
            }

            return result;
        }

        /// <summary>
        /// Gives each new keyword a negative id and inserts it. The keyword objects are changed in
        /// place: ID and ParentID are overwritten, so the caller's instances carry the new ids
        /// afterwards. The sequence is enumerated twice, once by Count and once by the loop.
        /// </summary>
        private static void DoCreateKeywords(long campaignId, long adGroupId, IEnumerable<SEMOrderItemBase> keywords, IList<long> result, IDbCommandProxy command) {
            int cnt = keywords.Count();

            // GetId receives the number of keywords to create and returns the base value from
            // which this batch's ids are derived.
            long id = GetId(cnt, command);

            // replace into is SQLite's INSERT OR REPLACE: a row that conflicts on a unique key is
            // deleted and the new row inserted. Price is rounded to two decimal places in SQL, not
            // in C#.
            command.CommandText = "replace into tblPhoenixKeyword(LocalStatus,LocalState,LastUpdateTime,Id,ParentId,CampaignId,Status,Pause,Keyword,MatchType,Price,QualityScore,LinkUrl,MQualityScore,MobileLinkUrl,TrackingId) values(@LocalStatus,@LocalState,strftime('%s',@LastUpdateTime,'localtime'),@Id,@ParentId,@CampaignId,@Status,@Pause,@Keyword,@MatchType,round(@Price,2),@QualityScore,@LinkUrl,@MQualityScore,@MobileLinkUrl,@TrackingId)";

            int i = 0;
            PrepareCommand_Keywords(command);

            foreach (var ki in keywords) {
                i++;
                // The ids count down from minus the base. With id = 5, the first keyword gets 1 -
                // 1 - 5 = -5, the second -6 and the third -7, so a batch of n uses -5 through -(5
                // + n - 1).
                var keywordId = 1 - i - id;

                var keyword = ki as PhoenixOrderItem;

                keyword.ID = keywordId;
                keyword.ParentID = adGroupId;

                command.Parameters["@LocalStatus"].Value = (int)keyword.LocalStatus;
                command.Parameters["@LocalState"].Value = (int)keyword.LocalState;
                command.Parameters["@LastUpdateTime"].Value = keyword.LastUpdateTime;
                command.Parameters["@Id"].Value = keywordId;
                
                command.Parameters["@ParentId"].Value = adGroupId;
                command.Parameters["@CampaignId"].Value = campaignId;
                command.Parameters["@Status"].Value = keyword.Status;
                command.Parameters["@Pause"].Value = keyword.Pause;
                command.Parameters["@Keyword"].Value = keyword.Keyword;
                command.Parameters["@MatchType"].Value = keyword.MatchType;
                command.Parameters["@Price"].Value = keyword.Price;
                // A null QualityScore is stored as 11 and a null MobileQualityScore as 1. These
                // defaults apply only on creation, because DoUpdateKeywords writes neither column.
                command.Parameters["@QualityScore"].Value = keyword.QualityScore ?? 11;
                command.Parameters["@MQualityScore"].Value = keyword.MobileQualityScore ?? 1;
                command.Parameters["@LinkUrl"].Value = keyword.PcLinkUrl;
                command.Parameters["@MobileLinkUrl"].Value = keyword.MobileLinkUrl;
                command.Parameters["@TrackingId"].Value = keyword.TrackingId;

                command.ExecuteNonQuery();

                result.Add(keywordId);
            }
        }

        /// <summary>
        /// Works like DeleteAds but for tblPhoenixKeyword: one statement, no explicit transaction,
        /// and nothing is sent for a null or empty list.
        /// </summary>
        public void DeleteKeywords(long accountId, IEnumerable<long> keywordIds) {
            if (null != keywordIds && keywordIds.Any()) {
                string cmdText = string.Format("DELETE FROM tblPhoenixKeyword where id in ({0})", CuteHelper.Concat(keywordIds));

                string connString = ConnectionStringsCache.Get_Phoenix(accountId);

                SQLiteHelper.ExecuteNonQuery(connString, cmdText);
            }
        }

        /// <summary>
        /// Runs the keyword update through DoUpdateKeywords inside a transaction. Passing false for
        /// omitTrackingId means each keyword's own TrackingId, after the URL check, is written as
        /// it stands.
        /// </summary>
        public void UpdateKeywords(long accountId, IEnumerable<SEMOrderItemBase> keywords, bool overwrite, bool merge) {
            if (null != keywords && keywords.Any()) {
                string connString = ConnectionStringsCache.Get_Phoenix(accountId);

                using (var connObj = SQLiteConnectionManager.GetConnection(connString)) {
                    connObj.DoProcedureCall(() => {
                        using (var command = connObj.CreateCommand(DbOperationMode.Write)) {
                            using (var tran = connObj.BeginTransaction()) {
                                command.Transaction = tran;

                                DoUpdateKeywords(keywords, overwrite, merge, command, false);

                                tran.Commit();
                            }
                        }
                    });
                }
            }
        }
        
        /// <summary>
        /// Copies and then updates keywords the same way DoUpdateAds does for ads. omitTrackingId
        /// decides what happens to a keyword that has no TrackingId but has a link URL: when set,
        /// it keeps the value already stored in the table instead of having it overwritten with
        /// null.
        /// </summary>
        private static void DoUpdateKeywords(IEnumerable<SEMOrderItemBase> keywords, bool overwrite, bool merge, IDbCommandProxy command, bool omitTrackingId) {
            string idString = CuteHelper.Concat(from p in keywords select p.ID);

            // As for ads, only rows with LocalStatus 0 have their backup replaced. The column list
            // below includes TrackingId, so the copy holds the tracking id as it was before this
            // update.
            string strCmd = string.Format("delete from tblPhoenixKeyword_bak where id in (select id from tblPhoenixKeyword where id in ({0}) and LocalStatus = 0)", idString);
            command.CommandText = strCmd;
            command.ExecuteNonQuery();
            
            string bakColumnNames = " LocalStatus,LocalState,LastUpdateTime,Id,ParentId,CampaignId,Status,Pause,Keyword,MatchType,Price,QualityScore,LinkUrl,TrackingId,MQualityScore,MobileLinkUrl ";
            strCmd =
                string.Format(
                    "insert into tblPhoenixKeyword_bak ({1}) select {1} from tblPhoenixKeyword where id in ({0}) and LocalStatus=0",
                    idString,
                    bakColumnNames);

            command.CommandText = strCmd;
            command.ExecuteNonQuery();

            Dictionary<long, long?> idTrackingIdMap = new Dictionary<long, long?>();

            if (omitTrackingId) {
                // Reads the stored tracking ids before the update overwrites them. A NULL column
                // becomes a null long? in the map.
                command.CommandText = string.Format("select distinct id, trackingId from tblPhoenixKeyword where id in ({0})", idString);
                using (var reader = command.ExecuteReader()) {
                    while (reader.Read()) {
                        idTrackingIdMap.Add(reader.GetInt64(0), reader.IsDBNull(1) ? new long?() : reader.GetInt64(1));
                    }
                }
            }

            // QualityScore and MQualityScore are not in the SET list, so updates leave them as
            // stored. Price is rounded to two decimals as on insert.
            string cmdText = "update tblPhoenixKeyword set LocalStatus=@LocalStatus,LocalState=@LocalState,LastUpdateTime=strftime('%s',@LastUpdateTime,'localtime'),Status=@Status,Pause=@Pause,Keyword=@Keyword,MatchType=@MatchType,Price=round(@Price,2),LinkUrl=@LinkUrl,MobileLinkUrl=@MobileLinkUrl,TrackingId=@TrackingId where id=@id;";
            command.CommandText = cmdText;

            PrepareCommand_Keywords(command);

            foreach (var k in keywords) {
                var keyword = k as PhoenixOrderItem;

                // A tracking id is kept only when the keyword has a PC or mobile link URL. When
                // both are empty it is cleared on the object itself, so the caller sees the null
                // afterwards.
                keyword.TrackingId = (!string.IsNullOrEmpty(keyword.PcLinkUrl)
                    || !string.IsNullOrEmpty(keyword.MobileLinkUrl))
                    ? keyword.TrackingId
                    : null;

                command.Parameters["@LocalStatus"].Value = (int)keyword.LocalStatus;
                command.Parameters["@LocalState"].Value = (int)keyword.LocalState;
                command.Parameters["@LastUpdateTime"].Value = keyword.LastUpdateTime;
                command.Parameters["@id"].Value = keyword.ID;

                command.Parameters["@Status"].Value = keyword.Status;
                command.Parameters["@Pause"].Value = keyword.Pause;
                command.Parameters["@Keyword"].Value = keyword.Keyword;
                command.Parameters["@MatchType"].Value = keyword.MatchType;
                command.Parameters["@Price"].Value = keyword.Price;
                command.Parameters["@LinkUrl"].Value = keyword.PcLinkUrl;
                command.Parameters["@MobileLinkUrl"].Value = keyword.MobileLinkUrl;

                // Without omitTrackingId, the kept or cleared value is written directly. With it,
                // three cases cover every keyword. A set TrackingId is written. A null one with no
                // URLs writes null. A null one with a URL reuses the value read into
                // idTrackingIdMap: keyword 42 stored with tracking id 8, arriving with TrackingId
                // null and a link URL, keeps 8.
                if (!omitTrackingId) {
                    command.Parameters["@TrackingId"].Value = keyword.TrackingId;
                } else {
                    if (keyword.TrackingId != null) {
                        command.Parameters["@TrackingId"].Value = keyword.TrackingId;
                    } else if(null == keyword.TrackingId && string.IsNullOrEmpty(keyword.PcLinkUrl) && string.IsNullOrEmpty(keyword.MobileLinkUrl)) {
                        command.Parameters["@TrackingId"].Value = null;
                    } else if (!keyword.TrackingId.HasValue) {
                        if (!string.IsNullOrEmpty(keyword.PcLinkUrl) || !string.IsNullOrEmpty(keyword.MobileLinkUrl)) {
                            // The lookup uses the keyword's id, so the keyword must already exist
                            // in tblPhoenixKeyword; otherwise the dictionary indexer throws
                            // KeyNotFoundException.
                            command.Parameters["@TrackingId"].Value = idTrackingIdMap[k.ID];
                        }
                    }
                }

                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Sets one column to one value on each listed object of a given detail type. A null or
        /// empty id list, or an empty property name, returns without touching the database. For
        /// propertyName Pause the SQL becomes UPDATE &lt;table&gt; SET "Pause"=? WHERE Id IN (...),
        /// with the value bound to the positional parameter.
        /// </summary>
        public void UpdateObjectSingleProperty(long accountId, SEMObjectDetailType objectDetailType, IEnumerable<long> objectIds, string propertyName, object propertyValue) {
            if (objectIds == null || !objectIds.Any()) {
                return;
            }
            if (String.IsNullOrEmpty(propertyName)) {
                return;
            }

            var tableName = ProviderHelper.GetTableByDetailType(objectDetailType);
            StringBuilder sb = new StringBuilder("UPDATE ");
            sb.Append(tableName).Append(" SET ");
            // The property name is written as a double-quoted SQL identifier, and any double quote
            // inside it is doubled, so the name cannot close the quoting early. The value itself
            // never goes into the text.
            sb.Append('"').Append(propertyName.Replace("\"", "\"\"")).Append("\"=? ");
            sb.Append("WHERE Id IN (").Append(CuteHelper.Concat(objectIds)).Append(")");

            string connString = ConnectionStringsCache.Get_Phoenix(accountId);
            SQLiteHelper.ExecuteNonQuery(connString, sb.ToString(), propertyValue);
        }

        /// <summary>
        /// Restores objects of one detail type inside a single write transaction and returns what
        /// was reverted. The two account-level types throw NotSupportedException before a
        /// connection is opened. Campaigns and ad groups also evict cached child lists, and these
        /// Remove calls run inside the callback, before Commit.
        /// </summary>
        public IEnumerable<SEMObjectBase> RevertObjects(long accountId, SEMObjectDetailType detailType, IEnumerable<long> objectIds, bool recursive) {
            switch (detailType) {
                case SEMObjectDetailType.RegionalAccount:
                case SEMObjectDetailType.PhoenixAccountWithStats:
                    throw new NotSupportedException();
            }

            IEnumerable<SEMObjectBase> results = new List<SEMObjectBase>();
            string connString = ConnectionStringsCache.Get_Phoenix(accountId);

            using (var connObject = SQLiteConnectionManager.GetConnection(connString)) {
                connObject.DoProcedureCall(() => {
                    using (var command = connObject.CreateCommand(DbOperationMode.Write)) {
                        using (var tran = connObject.BeginTransaction()) {
                            command.Transaction = tran;

                            switch (detailType) {
                                case SEMObjectDetailType.PhoenixCampaignWithStats:
                                    results = RevertCampaigns(accountId, objectIds, recursive, command);

                                    // Eviction uses the requested campaign ids, not the returned
                                    // objects. It also drops the account's own children entry.
                                    foreach (var campaignId in objectIds) {
                                        CacheService.Instance.Remove(CacheHelper.GetPhoenixChildrenCacheKey(SEMObjectDetailType.PhoenixCampaignWithStats, campaignId));
                                    }
                                    CacheService.Instance.Remove(CacheHelper.GetPhoenixChildrenCacheKey(SEMObjectDetailType.PhoenixAccountWithStats, accountId));

                                    break;
                                case SEMObjectDetailType.PhoenixAdGroupWithStats:
                                    results = RevertAdGroups(accountId, null, objectIds, recursive, command);

                                    // Ad group eviction uses the ids of the returned objects
                                    // rather than the requested ids.
                                    foreach (var result in results) {
                                        CacheService.Instance.Remove(CacheHelper.GetPhoenixChildrenCacheKey(SEMObjectDetailType.PhoenixAdGroupWithStats, result.ID));
                                    }

                                    // The key string is built from enum names, which gives
                                    // Phoenix_Hierarchy_PhoenixCampaignWithStats, and is handed to
                                    // CacheHelper.RemoveByKeys.
                                    CacheHelper.RemoveByKeys(string.Format("{0}_{1}_{2}", SearchEngineType.Phoenix, CacheItemType.Hierarchy.ToString(), SEMObjectDetailType.PhoenixCampaignWithStats));
                                    break;
                                default:
                                    results = RevertSEMObjects(accountId, null, objectIds, detailType, command);
                                    break;
                            }

                            tran.Commit();
                        }
                    }
                });
            }

            return results;
        }

        /// <summary>
        /// Reverts the campaigns, then, when recursive, reverts their ad groups by passing the
        /// campaign ids as the parent filter and null as the ad group ids. Only the campaign
        /// results are returned; the ad group results are discarded.
        /// </summary>
        private static IList<SEMObjectBase> RevertCampaigns(long accountId, IEnumerable<long> ids, bool recursive, IDbCommandProxy command) {
            IList<SEMObjectBase> results = RevertSEMObjects(accountId, null, ids, SEMObjectDetailType.PhoenixCampaignWithStats, command);
            if (recursive) {
                RevertAdGroups(accountId, ids, null, recursive, command);
            }
            return results;
        }
    }
}
