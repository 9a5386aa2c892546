/*
 * Synchronizes a task's keywords, and the ad groups and campaigns above them, with an online
 * service, then writes the results back into two SQLite stores: the task's own database and the
 * account's Phoenix database. SyncSEMObject gathers the IDs either from the caller's keywords or,
 * when none are given, from the task's tblKeyword, keeping only the rows whose parents exist in
 * the Phoenix tables. It asks the service for current details, clears earlier not-exist errors,
 * flags keywords the service reported missing, copies bids into the task table, and updates
 * campaign, ad group, keyword and ad rows in one Phoenix transaction. UpdateCampaignMPriceFactor
 * writes a single factor to a set of campaigns in the Phoenix database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.DbUpgradeManager;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Static;

namespace VeldaBex.Concert.AutoPosition.Database
{
    public sealed partial class AutoPositionDal
    {
        /// <summary>
        /// Needs both a task connection string and a nonzero account mapping for the task,
        /// otherwise it returns without touching anything; the cookie is passed unchanged to the
        /// online service calls.
        /// </summary>
        public void SyncSEMObject(int taskId, IEnumerable<AutoPositionKeyword> autoPositionKeywords, string cookie)
        {
            string taskConnectionString;
            // Without the task's own database there is nowhere to read keyword IDs from or to
            // write results to, so the method stops here.
            if (!CommonDbHelper.TryGetTaskConnectionString(taskId, out taskConnectionString))
                return;
            long accountId = 0;
            // Looks up the owning account in the shared task database; only a long result is
            // accepted, so a missing row or a value of another type yields 0 and ends the method.
            object tempObj = SQLiteHelper.ExecuteScalar(CommonDbHelper.TaskCommonDb,
                "SELECT AccountId FROM tblTaskMapping WHERE TaskId=? limit 1;", false, taskId);
            accountId = tempObj is long ? (long) tempObj : 0;
            if (accountId == 0)
                return;
            // Campaign and ad group IDs can repeat here, one entry per keyword; they are
            // de-duplicated only when passed to the service.
            var needSyncCampaignIDs = new List<long>();
            var needSyncAdGroupIDs = new List<long>();
            IList<long> needSyncKeywordIds = new List<long>(1000);
            // These four maps are refilled by the service through ref parameters and drive every
            // later write; their arrays are positional, with the meaning of each index fixed by
            // the update loops below.
            IDictionary<long, float[]> needSyncCampaignInfo = new Dictionary<long, float[]>();
            IDictionary<long, float[]> needSyncAdGroupInfo = new Dictionary<long, float[]>();
            IDictionary<long, float[]> needSyncKeywordInfo = new Dictionary<long, float[]>();
            IDictionary<long, string[]> needSyncAdInfo = new Dictionary<long, string[]>();
            var childParentMap = new Dictionary<long, long>();
            // With no keywords supplied, the set comes from the task's tblKeyword, limited to
            // keywords whose ad group and campaign rows exist in the Phoenix database.
            if (autoPositionKeywords == null ||
                !autoPositionKeywords.Any())
            {
                var phoenixDB = ConnectionStringsCache.Get_Phoenix(accountId);
                IEnumerable<IdPairLite> idPairs 
                    = SQLiteHelper.ReadValues(taskConnectionString, "select CampaignId,AdGroupId,KeywordId from tblKeyword;",
                        p => new IdPairLite {CampaignId = p.GetInt64(0), AdGroupId = p.GetInt64(1),Id = p.GetInt64(2)});
                // ToDictionary throws if tblKeyword holds the same KeywordId twice.
                var idPairMap = idPairs.ToDictionary(p => p.Id);
                // The IDs are joined into one string and placed directly inside the IN clause
                // below rather than bound as parameters.
                var keywordIdsString = SQLiteManager.CuteHelper.Concat(from p in idPairs select p.Id);
                using (DbConnectionWrapper<System.Data.SQLite.SQLiteConnection> connectionWrapper = SQLiteConnectionManager.GetConnection(phoenixDB))
                using (var comm = connectionWrapper.CreateCommand(DbOperationMode.Read))
                {
                    // The inner joins drop any keyword whose parent ad group or campaign row is
                    // absent; for example, if keyword 7 is in tblKeyword but its ad group is
                    // missing from tblphoenixAdGroup, keyword 7 is never sent to the service.
                    comm.CommandText = string.Format("select t1.id as id from tblPhoenixKeyword t1 inner join tblphoenixAdGroup t2 on t1.parentid=t2.id inner join tblphoenixCampaign t3 on t2.parentid=t3.id where t1.id in ({0})",keywordIdsString);
                    using (var reader = comm.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            if (!reader.IsDBNull(0))
                            {
                                var id = reader.GetInt64(0);
                                IdPairLite idPair = null;
                                // The campaign and ad group IDs are taken from the task table's
                                // row, not from the Phoenix tables.
                                if (idPairMap.TryGetValue(id, out idPair))
                                {
                                    var campaignId = idPair.CampaignId;
                                    var adgroupId = idPair.AdGroupId;
                                    needSyncCampaignIDs.Add(campaignId);
                                    needSyncAdGroupIDs.Add(adgroupId);
                                    long parentID;
                                    if (!childParentMap.TryGetValue(adgroupId, out parentID))
                                    {
                                        childParentMap.Add(adgroupId, campaignId);
                                    }

                                    needSyncKeywordIds.Add(id);
                                }
                            }
                        }
                    }
                }


            }
            else
            {
                // When keywords are supplied, the first keyword's account replaces the account
                // read from the mapping table, and all IDs are used as given, with no check
                // against the Phoenix tables.
                accountId = autoPositionKeywords.ElementAt(0).AccountId;
                foreach (var autoPositionKeyword in autoPositionKeywords)
                {
                    var campaignId = autoPositionKeyword.CampaignId;
                    var adgroupId = autoPositionKeyword.AdGroupId;
                    needSyncCampaignIDs.Add(campaignId);
                    needSyncAdGroupIDs.Add(adgroupId);
                    long parentID;
                    if (!childParentMap.TryGetValue(adgroupId, out parentID))
                    {
                        childParentMap.Add(adgroupId, campaignId);
                    }
                    needSyncKeywordIds.Add(autoPositionKeyword.KeywordId);
                }
            }
            // Resolved from the final accountId, so when keywords were supplied this is the first
            // keyword's account.
            string phoenixDb = ConnectionStringsCache.Get_Phoenix(accountId);
            PhoenixUser user = GetUsers(accountId) as PhoenixUser;
            PhoenixOnlineService onlineSvr = PhoenixOnlineService.OnlineService;
            // The timeout is set on the shared service instance before either of the calls below.
            onlineSvr.OnlineTimeOut = onlinceTimeout;
            IDictionary<SEMObjectDetailType, IEnumerable<long>> objDetailData;
            // If SyncAutoBidInfo throws, its partial results are discarded by resetting all four
            // maps and GetAutoPositionKeywordPrice is tried instead; that call receives no ad map,
            // so the ad update below is skipped, and an exception from it leaves the method.
            try
            {
                // Campaign and ad group arrays are de-duplicated but keyword IDs are sent as
                // collected. The returned dictionary groups IDs by object type: the Keyword,
                // AdGroup and Campaign lists are recorded as not-exist errors, and the Ad list
                // names parents whose ads are deleted.
                objDetailData = onlineSvr.SyncAutoBidInfo(user, cookie, needSyncCampaignIDs.Distinct().ToArray(), needSyncAdGroupIDs.Distinct().ToArray(), needSyncKeywordIds.ToArray(), ref needSyncCampaignInfo, ref needSyncAdGroupInfo, ref needSyncKeywordInfo, ref needSyncAdInfo);
            }
            catch
            {
                needSyncCampaignInfo=new Dictionary<long, float[]>();
                needSyncAdGroupInfo=new Dictionary<long, float[]>();
                needSyncKeywordInfo=new Dictionary<long, float[]>();
                needSyncAdInfo=new Dictionary<long, string[]>();
                objDetailData = onlineSvr.GetAutoPositionKeywordPrice(user, cookie, needSyncCampaignIDs.Distinct().ToArray(), needSyncAdGroupIDs.Distinct().ToArray(), needSyncKeywordIds.ToArray(), ref needSyncCampaignInfo, ref needSyncAdGroupInfo, ref needSyncKeywordInfo);
                            
                
            }

            using (
                      DbConnectionWrapper<System.Data.SQLite.SQLiteConnection> taskConnectionWrapper =
                          SQLiteConnectionManager.GetConnection(taskConnectionString))
            using (var taskComm = taskConnectionWrapper.CreateCommand(DbOperationMode.Write))
            {
                // Runs even when the service reports nothing, clearing the three not-exist codes
                // from every row, so a keyword that was reported missing before but not now
                // returns to status 0.
                taskComm.CommandText = "update tblKeyword set Status=0,ErrorCode=0,ErrorMessage='' where ErrorCode in (30805032,30805031,30805030)";
                taskComm.ExecuteNonQuery();
                
            }

            // The errors are written in one transaction in keyword, ad group, campaign order; a
            // keyword matched by more than one list keeps the code of the last update, so a
            // keyword whose ad group and campaign are both listed ends with 30805030.
            if (objDetailData != null && objDetailData.Any())
            {
                using (DbConnectionWrapper<System.Data.SQLite.SQLiteConnection> taskConnectionWrapper = SQLiteConnectionManager.GetConnection(taskConnectionString))
                using (var taskComm = taskConnectionWrapper.CreateCommand(DbOperationMode.Write))
                using (var trans = taskConnectionWrapper.BeginTransaction())
                {
                    taskComm.Transaction = trans;
                    IEnumerable<long> errorKeywordIds;
                    // The same variable is reused for all three lookups; TryGetValue sets it to
                    // null when a type is absent, so an earlier list is never carried over.
                    objDetailData.TryGetValue(SEMObjectDetailType.Keyword, out errorKeywordIds);
                    if (errorKeywordIds != null && errorKeywordIds.Any())
                    {
                        taskComm.CommandText = string.Format("update tblKeyword set Status=4,ErrorCode=30805032,ErrorMessage='KeywordIdNotExist' where KeywordId in ({0})",
                            errorKeywordIds.Concat());
                        taskComm.ExecuteNonQuery();
                    }
                    objDetailData.TryGetValue(SEMObjectDetailType.AdGroup, out errorKeywordIds);
                    if (errorKeywordIds != null && errorKeywordIds.Any())
                    {
                        // Ad group IDs are matched against the AdGroupId column, which flags every
                        // keyword under that ad group.
                        taskComm.CommandText = string.Format("update tblKeyword set Status=4,ErrorCode=30805031,ErrorMessage='AdgroupIdNotExist' where AdGroupId in ({0})",
                            errorKeywordIds.Concat());
                        taskComm.ExecuteNonQuery();
                    }
                    objDetailData.TryGetValue(SEMObjectDetailType.Campaign, out errorKeywordIds);
                    if (errorKeywordIds != null && errorKeywordIds.Any())
                    {
                        taskComm.CommandText = string.Format("update tblKeyword set Status=4,ErrorCode=30805030,ErrorMessage='CampaignIdNotExist' where CampaignId in ({0})",
                            errorKeywordIds.Concat());
                        taskComm.ExecuteNonQuery();
                    }
                    trans.Commit();
                }

            }

            // Bids are written to the task table, in their own transaction, for every keyword the
            // service returned; index 0 of each keyword array holds the bid.
            using (DbConnectionWrapper<System.Data.SQLite.SQLiteConnection> taskConnectionWrapper = SQLiteConnectionManager.GetConnection(taskConnectionString))
                using (var taskComm = taskConnectionWrapper.CreateCommand(DbOperationMode.Write))
                using (var trans = taskConnectionWrapper.BeginTransaction())
                {
                    taskComm.Transaction = trans;
                    const string sqlWithCurrentOriginalBid =
                        "update tblKeyword set CurrentBid=@CurrentBid,OriginalBid=@OriginalBid where KeywordId=@id";
                    var taskParamOfCurrentBid = SQLiteHelper.MakeParam("@CurrentBid");
                    var taskParamOfOriginalBid = SQLiteHelper.MakeParam("@OriginalBid");
                    var taskParamOfKeywordID = SQLiteHelper.MakeParam("@id");
                    taskComm.Parameters.Add(taskParamOfCurrentBid);
                    taskComm.Parameters.Add(taskParamOfOriginalBid);
                    taskComm.Parameters.Add(taskParamOfKeywordID);
                    taskComm.CommandText = sqlWithCurrentOriginalBid;
                    foreach (KeyValuePair<long, float[]> keywordPair in needSyncKeywordInfo)
                    {
                        // A bid of 0 is stored as NULL in both CurrentBid and OriginalBid: an
                        // array starting {0, ...} writes NULL to both, and one starting {1.5, ...}
                        // writes 1.5 to both.
                        taskParamOfCurrentBid.Value = keywordPair.Value[0] == 0 ? (float?) null : keywordPair.Value[0];
                        taskParamOfOriginalBid.Value = taskParamOfCurrentBid.Value;
                        taskParamOfKeywordID.Value = keywordPair.Key;
                        taskComm.ExecuteNonQuery();
                    }

                    trans.Commit();
                }


            // All Phoenix updates and the ad deletion share one transaction, so they are committed
            // together at the end.
            using (DbConnectionWrapper<System.Data.SQLite.SQLiteConnection> connectionWrapper = SQLiteConnectionManager.GetConnection(phoenixDb))
            using (var comm = connectionWrapper.CreateCommand(DbOperationMode.Write))
            using (var trans= connectionWrapper.BeginTransaction())
            {
                comm.Transaction = trans;
                // Campaign array layout: 0 status, 1 pause, 2 device type, 3 the factor; the first
                // three go through Convert.ToInt32, which rounds (1.6 becomes 2) rather than
                // truncating.
                const string sql15 = "update tblPhoenixCampaign set Status=@Status,Pause=@Pause,DeviceType=@DeviceType,MPriceFactor=@MPriceFactor where id=@id;";

                var paramCampaignId = SQLiteHelper.MakeParam("@id");
                var paramCampaignStatus = SQLiteHelper.MakeParam("@Status");
                var paramCampaignPauseState = SQLiteHelper.MakeParam("@Pause");
                var paramCampaignDeviceType = SQLiteHelper.MakeParam("@DeviceType");
                var paramCampaignMPriceFactor = SQLiteHelper.MakeParam("@MPriceFactor");
                comm.Parameters.Add(paramCampaignId);
                comm.Parameters.Add(paramCampaignStatus);
                comm.Parameters.Add(paramCampaignPauseState);
                comm.Parameters.Add(paramCampaignDeviceType);
                comm.Parameters.Add(paramCampaignMPriceFactor);
                comm.CommandText = sql15;
                foreach (KeyValuePair<long, float[]> campaignPair in needSyncCampaignInfo)
                {
                    paramCampaignId.Value = campaignPair.Key;
                    paramCampaignStatus.Value = Convert.ToInt32(campaignPair.Value[0]);
                    paramCampaignPauseState.Value = Convert.ToInt32(campaignPair.Value[1]);
                    paramCampaignDeviceType.Value = Convert.ToInt32(campaignPair.Value[2]);
                    paramCampaignMPriceFactor.Value = Convert.ToSingle(campaignPair.Value[3]);
                    comm.ExecuteNonQuery();
                }
                //更新AdGroup
                const string sql9 = "update tblPhoenixAdgroup set MaxPrice=@MaxPrice,Status=@Status,Pause=@Pause where id=@id;";
                // Each table's parameters are added to the same command, so the collection still
                // holds the campaign parameters when the ad group ones are added.
                var paramGroupId = SQLiteHelper.MakeParam("@id");
                var paramGroupMaxPrice = SQLiteHelper.MakeParam("@MaxPrice");
                var paramGroupStatus = SQLiteHelper.MakeParam("@Status");
                var paramGroupPauseState = SQLiteHelper.MakeParam("@Pause");
                comm.Parameters.Add(paramGroupId);
                comm.Parameters.Add(paramGroupMaxPrice);
                comm.Parameters.Add(paramGroupStatus);
                comm.Parameters.Add(paramGroupPauseState);
                comm.CommandText = sql9;
                // Ad group array layout: 0 max price, written as the raw float, then 1 status and
                // 2 pause, converted to int.
                foreach (KeyValuePair<long, float[]> groupPair in needSyncAdGroupInfo)
                {
                    paramGroupId.Value = groupPair.Key;
                    paramGroupMaxPrice.Value = groupPair.Value[0];
                    paramGroupStatus.Value = Convert.ToInt32(groupPair.Value[1]);
                    paramGroupPauseState.Value = Convert.ToInt32(groupPair.Value[2]);
                    comm.ExecuteNonQuery();
                }
                //更新Keyword
                var sql12 = "update tblPhoenixKeyword set Price=@Price,Status=@Status,Pause=@Pause,MatchType=@MatchType,IsExact=@IsExact";
                const string sql7Sufix = " where id=@id;";
                const string qScoreSql = ",QualityScore=@QualityScore";
                const string mqScoreSql = ",MQualityScore=@MQualityScore";
                const string pcQScoreSql = ",PcQScore=@PcQScore";
                const string mqScore = ",MQScore=@MQScore";
                var paramKeywordId = SQLiteHelper.MakeParam("@id");
                var paramKeywordPrcie = SQLiteHelper.MakeParam("@Price");
                var paramKeywordStatus = SQLiteHelper.MakeParam("@Status");
                var paramKeywordPauseState = SQLiteHelper.MakeParam("@Pause");
                var paramKeywordMatchType = SQLiteHelper.MakeParam("@MatchType");
                var paramKeywordIsExact = SQLiteHelper.MakeParam("@IsExact");
                var paramKeywordQualityScore = SQLiteHelper.MakeParam("@QualityScore");
                var paramKeywordMQualityScore = SQLiteHelper.MakeParam("@MQualityScore");
                var paramKeywordPcQScore = SQLiteHelper.MakeParam("@PcQScore");
                var paramKeywordMQScore = SQLiteHelper.MakeParam("@MQScore");
                comm.Parameters.Add(paramKeywordId);
                comm.Parameters.Add(paramKeywordPrcie);
                comm.Parameters.Add(paramKeywordStatus);
                comm.Parameters.Add(paramKeywordPauseState);
                comm.Parameters.Add(paramKeywordMatchType);
                comm.Parameters.Add(paramKeywordQualityScore);
                comm.Parameters.Add(paramKeywordIsExact);
                comm.Parameters.Add(paramKeywordMQualityScore);
                comm.Parameters.Add(paramKeywordPcQScore);
                comm.Parameters.Add(paramKeywordMQScore);
                // The statement is rebuilt for each keyword so that any score equal to -1 is left
                // out of the SET clause and the stored value is kept; for example, [4] = -1 and
                // [6] = 3 give a statement that sets MQualityScore but not QualityScore.
                foreach (KeyValuePair<long, float[]> keywordPair in needSyncKeywordInfo)
                {
                    // A price of 0 becomes NULL, the same rule used for the task-table bids.
                    float? kValue = keywordPair.Value[0] == 0 ? (float?)null : keywordPair.Value[0];
                    paramKeywordId.Value = keywordPair.Key;
                    paramKeywordPrcie.Value = kValue;
                    paramKeywordStatus.Value = Convert.ToInt32(keywordPair.Value[1]);
                    paramKeywordPauseState.Value = Convert.ToInt32(keywordPair.Value[2]);
                    paramKeywordMatchType.Value = Convert.ToInt32(keywordPair.Value[3]);
                    paramKeywordQualityScore.Value = Convert.ToInt32(keywordPair.Value[4]);
                    paramKeywordIsExact.Value = Convert.ToInt32(keywordPair.Value[5]);
                    paramKeywordMQualityScore.Value = Convert.ToInt32(keywordPair.Value[6]);
                    paramKeywordPcQScore.Value = Convert.ToInt32(keywordPair.Value[7]);
                    paramKeywordMQScore.Value = Convert.ToInt32(keywordPair.Value[8]);
                    string sql8 = sql12;
                    // The test uses the rounded value, so a score such as -0.6 also rounds to -1
                    // and is left out.
                    if (Convert.ToInt32(keywordPair.Value[4]) != -1)
                    {
                        sql8 += qScoreSql;
                    }
                    if (Convert.ToInt32(keywordPair.Value[6]) != -1)
                    {
                        sql8 += mqScoreSql;
                    }
                    if (Convert.ToInt32(keywordPair.Value[7]) != -1)
                    {
                        sql8 += pcQScoreSql;
                    }
                    if (Convert.ToInt32(keywordPair.Value[8]) != -1)
                    {
                        sql8 += mqScore;
                    }
                    sql8 += sql7Sufix;
                    comm.CommandText = sql8;
                    comm.ExecuteNonQuery();
                    // Copies the pause state and bid back onto the caller's matching keyword
                    // object; any exception here, such as no match or several matches in Single,
                    // or no keywords supplied at all, is ignored, and that keyword's database
                    // update still stands.
                    try
                    {
                        var autoPositionKeyword =
                            autoPositionKeywords.Single(k => k.KeywordId == keywordPair.Key);
                        // Any nonzero pause value counts as paused, and a NULL price is copied
                        // back as 0.
                        autoPositionKeyword.Pause = Convert.ToBoolean(keywordPair.Value[2]);
                        autoPositionKeyword.CurrentBid =
                            autoPositionKeyword.OriginalBid = kValue.HasValue ? (decimal)kValue.Value : 0;
                    }
                    catch
                    {
                    }
                }

                // Runs only when SyncAutoBidInfo succeeded and returned ads. Ad array layout: 0
                // status and 1 pause, both parsed from strings to int, which throws on non-numeric
                // text, then 2 show URL and 3 link URL.
                if (needSyncAdInfo != null && needSyncAdInfo.Count > 0)
                {
                    comm.CommandText = "update tblPhoenixAd set Status=@Status,Pause=@Pause,ShowUrl=@ShowUrl,LinkUrl=@LinkUrl where id=@id;";
                    var paramAdId = SQLiteHelper.MakeParam("@id");
                    var paramAdStatus = SQLiteHelper.MakeParam("@Status");
                    var paramAdPauseState = SQLiteHelper.MakeParam("@Pause");
                    var paramAdShowUrl = SQLiteHelper.MakeParam("@ShowUrl");
                    var paramAdLinkUrl = SQLiteHelper.MakeParam("@LinkUrl");

                    comm.Parameters.Add(paramAdId);
                    comm.Parameters.Add(paramAdStatus);
                    comm.Parameters.Add(paramAdPauseState);
                    comm.Parameters.Add(paramAdShowUrl);
                    comm.Parameters.Add(paramAdLinkUrl);
                    foreach (KeyValuePair<long, string[]> adInfoPair in needSyncAdInfo)
                    {
                        paramAdId.Value = adInfoPair.Key;
                        paramAdStatus.Value = Convert.ToInt32(adInfoPair.Value[0]);
                        paramAdPauseState.Value = Convert.ToInt32(adInfoPair.Value[1]);

                        paramAdShowUrl.Value = Convert.ToString(adInfoPair.Value[2]);
                        paramAdLinkUrl.Value = Convert.ToString(adInfoPair.Value[3]);
                        comm.ExecuteNonQuery();
                    }
                }

                // IDs listed under the Ad type are used as parent IDs: every tblPhoenixAd row
                // whose parentid is one of them is deleted inside the same transaction.
                IEnumerable<long> needDeleteKeywordIds;
                needDeleteKeywordIds = null;
                if (objDetailData != null)
                    objDetailData.TryGetValue(SEMObjectDetailType.Ad, out needDeleteKeywordIds);
                if (needDeleteKeywordIds != null && needDeleteKeywordIds.Any())
                {
                    comm.CommandText = string.Format("delete from tblPhoenixAd where parentid in ({0})",
                        needDeleteKeywordIds.Concat());
                    comm.ExecuteNonQuery();
                }

                trans.Commit();
            }
        }

        /// <summary>
        /// Throws when no campaign IDs are given and does nothing when the account has no Phoenix
        /// connection string; the IDs are written inline into the IN clause, while the factor is
        /// bound as a positional parameter.
        /// </summary>
        public void UpdateCampaignMPriceFactor(long accountId, IEnumerable<long> campaignIds, float mPriceFactor)
        {
            if (campaignIds == null || !campaignIds.Any())
                throw new ArgumentNullException("campaign Ids");
            var phoenixDb = ConnectionStringsCache.Get_Phoenix(accountId);
            if(string.IsNullOrEmpty(phoenixDb))
                return;
            string campaignIdsString=campaignIds.Concat();
           SQLiteHelper.ExecuteNonQuery(phoenixDb,string.Format("update tblPhoenixCampaign set MPriceFactor=? where id in ({0})",campaignIdsString),mPriceFactor);
        }
    }
}
