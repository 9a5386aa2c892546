/*
 * Stores and reads sublink ads and keywords in a per-account SQLite database, and can set one
 * column on a set of objects. The public methods resolve the account's connection string, then
 * either open a connection and run a Do helper inside a transaction on one shared command, or hand
 * SQL to SQLiteHelper. Creation gives each item a temporary ID derived from GetId, writes it back
 * into the passed object, and returns the IDs in input order. Updates first copy the current rows
 * that have LocalStatus 0 into the _bak tables, then overwrite the main rows. Keyword reads are
 * limited to the campaigns the security service permits unless the account has full control.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Linq;

using VeldaBex.Concert.Core;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.SEMObjectManagement;

using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.Security;

using System.Data.SQLite;

namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider
{

    public sealed partial class SEMObjectsProvider : AppBase, ISEMObjectsProvider
    {

        /// <summary>
        /// Inserts each sublink ad on the caller's command and transaction, and appends each new
        /// temporary ID to result in input order. The caller owns the transaction; this method
        /// never commits.
        /// </summary>
        static void DoCreateSublinkAds(
            long campaignId,
            long adGroupId,
            IEnumerable<SEMAdBase> sublinkAds,
            IList<long> result,
            IDbCommandProxy command)
        {
            // The collection is enumerated here and again in the loop, so it must yield the same
            // items both times. The count is only passed to GetId.
            int count = sublinkAds.Count();
            long startIndex = GetId(count, command);

            // REPLACE INTO deletes any existing row that conflicts on a unique key before it
            // inserts. SQLite's 'localtime' modifier treats the bound LastUpdateTime as UTC and
            // shifts it to local time, so the stored Unix seconds encode the local wall-clock
            // time. The readers turn these seconds back into text with datetime(...,'unixepoch')
            // without shifting again.
            command.CommandText = String.Format(@"replace into tblFenvitorSublinkAd({0}) values(@LocalStatus,@LocalState,strftime('%s',@LastUpdateTime,'localtime'),@Id,@ParentId,@CampaignId,@Sublink,@SublinkUrl,@Status,@Pause)",
                                                " LocalStatus,LocalState,LastUpdateTime,Id,ParentId,CampaignId,Sublink,SublinkUrl,Status,Pause ");
            int index = 0;
            // This is called after CommandText is set and before the loop. The loop only assigns
            // values to parameters by name, so every name used below must exist on the command
            // after this call.
            PrepareCommand_SublinkAds(command);

            foreach (var p in sublinkAds)
            {
                ++index;
                // IDs step down by one per item, starting at -startIndex. For example, with
                // startIndex 5 the first ad gets -5, the second -6 and the third -7.
                long tempId = 1 - index - startIndex;

                // Every item is assumed to be a FenvitorSublinkAd. Any other SEMAdBase becomes null
                // here and throws on the next line, which rolls back the whole transaction.
                FenvitorSublinkAd classPKeyword = p as FenvitorSublinkAd;

                // The input object itself is changed. It carries the temporary ID and the given ad
                // group as parent from here on, whether or not the transaction is committed.
                classPKeyword.ID = tempId;
                classPKeyword.ParentID = adGroupId;

                command.Parameters["@LocalStatus"].Value = (int)classPKeyword.LocalStatus;
                command.Parameters["@LocalState"].Value = (int)classPKeyword.LocalState;
                command.Parameters["@LastUpdateTime"].Value = classPKeyword.LastUpdateTime;
                command.Parameters["@Id"].Value = tempId;
                command.Parameters["@ParentId"].Value = adGroupId;
                command.Parameters["@CampaignId"].Value = campaignId;
                // A missing Status is stored as 0, as in the keyword path.
                command.Parameters["@Status"].Value = classPKeyword.Status.HasValue ? (int)classPKeyword.Status : 0;
                command.Parameters["@Pause"].Value = classPKeyword.Pause;
                command.Parameters["@Sublink"].Value = classPKeyword.Sublink;
                command.Parameters["@SublinkUrl"].Value = classPKeyword.SublinkURL;

                // One statement runs per ad, and all of them share the prepared parameters.
                command.ExecuteNonQuery();

                // The ID is added only after its row was written, so result lists the IDs in the
                // same order as the input.
                result.Add(tempId);
            }
        }

        /// <summary>
        /// 批量添加副链
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="campaignId"></param>
        /// <param name="adGroupId"></param>
        /// <param name="sublinkAds"></param>
        /// <returns>新增的ID列表，顺序与传入列表顺序相同。列表长度<=传入列表长度</returns>
        public IEnumerable<long> CreateSublinkAds(long accountId, long campaignId, long adGroupId, IEnumerable<SEMAdBase> sublinkAds)
        {
            // DoCreateSublinkAds fills result inside the transaction, and the list is returned
            // after commit. Empty input returns an empty list before any connection is opened.
            List<long> result = new List<long>();

            if (!sublinkAds.Any())
                return result;

            string connection = ConnectionStringsCache.Get_Fenvitor(accountId);

            using (var connObject = SQLiteConnectionManager.GetConnection(connection))
            {
                connObject.DoProcedureCall(delegate()
                {
                    using (IDbCommandProxy command = connObject.CreateCommand(DbOperationMode.Write))
                    {
                        using (var trans = connObject.BeginTransaction())
                        {
                            // The command is created before the transaction begins, so it has to
                            // be enlisted here. Otherwise its inserts would not belong to trans.
                            command.Transaction = trans;

                            DoCreateSublinkAds(campaignId, adGroupId, sublinkAds, result, command);

                            // Commit is reached only after every ad was inserted.
                            trans.Commit();
                        }//using (var trans = connObject.BeginTransaction())
                    }//using (IDbCommandProxy command = connObject.CreateCommand(DbOperationMode.Write))
                });
            }

            return result;
        }


        /// <summary>
        /// 批量添加副链
        /// </summary>
        public IEnumerable<long> CreateSublinkAds(long accountId, SEMAdGroupBase adGroup, IEnumerable<SEMAdBase> sublinkAds)
        {
            if (adGroup == null)
            {
                throw new ArgumentNullException("adGroup");
            }

            // The group's ParentID is passed on as the campaign ID and its ID as the ad group ID.
            return CreateSublinkAds(accountId, adGroup.ParentID, adGroup.ID, sublinkAds);
        }


        /// <summary>
        /// 根据筛选条件获取副链列表
        /// </summary>
        public IEnumerable<SEMAdBase> GetSublinkAds(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter, SEMObjectFilter objectFilter)
        {
            // A null performanceRange gives the same query as the five-argument overload called
            // with no range.
            return GetSublinkAds(accountId, idFilter, objTypeFilter, objectFilter, null);
        }


        /// <summary>
        /// 根据筛选条件获取副链列表
        /// </summary>
        public IEnumerable<SEMAdBase> GetSublinkAds(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter, SEMObjectFilter objectFilter, PerformanceRange performanceRange)
        {
            string connection = ConnectionStringsCache.Get_Fenvitor(accountId);
            IEnumerable<SEMAdBase> result = null;

            using (var connObject = SQLiteConnectionManager.GetConnection(connection))
            {
                connObject.DoProcedureCall(delegate()
                {
                    using (IDbCommandProxy command = connObject.CreateCommand(DbOperationMode.Read))
                    {
                        // DoGetSublinkAds reads every row into a list before returning, so result
                        // stays usable after the command and connection are disposed.
                        result = this.DoGetSublinkAds(idFilter, objTypeFilter, objectFilter, performanceRange, command);
                    } //using (IDbCommandProxy command = connObject.CreateCommand(DbOperationMode.Read)) 
                });
            }//using (var connObject = SQLiteConnectionManager.GetConnection(connection))

            return result;
        }


        /// <summary>
        /// Builds a SELECT through SqlFilter from the ID filter and the object filter, runs it on
        /// the given command and loads each row as a FenvitorSublinkAd.
        /// </summary>
        private IEnumerable<SEMAdBase> DoGetSublinkAds(IEnumerable<long> idFilter, SEMObjectType objTypeFilter, SEMObjectFilter objectFilter, PerformanceRange performanceRange, IDbCommandProxy command)
        {
            SqlFilter filter = new SqlFilter();
            // LastUpdateTime is turned from stored Unix seconds into datetime text and aliased
            // back to its own column name.
            filter.Fields = @" LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,CampaignId,Status,Pause,Sublink,SublinkUrl,Status,Pause,FenvitorAccountId ";

            // A performance range reads the same view.
            if (performanceRange == null)
            {
                filter.TableName = @" vwBaseExtendedFenvitorSublinkAd t";
            }
            else
            {
                filter.TableName = @" vwBaseExtendedFenvitorSublinkAd t";
            }

            // The column for the ID condition depends on objTypeFilter: Campaign matches
            // CampaignId, AdGroup matches ParentId and SEMAd matches Id. Any other type adds no ID
            // condition, and a null or empty ID list adds none either. For example, IDs 4 and 7
            // with AdGroup add " AND ParentId IN (...)" with the text CuteHelper.Concat builds
            // from them.
            if (idFilter != null && idFilter.Any())
            {
                string sqlFilter = CuteHelper.Concat(idFilter);

                if (objTypeFilter == SEMObjectType.Campaign)
                {
                    filter.Filter += string.Format(" AND CampaignId IN ({0})", sqlFilter);
                }
                else if (objTypeFilter == SEMObjectType.AdGroup)
                {
                    filter.Filter += string.Format(" AND ParentId IN ({0})", sqlFilter);
                }
                else if (objTypeFilter == SEMObjectType.SEMAd)
                {
                    filter.Filter += string.Format(" AND Id IN ({0})", sqlFilter);
                }
            }

            // The object filter is added only when its ToString text is non-empty. It is wrapped
            // in parentheses and prefixed with its own ExternalLogicalOperator rather than a fixed
            // AND.
            if (objectFilter != null &&
                objectFilter.ObjectFilter != null &&
                !String.IsNullOrEmpty(objectFilter.ObjectFilter.ToString()))
            {
                filter.Filter += String.Format(
                    " {0} ({1})",
                    objectFilter.ObjectFilter.ExternalLogicalOperator,
                    objectFilter.ObjectFilter);
            }

            // The as cast yields null for any loaded object that is not a SEMAdBase, and that null
            // is still added to the list.
            Func<IDataReader, SEMAdBase> readerGen = reader =>
                SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.FenvitorSublinkAd, reader) as SEMAdBase;

            // 1000 is only the starting capacity; the list grows past it as needed.
            var result = new List<SEMAdBase>(1000);
            command.CommandText = filter.GetQueryString();

            // The reader is drained and disposed before the list is returned.
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    result.Add(readerGen(reader));
                }
            }

            return result;
        }



        /// <summary>
        /// Deletes the given rows with one statement run through SQLiteHelper, outside any
        /// transaction of this class. A null or empty list does nothing, and the statement names
        /// only tblFenvitorSublinkAd.
        /// </summary>
        public void DeleteSublinkAds(long accountId, IEnumerable<long> sublinkAdIds)
        {
            if (sublinkAdIds == null || !sublinkAdIds.Any())
                return;

            string sql = string.Format("DELETE FROM tblFenvitorSublinkAd where id in ({0})", CuteHelper.Concat(sublinkAdIds));

            string connection = ConnectionStringsCache.Get_Fenvitor(accountId);
            SQLiteHelper.ExecuteNonQuery(connection, sql);
        }


        /// <summary>
        /// 更新已经同步的副链
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="sublinkAds"></param>
        /// <param name="overwrite"></param>
        /// <param name="merge"></param>
        public void UpdateSublinkAds(long accountId, IEnumerable<SEMAdBase> sublinkAds, bool overwrite, bool merge)
        {
            // Null or empty input returns before a connection is opened. overwrite and merge are
            // passed on to DoUpdateSublinkAds as given.
            if (sublinkAds == null || !sublinkAds.Any())
                return;


            string connection = ConnectionStringsCache.Get_Fenvitor(accountId);

            using (var connObj = SQLiteConnectionManager.GetConnection(connection))
            {
                connObj.DoProcedureCall(delegate()
                {
                    using (var command = connObj.CreateCommand(DbOperationMode.Write))
                    {
                        using (var trans = connObj.BeginTransaction())
                        {
                            // The backup and update statements share this transaction, so if any
                            // of them throws, Commit is skipped and none of their changes are
                            // kept.
                            command.Transaction = trans;

                            DoUpdateSublinkAds(sublinkAds, overwrite, merge, command);


                            trans.Commit();
                        }//using (var trans = connObj.BeginTransaction())
                    }//using (var command =  connObj.CreateCommand())
                });
            }
        }


        /// <summary>
        /// Refreshes the backup copy of each listed sublink ad whose row has LocalStatus 0, then
        /// overwrites the main rows from the objects by ID. The order matters: the backups must
        /// read the old values before the update replaces them.
        /// </summary>
        static void DoUpdateSublinkAds(IEnumerable<SEMAdBase> sublinkAds, bool overwrite, bool merge, IDbCommandProxy command)
        {
            // Every ID is written into the SQL text as one list, and both backup statements use
            // that list.
            string subLinkIds = CuteHelper.Concat(from p in sublinkAds select p.ID);

            // Only backups whose main row currently has LocalStatus 0 are removed. A listed ad
            // with another LocalStatus keeps its earlier backup and is not copied again below.
            string sql_backup_delete = string.Format("delete from tblFenvitorSublinkAd_bak where id in (select id from tblFenvitorSublinkAd where id in ({0}) and LocalStatus = 0)", subLinkIds);
            command.CommandText = sql_backup_delete;
            command.ExecuteNonQuery();


            // Copies the same set of rows that the delete above selected, so each listed
            // LocalStatus 0 ad gets a fresh backup holding its values from before the update.
            string sql_backup_insert = string.Format("insert into tblFenvitorSublinkAd_bak ({1}) select {1} from tblFenvitorSublinkAd where id in ({0}) and LocalStatus=0", subLinkIds, " LocalStatus,LocalState,LastUpdateTime,Id,ParentId,CampaignId,Sublink,SublinkUrl,Status,Pause ");
            command.CommandText = sql_backup_insert;
            command.ExecuteNonQuery();

            // Only these columns are set; Id, ParentId and CampaignId stay as stored. If an
            // object's ID is not in the table, the statement matches no row and raises no error.
            command.CommandText = @"update tblFenvitorSublinkAd set LocalStatus=@LocalStatus,LocalState=@LocalState,LastUpdateTime=strftime('%s',@LastUpdateTime,'localtime'),Status=@Status,Pause=@Pause,Sublink=@Sublink,SublinkUrl=@SublinkUrl where id=@id;";
            PrepareCommand_SublinkAds(command);

            // The cast in the foreach throws for items that are not FenvitorSublinkAd, which aborts
            // the transaction and its backups.
            foreach (FenvitorSublinkAd p in sublinkAds)
            {
                // Enum fields are bound as their int values, as in the insert path.
                command.Parameters["@LocalStatus"].Value = (int)p.LocalStatus;
                command.Parameters["@LocalState"].Value = (int)p.LocalState;
                command.Parameters["@LastUpdateTime"].Value = p.LastUpdateTime;
                command.Parameters["@id"].Value = p.ID;

                command.Parameters["@Status"].Value = p.Status;
                command.Parameters["@Pause"].Value = p.Pause;
                command.Parameters["@Sublink"].Value = p.Sublink;
                command.Parameters["@SublinkUrl"].Value = p.SublinkURL;

                // One UPDATE runs per object on the same command.
                command.ExecuteNonQuery();
            }

        }



        /// <summary>
        /// 根据筛选条件获取关键字列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="idFilter"></param>
        /// <param name="objTypeFilter"></param>
        /// <param name="objectFilter"></param>
        /// <returns></returns>
        public IEnumerable<SEMOrderItemBase> GetKeywords(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter, SEMObjectFilter objectFilter)
        {
            // Delegates with no performance range.
            return GetKeywords(accountId, idFilter, objTypeFilter, objectFilter, null);
        }


        /// <summary>
        /// 根据筛选条件获取关键字列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="idFilter"></param>
        /// <param name="objTypeFilter"></param>
        /// <param name="objectFilter"></param>
        /// <param name="performanceRange"></param>
        /// <returns></returns>
        public IEnumerable<SEMOrderItemBase> GetKeywords(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter, SEMObjectFilter objectFilter, PerformanceRange performanceRange)
        {
            // permittedCampaignIds stays null for full-control accounts. That null later means no
            // campaign restriction is added to the query.
            IEnumerable<long> permittedCampaignIds = null;
            if (!SecurityService.Default.IsFullControl(7, accountId)) //如果账户节点有完全访问权限则不进行检查
            {

                var campaignIds = SecurityService.Default.GetAccountCampaignIds(7, accountId);

                if (campaignIds == null || !campaignIds.Any()) //如果没有访问计划的权限，则返回空列表
                {
                    return new SEMOrderItemBase[0];
                }

                permittedCampaignIds = campaignIds;

                // An account-level request becomes a request for all permitted campaigns. For
                // example, if campaigns 3 and 9 are permitted, the filter becomes Campaign with
                // IDs 3 and 9.
                if (objTypeFilter == SEMObjectType.Account)
                {
                    objTypeFilter = SEMObjectType.Campaign;
                    idFilter = campaignIds;
                }
                else if (objTypeFilter == SEMObjectType.Campaign)
                {
                    if (idFilter != null && idFilter.Any())
                    {
                        // The requested campaigns are intersected with the permitted ones.
                        // Campaigns that are not permitted are dropped silently; when none is
                        // left, the result is empty.
                        idFilter = idFilter.Where(id => campaignIds.Any(cid => cid == id));
                        // Where is lazy, so this Any evaluates the intersection, and it is
                        // evaluated again when the filter text is built below.
                        if (!idFilter.Any())
                        {
                            return new SEMOrderItemBase[0];
                        }
                    }//if (idFilter != null && idFilter.Any())
                }

                // If no filter was given, the query falls back to all permitted campaigns, not
                // to an empty result. An AdGroup or Keyword
                // id filter is kept as it is and the query is limited to the permitted campaigns.
                if (idFilter == null || !idFilter.Any())
                {
                    objTypeFilter = SEMObjectType.Campaign;
                    idFilter = campaignIds;
                }
            }

            string connection = ConnectionStringsCache.Get_Fenvitor(accountId);
            IEnumerable<SEMOrderItemBase> result = null;

            // LastUpdateTime and UpdateTime both come back as datetime text from stored Unix
            // seconds.
            string field = @" LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,CampaignId,Status,Keyword,MatchType,Price,DestUrl,datetime(UpdateTime,'unixepoch') as UpdateTime,FenvitorAccountId,TrackingId,Quality,Pause ";

            SqlFilter filter = new SqlFilter();
            filter.Fields = field;

            if (performanceRange == null)
            {
                filter.TableName = @"vwBaseExtendedFenvitorKeyword t";
            }
            else
            {
                filter.TableName = @"vwBaseExtendedFenvitorKeyword t";
            }

            // The column mapping is the same as for sublink ads, with Keyword selecting Id.
            if (idFilter != null && idFilter.Any())
            {
                string sqlFilter = CuteHelper.Concat(idFilter);

                if (objTypeFilter == SEMObjectType.Campaign)
                {
                    filter.Filter += string.Format(" AND CampaignId IN ({0})", sqlFilter);
                }
                else if (objTypeFilter == SEMObjectType.AdGroup)
                {
                    filter.Filter += string.Format(" AND ParentId IN ({0})", sqlFilter);
                }
                else if (objTypeFilter == SEMObjectType.Keyword)
                {
                    filter.Filter += string.Format(" AND Id IN ({0})", sqlFilter);
                }
            }

            // When permissions apply, the permitted campaign IDs are bound as positional
            // parameters instead of being written into the SQL. For example, campaigns 3 and 9 add
            // " AND CampaignId IN (?,?)" with the parameters 3 and 9. This condition comes on top
            // of any ID condition, so an AdGroup or Keyword filter still returns only rows in
            // permitted campaigns.
            object[] parameters = null;
            if (permittedCampaignIds != null)
            {
                parameters = permittedCampaignIds.Cast<object>().ToArray();
                filter.Filter += string.Format(" AND CampaignId IN ({0})", string.Join(",", parameters.Select(id => "?")));
            }

            // The object filter is appended last, in the same way as for sublink ads.
            if (objectFilter != null &&
                objectFilter.ObjectFilter != null &&
                !String.IsNullOrEmpty(objectFilter.ObjectFilter.ToString()))
            {
                filter.Filter += String.Format(
                    " {0} ({1})",
                    objectFilter.ObjectFilter.ExternalLogicalOperator,
                    objectFilter.ObjectFilter);
            }

            // SQLiteHelper runs the query with the bound parameters and maps each row. The as cast
            // gives null for a loaded object that is not a SEMOrderItemBase.
            result = SQLiteHelper.ReadValues<SEMOrderItemBase>(connection, filter.GetQueryString(), reader =>
                SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.FenvitorKeyword, reader) as SEMOrderItemBase, parameters);

            return result;
        }


        public IEnumerable<long> CreateKeywords(long accountId, SEMAdGroupBase adGroup, IEnumerable<SEMOrderItemBase> keywords)
        {
            if (adGroup == null)
            {
                throw new ArgumentNullException("adGroup");
            }

            // The group's ParentID is passed on as the campaign ID and its ID as the ad group ID.
            return CreateKeywords(accountId, adGroup.ParentID, adGroup.ID, keywords);
        }


        /// <summary>
        /// 批量添加关键字
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="campaignId"></param>
        /// <param name="adGroupId"></param>
        /// <param name="keywords"></param>
        /// <returns>新增的ID列表，顺序与传入列表顺序相同。列表长度<=传入列表长度</returns>
        public IEnumerable<long> CreateKeywords(long accountId, long campaignId, long adGroupId, IEnumerable<SEMOrderItemBase> keywords)
        {
            // A null or empty keyword list returns an empty list without touching the database.
            List<long> result = new List<long>();

            if (keywords == null || !keywords.Any())
                return result;

            string connection = ConnectionStringsCache.Get_Fenvitor(accountId);

            // ExecuteTransaction runs DoCreateKeywords with these four arguments plus a command.
            // result is the same list that the method fills, so it holds the new IDs once this
            // call returns.
            SQLiteHelper.ExecuteTransaction<long, long, IEnumerable<SEMOrderItemBase>, List<long>>(connection, DoCreateKeywords, campaignId, adGroupId, keywords, result);

            return result;
        }

        /// <summary>
        /// Follows the same steps as DoCreateSublinkAds for keywords: temporary IDs stepping down
        /// from -startIndex, written back into each keyword object and into result in input order.
        /// </summary>
        static void DoCreateKeywords(long campaignId, long adGroupId, IEnumerable<SEMOrderItemBase> keywords, IList<long> result, IDbCommandProxy command)
        {
            int count = keywords.Count();
            long startIndex = GetId(count, command);

            // UpdateTime is converted without 'localtime', so unlike LastUpdateTime it is stored
            // as the Unix seconds of the bound value itself.
            command.CommandText = String.Format(@"replace into tblFenvitorKeyword({0}) values(@LocalStatus,@LocalState,strftime('%s',@LastUpdateTime,'localtime'),@Id,@ParentId,@CampaignId,@Status,@Keyword,@MatchType,@Price,@DestUrl,strftime('%s',@UpdateTime),@TrackingId,@Quality,@Pause )",
                                                " LocalStatus,LocalState,LastUpdateTime,Id,ParentId,CampaignId,Status,Keyword,MatchType,Price,DestUrl,UpdateTime,TrackingId,Quality,Pause ");
            int index = 0;

            PrepareCommand_Keywords(command);

            foreach (var p in keywords)
            {
                ++index;
                long tempId = 1 - index - startIndex;

                // An item that is not a FenvitorKeyword becomes null here and throws on the next
                // line, before anything is committed.
                FenvitorKeyword classPKeyword = p as FenvitorKeyword;

                classPKeyword.ID = tempId;
                classPKeyword.ParentID = adGroupId;

                command.Parameters["@LocalStatus"].Value = (int)classPKeyword.LocalStatus;
                command.Parameters["@LocalState"].Value = (int)classPKeyword.LocalState;
                command.Parameters["@LastUpdateTime"].Value = classPKeyword.LastUpdateTime;
                command.Parameters["@Id"].Value = tempId;
                command.Parameters["@ParentId"].Value = adGroupId;
                command.Parameters["@CampaignId"].Value = campaignId;
                command.Parameters["@Status"].Value = classPKeyword.Status.HasValue ? (int)classPKeyword.Status : 0;
                command.Parameters["@Pause"].Value = classPKeyword.Pause;
                command.Parameters["@Keyword"].Value = classPKeyword.Name;
                command.Parameters["@MatchType"].Value = classPKeyword.MatchType;
                command.Parameters["@Price"].Value = classPKeyword.Price;
                // A missing Quality is stored as 0, just as a missing Status is.
                command.Parameters["@Quality"].Value = classPKeyword.Quality.HasValue ? classPKeyword.Quality.Value : 0;
                command.Parameters["@DestUrl"].Value = classPKeyword.DestinationUrl;
                command.Parameters["@UpdateTime"].Value = classPKeyword.UpdateTime;
                command.Parameters["@TrackingId"].Value = classPKeyword.TrackingId;

                command.ExecuteNonQuery();

                // The ID is recorded only after its row was written.
                result.Add(tempId);
            }
        }


        /// <summary>
        /// Deletes the given keyword rows in one statement outside any transaction of this class; a
        /// null or empty list does nothing.
        /// </summary>
        public void DeleteKeywords(long accountId, IEnumerable<long> keywordIds)
        {
            if (keywordIds == null || !keywordIds.Any())
                return;

            string sql = string.Format("DELETE FROM tblFenvitorKeyword where id in ({0})", CuteHelper.Concat(keywordIds));

            string connection = ConnectionStringsCache.Get_Fenvitor(accountId);
            SQLiteHelper.ExecuteNonQuery(connection, sql);
        }


        /// <summary>
        /// 更新已经同步的关键字
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="keywords"></param>
        /// <param name="overwrite"></param>
        /// <param name="merge"></param>
        public void UpdateKeywords(long accountId, IEnumerable<SEMOrderItemBase> keywords, bool overwrite, bool merge)
        {
            if (keywords == null || !keywords.Any())
                return;

            string connection = ConnectionStringsCache.Get_Fenvitor(accountId);

            // ExecuteTransaction supplies the command that DoUpdateKeywords receives as its last
            // parameter.
            SQLiteHelper.ExecuteTransaction<IEnumerable<SEMOrderItemBase>, bool, bool>(connection, DoUpdateKeywords, keywords, overwrite, merge);
        }


        /// <summary>
        /// Follows the same backup-then-update sequence as DoUpdateSublinkAds, on the keyword
        /// tables.
        /// </summary>
        static void DoUpdateKeywords(IEnumerable<SEMOrderItemBase> keywords, bool overwrite, bool merge, IDbCommandProxy command)
        {
            string allids = CuteHelper.Concat(from p in keywords select p.ID);

            // Removes old backups only for listed keywords whose main row has LocalStatus 0.
            string sql_backup_delete = string.Format("delete from tblFenvitorKeyword_bak where id in (select id from tblFenvitorKeyword where id in ({0}) and LocalStatus = 0)", allids);
            command.CommandText = sql_backup_delete;
            command.ExecuteNonQuery();

            // The backup copies the full column list, including Quality and UpdateTime.
            string sql_backup_insert = string.Format("insert into tblFenvitorKeyword_bak ({1}) select {1} from tblFenvitorKeyword where id in ({0}) and LocalStatus=0", allids, " LocalStatus,LocalState,LastUpdateTime,Id,ParentId,CampaignId,Status,Keyword,MatchType,Price,DestUrl,UpdateTime,TrackingId,Quality,Pause ");
            command.CommandText = sql_backup_insert;
            command.ExecuteNonQuery();

            // Quality is not among the updated columns, so its stored value is kept. UpdateTime is
            // converted without the localtime shift, as on insert.
            string sql = @" update tblFenvitorKeyword set LocalStatus=@LocalStatus,LocalState=@LocalState,LastUpdateTime=strftime('%s',@LastUpdateTime,'localtime'),Status=@Status,Pause=@Pause,Keyword=@Keyword,MatchType=@MatchType,Price=@Price,DestUrl=@DestUrl,TrackingId=@TrackingId,UpdateTime=strftime('%s',@UpdateTime) where id=@id;";

            command.CommandText = sql;

            PrepareCommand_Keywords(command);

            // The cast in the foreach throws for items that are not FenvitorKeyword, which leaves
            // the transaction uncommitted.
            foreach (FenvitorKeyword p in keywords)
            {
                command.Parameters["@LocalStatus"].Value = (int)p.LocalStatus;
                command.Parameters["@LocalState"].Value = (int)p.LocalState;
                command.Parameters["@LastUpdateTime"].Value = p.LastUpdateTime;
                command.Parameters["@id"].Value = p.ID;

                command.Parameters["@Status"].Value = p.Status.HasValue ? (int)p.Status : 0;
                command.Parameters["@Pause"].Value = p.Pause;
                command.Parameters["@Keyword"].Value = p.Name;
                command.Parameters["@MatchType"].Value = p.MatchType;
                command.Parameters["@Price"].Value = p.Price;
                command.Parameters["@DestUrl"].Value = p.DestinationUrl;
                command.Parameters["@TrackingId"].Value = p.TrackingId;
                command.Parameters["@UpdateTime"].Value = p.UpdateTime;

                command.ExecuteNonQuery();
            }

        }



        /// <summary>
        /// Sets one column to one value for every given ID in the table chosen by objectDetailType.
        /// A null or empty ID list, or an empty property name, does nothing.
        /// </summary>
        public void UpdateObjectSingleProperty(long accountId, SEMObjectDetailType objectDetailType, IEnumerable<long> objectIds, string propertyName, object propertyValue)
        {
            if (objectIds == null || !objectIds.Any())
                return;

            if (string.IsNullOrEmpty(propertyName))
                return;


            // The table name comes from ProviderHelper and goes into the SQL as text.
            string table = ProviderHelper.GetTableByDetailType(objectDetailType);

            StringBuilder sql = new StringBuilder("UPDATE ");
            sql.Append(table).Append(" SET ");
            // The property name is written as a double-quoted SQL identifier with each embedded
            // quote doubled. For example, Pause becomes "Pause", and a"b becomes "a""b".
            sql.Append("\"").Append(propertyName.Replace("\"", "\"\"")).Append("\"=? WHERE Id IN (");
            sql.Append(CuteHelper.Concat(objectIds)).Append(")");

            string connection = ConnectionStringsCache.Get_Fenvitor(accountId);

            // Only the value is bound, as the single ? parameter. The statement runs once for all
            // the IDs.
            SQLiteHelper.ExecuteNonQuery(connection, sql.ToString(), propertyValue);
        }


    }//public sealed partial class SEMObjectsProvider : AppBase, ISEMObjectsProvider
}
