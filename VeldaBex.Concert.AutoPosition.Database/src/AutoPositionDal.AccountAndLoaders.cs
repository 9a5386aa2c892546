/*
 * Saves one account row into the account's SQLite database and provides the static helpers the
 * rest of the data-access class shares: running a statement against a task's database, building
 * quoted SQL value lists, turning reader rows into task and keyword objects, and adding the
 * columns of bidding-status tables. LoadTask and LoadKeyword match columns by lowercased name, so
 * they accept any query whose column names match, in any order. Both skip NULL and unrecognised
 * columns, which leaves those properties at their existing values. LoadKeywordFromSEMObject
 * instead depends on a fixed column order.
 */
namespace VeldaBex.Concert.AutoPosition.Database
{
    using VeldaBex.Concert.AutoPosition.Model;
    using VeldaBex.Concert.Data;
    using VeldaBex.Concert.DbUpgradeManager;
    using VeldaBex.Concert.SQLiteManager;
    using VeldaBex.Concert.Static;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.Linq;
    using System.Text;

    public sealed partial class AutoPositionDal
    {
        /// <summary>
        /// Writes the account information as a single row keyed by accountID and returns true when
        /// SQLite reports at least one affected row. The connection string is looked up per
        /// account, so each account writes to its own database.
        /// </summary>
        public bool SaveAccount(long accountID, com.phoenix.vLatest.AccountInfoType info)
        {
            var connString = ConnectionStringsCache.Get_Phoenix(accountID);
            using (var connection = SQLiteConnectionManager.GetConnection(connString))
            using (var command = connection.CreateCommand(DbOperationMode.Sugar))
            {
                // SQLite's "replace into" deletes any row that conflicts on a unique or primary
                // key and then inserts the new one, so every column not listed here falls back to
                // its default. LastUpdateTime and LastDownloadDate come from
                // strftime('%s','now','localtime'), which gives the Unix-seconds form of the local
                // clock at execution time.
                command.CommandText = @"replace into [tblPhoenixAccount](LocalStatus,LocalState,LastUpdateTime,Id,ParentID,RegionTarget,Budget,Cost,Payment,Balance,OpenDomains,Type,ExcludeIp,LastDownloadDate,budgetType,WeeklyBudget,RegDomain) values(@LocalStatus,@LocalState,strftime('%s','now','localtime'),@Id,@ParentID,@RegionTarget,@Budget,@Cost,@Payment,@Balance,@OpenDomains,@Type,@ExcludeIp,strftime('%s','now','localtime'),@budgetType,@WeeklyBudget,@RegDomain);";
                var paramLocalStatus = SQLiteHelper.MakeParam("@LocalStatus");
                command.Parameters.Add(paramLocalStatus);
                var paramLocalState = SQLiteHelper.MakeParam("@LocalState");
                command.Parameters.Add(paramLocalState);
                var paramLastUpdateTime = SQLiteHelper.MakeParam("@LastUpdateTime");
                var paramId = SQLiteHelper.MakeParam("@Id");
                command.Parameters.Add(paramId);
                var paramParentID = SQLiteHelper.MakeParam("@ParentID");
                command.Parameters.Add(paramParentID);
                var paramRegionTarget = SQLiteHelper.MakeParam("@RegionTarget");
                command.Parameters.Add(paramRegionTarget);
                var paramBudget = SQLiteHelper.MakeParam("@Budget");
                command.Parameters.Add(paramBudget);
                var paramCost = SQLiteHelper.MakeParam("@Cost");
                command.Parameters.Add(paramCost);
                var paramPayment = SQLiteHelper.MakeParam("@Payment");
                command.Parameters.Add(paramPayment);
                var paramBalance = SQLiteHelper.MakeParam("@Balance");
                command.Parameters.Add(paramBalance);
                var paramOpenDomains = SQLiteHelper.MakeParam("@OpenDomains");
                command.Parameters.Add(paramOpenDomains);
                var paramType = SQLiteHelper.MakeParam("@Type");
                command.Parameters.Add(paramType);
                var paramExcludeIp = SQLiteHelper.MakeParam("@ExcludeIp");
                command.Parameters.Add(paramExcludeIp);
                var paramBudgetType = SQLiteHelper.MakeParam("@budgetType");
                command.Parameters.Add(paramBudgetType);
                var paramWeeklyBudget = SQLiteHelper.MakeParam("@WeeklyBudget");
                command.Parameters.Add(paramWeeklyBudget);
                var paramRegdomain = SQLiteHelper.MakeParam("@RegDomain");
                command.Parameters.Add(paramRegdomain);

                // A freshly saved row gets LocalStatus and LocalState 0. Type is fixed at 1
                // further down.
                paramLocalStatus.Value = 0;
                paramLocalState.Value = 0;
                paramLastUpdateTime.Value = DateTime.Now;
                paramId.Value = accountID;
                // Id and ParentID both hold accountID, so the saved row is its own parent.
                paramParentID.Value = accountID;
                // Region targets are joined with commas and wrapped in brackets, so regions 1, 2
                // and 3 give "[1,2,3]". A null or empty list gives an empty string, not "[]".
                var region = info.regionTarget == null ? null : string.Join(",", info.regionTarget.Select(t => t.ToString()).ToArray());
                paramRegionTarget.Value = string.IsNullOrEmpty(region) ? "" : '[' + region + ']';
                // Budget is set only when the budgetSpecified flag is true. Otherwise the
                // parameter value is null rather than zero.
                if (info.budgetSpecified) { paramBudget.Value = info.budget; } else { paramBudget.Value = null; }
                paramCost.Value = info.cost;
                paramPayment.Value = info.payment;
                paramBalance.Value = info.balance;
                // Open domains, excluded IPs and weekly budgets are each stored as a comma-joined
                // string, with an empty string when the source array is null.
                paramOpenDomains.Value = info.openDomains == null ? "" : string.Join(",", info.openDomains);
                paramType.Value = 1;
                paramExcludeIp.Value = info.excludeIp == null ? "" : string.Join(",", info.excludeIp);
                paramBudgetType.Value = info.budgetType;
                paramWeeklyBudget.Value = info.weeklyBudget == null ? "" : string.Join(",", info.weeklyBudget.Select(w => w.ToString()).ToArray());
                paramRegdomain.Value = info.regDomain;
                return command.ExecuteNonQuery() > 0;
            }
        }

        /// <summary>
        /// Runs a non-query statement against the database of the given task. When no connection
        /// string can be found for the task, it does nothing and reports nothing to the caller.
        /// </summary>
        static void RunCommand(long taskId, string commandText, params object[] parameters)
        {
            string connString;
            if (CommonDbHelper.TryGetTaskConnectionString(taskId, out connString))
            {
                SQLiteHelper.ExecuteNonQuery(connString, commandText, parameters);
            }
        }

        /// <summary>
        /// Builds a comma-separated list of single-quoted SQL string literals, suitable for an IN
        /// (...) clause. Quotes inside a value are doubled, and null or empty entries are skipped.
        /// For example, {"a", "b'c", ""} gives 'a','b''c'. A null or empty sequence, or one holding
        /// only empty strings, returns an empty string.
        /// </summary>
        static string ConcatString(IEnumerable<string> texts)
        {
            if (texts == null || !texts.Any())
            {
                return string.Empty;
            }
            // The capacity is only an initial size hint; the builder grows as values are appended.
            var builder = new StringBuilder(texts.Count());
            var enumerator = texts.GetEnumerator();
            // This first MoveNext succeeds because Any() found at least one element, so Current is
            // valid on the first pass of the loop.
            enumerator.MoveNext();
            while (true)
            {
                if (!string.IsNullOrEmpty(enumerator.Current))
                {
                    // A comma is written only after the first non-empty value, so skipped entries
                    // never produce leading or doubled commas.
                    if (builder.Length > 0)
                    {
                        builder.Append(',');
                    }
                    builder.Append("'");
                    builder.Append(enumerator.Current.Replace("'", "''"));
                    builder.Append("'");
                }
                if (!enumerator.MoveNext()) { break; }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Copies the current reader row into a task, creating a new one when item is null. Columns
        /// are matched case-insensitively by name. A NULL column leaves its property at its
        /// previous or default value, and unrecognised columns are ignored. When a task is passed
        /// in, its BaseEntity must not be null if the query returns any area or bid-limit column.
        /// </summary>
        static AutoPositionTask LoadTask(IDataReader reader, AutoPositionTask item)
        {
            if (item == null)
            {
                // A new task gets an AutoPositionAreaPrice as BaseEntity, so the area, position
                // and bid-limit columns below have an object to write into.
                item = new AutoPositionTask() { BaseEntity = new AutoPositionAreaPrice() };
            }
            var task = item;

            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (!reader.IsDBNull(i))
                {
                    switch (reader.GetName(i).ToLowerInvariant())
                    {
                        // taskid is read as a 64-bit integer and then cast to int.
                        case "taskid": task.ID = (int)reader.GetInt64(i); break;
                        case "taskname": task.Name = reader.GetString(i); break;
                        case "accountid": task.AccountId = reader.GetInt64(i); break;
                        // lastrunbegin is stored as text and parsed with DateTime.Parse under the
                        // current culture.
                        case "lastrunbegin": task.LastRun = DateTime.Parse(reader[i] as string); break;
                        // The schedule and the filter columns are serialized text that DeSerialize
                        // turns back into objects. A parse failure therefore surfaces here as an
                        // exception.
                        case "autoruntime": task.AutoRunTime = reader.GetString(i).DeSerialize<AutoPositionSchedule>(); break;
                        case "timestorun": task.TimesToRun = reader.GetInt32(i); break;
                        case "timesalreadyrun": task.TimesAlreadyRun = reader.GetInt32(i); break;
                        case "epsilon": task.Epsilon = reader.GetDecimal(i); break;
                        case "handletype": task.ReachedPositionHandleTypeForUI = (ReachedPositionHandleType)reader.GetInt32(i); break;
                        case "islocalbid": task.IsLocalBid = reader.GetBoolean(i); break;
                        case "taskstatus": task.TaskStatus = (TaskStatus)reader.GetInt32(i); break;
                        case "runstatus": task.RunStatus = (TaskRunStatus)reader.GetInt32(i); break;
                        case "model": task.AutoBidModel = (AutoBidModel)reader.GetInt32(i); break;
                        case "qualityscorefilter": task.QualityScoreFilter = reader.GetString(i).DeSerialize<int[]>(); break;
                        case "negativekeywordfilter": task.NegativeKeywords = reader.GetString(i).DeSerialize<string[]>(); break;
                        case "spillmodel": task.SpillModel = (SpillModel)reader.GetInt32(i); break;
                        case "triggertype": task.TriggerType = (TiggerType)reader.GetInt32(i); break;
                        case "matchtypefilter": task.MatchTypeFilter = reader.GetString(i).DeSerialize<int[]>(); break;
                        case "performancefilter": task.PerformanceFilter = reader.GetString(i).DeSerialize<PerformanceFilter[]>(); break;
                        case "areaid": task.BaseEntity.AreaId = reader.GetInt32(i); break;
                        case "searchengineid": task.BaseEntity.SearchEngineId = reader.GetInt32(i); break;
                        case "promotiondesiredposition": task.BaseEntity.PromotionDesiredPosition = reader.GetInt32(i); break;
                        // Bid limits are read as float and then converted to decimal, so they keep
                        // only float precision. For example, 0.1 reads back as 0.100000001490116.
                        case "promotionmaxbid": task.BaseEntity.PromotionMaxBid = (decimal)reader.GetFloat(i); break;
                        case "topdesiredposition": task.BaseEntity.TopDesiredPosition = reader.GetInt32(i); break;
                        case "topmaxbid": task.BaseEntity.TopMaxBid = (decimal)reader.GetFloat(i); break;
                        case "rightdesiredposition": task.BaseEntity.RightDesiredPosition = reader.GetInt32(i); break;
                        case "rightmaxbid": task.BaseEntity.RightMaxBid = (decimal)reader.GetFloat(i); break;
                        case "minbid": task.BaseEntity.MinBid = (decimal)reader.GetFloat(i); break;
                        // Every stored device type except Both loads as PC.
                        case "devicetype": task.BidDevice = (BidDevice)reader.GetInt32(i) == BidDevice.Both ? BidDevice.Both : BidDevice.PC; break;
                        case "reviewinterval": task.ReviewInterval = reader.GetInt32(i); break;
                        case "isachieveignored": task.IsAchieveIgnored = reader.GetBoolean(i); break;
                        case "isotherdeviceshowed": task.IsOtherDeviceShowed = reader.GetBoolean(i); break;
                        case "isnkfilterenabled": task.IsNegativeKeywordFilterEnabled = reader.GetBoolean(i); break;
                        case "isnkshowed": task.IsNegativeKeywordShowed = reader.GetBoolean(i); break;
                        case "isnkrankshowed": task.IsNegativeKeywordRankShowed = reader.GetBoolean(i); break;
                        case "isbackground": task.IsIgnoredBackground = reader.GetBoolean(i); break;
                        default:
                            break;
                    }
                }
            }
            // After all columns are read, the schedule's start and end dates are converted to
            // local time. DateTime.ToLocalTime treats Unspecified kinds as UTC and returns Local
            // kinds unchanged.
            if (task.AutoRunTime != null)
            {
                var schedule = task.AutoRunTime;
                var ss = new AutoPositionSchedule()
                {
                    StartDate = schedule.StartDate.ToLocalTime(),
                    Interval = schedule.Interval,
                    Mode = schedule.Mode,

                };
                if (schedule.EndDate != null) { ss.EndDate = schedule.EndDate.Value.ToLocalTime(); }
                if (schedule.Periods != null && schedule.Periods.Any())
                {
                    var p = schedule.Periods.Count();
                    // The new schedule shares the same Periods collection, so the loop below
                    // rewrites the deserialized period objects in place rather than copies of
                    // them.
                    ss.Periods = schedule.Periods;
                    for (int i = 0; i < p; i++)
                    {
                        
                        ss.Periods[i].StartDate = schedule.Periods[i].StartDate.ToLocalTime();
                        if (schedule.Periods[i].EndDate != null)
                        {
                            ss.Periods[i].EndDate = schedule.Periods[i].EndDate.Value.ToLocalTime();
                        }
                    }
                }
                task.AutoRunTime = ss;
            }
            return task;
        }

        /// <summary>
        /// Copies the current reader row into a keyword by lowercased column name, creating a new
        /// keyword when item is null. NULL and unrecognised columns are skipped, which leaves the
        /// existing values untouched.
        /// </summary>
        static AutoPositionKeyword LoadKeyword(IDataReader reader, AutoPositionKeyword item)
        {
            if (item == null)
            {
                item = new AutoPositionKeyword();
            }
            var keyword = item;
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (!reader.IsDBNull(i))
                {
                    switch (reader.GetName(i).ToLowerInvariant())
                    {
                        case "taskid": keyword.TaskId = (int)reader.GetInt64(i); break;
                        case "accountid": keyword.AccountId = reader.GetInt64(i); break;
                        case "campaignid": keyword.CampaignId = reader.GetInt64(i); break;
                        case "campaignname": keyword.CampaignName = reader.GetString(i); break;
                        case "campaignstatus": keyword.CampaignStatus = reader.GetInt32(i); break;
                        case "adgroupid": keyword.AdGroupId = reader.GetInt64(i); break;
                        case "adgroupname": keyword.AdGroupName = reader.GetString(i); break;
                        case "adgroupstatus": keyword.AdgroupStatus = reader.GetString(i); break;
                        case "keywordid": keyword.KeywordId = reader.GetInt64(i); break;
                        case "keywordname":
                            keyword.KeywordName = reader.GetString(i);
                            // Setting the keyword name also sets IsSEMKeywords, which becomes
                            // false when StringHelper.MedicalInstance.IsContains matches the name.
                            keyword.IsSEMKeywords = !StringHelper.MedicalInstance.IsContains(keyword.KeywordName);
                            break;
                        case "keywordstatus": keyword.KeywordStatus = reader.GetInt32(i); break;
                        case "pause": keyword.Pause = reader.GetBoolean(i); break;
                        // The stored original bid also fills DisplayOriginalBid, and the stored
                        // current bid fills UploadBid, so both pairs start equal after loading.
                        case "originalbid": keyword.OriginalBid = keyword.DisplayOriginalBid = (decimal)reader.GetFloat(i); break;
                        case "currentbid": keyword.CurrentBid = keyword.UploadBid = (decimal)reader.GetFloat(i); break;
                        case "positiontype": keyword.PcPositionType = reader.GetInt32(i); break;
                        case "currentposition": keyword.PcCurrentPosition = reader.GetInt32(i); break;
                        case "originalposition": keyword.PcOriginalPosition = reader.GetInt32(i); break;
                        case "pcoriginalpositiontype": keyword.PcOriginalPositionType = reader.GetInt32(i); break;
                        case "qualityscore": keyword.QualityScore = reader.GetInt32(i); break;
                        case "matchtype": keyword.MatchType = reader.GetInt32(i); break;
                        case "domain": keyword.Domains = reader.GetString(i).DeSerialize<string[]>(); break;
                        case "competitordomain": keyword.CompetitorDomain = reader.GetString(i).DeSerialize<string[]>(); break;
                        case "historicalbest": keyword.HistoricalBest = reader.GetInt32(i); break;
                        case "status": keyword.Status = (AutoPositionStatus)reader.GetInt32(i); break;
                        case "errorcode": keyword.ErrorCode = reader.GetInt32(i); break;
                        case "errormessage": keyword.ErrorMessage = reader.GetString(i); break;
                        case "promotiondesiredposition": keyword.PromotionDesiredPosition = reader.GetInt32(i); break;
                        case "promotionmaxbid": keyword.PromotionMaxBid = (decimal)reader.GetFloat(i); break;
                        case "topdesiredposition": keyword.TopDesiredPosition = reader.GetInt32(i); break;
                        case "topmaxbid": keyword.TopMaxBid = (decimal)reader.GetFloat(i); break;
                        case "rightdesiredposition": keyword.RightDesiredPosition = reader.GetInt32(i); break;
                        case "rightmaxbid": keyword.RightMaxBid = (decimal)reader.GetFloat(i); break;
                        case "suggestedbid": keyword.SuggestedBid = reader.GetFloat(i); break;
                        case "minbid": keyword.MinBid = (decimal)reader.GetFloat(i); break;
                        // The isexact column feeds two properties: IsExactMatch as a boolean and
                        // PhraseType as the raw integer.
                        case "isexact": keyword.IsExactMatch = reader.GetBoolean(i); keyword.PhraseType = reader.GetInt32(i); break;
                        case "mpricefactor": keyword.MPriceFactor = reader.GetFloat(i); break;
                        case "mqualityscore": keyword.MQualityScore = reader.GetInt32(i); break;
                        case "mpositiontype": keyword.MobliePositionType = reader.GetInt32(i); break;
                        case "mcurrentposition": keyword.MoblieCurrentPosition = reader.GetInt32(i); break;
                        case "moriginalposition": keyword.MoblieOriginalPosition = reader.GetInt32(i); break;
                        case "replacekeyword": keyword.ReplaceKeyword = reader.GetString(i); break;
                        case "pcqscore": keyword.PQScore = reader.GetInt32(i); break;
                        case "mqscore": keyword.MQScore = reader.GetInt32(i); break;
                        // A single stored distribution value is split into the PC and mobile
                        // values, and -1000 fills the side it does not apply to. Zero sets both
                        // sides to 0. A positive value such as 3 gives PC 3 and mobile -1000. A
                        // negative value such as -2 gives mobile -2 and PC -1000. When the column
                        // is NULL this case is skipped, so all three properties keep their
                        // existing values.
                        case "advertisementdistribution":
                            keyword.AdvertisementDistribution = reader.GetInt32(i);
                            if (keyword.AdvertisementDistribution == null)
                            {
                                keyword.AdvertisementDistribution = -1000;
                                keyword.MobileDistribution = -1000;
                                keyword.PCDistribution = -1000;
                            }
                            else if (keyword.AdvertisementDistribution == 0 && keyword.AdvertisementDistribution != null)
                            {
                                keyword.PCDistribution = keyword.AdvertisementDistribution;
                                keyword.MobileDistribution = keyword.AdvertisementDistribution;
                            }
                            else if (keyword.AdvertisementDistribution > 0 && keyword.AdvertisementDistribution != null)
                            {
                                keyword.PCDistribution = keyword.AdvertisementDistribution;
                                keyword.MobileDistribution = -1000;
                            }
                            else
                            {
                                keyword.MobileDistribution = keyword.AdvertisementDistribution;
                                keyword.PCDistribution = -1000;
                            }
                            break;
                        default:
                            break;
                    }
                }
                // This runs inside the column loop, so ReivewRunTime is reset to DateTime.MinValue
                // for every row that has at least one column.
                keyword.ReivewRunTime = DateTime.MinValue;
            }
            return keyword;
        }

        /// <summary>
        /// Builds a new keyword from a row with a fixed column layout, reading by position rather
        /// than by name. Ordinals 0 to 5 are the campaign, ad group and keyword ids and names.
        /// Ordinal 6 is the bid and 7 the quality score. Ordinals 8 to 10 are the match type, pause
        /// flag and keyword status, and ordinals 11 to 15 are nullable extras. Ordinals 0 to 5 and
        /// 8 to 10 are read with no NULL check, so a NULL in any of them throws.
        /// </summary>
        static AutoPositionKeyword LoadKeywordFromSEMObject(IDataReader reader, long accountId)
        {
            var keyword = new AutoPositionKeyword()
            {
                CampaignId = reader.GetInt64(0),
                CampaignName = reader.GetString(1),
                AdGroupId = reader.GetInt64(2),
                AdGroupName = reader.GetString(3),
                KeywordId = reader.GetInt64(4),
                KeywordName = reader.GetString(5),
            };
            // A NULL bid sets both CurrentBid and UploadBid to -1.
            if (!reader.IsDBNull(6)) { keyword.CurrentBid = keyword.UploadBid = (decimal)reader.GetFloat(6); }
            else { keyword.CurrentBid = keyword.UploadBid = -1m; }

            // A NULL quality score leaves QualityScore at its default.
            if (!reader.IsDBNull(7)) { keyword.QualityScore = reader.GetInt32(7); }
            keyword.MatchType = reader.GetInt32(8);
            // Keywords loaded this way always start with an OriginalBid of 0.
            keyword.OriginalBid = 0;
            keyword.Pause = reader.GetBoolean(9);
            keyword.KeywordStatus = reader.GetInt32(10);
            keyword.AccountId = accountId;
            // A NULL exact-match flag loads as false. NULLs in ordinals 12 to 15 load as null in
            // the matching nullable properties.
            keyword.IsExactMatch = reader[11] == DBNull.Value ? false : reader.GetBoolean(11);
            keyword.MPriceFactor = reader.IsDBNull(12) ? (float?)null : reader.GetFloat(12);
            keyword.MQualityScore = reader.IsDBNull(13) ? (int?)null : reader.GetInt32(13);
            keyword.PQScore = reader.IsDBNull(14) ? (int?)null : reader.GetInt32(14);
            keyword.MQScore = reader.IsDBNull(15) ? (int?)null : reader.GetInt32(15);
            keyword.IsSEMKeywords = !StringHelper.MedicalInstance.IsContains(keyword.KeywordName);
            return keyword;
        }

        /// <summary>
        /// Adds 14 untyped columns, named after BidStatusDetails members, to the table, so each
        /// column defaults to string. The table must not already contain any of these names,
        /// because DataColumnCollection.Add throws DuplicateNameException on a repeated name.
        /// </summary>
        static void BuildBiddingStatsTable(DataTable result)
        {
            result.Columns.Add(BidStatusDetails.CampaignName.ToString());
            result.Columns.Add(BidStatusDetails.AdGroupName.ToString());
            result.Columns.Add(BidStatusDetails.KeywordName.ToString());
            result.Columns.Add(BidStatusDetails.CurrentPosition.ToString());
            result.Columns.Add(BidStatusDetails.OriginalPosition.ToString());
            result.Columns.Add(BidStatusDetails.MaxBid.ToString());
            result.Columns.Add(BidStatusDetails.CurrentBid.ToString());
            result.Columns.Add(BidStatusDetails.OriginalBid.ToString());
            result.Columns.Add(BidStatusDetails.QualityScore.ToString());
            result.Columns.Add(BidStatusDetails.MatchType.ToString());
            result.Columns.Add(BidStatusDetails.HistoricalBest.ToString());
            result.Columns.Add(BidStatusDetails.Status.ToString());
            result.Columns.Add(BidStatusDetails.ErrorInfo.ToString());
            result.Columns.Add(BidStatusDetails.Distribution.ToString());
        }

        /// <summary>
        /// Adds 17 typed columns: occurrence and last-run dates first, then the same 14 names as
        /// the non-historical table, then OperationMode. Any value placed in a row must be
        /// convertible to the column's declared type, or the DataRow assignment throws.
        /// </summary>
        static void BuildHistoricalBiddingStatsTable(DataTable result)
        {
            result.Columns.Add(BidStatusDetails.OccurDate.ToString(), typeof(DateTime));
            result.Columns.Add(BidStatusDetails.LastRunDate.ToString(), typeof(DateTime));

            result.Columns.Add(BidStatusDetails.CampaignName.ToString(), typeof(int));
            result.Columns.Add(BidStatusDetails.AdGroupName.ToString(), typeof(int));
            result.Columns.Add(BidStatusDetails.KeywordName.ToString(), typeof(int));

            result.Columns.Add(BidStatusDetails.CurrentPosition.ToString(), typeof(float));
            result.Columns.Add(BidStatusDetails.OriginalPosition.ToString(), typeof(float));
            result.Columns.Add(BidStatusDetails.MaxBid.ToString(), typeof(float));
            result.Columns.Add(BidStatusDetails.CurrentBid.ToString(), typeof(float));
            result.Columns.Add(BidStatusDetails.OriginalBid.ToString(), typeof(float));

            result.Columns.Add(BidStatusDetails.QualityScore.ToString(), typeof(int));
            result.Columns.Add(BidStatusDetails.MatchType.ToString(), typeof(int));
            result.Columns.Add(BidStatusDetails.HistoricalBest.ToString(), typeof(int));

            result.Columns.Add(BidStatusDetails.Status.ToString(), typeof(float));
            result.Columns.Add(BidStatusDetails.ErrorInfo.ToString(), typeof(float));
            result.Columns.Add(BidStatusDetails.Distribution.ToString(), typeof(float));

            result.Columns.Add(BidStatusDetails.OperationMode.ToString(), typeof(int));
        }
    }
}
