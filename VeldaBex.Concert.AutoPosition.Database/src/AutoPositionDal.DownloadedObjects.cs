/*
 * Writes objects downloaded for one account (keywords, ad groups, campaigns and keyword
 * performance figures) into SQLite tables chosen by that account's connection string. Each public
 * Save method opens one connection, one command and one transaction. It binds its named parameters
 * once, then reassigns their values for each item and runs a REPLACE statement, committing only
 * after every item has been written. Each method returns the sum of the ExecuteNonQuery counts.
 * SaveCampaign relies on the private ConvertSchedule to turn paired schedule strings into
 * quote-free JSON text, and SaveKeywords copies keywords whose PC and mobile links disagree on
 * extraction into a backup table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;

using VeldaBex.Concert.Data;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.Phoenix.OnlineProvider;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension;
using System.Collections;
using VeldaBex.Concert.Phoenix.OnlineProvider.Common;
using Newtonsoft.Json;

namespace VeldaBex.Concert.AutoPosition.Database
{
    public sealed partial class AutoPositionDal
    {

        /// <summary>
        /// Upserts each keyword into tblPhoenixKeyword and marks LocalStatus as in conflict when
        /// both links are present but only one of them yields an extracted destination. Those
        /// conflicting keywords are then written a second time, with a normal status, into
        /// tblPhoenixKeyword_bak in the same transaction. Both statements for such a keyword add to
        /// the returned total.
        /// </summary>
        public int SaveKeywords(long accountId, IEnumerable<KeywordProperty> list)
        {
            // Holds references to the keywords flagged as in conflict during the first pass, so
            // the second pass can replay them into the backup table.
            var abnormalKeyword = new List<KeywordProperty>();

            int result = 0;
            // The target database is selected by accountId through
            // ConnectionStringsCache.Get_Phoenix.
            var connectString = ConnectionStringsCache.Get_Phoenix(accountId);

            using (var cnn = SQLiteConnectionManager.GetConnection(connectString))
            {
                using (var cmd = cnn.CreateCommand(DbOperationMode.Update))
                {
                    using (var transaction = cnn.BeginTransaction())
                    {
                        // The command is bound to the transaction before any execution, so rows
                        // from both passes form one unit that only Commit makes durable. An
                        // exception in either loop leaves Commit unreached.
                        cmd.Transaction = transaction;
                        // With REPLACE, a row that collides on a unique constraint is replaced
                        // rather than rejected, so downloading the same keyword again overwrites
                        // its stored values. LastUpdateTime is not a parameter: SQLite computes it
                        // at each execution as epoch seconds of the local wall-clock time.
                        cmd.CommandText = @"replace into [tblPhoenixKeyword](Id,Keyword,Price,Status,MatchType,Pause,ParentId,CampaignId,LocalStatus,LocalState,LastUpdateTime,QualityScore,MQualityScore,trackingID,IsExact,LinkUrl,MobileLinkUrl,PcQScore,MQScore) 
                                                  values(@Id,@Keyword,@Price,@Status,@MatchType,@Pause,@ParentId,@CampaignId,@LocalStatus,@LocalState,strftime('%s','now','localtime'),@QualityScore,@MQualityScore,@trackingID,@IsExact,@LinkUrl,@MobileLinkUrl,@PcQScore,@MQScore);";

                        // Parameters are created and added once. The loops below only change their
                        // Value, and the backup pass reuses the same set because its SQL names the
                        // same parameters.
                        var _id = SQLiteHelper.MakeParam("@Id");
                        cmd.Parameters.Add(_id);

                        var _kw = SQLiteHelper.MakeParam("@Keyword");
                        cmd.Parameters.Add(_kw);

                        var _price = SQLiteHelper.MakeParam("@Price");
                        cmd.Parameters.Add(_price);

                        var _stat = SQLiteHelper.MakeParam("@Status");
                        cmd.Parameters.Add(_stat);

                        var _mtype = SQLiteHelper.MakeParam("@MatchType");
                        cmd.Parameters.Add(_mtype);

                        var _pause = SQLiteHelper.MakeParam("@Pause");
                        cmd.Parameters.Add(_pause);

                        var _pid = SQLiteHelper.MakeParam("@ParentId");
                        cmd.Parameters.Add(_pid);

                        var _cpid = SQLiteHelper.MakeParam("@CampaignId");
                        cmd.Parameters.Add(_cpid);

                        var _lstat = SQLiteHelper.MakeParam("@LocalStatus");
                        cmd.Parameters.Add(_lstat);

                        var _sta = SQLiteHelper.MakeParam("@LocalState");
                        cmd.Parameters.Add(_sta);

                        var _qscore = SQLiteHelper.MakeParam("@QualityScore");
                        cmd.Parameters.Add(_qscore);

                        var _mqscore = SQLiteHelper.MakeParam("@MQualityScore");
                        cmd.Parameters.Add(_mqscore);


                        var _track = SQLiteHelper.MakeParam("@trackingID");
                        cmd.Parameters.Add(_track);

                        var _exact = SQLiteHelper.MakeParam("@IsExact");
                        cmd.Parameters.Add(_exact);

                        var _linkurl = SQLiteHelper.MakeParam("@LinkUrl");
                        cmd.Parameters.Add(_linkurl);

                        var _mLinkurl = SQLiteHelper.MakeParam("@MobileLinkUrl");
                        cmd.Parameters.Add(_mLinkurl);

                        var _pcqscore = SQLiteHelper.MakeParam("@PcQScore");
                        cmd.Parameters.Add(_pcqscore);

                        var _mqs = SQLiteHelper.MakeParam("@MQScore");
                        cmd.Parameters.Add(_mqs);

                        foreach (var so in list)
                        {
                            var destinationUrl = string.Empty;
                            var localDestinationUrl = string.Empty;
                            var localMobileDestinationUrl = string.Empty;
                            //提取destinationURL到DestinationURL列,同时判断是否发生了跳转
                            var linkUrl = ObjectExtensionUtils.ExtractDestinationURL(accountId, SearchEngineXT.Common.QueueTasks.TaskTypeEnum.PhoenixKeyword, SearchEngineXT.Common.MediaTypes.AdUnitTypeEnum.Creative, so.LinkUrl, out localDestinationUrl);

                            // The mobile link goes through the same extraction with the same task
                            // and unit types. Its returned value is what is stored in
                            // MobileLinkUrl, and its out value feeds the fallback and the conflict
                            // test below.
                            var mobileLinkUrl = ObjectExtensionUtils.ExtractDestinationURL(accountId, SearchEngineXT.Common.QueueTasks.TaskTypeEnum.PhoenixKeyword, SearchEngineXT.Common.MediaTypes.AdUnitTypeEnum.Creative, so.MobileLinkUrl, out localMobileDestinationUrl);

                            // destinationUrl prefers the destination extracted from the PC link
                            // and falls back to the mobile one only when the PC one is empty. For
                            // example, PC empty and mobile "x" gives "x", while both non-empty
                            // gives the PC value.
                            if (!string.IsNullOrEmpty(localDestinationUrl))
                                destinationUrl = localDestinationUrl;

                            if (!string.IsNullOrEmpty(localMobileDestinationUrl) && string.IsNullOrEmpty(destinationUrl))
                                destinationUrl = localMobileDestinationUrl;

                            _id.Value = so.KeywordId;
                            _kw.Value = so.KeywordName;
                            // Bid is a string read with Double.Parse, so a null or unparsable Bid
                            // throws and abandons the whole batch before Commit.
                            _price.Value = Double.Parse(so.Bid);
                            _stat.Value = so.Status;
                            _mtype.Value = so.MatchType;
                            _pause.Value = so.PauseStatus;
                            _pid.Value = so.AdgroupId;
                            _cpid.Value = so.CampaignId;
                            // The conflict test needs both returned links to be non-empty and
                            // exactly one of the two extracted destinations to be non-empty (PC
                            // but not mobile, or the reverse). Both extracted, or neither
                            // extracted, counts as normal, and a keyword missing either returned
                            // link is always normal.
                            if (!string.IsNullOrEmpty(linkUrl) && !string.IsNullOrEmpty(mobileLinkUrl) && (
                                 (!string.IsNullOrEmpty(localDestinationUrl) && string.IsNullOrEmpty(localMobileDestinationUrl)) ||
                                 (!string.IsNullOrEmpty(localMobileDestinationUrl) && string.IsNullOrEmpty(localDestinationUrl))))
                            {
                                _lstat.Value = (int)SearchEngineXT.Common.UnitStatus.UnitInConflict;
                                // The conflicting keyword is still saved to the main table with
                                // the conflict status. The same object is queued for the backup
                                // pass.
                                abnormalKeyword.Add(so);
                            }
                            else
                            {
                                _lstat.Value = (int)SearchEngineXT.Common.UnitStatus.UnitNormal;
                            }
                            // Every keyword written here is stamped DownloadSuccessful, whether or
                            // not it is in conflict.
                            _sta.Value = (int)SearchEngineXT.Common.ObjectDownloadState.DownloadSuccessful;

                            _qscore.Value = so.PCQualityScore;
                            _mqscore.Value = so.MobileQualityScore;
                            //trackingID，如果没有error并且有destinationUrl（服务器会保证destinationUrl为空的时候就是trackingID）
                            if (!string.IsNullOrEmpty(destinationUrl))
                            {
                                // An empty destinationUrl stores NULL in trackingID rather than an
                                // empty string.
                                _track.Value = destinationUrl;
                            }
                            else
                            {
                                _track.Value = DBNull.Value;
                            }

                            _exact.Value = so.ExactPhrase;
                            _linkurl.Value = linkUrl;
                            _mLinkurl.Value = mobileLinkUrl;
                            _pcqscore.Value = so.PcQScore;
                            _mqs.Value = so.MQScore;

                            // Each execution's affected-row count is added to result, which is the
                            // value returned.
                            result += cmd.ExecuteNonQuery();
                        }

                        // The backup pass runs only when at least one keyword was flagged. It
                        // switches the same command to tblPhoenixKeyword_bak while keeping its
                        // parameters and transaction.
                        if (abnormalKeyword.Any())
                        {
                            cmd.CommandText = @"replace into [tblPhoenixKeyword_bak](Id,Keyword,Price,Status,MatchType,Pause,ParentId,CampaignId,LocalStatus,LocalState,LastUpdateTime,QualityScore,MQualityScore,trackingID,IsExact,LinkUrl,MobileLinkUrl,PcQScore,MQScore) 
                                                  values(@Id,@Keyword,@Price,@Status,@MatchType,@Pause,@ParentId,@CampaignId,@LocalStatus,@LocalState,strftime('%s','now','localtime'),@QualityScore,@MQualityScore,@trackingID,@IsExact,@LinkUrl,@MobileLinkUrl,@PcQScore,@MQScore);";
                            // Extraction is repeated for each queued keyword because only the
                            // object references were kept from the first loop, not the values
                            // computed there.
                            foreach (var so in abnormalKeyword)
                            {
                                var destinationUrl = string.Empty;
                                var localDestinationUrl = string.Empty;
                                var localMobileDestinationUrl = string.Empty;
                                //提取destinationURL到DestinationURL列,同时判断是否发生了跳转
                                var linkUrl = ObjectExtensionUtils.ExtractDestinationURL(accountId, SearchEngineXT.Common.QueueTasks.TaskTypeEnum.PhoenixKeyword, SearchEngineXT.Common.MediaTypes.AdUnitTypeEnum.Creative, so.LinkUrl, out localDestinationUrl);

                                var mobileLinkUrl = ObjectExtensionUtils.ExtractDestinationURL(accountId, SearchEngineXT.Common.QueueTasks.TaskTypeEnum.PhoenixKeyword, SearchEngineXT.Common.MediaTypes.AdUnitTypeEnum.Creative, so.MobileLinkUrl, out localMobileDestinationUrl);

                                if (!string.IsNullOrEmpty(localDestinationUrl))
                                    destinationUrl = localDestinationUrl;

                                if (!string.IsNullOrEmpty(localMobileDestinationUrl) && string.IsNullOrEmpty(destinationUrl))
                                    destinationUrl = localMobileDestinationUrl;

                                _id.Value = so.KeywordId;
                                _kw.Value = so.KeywordName;
                                _price.Value = Double.Parse(so.Bid);
                                _stat.Value = so.Status;
                                _mtype.Value = so.MatchType;
                                _pause.Value = so.PauseStatus;
                                _pid.Value = so.AdgroupId;
                                _cpid.Value = so.CampaignId;
                                // In the backup table the keyword is stored with a normal status,
                                // so the conflict marker appears only in tblPhoenixKeyword.
                                _lstat.Value = (int)SearchEngineXT.Common.UnitStatus.UnitNormal;

                                _sta.Value = (int)SearchEngineXT.Common.ObjectDownloadState.DownloadSuccessful;

                                _qscore.Value = so.PCQualityScore;
                                _mqscore.Value = so.MobileQualityScore;
                                //trackingID，如果没有error并且有destinationUrl（服务器会保证destinationUrl为空的时候就是trackingID）
                                if (!string.IsNullOrEmpty(destinationUrl))
                                {
                                    _track.Value = destinationUrl;
                                }
                                else
                                {
                                    _track.Value = DBNull.Value;
                                }

                                // IsExact is bound as a bool in this pass: an ExactPhrase of 0
                                // gives false and any other value gives true.
                                _exact.Value = so.ExactPhrase == 0 ? false : true;
                                _linkurl.Value = linkUrl;
                                _mLinkurl.Value = mobileLinkUrl;
                                _pcqscore.Value = so.PcQScore;
                                _mqs.Value = so.MQScore;

                                result += cmd.ExecuteNonQuery();
                            }
                        }

                        // Commit runs once after both passes, so either all keyword rows from this
                        // call are kept or, if an exception occurs, none are committed.
                        transaction.Commit();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Upserts ad groups into tblPhoenixAdGroup. ParentId is taken from the planID argument
        /// rather than from the item, and LocalStatus and LocalState are reset to 0 on every save.
        /// </summary>
        public int SaveAdGroup(long accountId, long planID, IEnumerable<AdgroupProperty> list)
        {
            int result = 0;
            var connectString = ConnectionStringsCache.Get_Phoenix(accountId);

            using (var cnn = SQLiteConnectionManager.GetConnection(connectString))
            {
                using (var cmd = cnn.CreateCommand(DbOperationMode.Update))
                {
                    using (var transaction = cnn.BeginTransaction())
                    {
                        cmd.Transaction = transaction;
                        cmd.CommandText = @"replace into [tblPhoenixAdGroup](Id,Name,Pause,Status,ParentId,LocalStatus,LocalState,LastUpdateTime,MaxPrice,ExcludeWord) values(@Id,@Name,@Pause,@Status,@ParentId,@LocalStatus,@LocalState,strftime('%s','now','localtime'),@MaxPrice,@ExcludeWord);";
                        // The variable names do not match the parameters they hold: _pause binds
                        // @Id and _stat binds @Pause. The values assigned below follow the
                        // parameter names.
                        var _pause = SQLiteHelper.MakeParam("@Id");
                        cmd.Parameters.Add(_pause);

                        var _name = SQLiteHelper.MakeParam("@Name");
                        cmd.Parameters.Add(_name);

                        var _stat = SQLiteHelper.MakeParam("@Pause");
                        cmd.Parameters.Add(_stat);

                        var _bid = SQLiteHelper.MakeParam("@MaxPrice");
                        cmd.Parameters.Add(_bid);

                        var _status = SQLiteHelper.MakeParam("@Status");
                        cmd.Parameters.Add(_status);

                        var _pid = SQLiteHelper.MakeParam("@ParentId");
                        cmd.Parameters.Add(_pid);

                        var _lstat = SQLiteHelper.MakeParam("@LocalStatus");
                        cmd.Parameters.Add(_lstat);

                        var _state = SQLiteHelper.MakeParam("@LocalState");
                        cmd.Parameters.Add(_state);

                        var _cp = SQLiteHelper.MakeParam("@ExcludeWord");
                        cmd.Parameters.Add(_cp);

                        foreach (var so in list)
                        {
                            _pause.Value = so.Id;
                            _name.Value = so.Name;
                            _stat.Value = so.PauseStatus;
                            _bid.Value = so.Bid;
                            _status.Value = so.Status;
                            _pid.Value = planID; //CampaignID
                            // Both local columns get zero for every ad group written, replacing
                            // whatever the row held before.
                            _lstat.Value = 0;
                            _state.Value = 0;
                            //否定关键字
                            var negstr = string.Join(",", (so.Negative ?? new string[] { }));
                            // A joined result that is exactly "[]", such as a single element
                            // holding that text, is stored as an empty string instead.
                            _cp.Value = negstr == "[]" ? "" : negstr;

                            result += cmd.ExecuteNonQuery();
                        }

                        transaction.Commit();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Upserts campaigns into tblPhoenixCampaign with ParentId set to accountId. Region and
        /// schedule data are converted to their stored text forms, and the IP and negative-word
        /// arrays are joined with commas.
        /// </summary>
        public int SaveCampaign(long accountId, IEnumerable<CampaignProperty> list)
        {
            int result = 0;
            var connectString = ConnectionStringsCache.Get_Phoenix(accountId);

            using (var cnn = SQLiteConnectionManager.GetConnection(connectString))
            {
                using (var cmd = cnn.CreateCommand(DbOperationMode.Update))
                {
                    using (var transaction = cnn.BeginTransaction())
                    {
                        cmd.Transaction = transaction;
                        cmd.CommandText = @"replace into [tblPhoenixCampaign](Id,Name,Status,Pause,Budget,RegionTarget,MPriceFactor,DeviceType,LocalStatus,LocalState,LastUpdateTime,ParentId,ExcludeIP,ExcludeWord,ShowProb,Schedule,ExactNegativeWords)
                                                values(@Id,@Name,@Status,@Pause,@Budget,@RegionTarget,@MPriceFactor,@DeviceType,@LocalStatus,@LocalState,strftime('%s','now','localtime'),@pid,@ExcludeIP,@ExcludeWord,@ShowProb,@Schedule,@ExactNegativeWords);";

                        var _id = SQLiteHelper.MakeParam("@Id");
                        cmd.Parameters.Add(_id);

                        var _name = SQLiteHelper.MakeParam("@Name");
                        cmd.Parameters.Add(_name);

                        var _status = SQLiteHelper.MakeParam("@Status");
                        cmd.Parameters.Add(_status);

                        var _pause = SQLiteHelper.MakeParam("@Pause");
                        cmd.Parameters.Add(_pause);

                        var _budget = SQLiteHelper.MakeParam("@Budget");
                        cmd.Parameters.Add(_budget);

                        var _regiontarget = SQLiteHelper.MakeParam("@RegionTarget");
                        cmd.Parameters.Add(_regiontarget);

                        var _mpricefactor = SQLiteHelper.MakeParam("@MPriceFactor");
                        cmd.Parameters.Add(_mpricefactor);

                        var _devicetype = SQLiteHelper.MakeParam("@DeviceType");
                        cmd.Parameters.Add(_devicetype);

                        var _lstat = SQLiteHelper.MakeParam("@LocalStatus");
                        cmd.Parameters.Add(_lstat);

                        var _state = SQLiteHelper.MakeParam("@LocalState");
                        cmd.Parameters.Add(_state);

                        var _pid = SQLiteHelper.MakeParam("@pid");
                        cmd.Parameters.Add(_pid);

                        var _cip = SQLiteHelper.MakeParam("@ExcludeIP");
                        cmd.Parameters.Add(_cip);

                        var _cp = SQLiteHelper.MakeParam("@ExcludeWord");
                        cmd.Parameters.Add(_cp);

                        var _sp = SQLiteHelper.MakeParam("@ShowProb");
                        cmd.Parameters.Add(_sp);

                        var _plancyc = SQLiteHelper.MakeParam("@Schedule");
                        cmd.Parameters.Add(_plancyc);

                        var _ecp = SQLiteHelper.MakeParam("@ExactNegativeWords");
                        cmd.Parameters.Add(_ecp);

                        foreach (var so in list)
                        {
                            _id.Value = so.CampaignId;
                            _name.Value = so.CampaignName;
                            _status.Value = so.Status;
                            _pause.Value = so.PauseStatus;
                            _budget.Value = so.Budget;
                            try
                            {
                                // Any exception from region conversion is caught and stored as
                                // NULL, so a bad region does not abandon the batch.
                                _regiontarget.Value = RegionMapping.ConvertAjaxRegionStringToAPIString(so.Region);
                            }
                            catch (Exception)
                            {
                                _regiontarget.Value = DBNull.Value;
                            }
                            // An empty or null MPriceFactor defaults to 1.0. Otherwise it is
                            // parsed as a float and rounded to two decimals, so "1.256" gives
                            // 1.26. An unparsable value throws and leaves the transaction
                            // uncommitted.
                            _mpricefactor.Value = string.IsNullOrEmpty(so.MPriceFactor) ? 1.0 : Math.Round(float.Parse(so.MPriceFactor), 2);
                            _devicetype.Value = so.DeviceType;
                            _lstat.Value = 0;
                            _state.Value = 0;
                            // @pid fills ParentId with the account id for every campaign.
                            _pid.Value = accountId;
                            // Null IP, negative and exact-negative arrays each become an empty
                            // string. The same ipstr variable is reused for all three joins.
                            string ipstr = string.Join(",", (so.Ipblack ?? new string[] { }));
                            _cip.Value = ipstr;

                            ipstr = string.Join(",", (so.Negative ?? new string[] { }));
                            _cp.Value = ipstr;

                            _sp.Value = so.Showprob;
                            // ConvertSchedule runs twice per campaign, and a result of "[]" (no
                            // kept schedule entries) stores NULL. Plancyc must be non-null,
                            // because ConvertSchedule iterates over it with foreach.
                            if (ConvertSchedule(so.Plancyc) == "[]")
                            {
                                _plancyc.Value = DBNull.Value;
                            }
                            else
                            {
                                _plancyc.Value = ConvertSchedule(so.Plancyc);
                            }

                            ipstr = string.Join(",", (so.AccurateNegative ?? new string[] { }));
                            _ecp.Value = ipstr;

                            result += cmd.ExecuteNonQuery();
                        }

                        transaction.Commit();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 转换成json格式
        /// </summary>
        private string ConvertSchedule(List<string[]> ajax)
        {
            // Each non-null entry is read as a pair of integer codes. The hundreds part of the
            // first code gives the weekday, and the remainders give the start and end values.
            List<ScheduleTypeSchedule> apiFormatSchedules = new List<ScheduleTypeSchedule>();
            foreach (string[] ajaxSchedule in ajax)
            {
                if (ajaxSchedule != null)
                {
                    ScheduleTypeSchedule apiSchedule = new ScheduleTypeSchedule();
                    // An entry with fewer than two elements, or with non-numeric text, throws.
                    int psn = int.Parse(ajaxSchedule[0]);
                    int sn = int.Parse(ajaxSchedule[1]);
                    // For example, ["312","318"] gives tsd 3, startTime 12, endTime 18 and weekDay
                    // "3". The end code is reduced by the start code's hundreds, so ["312","418"]
                    // would give endTime 118.
                    var tsd = psn / 100;
                    apiSchedule.startTime = psn - tsd * 100;
                    apiSchedule.endTime = sn - tsd * 100;
                    // An entry whose start equals its end stops the loop with break. That entry
                    // and every later one are left out of the result, not just skipped.
                    if (apiSchedule.endTime == apiSchedule.startTime)
                    {
                        break;
                    }
                    apiSchedule.weekDay = tsd.ToString();
                    apiFormatSchedules.Add(apiSchedule);
                }
            }
            // Serializes the entries as objects with WeekDay, StartTime and EndTime, then strips
            // every double quote, giving text such as [{WeekDay:3,StartTime:12,EndTime:18}]. An
            // empty list yields "[]", which SaveCampaign checks for.
            return JsonConvert.SerializeObject(apiFormatSchedules.Select(t => new { WeekDay = t.weekDay, StartTime = t.startTime, EndTime = t.endTime }), new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }).Replace("\"", "");
        }

        /// <summary>
        /// Upserts per-keyword performance figures into tblKeywordPerf, copying each property
        /// straight into its parameter without conversion. All rows go through one transaction and
        /// are committed together after the loop.
        /// </summary>
        public int SaveKeywordPerfs(long accountId, IEnumerable<KeywordProperty> list)
        {
            int result = 0;
            var connectString = ConnectionStringsCache.Get_Phoenix(accountId);

            using (var cnn = SQLiteConnectionManager.GetConnection(connectString))
            {
                using (var cmd = cnn.CreateCommand(DbOperationMode.Update))
                {
                    using (var transaction = cnn.BeginTransaction())
                    {
                        cmd.Transaction = transaction;
                        cmd.CommandText = @"replace into [tblKeywordPerf](KeywordId,Show,Click,Cost,Conversion,AvgPrice) values(@KeywordId,@Show,@Click,@Cost,@Conversion,@AvgPrice);";
                        var _id = SQLiteHelper.MakeParam("@KeywordId");
                        cmd.Parameters.Add(_id);
                        var _show = SQLiteHelper.MakeParam("@Show");
                        cmd.Parameters.Add(_show);
                        var _click = SQLiteHelper.MakeParam("@Click");
                        cmd.Parameters.Add(_click);
                        var _cost = SQLiteHelper.MakeParam("@Cost");
                        cmd.Parameters.Add(_cost);
                        var _conv = SQLiteHelper.MakeParam("@Conversion");
                        cmd.Parameters.Add(_conv);
                        var _avgp = SQLiteHelper.MakeParam("@AvgPrice");
                        cmd.Parameters.Add(_avgp);

                        foreach (var so in list)
                        {
                            _id.Value = so.KeywordId;
                            _show.Value = so.Show;
                            _click.Value = so.Click;
                            _cost.Value = so.Cost;
                            _conv.Value = so.Conversion;
                            _avgp.Value = so.AvgPrice;

                            result += cmd.ExecuteNonQuery();
                        }

                        transaction.Commit();
                    }
                }
            }

            return result;
        }
    }
}
