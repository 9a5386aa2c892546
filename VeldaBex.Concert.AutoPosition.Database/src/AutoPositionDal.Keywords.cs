/*
 * Prepares and reads keywords for automatic-position tasks, using two SQLite stores: a per-task
 * database with tblKeyword rows, and a per-account database with campaign, ad group and keyword
 * details. InitilizeKeywords calls GetKeywords to merge rows from both stores. It then checks each
 * keyword's campaign region and device type against the task and writes a status, error code and
 * message back to the task database in one transaction. GetKeywords attaches the account's domain
 * settings through GetDomainsText. ResetKeywordsPositions resets statuses and positions across
 * every task database, and the GetAfsKeywords overloads look keywords up by id or by text,
 * optionally narrowing them by quality score and exact match.
 */
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.DbUpgradeManager;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Static;
using VeldaBex.Hosting.APOModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
namespace VeldaBex.Concert.AutoPosition.Database
{
    public sealed partial class AutoPositionDal
    {
        /// <summary>
        /// Returns without writing anything when either the task connection string or the account
        /// connection string can't be found. keywordIds narrows which task keywords are loaded and
        /// updated. sotpKeywordIds marks keywords that, if they get past the early filters, are
        /// written as Skipped.
        /// </summary>
        public void InitilizeKeywords(int taskId, IEnumerable<long> keywordIds, IEnumerable<long> sotpKeywordIds)
        {
            string taskConnectionString = null;
            if (!CommonDbHelper.TryGetTaskConnectionString(taskId, out taskConnectionString))
            {
                return;
            }

            var task = GetTaskById(taskId);
            var accountId = task.AccountId;
            var accountConnectionString = ConnectionStringsCache.Get_Phoenix(accountId);
            if (string.IsNullOrEmpty(accountConnectionString))
            {
                return;
            }

            // Despite the name, this holds every keyword GetKeywords returns, valid or not; only
            // these keywords receive a per-row update below.
            var invalidKeywords = this.GetKeywords(accountId, taskId, keywordIds);
            var campaignIds = invalidKeywords.Select(obj => obj.CampaignId).Distinct();
            var adgroupIds = invalidKeywords.Select(obj => obj.AdGroupId);
            // These three lists collect campaign ids rather than keyword ids, and each keyword is
            // later matched against them through its CampaignId.
            var invalidAreakeywordIds = new List<long>(100);
            var invalidDeviceKeywordIds = new List<long>(100);
            var notFoundKeywordIds = new List<long>(100);
            using (var accountconn = VeldaBex.Concert.SQLiteManager.SQLiteConnectionManager.GetConnection(accountConnectionString))
            {
                using (var accountcmd = accountconn.CreateCommand(DbOperationMode.ReadWriteNoneTrans))
                {
                    // When no keywords were loaded, the account queries are skipped and the area
                    // and device lists stay empty.
                    if (campaignIds != null && campaignIds.Any())
                    {
                        var campaignText = CuteHelper.Concat(campaignIds);
                        var campaignRelatedRegions = new Dictionary<long, long[]>(100);
                        // ifNULL makes a campaign without its own region inherit the account's
                        // region. Rows where either the account or the campaign has LocalStatus 1
                        // are excluded.
                        accountcmd.CommandText = string.Format(
                            "select t2.Id as CampaignId,ifNULL(t2.RegionTarget,t1.RegionTarget) as CampaignTarget from tblPhoenixAccount t1 inner join tblPhoenixCampaign t2 on t1.id=t2.parentid where t1.LocalStatus!=1 and t2.id in ({0}) and t2.LocalStatus!=1",
                            campaignText);
                        using (var reader = accountcmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                if (reader.IsDBNull(0))
                                {
                                    continue;
                                }
                                var campaignId = reader.GetInt64(0);
                                var regions = new long[0];
                                var relatedRegions = new List<long>();
                                if (!reader.IsDBNull(1))
                                {
                                    // The region column holds an XML-serialized long array, which
                                    // is turned back into an array before the codes are reduced.
                                    regions = XmlEncodingUtility.GetObjectFromString<long[]>(reader.GetString(1));
                                    if (regions != null)
                                    {
                                        foreach (var item in regions)
                                        {
                                            // The value 9999999 is kept unchanged; every other
                                            // code is divided by 1000 with integer division, so
                                            // 110105 becomes 110.
                                            if (item == 9999999)
                                            {
                                                relatedRegions.Add(item);
                                            }
                                            else
                                            {
                                                relatedRegions.Add(item / 1000);
                                            }
                                        }
                                    }
                                }
                                // Campaigns with no region entries are left out of the map, so
                                // they can never be flagged by the area check.
                                if (relatedRegions != null && relatedRegions.Count != 0)
                                {
                                    campaignRelatedRegions.Add(campaignId, relatedRegions.ToArray());
                                }
                            }
                        }

                        var taskArea = task.BaseEntity.AreaId;
                        // The area check is skipped entirely when the task area equals
                        // AutoPositionAreas.CurrentAreaCode. Otherwise a campaign is flagged only
                        // when its reduced regions contain neither 9999999 nor the task area, and
                        // CheckRegion also returns true for them.
                        if (taskArea != AutoPositionAreas.CurrentAreaCode)
                        {
                            foreach (var item in campaignRelatedRegions)
                            {
                                if (item.Value != null && !item.Value.Contains(9999999)
                                    && !item.Value.Contains(taskArea))
                                {
                                    if (CheckRegion(taskArea, item.Value))
                                    {
                                        invalidAreakeywordIds.Add(item.Key);
                                    }
                                }
                            }
                        }

                        // Uses the same account and campaign filter as the region query; a null
                        // DeviceType is stored as 0.
                        var campaignDeviceTypes = new Dictionary<long, int>(100);
                        accountcmd.CommandText = string.Format(
                           "select t2.Id as CampaignId,t2.DeviceType as DeviceType from tblPhoenixAccount t1 inner join tblPhoenixCampaign t2 on t1.id=t2.parentid where t1.LocalStatus!=1 and t2.id in ({0}) and t2.LocalStatus!=1",
                           campaignText);
                        using (var reader = accountcmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                if (reader.IsDBNull(0))
                                {
                                    continue;
                                }
                                var campaignId = reader.GetInt64(0);
                                var deviceType = 0;
                                if (!reader.IsDBNull(1))
                                {
                                    deviceType = reader.GetInt32(1);
                                }
                                campaignDeviceTypes.Add(campaignId, deviceType);
                            }
                        }

                        // Only MSearch and Search tasks flag campaigns. An MSearch task flags
                        // campaigns whose device type equals Search, and a Search task flags those
                        // equal to MSearch; any other task device flags none.
                        var device = (int)task.BidDevice;
                        switch (device)
                        {
                            case (int)BidDevice.MSearch:
                                {
                                    foreach (var item in campaignDeviceTypes)
                                    {
                                        if (item.Value == (int)BidDevice.Search)
                                        {
                                            invalidDeviceKeywordIds.Add(item.Key);
                                        }
                                    }
                                }
                                break;
                            case (int)BidDevice.Search:
                                {
                                    foreach (var item in campaignDeviceTypes)
                                    {
                                        if (item.Value == (int)BidDevice.MSearch)
                                        {
                                            invalidDeviceKeywordIds.Add(item.Key);
                                        }
                                    }
                                    break;
                                }
                        }
                    }
                }
            }
            using (var taskconn = VeldaBex.Concert.SQLiteManager.SQLiteConnectionManager.GetConnection(taskConnectionString))
            {
                // The command is enlisted in the transaction, so the per-row and batch updates
                // below are committed together at the end.
                using (var taskcmd = taskconn.CreateCommand(DbOperationMode.ReadWriteWithTrans))
                {
                    using (var tran = taskconn.BeginTransaction())
                    {
                        taskcmd.Transaction = tran;
                        var code = 0;
                        string detailMessage = string.Empty;

                        // This single parameterized statement is reused for every keyword. Besides
                        // setting status and error fields, it copies the uploaded bid into
                        // OriginalBid and clears the original and mobile positions.
                        taskcmd.CommandText = "UPDATE tblKeyword SET Status=@Status,ErrorCode=@ErrorCode,ErrorMessage=@ErrorMessage,OriginalBid=@CurrentBid,SuggestedBid=@SuggestedBid,CurrentPosition=@CurrentPosition,OriginalPosition = null,PcOriginalPositionType = null,MOriginalPosition =null,MCurrentPosition=null  where KeywordId=@KeywordId;";
                        var kwidParm = SQLiteHelper.MakeParam("@KeywordId");
                        var statusParm = SQLiteHelper.MakeParam("@Status");
                        var errorCodeParm = SQLiteHelper.MakeParam("@ErrorCode");
                        var messageParm = SQLiteHelper.MakeParam("@ErrorMessage");
                        var curBidParm = SQLiteHelper.MakeParam("@CurrentBid");
                        var sugBidParm = SQLiteHelper.MakeParam("@SuggestedBid");
                        var opParm = SQLiteHelper.MakeParam("@CurrentPosition");
                        taskcmd.Parameters.Add(kwidParm);
                        taskcmd.Parameters.Add(statusParm);
                        taskcmd.Parameters.Add(errorCodeParm);
                        taskcmd.Parameters.Add(messageParm);
                        taskcmd.Parameters.Add(curBidParm);
                        taskcmd.Parameters.Add(sugBidParm);
                        taskcmd.Parameters.Add(opParm);
                        var removedKeywords = new List<AutoPositionKeyword>();
                        var neKeywords = new List<AutoPositionKeyword>();
                        foreach (var item in invalidKeywords)
                        {
                            // Status is changed on the in-memory object only. Keywords whose
                            // ErrorCode is in invalidErroCode are then skipped, and their rows are
                            // left as they are.
                            item.Status = AutoPositionStatus.Failed;
                            if (invalidErroCode.Contains(item.ErrorCode))
                            {
                                continue;
                            }

                            // Negative-keyword matches, and keywords with KeywordStatus 42, are
                            // not written here; they are collected and updated in batches after
                            // the loop.
                            if (task.NegativeKeywordFilter != null && IsNegativeKeyword(task, item.KeywordName))
                            {
                                removedKeywords.Add(item);
                                continue;
                            }
                            else
                            {
                                if (item.KeywordStatus == 42)
                                {
                                    neKeywords.Add(item);
                                    continue;
                                }
                                kwidParm.Value = item.KeywordId;
                                // The checks run in order and the first match wins: campaign
                                // status, campaign area, campaign device, ad group status "32",
                                // then keyword status. If none match, the keyword becomes
                                // NotStartd with code 0 and an empty message. For example, a
                                // keyword in a flagged area whose own status is also invalid is
                                // written with InvalidArea.
                                if (invalidCampaignStatus.Contains(item.CampaignStatus))
                                {
                                    statusParm.Value = AutoPositionStatus.Failed;
                                    GetPositionKeywordErrorInfo(SEMObjectDetailType.Campaign, item.CampaignStatus, ref code, ref detailMessage);
                                    errorCodeParm.Value = code;
                                    messageParm.Value = detailMessage;
                                }
                                else if (invalidAreakeywordIds.Contains(item.CampaignId))
                                {
                                    statusParm.Value = AutoPositionStatus.Failed;
                                    errorCodeParm.Value = ErrorDetailInfo.InvalidArea;
                                    messageParm.Value = "Invalid Area";
                                }
                                else if (invalidDeviceKeywordIds.Contains(item.CampaignId))
                                {
                                    statusParm.Value = AutoPositionStatus.Failed;
                                    errorCodeParm.Value = ErrorDetailInfo.InvalidDeviceType;
                                    messageParm.Value = "Invalid Device Type";
                                }
                                else if (item.AdgroupStatus == "32")
                                {
                                    statusParm.Value = AutoPositionStatus.Failed;
                                    errorCodeParm.Value = ErrorDetailInfo.AdgroupPaused;
                                    messageParm.Value = "AdgroupPaused";
                                }
                                else if (invalidKeywordStatus.Contains(item.KeywordStatus))
                                {
                                    statusParm.Value = AutoPositionStatus.Failed;
                                    GetPositionKeywordErrorInfo(SEMObjectDetailType.Keyword, item.KeywordStatus, ref code, ref detailMessage);
                                    errorCodeParm.Value = code;
                                    messageParm.Value = detailMessage;
                                }
                                else
                                {
                                    statusParm.Value = AutoPositionStatus.NotStartd;
                                    errorCodeParm.Value = 0;
                                    messageParm.Value = string.Empty;
                                }

                                // This override runs after the checks. It sets Skipped and resets
                                // the error code to 0, but keeps whatever message the checks
                                // chose.
                                if (sotpKeywordIds != null && sotpKeywordIds.Contains(item.KeywordId))
                                {
                                    statusParm.Value = AutoPositionStatus.Skipped;
                                    errorCodeParm.Value = 0;
                                }

                                // SuggestedBid and CurrentPosition are cleared on every row this
                                // loop writes.
                                sugBidParm.Value = null;
                                curBidParm.Value = item.UploadBid;
                                opParm.Value = null;
                                taskcmd.ExecuteNonQuery();
                            }
                        }
                        // CuteHelper.Concat joins the ids into the statement text. The status and
                        // error code are written as literals, so the parameters still attached to
                        // the command don't supply them.
                        if (removedKeywords.Count > 0)
                        {
                            taskcmd.CommandText = "UPDATE tblKeyword SET Status=" + ((int)AutoPositionStatus.Failed).ToString() + ",ErrorCode=" + ErrorDetailInfo.NegativeKeyword.ToString() + ",ErrorMessage='NegativeKeyword' WHERE KeywordId IN ({0});";
                            taskcmd.CommandText = string.Format(taskcmd.CommandText, CuteHelper.Concat(removedKeywords.Select(k => k.KeywordId)));
                            taskcmd.ExecuteNonQuery();
                        }
                        // The message comes from GetPositionKeywordErrorInfo for keyword status 42
                        // and is passed through the reused @ErrorMessage parameter, while the code
                        // is placed directly in the text.
                        if (neKeywords.Count > 0)
                        {
                            GetPositionKeywordErrorInfo(SEMObjectDetailType.Keyword, 42, ref code, ref detailMessage);
                            messageParm.Value = detailMessage;
                            taskcmd.CommandText = "UPDATE tblKeyword SET Status=" + ((int)AutoPositionStatus.Failed).ToString() + ",ErrorCode=" + code + ",ErrorMessage=@ErrorMessage WHERE KeywordId IN ({0});";
                            taskcmd.CommandText = string.Format(taskcmd.CommandText, CuteHelper.Concat(neKeywords.Select(k => k.KeywordId)));
                            taskcmd.ExecuteNonQuery();
                        }

                        // When specific ids were requested, every other row in tblKeyword gets
                        // Status 0. With a null or empty id list this step doesn't run.
                        if (keywordIds != null && keywordIds.Any())
                        {
                            taskcmd.CommandText = string.Format("UPDATE tblKeyword SET Status = 0 WHERE KeywordId NOT IN ({0});", CuteHelper.Concat(keywordIds));
                            taskcmd.ExecuteNonQuery();
                        }

                        tran.Commit();
                    }
                }
            }
        }
       

        /// <summary>
        /// Runs the same three statements on each task database whose connection string is found,
        /// and silently skips tasks without one. Status values 1, 5, 6 and 7 become 0, and current
        /// positions equal to 98 become null for both PC and mobile.
        /// </summary>
        public void ResetKeywordsPositions()
        {
            var taskIds = GetAllTaskIds();
            var commands = new string[]{
                "UPDATE tblKeyword SET Status = 0 WHERE Status in (1,5,6,7);",
                "UPDATE tblKeyword SET CurrentPosition = null WHERE CurrentPosition= 98;",
                "UPDATE tblKeyword SET MCurrentPosition = null WHERE MCurrentPosition= 98;" };
            if (taskIds != null && taskIds.Any())
            {
                string connectionString = null;
                foreach (var taskId in taskIds)
                {
                    if (CommonDbHelper.TryGetTaskConnectionString(taskId, out connectionString))
                    {
                        SQLiteHelper.ExecuteNonQueries(connectionString, commands);
                    }
                }
            }
        }


        /// <summary>
        /// Returns an empty list when the task database can't be found. Rows are read from the task
        /// database first and then combined with account data. Only keywords found in both
        /// databases are returned, in the order the account query produces them.
        /// </summary>
        public IEnumerable<AutoPositionKeyword> GetKeywords(long accountId, int taskId, IEnumerable<long> keywordIds)
        {
            string taskConnectionString = null;
            if (!CommonDbHelper.TryGetTaskConnectionString(taskId, out taskConnectionString))
            {
                return new List<AutoPositionKeyword>();
            }
            // The task id is bound through the ? placeholder. With null or empty keywordIds, every
            // keyword of the task is loaded.
            var sb = new StringBuilder("SELECT TaskId,AccountId,CampaignId,AdGroupId,KeywordId,VirtualId,OriginalBid,PositionType,CurrentPosition,OriginalPosition,CompetitorDomain,HistoricalBest,Status,ErrorCode,ErrorMessage,SuggestedBid,DesiredOriginalPosition,MinBid,PromotionDesiredPosition,PromotionMaxBid,TopDesiredPosition,TopMaxBid,RightDesiredPosition,RightMaxBid,MPositionType,MCurrentPosition,MOriginalPosition,ReplaceKeyword,PcOriginalPositionType,AdvertisementDistribution  FROM tblKeyword where taskId=?");
            if (keywordIds != null && keywordIds.Any())
            {
                sb.Append(string.Format(" AND KeywordId IN ({0})", CuteHelper.Concat(keywordIds)));
            }
            var connectionString = ConnectionStringsCache.Get_Phoenix(accountId);
            // LoadKeyword is given null here, so each task row builds a fresh keyword that is
            // later combined with its account row.
            var keywords = SQLiteHelper.ReadValues(taskConnectionString, sb.ToString(), p => LoadKeyword(p, null), taskId);
            // The dictionary links account rows back to task rows by KeywordId; ToDictionary
            // throws if the task query returns the same KeywordId twice.
            var dictKeywords = keywords.ToDictionary(p => p.KeywordId);
            var adgroupIds = CuteHelper.Concat(keywords.Select(p => p.AdGroupId).Distinct());
            var targets = new List<AutoPositionKeyword>(100);

            // CurrentBid takes Price, or MaxPrice when Price is null. If no task keywords were
            // loaded, no id filter is appended; the query then reads every account keyword, but
            // none match the empty dictionary, so nothing is returned.
            var accountsb = new StringBuilder("select t1.Id as Id,(CASE WHEN Price IS NULL THEN [MaxPrice] ELSE Price END) AS CurrentBid,t3.Name AS CampaignName,t3.status as CampaignStatus,t2.name AS AdgroupName,t2.status as AdGroupStatus,Keyword as KeywordName,QualityScore,MatchType,t1.status as KeywordStatus,t1.Pause as Pause,IsExact,MPriceFactor,MQualityScore,PcQScore,MQScore from tblPhoenixKeyword t1 inner join tblphoenixAdGroup t2 on t1.parentid=t2.id inner join tblphoenixCampaign t3 on t2.parentid=t3.id where 1=1");
            if (dictKeywords != null && dictKeywords.Keys != null && dictKeywords.Keys.Count > 0)
            {
                accountsb.Append(string.Format(" and t1.id in ({0})", CuteHelper.Concat(dictKeywords.Keys)));
            }
            using (var accountconn = SQLiteConnectionManager.GetConnection(connectionString))
            {
                using (var accountcmd = accountconn.CreateCommand(DbOperationMode.ReadWriteNoneTrans))
                {

                    accountcmd.CommandText = accountsb.ToString();
                    accountsb.Length = 0;
                    using (var reader = accountcmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            if (!reader.IsDBNull(0))
                            {
                                var keywordId = reader.GetInt64(0);
                                AutoPositionKeyword item = null;
                                if (dictKeywords.TryGetValue(keywordId, out item))
                                {
                                    // The task-database keyword is passed in so this row's account
                                    // columns are combined with it, and the result is what gets
                                    // returned.
                                    item = LoadKeyword(reader, item);
                                    targets.Add(item);
                                }
                            }
                        }
                    }
                }
            }

            // Domains are read once per account, and the same array and flag are given to every
            // returned keyword.
            if (targets.Count > 0)
            {
                bool specifiedDomainsOnly = false;
                var domains = GetDomainsText(accountId, ref specifiedDomainsOnly);
                foreach (var item in targets)
                {
                    if (item == null)
                    {
                        continue;
                    }
                    item.Domains = domains;
                    item.SpecifiedDomainsOnly = specifiedDomainsOnly;
                }
            }
            return targets;
        }

        /// <summary>
        /// When GetDomains sets specifiedDomainsOnly, only the special domains are used. Otherwise
        /// both domain strings are combined into one DB string, or whichever one is non-empty is
        /// used. For example, with the flag false, main domain set and special domains empty, only
        /// the main domain is returned. The chosen string is converted to an array.
        /// </summary>
        private string[] GetDomainsText(long accountId, ref bool specifiedDomainsOnly)
        {
            var specialDomains = GetDomains(accountId, ref specifiedDomainsOnly);
            var mainDomain = GetMainDomains(accountId);
            var domains = string.Empty;
            if (specifiedDomainsOnly)
            {
                if (!string.IsNullOrEmpty(specialDomains))
                {
                    domains = specialDomains;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(specialDomains) && !string.IsNullOrEmpty(mainDomain))
                {
                    domains = XmlEncodingUtility.GetDBString(new string[] { mainDomain, specialDomains });
                }
                else if (!string.IsNullOrEmpty(specialDomains) && string.IsNullOrEmpty(mainDomain))
                {
                    domains = specialDomains;
                }
                else if (string.IsNullOrEmpty(specialDomains) && !string.IsNullOrEmpty(mainDomain))
                {
                    domains = mainDomain;
                }
            }
            return XmlEncodingUtility.GetStringArray(domains);
        }


        /// <summary>
        /// Each dictionary entry maps an account id to keyword ids. Keywords are looked up per
        /// account at the Keyword detail level and appended in the dictionary's enumeration order.
        /// A null or empty dictionary returns an empty list.
        /// </summary>
        public IEnumerable<AutoPositionKeyword> GetAfsKeywords(IDictionary<long, IList<long>> keywordIds, bool isValidStatus = false)
        {
            if (keywordIds == null || !keywordIds.Any())
            {
                return new List<AutoPositionKeyword>();
            }

            var ids = new List<AutoPositionKeyword>(1000);
            foreach (var item in keywordIds)
            {
                var accountId = item.Key;
                var result = GetAfsKeywords(accountId, item.Value, SEMObjectDetailType.Keyword, null);
                ids.AddRange(result);
            }
            return ids;
        }

        /// <summary>
        /// Searches one account by keyword text and returns an empty array for null or empty input.
        /// </summary>
        public IEnumerable<AutoPositionKeyword> GetAfsKeywords(long accountId, IEnumerable<string> keywordTexts, bool optimalQualityFirst, bool optimalExactFirst)
        {
            if (keywordTexts == null || !keywordTexts.Any())
            {
                return new AutoPositionKeyword[] { };
            }
            var accounts = new long[] { accountId };
            IEnumerable<AutoPositionKeyword> keywords = GetAfsKeywords(accountId, accounts, SEMObjectDetailType.Account, keywordTexts);
            IEnumerable<AutoPositionKeyword> result = keywords;
            // For each keyword name, keeps only the entries whose first QualityScore digit equals
            // the highest first digit under that name. For example, scores 35 and 21 for the same
            // name keep only the 35 entry, while 35 and 38 keep both because both start with 3.
            if (optimalQualityFirst)
            {
                result = from keyword in keywords
                         join qf in
                             (from g in keywords.GroupBy(k => k.KeywordName)
                              select new { Name = g.Key, Value = g.Max(p => int.Parse(p.QualityScore.ToString().Substring(0, 1))) })
                         on new { Value = int.Parse(keyword.QualityScore.ToString().Substring(0, 1)), Name = keyword.KeywordName } equals new { qf.Value, qf.Name }
                         select keyword;
            }
            // Exact-match narrowing is applied to the quality-filtered set when quality filtering
            // ran, and only if that set is non-empty; otherwise it is applied to the full list.
            if (optimalExactFirst)
            {
                if (optimalQualityFirst)
                {
                    if (result != null && result.Any())
                    {
                        result = GetKeywordsWithExactMatchType(result);
                    }
                }
                else
                {
                    result = GetKeywordsWithExactMatchType(keywords);
                }
            }
            return result;
        }
    }
}
