/*
 * Reads an account's Phoenix keyword rows, joined with their ad group and campaign, from the
 * account's SQLite database, and writes bid and position data back to a per-task database. Reads
 * narrow rows by object scope, by the campaigns the account's permissions allow, and by keyword
 * text. They then give every row the account's domain settings. The first GetAfsKeywords overload
 * can further cut its rows down to the best quality digit per keyword name and to exact-match
 * rows. CheckImportedKeywords resolves campaign and ad group names to ids before loading keywords.
 * Each batch write reuses one parameterized command inside one transaction, and returns silently
 * on empty input or when no task connection string is found.
 */
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.DbUpgradeManager;
using VeldaBex.Concert.Phoenix.OnlineProvider;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Static;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using VeldaBex.Concert.Permission;

namespace VeldaBex.Concert.AutoPosition.Database
{
    public sealed partial class AutoPositionDal
    {
        /// <summary>
        /// Loads keywords under the given campaign ids, then can narrow them twice: first by
        /// quality score, then by match type. The exact-match step works on whatever the quality
        /// step left, or on the full list when the quality step is off.
        /// </summary>
        public IEnumerable<AutoPositionKeyword> GetAfsKeywords(long accountId, IEnumerable<long> campaignIds, IEnumerable<string> keywordTexts, bool optimalQualityFirst, bool optimalExactFirst)
        {
            // Without this guard an empty text list would reach the other overload, which treats
            // it as no text filter and returns every keyword in scope; here it returns nothing.
            if (keywordTexts == null || !keywordTexts.Any()) return new AutoPositionKeyword[0];
            IEnumerable<AutoPositionKeyword> keywords = GetAfsKeywords(accountId, campaignIds, SEMObjectDetailType.PhoenixCampaign, keywordTexts);

            IEnumerable<AutoPositionKeyword> result = keywords;
            if (optimalQualityFirst)
            {
                // Groups rows by KeywordName, takes the highest leading digit of QualityScore per
                // name, then joins back on name and digit. Example: "shoe" rows with scores 35 and
                // 42 give a maximum of 4, so only the 42 row survives; rows that share the top
                // digit all survive. A score whose text does not start with a digit makes
                // int.Parse throw.
                result = from qf in (from keyword in keywords
                                     group keyword by keyword.KeywordName)
                         select new
                         {
                             KeywordName = qf.Key,
                             QF = qf.Max(p => int.Parse(p.QualityScore.ToString().Substring(0, 1)))
                         } into qf
                         join keyword in keywords
                         on new { qf.QF, qf.KeywordName } equals new { QF = int.Parse(keyword.QualityScore.ToString().Substring(0, 1)), KeywordName = keyword.KeywordName }
                         select keyword;
            }

            // MatchType filtering runs after quality filtering, so exact-first only picks among
            // rows that already have the best quality digit.
            if (optimalExactFirst)
            {
                if (optimalQualityFirst)
                {
                    // An empty quality result is returned as it is rather than passed on to the
                    // match-type step.
                    if (result != null && result.Any()) result = GetKeywordsWithExactMatchType(result);
                }
                else result = GetKeywordsWithExactMatchType(keywords);
            }

            return result;
        }

        /// <summary>
        /// Returns an empty list for account id 0 or -1, when the account lacks full control and
        /// has no permitted campaigns, and for any detail type other than account, campaign, ad
        /// group or keyword. Otherwise it builds one SELECT whose WHERE clause grows from a scope
        /// filter and a text filter.
        /// </summary>
        public IEnumerable<AutoPositionKeyword> GetAfsKeywords(long accountId, IEnumerable<long> objectIds, SEMObjectDetailType objectDetailType, IEnumerable<string> keywordTexts)
        {
            if (accountId == -1 || accountId == 0) return new List<AutoPositionKeyword>();

            IEnumerable<long> campaigns = VeldaBex.Concert.Security.SecurityService.Default.GetAccountCampaignIds((int)SearchEngineType.Phoenix, accountId);
            // Full control removes the campaign restriction entirely; without it, only campaigns
            // in the permitted list can appear.
            bool fullControl = VeldaBex.Concert.Security.SecurityService.Default.IsFullControl((int)SearchEngineType.Phoenix, accountId);
            if (!fullControl && campaigns.Count() <= 0) return new List<AutoPositionKeyword>();

            string connectionString = ConnectionStringsCache.Get_Phoenix(accountId);
            string ids = CuteHelper.Concat(objectIds);

            string filter = string.Empty;
            // Each scope filters a different joined table: account scope by permitted campaigns
            // (t3), campaign scope by t3, ad group scope by t2, and keyword scope by t1. In each
            // case the ids come from objectIds.
            if (objectDetailType == SEMObjectDetailType.PhoenixAccount)
            {
                if (fullControl) filter = string.Empty;
                else filter = string.Concat(" AND t3.Id IN (", CuteHelper.Concat(campaigns), ")");
            }
            else if (objectDetailType == SEMObjectDetailType.PhoenixCampaign) filter = " AND t3.Id IN (" + ids + ")";
            else if (objectDetailType == SEMObjectDetailType.PhoenixAdGroup) filter = " AND t2.Id IN (" + ids + ")";
            else if (objectDetailType == SEMObjectDetailType.PhoenixKeyword) filter = " AND t1.Id IN (" + ids + ")";
            else return new List<AutoPositionKeyword>();

            // For non-account scopes the permitted-campaign list is added on top of the id filter.
            // Requested ids outside the allowed campaigns therefore return no rows.
            if (!fullControl && objectDetailType != SEMObjectDetailType.PhoenixAccount)
            {
                filter += string.Concat(" AND t3.Id IN (", CuteHelper.Concat(campaigns), ")");
            }

            string keywordsFilter = string.Empty;
            List<string> normalKeywords = new List<string>();
            List<string> specifiedKeywords = new List<string>();

            // A text wrapped in square brackets becomes a case-insensitive substring match, and
            // any other text goes into a case-insensitive IN list. Example: "red shoes" and
            // "[boot]" produce AND (keyword collate nocase in (...) OR keyword collate nocase like
            // '%boot%').
            if (keywordTexts != null && keywordTexts.Any())
            {
                string keywordPattern = " keyword collate nocase like '%{0}%' ";
                string keywordsLikeString = string.Empty;

                foreach (var item in keywordTexts)
                {
                    // TrimStart and TrimEnd remove every leading and trailing bracket, so "[[a]]"
                    // becomes "a"; "[]" trims to empty and is dropped.
                    if (item.StartsWith("[") && item.EndsWith("]"))
                    {
                        var nItem = item.TrimStart('[');
                        var nameItem = nItem.TrimEnd(']');
                        if (!string.IsNullOrEmpty(nameItem))
                        {
                            specifiedKeywords.Add(nameItem);
                            // Single quotes are doubled because the bracketed text is placed
                            // straight into the SQL literal.
                            keywordsLikeString += " OR " + string.Format(keywordPattern, nameItem.Replace("'", "''"));
                        }
                    }
                    else
                    {
                        normalKeywords.Add(item);
                    }
                }

                keywordsFilter = string.Format("keyword collate nocase in ({0}) ", ConcatString(normalKeywords));
                keywordsFilter = string.Format(" AND ({0} {1})", keywordsFilter, keywordsLikeString);
            }

            // Rows are skipped when the keyword, its ad group or its campaign has LocalStatus 1.
            // price falls back to maxPrice when it is null.
            var commandText = new StringBuilder("SELECT t3.Id as PhoenixCampaignId,t3.name as PhoenixCampaignName,t2.Id as PhoenixAdGroupId,t2.Name as PhoenixAdGroupName,t1.id as PhoenixKeywordId,keyword,ifnull(price,maxPrice) as price,QualityScore,MatchType,t1.Pause as Pause,t1.Status as Status,IsExact,MPriceFactor,MQualityScore,PcQscore,MQscore FROM tblPhoenixKeyword t1 inner join tblphoenixAdGroup t2 on t1.parentid=t2.id inner join tblphoenixCampaign t3 on t2.parentid=t3.id WHERE t1.LocalStatus!=1 and t2.LocalStatus!=1 and t3.LocalStatus!=1 ");
            commandText.Append(filter);
            commandText.Append(keywordsFilter);

            // Each row is mapped by LoadKeywordFromSEMObject together with the account id.
            var result = SQLiteHelper.ReadValues(connectionString, commandText.ToString(), reader => LoadKeywordFromSEMObject(reader, accountId));
            if (result != null && result.Any())
            {
                bool specifiedOnly = false;
                // Domain settings are read once per call, and only when rows exist. The same
                // domains value and the specifiedOnly flag (set through ref) go to every row.
                var domains = GetDomainsText(accountId, ref specifiedOnly);

                foreach (var item in result)
                {
                    if (item == null) continue;
                    item.Domains = domains;
                    item.SpecifiedDomainsOnly = specifiedOnly;
                }
            }
            return result;
        }

        /// <summary>
        /// Takes a map of campaign name to ad group name to keyword texts. Names are resolved to
        /// ids case-insensitively, skipping deleted rows, names that match nothing, and campaigns
        /// the account may not use. Matching keywords are then loaded ad group by ad group, and
        /// domain settings are attached as in GetAfsKeywords.
        /// </summary>
        public IEnumerable<AutoPositionKeyword> CheckImportedKeywords(long accountId, IDictionary<string, IDictionary<string, IList<string>>> keywords)
        {
            if (keywords == null || !keywords.Any()) return new AutoPositionKeyword[0];

            var campaigns = VeldaBex.Concert.Security.SecurityService.Default.GetAccountCampaignIds((int)SearchEngineType.Phoenix, accountId);
            var fullControl = VeldaBex.Concert.Security.SecurityService.Default.IsFullControl((int)SearchEngineType.Phoenix, accountId);

            string connectionString = ConnectionStringsCache.Get_Phoenix(accountId);

            // The capacity of 5000 only preallocates space; the list grows past it as needed.
            IList<AutoPositionKeyword> result = new List<AutoPositionKeyword>(5000);
            using (var wapper = SQLiteConnectionManager.GetConnection(connectionString))
            {
                using (var command = wapper.CreateCommand(DbOperationMode.ReadOnly))
                {
                    // Four named parameters are added once, and the command text is swapped
                    // between the campaign lookup, the ad group lookup and the keyword query. Each
                    // text uses only the parameters it names, and a value stays set until it is
                    // next assigned.
                    var pAdgroup = SQLiteHelper.MakeParam("@AdGroup");
                    var pAdgroupId = SQLiteHelper.MakeParam("@AdGroupId");
                    var pCampaign = SQLiteHelper.MakeParam("@Campaign");
                    var pCampaignId = SQLiteHelper.MakeParam("@CampaignId");

                    command.Parameters.Add(pAdgroup);
                    command.Parameters.Add(pAdgroupId);
                    command.Parameters.Add(pCampaign);
                    command.Parameters.Add(pCampaignId);

                    foreach (var campaignName in keywords.Keys)
                    {
                        command.CommandText = "select id from tblPhoenixCampaign where Name=@Campaign collate nocase and localstatus!=1";
                        pCampaign.Value = campaignName;
                        // ExecuteScalar gives null when no campaign matches; that campaign and all
                        // its ad groups are skipped.
                        var campaignIdValue = command.ExecuteScalar();
                        if (campaignIdValue == null) continue;

                        long campaignId = Convert.ToInt64(campaignIdValue);
                        if (!fullControl)
                        {
                            // A campaign outside the permitted list is skipped unless the account
                            // has full control.
                            if (!campaigns.Contains(campaignId)) continue;
                        }

                        foreach (var adGroupName in keywords[campaignName].Keys)
                        {
                            // The ad group is looked up only under the resolved campaign, so
                            // identical ad group names in other campaigns are not matched.
                            command.CommandText = "select id from tblPhoenixAdGroup where parentid=@CampaignId and Name=@AdGroup collate nocase and localstatus!=1";
                            pCampaignId.Value = campaignId;
                            pAdgroup.Value = adGroupName;
                            var adGroupIdValue = command.ExecuteScalar();
                            if (adGroupIdValue == null) continue;

                            long adGroupId = Convert.ToInt64(adGroupIdValue);
                            IList<string> keywordTexts = keywords[campaignName][adGroupName];

                            var keywordText = ConcatString(keywordTexts);
                            // The keyword query is bound to both the ad group id and the campaign
                            // id, and its text list is formatted into an IN clause.
                            command.CommandText = string.Format("SELECT t3.Id as CampaignId,t3.Name as CampaignName,t2.id as AdGroupId,t2.Name as AdGroupName,t1.Id as KeywordId,t1.Keyword as keyword,ifnull(price,maxPrice) as price,QualityScore,MatchType,t1.Pause,t1.Status,IsExact,MPriceFactor,MQualityScore,PcQscore,MQscore FROM tblPhoenixKeyword t1 inner join tblphoenixAdGroup t2 on t1.parentid=t2.id inner join tblphoenixCampaign t3 on t2.parentid=t3.id WHERE t1.parentId=@AdGroupId AND t1.campaignId=@CampaignId AND t1.LocalStatus!=1 AND t2.LocalStatus!=1 and t3.LocalStatus!=1 AND keyword collate nocase in ({0})", keywordText);
                            pAdgroupId.Value = adGroupId;
                            // The reader is disposed before the loop sets new command text on the
                            // same connection for the next lookup.
                            using (var reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    var item = LoadKeywordFromSEMObject(reader, accountId);
                                    result.Add(item);
                                }
                            }
                        }
                    }
                }
            }

            if (result != null && result.Any())
            {
                bool specifiedOnly = false;
                // Domain settings are read once and shared by every item, as in the other read
                // method.
                var domains = GetDomainsText(accountId, ref specifiedOnly);

                foreach (var item in result)
                {
                    if (item == null) continue;
                    item.Domains = domains;
                    item.SpecifiedDomainsOnly = specifiedOnly;
                }
            }
            return result;
        }

        /// <summary>
        /// Writes MinBid and the promotion, top and right desired positions and max bids for each
        /// keyword, matched by KeywordId, in the task database. Nothing is committed until every
        /// row is written. An exception before Commit leaves the transaction uncommitted, and
        /// disposing it rolls back.
        /// </summary>
        public void UpdateKeywordsDesiredPosition(int taskId, IEnumerable<AutoPositionKeyword> positionKeywords)
        {
            if (positionKeywords == null || !positionKeywords.Any()) return;
            string connectionString;
            if (!CommonDbHelper.TryGetTaskConnectionString(taskId, out connectionString)) return;
            using (var wapper = SQLiteConnectionManager.GetConnection(connectionString))
            {
                using (var command = wapper.CreateCommand(DbOperationMode.ReadWrite))
                {
                    using (var transaction = wapper.BeginTransaction())
                    {
                        command.Transaction = transaction;
                        // Positional '?' placeholders bind in the order the parameters are added
                        // below, so both lists must keep the same order.
                        command.CommandText = "update tblKeyword set MinBid=?,PromotionDesiredPosition=?,PromotionMaxBid=?,TopDesiredPosition=?,TopMaxBid=?,RightDesiredPosition=?,RightMaxBid=? where KeywordId=?";

                        var pMinBid = SQLiteHelper.MakeParam();
                        var pPromotionDesiredPosition = SQLiteHelper.MakeParam();
                        var pPromotionMaxBid = SQLiteHelper.MakeParam();
                        var pTopDesiredPosition = SQLiteHelper.MakeParam();
                        var pTopMaxBid = SQLiteHelper.MakeParam();
                        var pRightDesiredPosition = SQLiteHelper.MakeParam();
                        var pRightMaxBid = SQLiteHelper.MakeParam();
                        var pKeywordId = SQLiteHelper.MakeParam();
                        command.Parameters.Add(pMinBid);
                        command.Parameters.Add(pPromotionDesiredPosition);
                        command.Parameters.Add(pPromotionMaxBid);
                        command.Parameters.Add(pTopDesiredPosition);
                        command.Parameters.Add(pTopMaxBid);
                        command.Parameters.Add(pRightDesiredPosition);
                        command.Parameters.Add(pRightMaxBid);
                        command.Parameters.Add(pKeywordId);

                        // One command and one parameter set are reused: only the values change per
                        // keyword before each execution.
                        foreach (var item in positionKeywords)
                        {
                            pMinBid.Value = item.MinBid;
                            pPromotionDesiredPosition.Value = item.PromotionDesiredPosition;
                            pPromotionMaxBid.Value = item.PromotionMaxBid;
                            pTopDesiredPosition.Value = item.TopDesiredPosition;
                            pTopMaxBid.Value = item.TopMaxBid;
                            pRightDesiredPosition.Value = item.RightDesiredPosition;
                            pRightMaxBid.Value = item.RightMaxBid;
                            pKeywordId.Value = item.KeywordId;
                            command.ExecuteNonQuery();
                        }
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Sets one position and one position type on every listed keyword with a single UPDATE.
        /// BidAll and BidPC write both the PC and the mobile columns; BidPCOnly writes only the PC
        /// columns; BidMobileOnly writes only the mobile (M-prefixed) columns; any other device
        /// value writes nothing.
        /// </summary>
        public void UpdateKeywordsCurrentPosition(int taskId, IEnumerable<long> keywordIds, int currentPosition, int positionType, BidDevice deviceType)
        {
            if (keywordIds == null || !keywordIds.Any()) return;
            string ids = CuteHelper.Concat(keywordIds);
            string commandText = string.Empty;
            if (deviceType == BidDevice.BidAll || deviceType == BidDevice.BidPC)
            {
                commandText = string.Format("update tblKeyword set CurrentPosition=?,PositionType=?,MCurrentPosition=?,MPositionType=? where keywordId in ({0})", ids);
                // The position and type are passed twice because the statement has four
                // placeholders: two for the PC columns and two for the mobile columns.
                RunCommand(taskId, commandText, currentPosition, positionType, currentPosition, positionType);
            }
            else if (deviceType == BidDevice.BidPCOnly)
            {
                commandText = string.Format("update tblKeyword set CurrentPosition=?,PositionType=? where keywordId in ({0})", ids);
                RunCommand(taskId, commandText, currentPosition, positionType);
            }
            else if (deviceType == BidDevice.BidMobileOnly)
            {
                commandText = string.Format("update tblKeyword set MCurrentPosition=?,MPositionType=? where keywordId in ({0})", ids);
                RunCommand(taskId, commandText, currentPosition, positionType);
            }
        }

        /// <summary>
        /// Writes each keyword's own position and type, and optionally its ad distribution, in one
        /// transaction. BidPCOnly also stores the serialized competitor domains. For any device
        /// type other than BidPCOnly or BidMobileOnly, no statement runs and an empty transaction
        /// is committed.
        /// </summary>
        public void UpdateKeywordsCurrentPosition(int taskId, IEnumerable<CurrentPositionLite> positions, BidDevice deviceType, bool saveDistribution)
        {
            if (positions == null || !positions.Any()) return;
            string connectionString;
            if (!CommonDbHelper.TryGetTaskConnectionString(taskId, out connectionString)) return;
            using (var wapper = SQLiteConnectionManager.GetConnection(connectionString))
            {
                using (var command = wapper.CreateCommand(DbOperationMode.ReadWrite))
                {
                    using (var transaction = wapper.BeginTransaction())
                    {
                        command.Transaction = transaction;
                        if (deviceType == BidDevice.BidPCOnly)
                        {
                            if (saveDistribution)
                            {
                                command.CommandText = "update tblKeyword set CurrentPosition=?,PositionType=?,CompetitorDomain=?,AdvertisementDistribution=? where KeywordId=?";

                                var pCurrentPosition = SQLiteHelper.MakeParam();
                                var pPositionType = SQLiteHelper.MakeParam();
                                var pCompetitorDomain = SQLiteHelper.MakeParam();
                                var pAdvertisementDistribution = SQLiteHelper.MakeParam();
                                var pKeywordId = SQLiteHelper.MakeParam();
                                command.Parameters.Add(pCurrentPosition);
                                command.Parameters.Add(pPositionType);
                                command.Parameters.Add(pCompetitorDomain);
                                command.Parameters.Add(pAdvertisementDistribution);
                                command.Parameters.Add(pKeywordId);

                                foreach (var item in positions)
                                {
                                    pCurrentPosition.Value = item.CurrentPosition;
                                    pPositionType.Value = item.PositionType;
                                    // CompetitorDomain is stored in its serialized text form, not
                                    // as the object itself.
                                    pCompetitorDomain.Value = SerializerHelper.Serialize(item.CompetitorDomain);
                                    pAdvertisementDistribution.Value = item.AdvertisementDistribution;
                                    pKeywordId.Value = item.KeywordId;
                                    command.ExecuteNonQuery();
                                }
                            }
                            else
                            {
                                command.CommandText = "update tblKeyword set CurrentPosition=?,PositionType=?,CompetitorDomain=? where KeywordId=?";

                                var pCurrentPosition = SQLiteHelper.MakeParam();
                                var pPositionType = SQLiteHelper.MakeParam();
                                var pCompetitorDomain = SQLiteHelper.MakeParam();
                                var pKeywordId = SQLiteHelper.MakeParam();
                                command.Parameters.Add(pCurrentPosition);
                                command.Parameters.Add(pPositionType);
                                command.Parameters.Add(pCompetitorDomain);
                                command.Parameters.Add(pKeywordId);

                                foreach (var item in positions)
                                {
                                    pCurrentPosition.Value = item.CurrentPosition;
                                    pPositionType.Value = item.PositionType;
                                    pCompetitorDomain.Value = SerializerHelper.Serialize(item.CompetitorDomain);
                                    pKeywordId.Value = item.KeywordId;
                                    command.ExecuteNonQuery();
                                }
                            }
                        }
                        else if (deviceType == BidDevice.BidMobileOnly)
                        {
                            if (saveDistribution)
                            {
                                command.CommandText = "update tblKeyword set MCurrentPosition=?,MPositionType=?,AdvertisementDistribution=? where KeywordId=?";

                                var pCurrentPosition = SQLiteHelper.MakeParam();
                                var pPositionType = SQLiteHelper.MakeParam();
                                var pAdvertisementDistribution = SQLiteHelper.MakeParam();
                                var pKeywordId = SQLiteHelper.MakeParam();
                                command.Parameters.Add(pCurrentPosition);
                                command.Parameters.Add(pPositionType);
                                command.Parameters.Add(pAdvertisementDistribution);
                                command.Parameters.Add(pKeywordId);

                                foreach (var item in positions)
                                {
                                    pCurrentPosition.Value = item.CurrentPosition;
                                    pPositionType.Value = item.PositionType;
                                    // Mobile distribution is stored as zero or negative: 3 becomes
                                    // -3, while -2 and 0 are stored unchanged. The PC branch
                                    // stores the value as given.
                                    pAdvertisementDistribution.Value = item.AdvertisementDistribution < 0 ? item.AdvertisementDistribution : (-item.AdvertisementDistribution);
                                    pKeywordId.Value = item.KeywordId;
                                    command.ExecuteNonQuery();
                                }
                            }
                            else
                            {
                                // Without saveDistribution, the mobile branch leaves both
                                // AdvertisementDistribution and CompetitorDomain untouched.
                                command.CommandText = "update tblKeyword set MCurrentPosition=?,MPositionType=? where KeywordId=?";

                                var pCurrentPosition = SQLiteHelper.MakeParam();
                                var pPositionType = SQLiteHelper.MakeParam();
                                var pKeywordId = SQLiteHelper.MakeParam();
                                command.Parameters.Add(pCurrentPosition);
                                command.Parameters.Add(pPositionType);
                                command.Parameters.Add(pKeywordId);

                                foreach (var item in positions)
                                {
                                    pCurrentPosition.Value = item.CurrentPosition;
                                    pPositionType.Value = item.PositionType;
                                    pKeywordId.Value = item.KeywordId;
                                    command.ExecuteNonQuery();
                                }
                            }

                        }
                        // A single commit covers whichever branch ran.
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Sets replacekeyword for each keyword id in the mapping (key to id, value to text) within
        /// one transaction, using named parameters.
        /// </summary>
        public void UpdeReplaceKeywords(int taskId, IDictionary<long, string> keywordsMapping)
        {
            if (keywordsMapping == null || !keywordsMapping.Any()) return;
            string connectionString;
            if (!CommonDbHelper.TryGetTaskConnectionString(taskId, out connectionString)) return;
            using (var wapper = SQLiteConnectionManager.GetConnection(connectionString))
            {
                using (var command = wapper.CreateCommand(DbOperationMode.ReadWrite))
                {
                    using (var transaction = wapper.BeginTransaction())
                    {
                        command.Transaction = transaction;
                        command.CommandText = "update tblKeyword set replacekeyword=@replaceKeyword where keywordid=@keywordId";

                        var pReplaceKeyword = SQLiteHelper.MakeParam("@replaceKeyword");
                        var pKeywordId = SQLiteHelper.MakeParam("@keywordId");
                        command.Parameters.Add(pReplaceKeyword);
                        command.Parameters.Add(pKeywordId);
                        foreach (var item in keywordsMapping)
                        {
                            pReplaceKeyword.Value = item.Value;
                            pKeywordId.Value = item.Key;
                            command.ExecuteNonQuery();
                        }
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Id 0 returns at once. Otherwise question and answer are written to the matching
        /// tblPhoenixUser row in the login database.
        /// </summary>
        public void UpdateSEMUserSecret(long semUserId, string question, string answer)
        {
            if (semUserId == 0) return;

            SQLiteHelper.ExecuteNonQuery(CommonDbHelper.LoginDb, "update tblPhoenixUser set question=?,answer=? where Id=?;", question, answer, semUserId);
        }
        /// <summary>
        /// Sets IDCStatus from the flag on the tblPhoenixUser row in the login database; id 0
        /// returns without writing.
        /// </summary>
        public void UpdateSEMUserSecret(long semUserId, bool status)
        {
            if (semUserId == 0) return;

            SQLiteHelper.ExecuteNonQuery(CommonDbHelper.LoginDb, "update tblPhoenixUser set IDCStatus=? where Id=?;", status, semUserId);
        }

        /// <summary>
        /// Keeps every row with MatchType 1, plus any other row whose KeywordName has no MatchType
        /// 1 row. Example: "shoe" exact (id 1), "shoe" phrase (id 2) and "boot" phrase (id 3) give
        /// ids 1 and 3.
        /// </summary>
        [SuppressMessage( "Microsoft.Usage", "CA1806" )]
        static IEnumerable<AutoPositionKeyword> GetKeywordsWithExactMatchType(IEnumerable<AutoPositionKeyword> keywords)
        {
            int exact = 1;

            var exactKeywordPairs = from p in keywords where p.MatchType == exact select p;
            // Distinct with KeywordNameComparer runs before ToDictionary, so repeated exact names
            // do not throw for duplicate keys. The dictionary's own lookup uses default ordinal
            // string equality.
            var exactKeywordNames = exactKeywordPairs.Distinct(KeywordNameComparer.Default).ToDictionary(p => p.KeywordName);
            // The result starts with the exact rows in input order. exactKeywordPairs is a
            // deferred query, so it is evaluated again each time it is used here and in Except.
            IList<AutoPositionKeyword> result = new List<AutoPositionKeyword>(exactKeywordPairs);

            AutoPositionKeyword temp;
            // Except with KeywordIdComparer drops input rows that comparer finds equal to an exact
            // row; the rest are checked one by one.
            foreach (var item in keywords.Except(exactKeywordPairs, KeywordIdComparer.Default))
            {
                // A non-exact row is added only if its name is not among the exact names, and null
                // items are skipped.
                if (item != null && item.MatchType != exact && !exactKeywordNames.TryGetValue(item.KeywordName, out temp)) result.Add(item);
            }
            return result;
        }
    }
}
