/*
 * Reads and removes auto-position data kept in SQLite. It deletes a campaign or ad group, together
 * with its keywords, from an account's database. It stores and fetches one group-bidding record
 * per account and task in the shared task database. It also turns data reader rows into task and
 * keyword objects. The delete methods open a connection per call and run their statements children
 * first before a single commit. LoadTask and LoadKeyword match columns by lower-cased name, so any
 * query that aliases its columns to those names can feed them, while LoadKeywordFromSEMObject
 * depends on a fixed column order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.CrawlEngine.Parser;
using System.Text;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.AutoPosition.Database
{
    /// <summary>
    /// 360 auto position database access layer.
    /// </summary>
    public sealed partial class FenvitorAutoPositionDal
    {
        /// <summary>
        /// Removes a campaign and everything beneath it from the account's database: keywords whose
        /// ad group belongs to the campaign, then the campaign's ad groups, then the campaign row.
        /// Children go first because the keyword subquery finds its rows through the ad group and
        /// campaign joins, so deleting the parents earlier would leave those keywords unreachable
        /// by it.
        /// </summary>
        public void DelMaterialCampaign(long accountId, long campaignId)
        {
            // Each account has its own database, resolved from the account id.
            string strconnection=ConnectionStringsCache.Get_Phoenix(accountId);

            using (var con=SQLiteConnectionManager.GetConnection(strconnection))
            {
                using (var command=con.CreateCommand(DbOperationMode.Write))
                {
                    // Commit is reached only after all three deletes have run without an
                    // exception; an exception skips it.
                    using (var tran=con.BeginTransaction())
                    {
                        // campaignId is a long, so the formatted text holds only digits and an
                        // optional sign. Example: campaign 7 deletes every keyword whose ParentId
                        // is an ad group with ParentID 7.
                        command.CommandText = string.Format(@"delete from tblPhoenixKeyword  where Id in 
                                          (select tblPhoenixKeyword.Id from tblPhoenixKeyword join tblPhoenixAdGroup on tblPhoenixAdGroup.Id=tblPhoenixKeyword.ParentId
                                          join tblPhoenixCampaign on tblPhoenixCampaign.Id=tblPhoenixAdGroup.ParentID
                                          where tblPhoenixCampaign.Id={0} )",campaignId);
                        command.ExecuteNonQuery();

                        command.CommandText = string.Format(@"delete from tblPhoenixAdGroup where Id in 
                                 (select tblPhoenixAdGroup .Id from  tblPhoenixAdGroup 
                                 join tblPhoenixCampaign on tblPhoenixCampaign.Id=tblPhoenixAdGroup.ParentID
                                 where tblPhoenixCampaign.Id={0})",campaignId);
                        command.ExecuteNonQuery();

                        // Last step, run once no ad group or keyword under the campaign remains.
                        command.CommandText = string.Format(@"delete from tblPhoenixCampaign where Id={0}", campaignId);
                        command.ExecuteNonQuery();
                        tran.Commit();
                    }
                }
                
            }
        }

        /// <summary>
        /// Removes one ad group, identified by unitID, and its keywords from the account's
        /// database, keywords first, committing only after both deletes have run.
        /// </summary>
        public void DelMaterialUnit(long accountId, long unitID)
        {
            string strconnection = ConnectionStringsCache.Get_Phoenix(accountId);

            using (var con = SQLiteConnectionManager.GetConnection(strconnection))
            {
                using (var command = con.CreateCommand(DbOperationMode.Write))
                {
                    using (var tran = con.BeginTransaction())
                    {
                        // Keywords point to their ad group through ParentId, so this clears the
                        // group's children before the group row itself.
                        command.CommandText = string.Format(@"delete from tblPhoenixKeyword  where  ParentId ={0}", unitID);
                        command.ExecuteNonQuery();

                        command.CommandText = string.Format(@"delete from tblPhoenixAdGroup where Id={0} ", unitID);
                        command.ExecuteNonQuery();
                        tran.Commit();
                    }
                }

            }
        }


        /// <summary>
        /// Stores the group-bidding settings of one task in the shared task database. Domains, main
        /// account and child account are serialized to text, and CreatedAt is the current Unix time
        /// in seconds from strftime('%s','now'). With replace into, a row that collides with an
        /// existing one on a unique key replaces it instead of failing.
        /// </summary>
        public void SaveGroupBidding(long accountId, long taskId, AutoPositionGroup group)
        {
            // A null group is rejected before any database work.
            if(group == null)
                throw new ArgumentNullException("group");

            // The values bind to the ? placeholders in the order they are passed.
            SQLiteHelper.ExecuteNonQuery(CommonDbHelper.TaskCommonDb,
                "replace into tblGroupBidding (AccountId,TaskId,Domains,MainAccount,ChildAccount,CreatedAt) values(?,?,?,?,?,strftime('%s','now'));",
                accountId,
                taskId,
                SerializerHelper.Serialize(group.GroupDomain),
                SerializerHelper.Serialize(group.MainAccount),
                SerializerHelper.Serialize(group.ChildAccount));
        }

        /// <summary>
        /// Reads back the settings stored by SaveGroupBidding for an account and task, or null when
        /// none are found.
        /// </summary>
        public AutoPositionGroup GetGroupBidding(long accountId, long taskId)
        {
            // Reads columns by position, so it relies on the select listing Domains, MainAccount
            // and ChildAccount in that order. Domains is always deserialized, while an empty main
            // or child account text maps to null instead of a deserialized value.
            Func<IDataReader, AutoPositionGroup> mapper =
                reader =>
                {
                    string domains = reader.GetString(0);
                    string mainAccountStrategy = reader.GetString(1);
                    string childAccountStrategy = reader.GetString(2);

                    return new AutoPositionGroup
                    {
                        GroupDomain = SerializerHelper.DeSerialize<string[]>(domains),
                        MainAccount = string.IsNullOrEmpty(mainAccountStrategy) ? null : SerializerHelper.DeSerialize<string>(mainAccountStrategy),
                        ChildAccount = string.IsNullOrEmpty(childAccountStrategy) ? null : SerializerHelper.DeSerialize<string>(childAccountStrategy)
                    };
                };

            var groups = SQLiteHelper.ReadValues<AutoPositionGroup>(CommonDbHelper.TaskCommonDb,
                "select Domains,MainAccount,ChildAccount from tblGroupBidding where AccountId=? AND TaskId=?", mapper,
                accountId, taskId);

            // With no ORDER BY, which row comes first is left to SQLite; only that first row is
            // returned.
            if (groups != null && groups.Any())
            {
                return groups.ElementAt(0);
            }

            return null;
        }

        /// <summary>
        /// Deletes every group-bidding row for the account and task. SQLite matches column names
        /// case-insensitively, so accountId finds the AccountId column.
        /// </summary>
        public void DeleteGroupBidding(long accountId, long taskId)
        {
            SQLiteHelper.ExecuteNonQuery(CommonDbHelper.TaskCommonDb,
                "delete from tblGroupBidding where accountId=? AND TaskId=?", accountId, taskId);
        }

        private static readonly string[] taskRunProperties = new string[] { "AutoRunTime", "RunStatus", "TaskStatus", "AutoRunTime", "TimesToRun", "TimesAlreadyRun" };

        private static readonly string[] keywordProperties = new string[] { "PromotionMaxBid", "TopMaxBid", "RightMaxBid", "MinBid" };

        private static readonly int[] invalidCampaignStatus = new[] { 25, 24, 23, 22 };

        private static readonly int[] invalidKeywordStatus = new[] { 42, 43, 45, 46, 47 };

        private static readonly int[] invalidErroCode = new[] { 30805030, 30805031, 30805032 };


         /// <summary>
         /// Task query template: string.Format fills {0} and {1} with the account and search engine
         /// ids, which come back as literal AccountId and SearchEngineId columns. Unix-second
         /// columns become local date-time text. The LastRun column matches no case in LoadTask,
         /// which takes the task's LastRun from LastRunBegin instead. Both t.TimesToRun and
         /// r.TimesToRun are named TimesToRun, and LoadTask reads them in select order. The
         /// tblTaskRun value comes later, so it overwrites the tblTask one unless it is NULL.
         /// TimesAlreadyRun behaves the same way.
         /// </summary>
         static  string getTaskById = @"select t.ID as TaskId,t.Name as TaskName,{0} as AccountId, {1} as SearchEngineId,datetime(CreateTime,'unixepoch','localtime') as CreateTime,datetime(LastRun,'unixepoch','localtime') as  LastRun,r.TaskStatus as TaskStatus,r.RunStatus as RunStatus,IsCancelingTask,IsAchieveIgnored,MatchTypeFilter,QualityScoreFilter,NegativeKeywordFilter,NegativeKeywords,IsNegativeKeywordFilterEnabled,IsNegativeKeywordShowed,IsNegativeKeywordRankShowed,PerformanceFilter,SpillModel,TriggerType,Epsilon,ReachedPositionHandleType,AreaId,PromotionDesiredPosition,TopDesiredPosition,RightDesiredPosition,PromotionMaxBid,TopMaxBid,RightMaxBid,MinBid,t.TimesAlreadyRun,t.TimesToRun,KeywordsNImpressionsStatistics ,datetime(LastUpdatedAt,'unixepoch','localtime') as LastUpdatedAt,datetime(LastRunBegin,'unixepoch','localtime') as LastRunBegin,datetime(LastRunEnd,'unixepoch','localtime') as LastRunEnd,datetime(NextRunAt,'unixepoch','localtime') as NextRunAt,AutoRunTime,r.TimesToRun,r.TimesAlreadyRun,HandleType,DeviceType,IsLocalBid from tblTask t inner join tblTaskRun r on t.Id=r.TaskId";
       

        /// <summary>
        /// Runs a non-query against the database of the given task; when no connection string is
        /// found for the task, nothing runs and no error is raised.
        /// </summary>
        private static void RunCommand(long taskId, string commandText, params object[] parameters)
        {
            string connectionString;
            if (CommonDbHelper.TryGetTaskConnectionString(taskId, out connectionString))
            {
                SQLiteHelper.ExecuteNonQuery(connectionString, commandText, parameters);
            }
        }

        /// <summary>
        /// Builds a comma-separated list of single-quoted SQL string literals, doubling any
        /// embedded single quote. Null or empty entries are skipped, and a null or empty input
        /// gives an empty string. Example: {"a", "", "o'k"} gives 'a','o''k'.
        /// </summary>
        private static string ConcatString(IEnumerable<string> texts)
        {
            if (texts == null || !texts.Any())
                return string.Empty;
            // The capacity is the item count, only a starting size; the builder grows as needed.
            var builder = new StringBuilder(texts.Count());

            using (var t=texts.GetEnumerator())
            {
                var valid=t.MoveNext();
                while (valid)
                {
                    if (string.IsNullOrEmpty(t.Current))
                    {
                        valid = t.MoveNext();
                        continue;
                    }
                    builder.Append("'");
                    builder.Append(t.Current.Replace("'", "''"));
                    builder.Append("'");

                    // A comma is appended whenever another entry follows, but that entry can still
                    // be empty and get skipped. A trailing comma left that way is removed by the
                    // TrimEnd below. Example: {"a", ""} builds 'a', and returns 'a'.
                    if (!(valid = t.MoveNext()))
                        break;

                    builder.Append(',');
                }
            }

            return builder.ToString().TrimEnd(',');
        }

        /// <summary>
        /// Fills a task from the current reader row, creating one with a new AutoPositionAreaPrice
        /// base entity when item is null. Column order does not matter. Unknown names are ignored,
        /// and NULL columns are skipped, leaving the item's existing value untouched. Area, engine,
        /// position and bid columns are written through BaseEntity, so a caller passing its own
        /// item must give it a non-null BaseEntity.
        /// </summary>
        private static AutoPositionTask LoadTask(IDataReader reader,AutoPositionTask item)
        {

            try
            {

                if (item == null)
                    item = new AutoPositionTask { BaseEntity = new AutoPositionAreaPrice() };

                var taskValue = item;

                for (var i = 0; i < reader.FieldCount; ++i)
                {
                    if (reader.IsDBNull(i))
                        continue;
                    switch (reader.GetName(i).ToLowerInvariant())
                    {
                        case "taskid":
                            // Task ids are read as 64-bit values and narrowed to int.
                            taskValue.ID = (int)reader.GetInt64(i);
                            break;

                        case "taskname":
                            taskValue.Name = reader.GetString(i);
                            break;

                        case "accountid":
                            taskValue.AccountId = reader.GetInt64(i);
                            break;

                        // LastRun is parsed from the LastRunBegin text with DateTime.Parse under
                        // the current culture.
                        case "lastrunbegin":
                            taskValue.LastRun = DateTime.Parse(reader[i] as string);
                            break;
                        case "autoruntime":
                            taskValue.AutoRunTime = SerializerHelper.DeSerialize<VeldaBex.Concert.AutoPosition.Model.AutoPositionSchedule>(reader.GetString(i));
                            break;

                        case "timestorun":
                            taskValue.TimesToRun = reader.GetInt32(i);
                            


                            break;
                        case "timesalreadyrun":
                            taskValue.TimesAlreadyRun = reader.GetInt32(i);
                            break;

                        case "epsilon":
                            taskValue.Epsilon = reader.GetDecimal(i);
                            break;

                        case "reachedpositionhandletype":
                            taskValue.ReachedPositionHandleType = (ReachedPositionHandleType)reader.GetInt32(i);
                            break;

                        case "islocalbid":
                            taskValue.IsLocalBid = reader.GetBoolean(i);
                            break;

                        case "taskstatus":
                            taskValue.TaskStatus = (TaskStatus)reader.GetInt32(i);
                            break;

                        case "runstatus":
                            taskValue.RunStatus = (TaskRunStatus)reader.GetInt32(i);
                            break;

                        // Some names are matched but not mapped, such as model,
                        // negativekeywordfilter, reviewinterval and isotherdeviceshowed; those
                        // columns are read past without changing the task.
                        case "model":
                            break;

                        case "qualityscorefilter":
                            taskValue.QualityScoreFilter = SerializerHelper.DeSerialize<int[]>(reader.GetString(i));
                            break;

                        case "negativekeywordfilter":
                            break;

                        case "negativekeywords":
                            taskValue.NegativeKeywords = SerializerHelper.DeSerialize<string[]>(reader.GetString(i));
                            break;

                        case "spillmodel":
                            taskValue.SpillModel = (SpillModel)reader.GetInt32(i);
                            break;

                        case "triggertype":
                            taskValue.TriggerType = (TiggerType)reader.GetInt32(i);
                            break;

                        case "matchtypefilter":
                            var types = SerializerHelper.DeSerialize<int[]>(reader.GetString(i));
                            taskValue.MatchTypeFilter = types;
                            break;

                        case "performancefilter":
                            taskValue.PerformanceFilter = SerializerHelper.DeSerialize<PerformanceFilter[]>(reader.GetString(i));
                            break;

                        // Area, search engine, desired positions and bid limits go on BaseEntity
                        // rather than on the task itself.
                        case "areaid":
                            taskValue.BaseEntity.AreaId = reader.GetInt32(i);
                            break;

                        case "searchengineid":
                            taskValue.BaseEntity.SearchEngineId = reader.GetInt32(i);
                            break;

                        case "promotiondesiredposition":
                            taskValue.BaseEntity.PromotionDesiredPosition = reader.GetInt32(i);
                            break;

                        case "promotionmaxbid":
                            taskValue.BaseEntity.PromotionMaxBid = reader.GetDecimal(i);
                            break;

                        case "topdesiredposition":
                            taskValue.BaseEntity.TopDesiredPosition = reader.GetInt32(i);
                            break;

                        case "topmaxbid":
                            taskValue.BaseEntity.TopMaxBid = reader.GetDecimal(i);
                            break;

                        case "rightdesiredposition":
                            taskValue.BaseEntity.RightDesiredPosition = reader.GetInt32(i);
                            break;

                        case "rightmaxbid":
                            taskValue.BaseEntity.RightMaxBid = reader.GetDecimal(i);
                            break;

                        case "minbid":
                            taskValue.BaseEntity.MinBid = reader.GetDecimal(i);
                            break;

                        case "devicetype":
                            taskValue.BidDevice = (BidDevice)reader.GetInt32(i);
                            break;
                        case "reviewinterval":
                            break;
                        case "isachieveignored":
                            taskValue.IsAchieveIgnored = reader.GetBoolean(i);
                            break;

                        case "isotherdeviceshowed":
                            break;

                        case "isnegativekeywordfilterenabled":
                            taskValue.IsNegativeKeywordFilterEnabled = reader.GetBoolean(i);
                            break;

                        case "isnegativekeywordshowed":
                            taskValue.IsNegativeKeywordShowed = reader.GetBoolean(i);
                            break;

                        case "isnegativekeywordrankshowed":
                            taskValue.IsNegativeKeywordRankShowed = reader.GetBoolean(i);
                            break;
                    }
                }
                // Rebuilds the deserialized schedule with its dates passed through ToLocalTime,
                // which treats an unspecified-kind value as UTC and leaves a local-kind value
                // unchanged.
                if (taskValue.AutoRunTime != null)
                {
                    AutoPositionSchedule asc = taskValue.AutoRunTime;
                    AutoPositionSchedule schedule = new AutoPositionSchedule()
                    {
                        StartDate = asc.StartDate.ToLocalTime(),
                        Interval = asc.Interval,
                        Mode = asc.Mode
                    };
                    if (asc.EndDate != null)
                        schedule.EndDate = asc.EndDate.Value.ToLocalTime();

                    if (asc.Periods != null && asc.Periods.Any())
                    {
                        int count = asc.Periods.Count();
                        // Periods is shared, not rebuilt, so the loop rewrites each period's dates
                        // inside that same collection.
                        schedule.Periods = asc.Periods;
                        for (int i = 0; i < count; i++)
                        {
                            schedule.Periods[i].StartDate = asc.Periods[i].StartDate.ToLocalTime();
                            if (asc.Periods[i].EndDate != null)
                                schedule.Periods[i].EndDate = asc.Periods[i].EndDate.Value.ToLocalTime();
                        }
                    }
                    taskValue.AutoRunTime = schedule;

                }
                return taskValue;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Fills a keyword from the current reader row by lower-cased column name, creating a new
        /// keyword when item is null; NULL columns and unknown names leave the item as it was.
        /// Several fields are set in pairs: the original bid also becomes the display original bid,
        /// the current bid also seeds NewBid, and the current position fills both the PC and the
        /// general position.
        /// </summary>
        private static AutoPositionKeyword LoadKeyword(IDataReader reader,AutoPositionKeyword item)
        {


            if (item == null)
                item = new AutoPositionKeyword();
            var keywordValue = item;
            var segment=new AutoPositionKeywordSegment(keywordValue);
            for (var i = 0; i < reader.FieldCount; ++i)
            {
                if (reader.IsDBNull(i))
                    continue;
                switch (reader.GetName(i).ToLowerInvariant())
                {
                    case "taskid":
                        keywordValue.TaskId = (int)reader.GetInt64(i);
                        break;

                    case "accountid":
                        keywordValue.AccountId = reader.GetInt64(i);
                        break;

                    case "accountname":
                        keywordValue.AccountName = reader.GetString(i);
                        break;

                    case "area":
                        keywordValue.Area = reader.GetString(i);
                        break;

                    case "campaignid":
                        keywordValue.CampaignId = reader.GetInt64(i);
                        break;

                    case "campaignname":
                        keywordValue.CampaignName = reader.GetString(i);
                        break;

                    case "campaignstatus":
                        keywordValue.CampaignStatus = reader.GetInt32(i);
                        break;

                    case "adgroupid":
                        keywordValue.AdGroupId = reader.GetInt64(i);
                        break;

                    case "adgroupname":
                        keywordValue.AdGroupName = reader.GetString(i);
                        break;

                    case "adgroupstatus":
                        // The ad group status is taken through ToString, so any stored type
                        // becomes text.
                        keywordValue.AdgroupStatus = reader[i].ToString();
                        break;

                    case "keywordid":
                        keywordValue.KeywordId = reader.GetInt64(i);
                        break;

                    case "keywordname":
                        keywordValue.KeywordName = reader.GetString(i);
                        break;

                    case "keywordstatus":
                        keywordValue.KeywordStatus = reader.GetInt32(i);
                        break;

                    case "pause":
                        keywordValue.Pause = reader.GetBoolean(i);
                        break;

                    case "originalbid":
                        keywordValue.OriginalBid = keywordValue.DisplayOriginalBid = reader.GetDecimal(i);
                        break;

                    case "currentbid":
                        keywordValue.CurrentBid = keywordValue.NewBid = reader.GetDecimal(i);
                        break;

                    // The PC position type is kept both as the raw int and cast to PositionType.
                    case "positiontype":
                        keywordValue.PcPositionType = reader.GetInt32(i);
                        keywordValue.PositionType = (PositionType)keywordValue.PcPositionType;
                        break;

                    case "currentposition":
                        keywordValue.PcCurrentPosition = keywordValue.CurrentPosition = reader.GetInt32(i);
                        break;

                    case "originalposition":
                        keywordValue.PcOriginalPosition = reader.GetInt32(i);
                        break;

                    case "qualityscore":
                        keywordValue.QualityScore = reader.GetInt32(i);
                        break;

                    case "matchtype":
                        keywordValue.MatchType = reader.GetInt32(i);
                        break;
                    // Matched names with no assignment, here and below, are consumed without
                    // changing the keyword.
                    case "isexact":
                        break;

                    case "domain":
                        break;

                    case "competitordomain":
                        break;

                    case "historicalbest":
                        break;

                    case "status":
                        keywordValue.Status = (AutoPositionStatus)reader.GetInt32(i);
                        break;

                    case "errorcode":
                        keywordValue.ErrorCode = reader.GetInt32(i);
                        break;

                    case "errormessage":
                        keywordValue.ErrorMessage = reader.GetString(i);
                        break;

                    case "promotiondesiredposition":
                        break;

                    case "promotionmaxbid":
                        keywordValue.PromotionMaxBid = reader.GetDecimal(i);
                        break;

                    case "topdesiredposition":
                        break;

                    case "topmaxbid":
                        keywordValue.TopMaxBid = reader.GetDecimal(i);
                        break;

                    case "rightdesiredposition":
                        break;

                    case "rightmaxbid":
                        keywordValue.RightMaxBid = reader.GetDecimal(i);
                        break;

                    case "suggestedbid":
                        break;

                    case "minbid":
                        keywordValue.MinBid = reader.GetDecimal(i);
                        break;

                    case "mpricefactor":
                        break;

                    case "mpositiontype":
                        keywordValue.MobliePositionType = reader.GetInt32(i);
                        break;

                    case "mcurrentposition":
                        keywordValue.MoblieCurrentPosition = reader.GetInt32(i);
                        break;

                    case "moriginalposition":
                        break;

                    case "replacekeyword":
                        break;

                    case "mqualityscore":
                        break;

                    case "advertisementdistribution":
                        break;
                }
            }
            return keywordValue;
        }

        /// <summary>
        /// Builds a keyword from a row with a fixed layout. Positions 0 to 11 hold campaign id and
        /// name, ad group id and name, keyword id and name, bid, second bid, quality score, match
        /// type, keyword status and pause flag. A NULL first bid gives -1. A zero first bid falls
        /// back to the second bid when that is present and non-zero, otherwise to 0.3. Any other
        /// first bid is used as is.
        /// </summary>
        private static AutoPositionKeyword LoadKeywordFromSEMObject(IDataReader reader,long accountId)
        {
            var keyword = new AutoPositionKeyword();
            var segment = new AutoPositionKeywordSegment(keyword);
            keyword.CampaignId = reader.GetInt64(0);
            keyword.CampaignName = reader.GetString(1);
            keyword.AdGroupId = reader.GetInt64(2);
            keyword.AdGroupName = reader.GetString(3);
            keyword.KeywordId = reader.GetInt64(4);
            keyword.KeywordName = reader.GetString(5);
            // some account bid are null
            if (!reader.IsDBNull(6))
            {
                // Example: first bid 0 with second bid 1.5 gives 1.5; first bid 0 with second bid
                // 0 or NULL gives 0.3; first bid 2 gives 2.
                if (reader.GetDecimal(6) == 0m)
                {
                    // here should watch out the other bid
                    if (!reader.IsDBNull(7))
                    {
                        if (reader.GetDecimal(7) == 0m)
                        {
                            keyword.CurrentBid = keyword.NewBid = 0.3m;
                        }
                        else
                        {
                            keyword.CurrentBid = keyword.NewBid = reader.GetDecimal(7);
                        }
                    }
                    else
                    {
                        keyword.CurrentBid = keyword.NewBid = 0.3m;
                    }
                    
                }
                else
                {
                    keyword.CurrentBid = keyword.NewBid = reader.GetDecimal(6);
                }
            }
            else
            {
                // A NULL bid column yields -1 for both the current and the new bid.
                keyword.CurrentBid = keyword.NewBid = -1m;
            }
            // some account quality score is null
            if (!reader.IsDBNull(8))
            {
                keyword.QualityScore = reader.GetInt32(8);
            }
            // Match type, keyword status and pause are read without a NULL check, so the query
            // must supply values in columns 9 to 11.
            keyword.MatchType = reader.GetInt32(9);
            // Runs after the fallback, so the original bid equals the chosen bid, including -1 or
            // 0.3.
            keyword.OriginalBid = keyword.CurrentBid;
            keyword.Pause = reader.GetBoolean(11);
            keyword.KeywordStatus = reader.GetInt32(10);
            // The account id comes from the caller, not from the row.
            keyword.AccountId = accountId;
            return keyword;
        }

        /// <summary>
        /// Looks up the account mapped to a task in the shared task database, returning 0 when no
        /// row matches. The int task id is appended to the query text directly.
        /// </summary>
        public long getAccountId(int taskid)
        {
            long id = 0;
            using (var dbConnection = SQLiteConnectionManager.GetConnection(CommonDbHelper.TaskCommonDb))
            {
                using (var dbCommand = dbConnection.CreateCommand(DbOperationMode.Read))
                {
                    dbCommand.CommandText = "select  AccountId  from tblTask t inner join tblTaskMapping m on t.id=m.TaskId where TaskId=" + taskid;
                    var obj=dbCommand.ExecuteScalar();
                    // ExecuteScalar returns null when the query yields no row, which leaves the
                    // result at 0.
                    if (obj != null)
                        id = Convert.ToInt64(obj);

                }
            }
                return id;
        }
    }
}
