/*
 * Turns one account's locally stored Fenvitor campaigns, ad groups, keywords and ads into a flat
 * DataTable, in one of three layouts chosen by ExportAccountRange. Each public ExportAccount call
 * does three things in order. It adds the columns for the range. It loads the objects from the
 * account's SQLite database into four instance lists with one multi-statement query. It then walks
 * the campaigns and their children by ParentID to write rows, raising ProgressChanged as it goes.
 * Status, pause and match-type values are rendered through lookup dictionaries filled once in the
 * constructor, and schedules, regions and negative words are flattened into delimited strings by
 * helper methods. The lists and AccountName are shared instance state, so one instance handles one
 * export at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Data;
using System.Collections.Generic;

using VeldaBex.Concert.Core;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.Extension;

namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider
{
    /// <summary>
    /// All working state lives in instance fields: GetDataFromDb fills the object lists and the row
    /// builders read them, so inside one call the load must run before the build.
    /// </summary>
    [AppInfo(
        "66F1E66A-9424-46CA-9789-C80B8E7CD0A8",
        "FenvitorLocalExportAccountDataProvider",
        "1.0",
        "veldaBex LLC"
    )]
    public sealed class ExportAccountDataProvider : IExportAccountDataProvider
    {
        #region Private fields
        /// <summary>
        /// Set by GetDataFromDb from the Username column of the account result set; when several
        /// account rows are read, the last one wins. Only the CampaignAndAdGroup layout writes it
        /// into the table. ClearAllObjects does not reset it, so it keeps the previous export's
        /// value until the next load overwrites it.
        /// </summary>
        private string AccountName = string.Empty;

        /// <summary>
        /// These four lists hold the rows of one export. Children are matched to parents later by
        /// comparing ParentID with the parent's ID, so an ad group, keyword or ad whose parent is
        /// not in the list produces no row.
        /// </summary>
        private List<FenvitorCampaign> campaignList;
        private List<FenvitorAdGroup> adGroupList;
        private List<FenvitorAd> adList;
        private List<FenvitorKeyword> keywordList;
        /// <summary>
        /// Maps a region id to a Region (name and parent id). It is empty after construction and
        /// only ExportAccountByAllMode fills it from the embedded resource, so ConvertRegion finds
        /// no regions unless that load ran first.
        /// </summary>
        private Dictionary<int, Region> allRegionDic;

        //用于存储物料信息对应状态
        private Dictionary<FenvitorCampaignStatus, string> campaignStatusDic;
        /// <summary>
        /// Each lookup is indexed directly with a status read from the database; a status value not
        /// added in InitialAllObjectStatus throws KeyNotFoundException while rows are being built.
        /// </summary>
        private Dictionary<FenvitorAdGroupStatus, string> adGroupStatusDic;
        private Dictionary<FenvitorKeywordStatus, string> keywordStatusDic;
        /// <summary>
        /// The bool-keyed dictionaries map the Pause flag to the enabled text for false and to the
        /// paused text for true.
        /// </summary>
        private Dictionary<bool, string> keywordPauseDic;
        private Dictionary<bool, string> campaignPauseDic;
        private Dictionary<FenvitorKeywordMatchType, string> keywordMatchTypeDic;
        private Dictionary<FenvitorAdStatus, string> adStatusDic;
        private Dictionary<bool, string> adPauseDic;
        private Dictionary<bool, string> adGroupPauseDic;

        /// <summary>
        /// Column lists for the SELECT statements. GetDataFromDb reads every result by ordinal, so
        /// the order here is a contract: for example, campaign Pause must stay at ordinal 8 and ad
        /// Status at ordinal 6. The campaign dates are stored as Unix seconds and converted by
        /// SQLite's date() into YYYY-MM-DD text, which GetDateTime then parses.
        /// </summary>
        private static readonly string
            accountTableColumns = "Id,Username",
            campaignTableColumns =
                "Id,Name,Status,Budget,date(StartDate,'unixepoch') AS StartDate,date(EndDate,'unixepoch') AS EndDate,Regions,Schedule,Pause",
            adGroupTableColumns =
                "Id,ParentId,Name,Status,MaxPrice,NegativeWords,ExactNegativeWords,Pause",
            keywordTableColumns =
                "Id,ParentId,Keyword,Status,Price,Quality,MatchType,DestUrl,Pause",
            adTableColumns =
                "Id,ParentId,Title,Description1,DisplayUrl,DestUrl,Status,Pause";
        #endregion

        #region Public fields

        /// <summary>
        /// Starts with an empty handler so the export methods can raise the event without a null
        /// check, even when nobody subscribed.
        /// </summary>
        public event EventHandler<ProgressChangedEventArgs> ProgressChanged = delegate { };
        #endregion
        /// <summary>
        /// Upper bound reported in every progress event; ExportAccount sets it from the list counts
        /// after loading and before the rows are built.
        /// </summary>
        private int totalValue;
        #region Constructors
        /// <summary>
        /// Creates empty collections and fills the status dictionaries once. InitialAllObjectStatus
        /// must run after the dictionaries exist, and calling it a second time on the same instance
        /// would throw on the duplicate keys.
        /// </summary>
        public ExportAccountDataProvider()
        {
            campaignList = new List<FenvitorCampaign>();
            adGroupList = new List<FenvitorAdGroup>();
            adList = new List<FenvitorAd>();
            keywordList = new List<FenvitorKeyword>();
            allRegionDic = new Dictionary<int, Region>();

            // The capacities are only initial sizes; the dictionaries grow as
            // InitialAllObjectStatus adds more keys than that.
            campaignStatusDic = new Dictionary<FenvitorCampaignStatus, string>(4);
            adGroupStatusDic = new Dictionary<FenvitorAdGroupStatus, string>(4);
            keywordStatusDic = new Dictionary<FenvitorKeywordStatus, string>(4);
            keywordPauseDic = new Dictionary<bool, string>(2);
            campaignPauseDic = new Dictionary<bool, string>(2);
            keywordMatchTypeDic = new Dictionary<FenvitorKeywordMatchType, string>(4);
            adStatusDic = new Dictionary<FenvitorAdStatus, string>(4);
            adPauseDic = new Dictionary<bool, string>(2);
            adGroupPauseDic = new Dictionary<bool, string>(2);

            InitialAllObjectStatus();
            totalValue = 0;
        }
        #endregion
        #region IExportAccountDataProvider Members

        /// <summary>
        /// Exports every campaign and ad group in the account database, plus every ad and keyword
        /// unless the range is CampaignAndAdGroup. The same exportRange chooses the columns, the
        /// tables queried and the row builder, which keeps the three consistent.
        /// </summary>
        public DataTable ExportAccount(long accountId,ExportAccountRange exportRange)
        {
            try
            {
                var dt = new DataTable();
                // Columns are added before loading so the table has its full schema even when the
                // database has no rows.
                BuildTableSchemaByRange(dt, exportRange);

                // Empties any leftovers from an earlier call that failed before BuildDataTable's
                // cleanup ran, so rows from two exports never mix.
                ClearAllObjects();
                ExportAccountToList(accountId, exportRange);
                // The progress total matches what the row builders count, and the structure layout
                // never loads keywords or ads. For example, 3 campaigns, 5 ad groups, 40 keywords
                // and 10 ads give 58 in the other layouts and 8 in CampaignAndAdGroup.
                if (exportRange == ExportAccountRange.CampaignAndAdGroup)
                    totalValue = campaignList.Count + adGroupList.Count;
                else
                    totalValue = campaignList.Count + adGroupList.Count + keywordList.Count + adList.Count;

                // Writes the rows and, in its finally block, clears the lists again so the loaded
                // objects are not held after the call.
                BuildDataTable(dt, exportRange);
               
                return dt;
            }
            catch (Exception ex)
            {
                // Any failure in schema, load or build reaches the caller as this single generic
                // message; the caught exception is not attached to it.
                throw new Exception("导出物料出错！");
            }
        }

        /// <summary>
        /// Same flow as the other overload, but the query is limited to the given campaign ids and
        /// to ad groups that are both in adGroupIdList and under one of those campaigns. Ads and
        /// keywords are limited to those ad groups and campaigns.
        /// </summary>
        public DataTable ExportAccount(long accountId, IEnumerable<long> campaignIdList, IEnumerable<long> adGroupIdList, ExportAccountRange exportRange)
        {
            try
            {
                var dt = new DataTable();
                BuildTableSchemaByRange(dt, exportRange);

                ClearAllObjects();
                // Loads only the selected objects, so the progress total below is based on the
                // filtered counts.
                ExportAccountToList(accountId, campaignIdList, adGroupIdList, exportRange);
                if (exportRange == ExportAccountRange.CampaignAndAdGroup)
                    totalValue = campaignList.Count + adGroupList.Count;
                else
                    totalValue = campaignList.Count + adGroupList.Count + keywordList.Count + adList.Count;

                BuildDataTable(dt, exportRange);
              
                return dt;
            }
            catch (Exception ex)
            {
                // Maps every failure to the same generic export error as the other overload.
                throw new Exception("导出物料出错！");
            }
        }
        #endregion



        # region 导出各种方式的各种物料数据
        /// <summary>
        /// Dispatches on the range to one of three row builders. A range other than Default, All or
        /// CampaignAndAdGroup adds no rows and leaves a table with columns only.
        /// </summary>
        private void BuildDataTable(DataTable dt, ExportAccountRange exportRange)
        {
            try
            {
                if (exportRange == ExportAccountRange.Default)
                    ExportAccountByDefaultMode(dt);
                else if (exportRange == ExportAccountRange.All)
                    ExportAccountByAllMode(dt);
                else if (exportRange == ExportAccountRange.CampaignAndAdGroup)
                    ExportAccountStructure(dt);
            }
            catch (Exception ex)
            {
                throw new Exception("导出物料出错！");
            }
            finally
            {
                // Runs whether building succeeded or threw, so the lists keep no data between
                // exports.
                ClearAllObjects();
            }
        }

        /// <summary>
        /// Empties only the four object lists; AccountName, allRegionDic and the status
        /// dictionaries are left as they are.
        /// </summary>
        private void ClearAllObjects()
        {
            campaignList.Clear();
            adGroupList.Clear();
            adList.Clear();
            keywordList.Clear();
        }

        /// <summary>
        /// Writes the account-structure layout. First comes one row holding only the account name.
        /// Then, for each campaign, one row with the account and campaign name, followed by one row
        /// per ad group of that campaign. Keywords and ads are not written here.
        /// </summary>
        private void ExportAccountStructure(DataTable dt)
        {
            // Starts at 1 so the account row counts as a step. Example: 2 campaigns with 3 ad
            // groups each give totalValue 8; the first campaign reports 2, index jumps to 5, the
            // second reports 6, and the method ends with 8 of 8.
            var index = 1;
            var accountStructureName = AccountName;
            var accountrow = dt.NewRow();
            // The account row fills only the account name column; its campaign and ad group cells
            // stay DBNull.
            accountrow[ExportAccountDataColumns.AccountName] = accountStructureName;
            dt.Rows.Add(accountrow);


            foreach (var campaign in campaignList)
            {
                index++;
                ProgressChanged(this, new ProgressChangedEventArgs("导出中，请稍后......", totalValue, index));
                var row = dt.NewRow();
                row[ExportAccountDataColumns.AccountName] = accountStructureName;
                row[ExportAccountDataColumns.CampaignName] = campaign.Name;
                dt.Rows.Add(row);

                // The query is lazy, so Count() and the foreach below each scan the whole
                // adGroupList. Ad groups come out in list order, which is the order the database
                // returned them.
                var adgroups = from a in adGroupList
                               where a.ParentID == campaign.ID
                               select a;
                // Progress advances by the whole batch of ad groups before they are written, so
                // the next report already includes them.
                index += adgroups.Count();
                foreach (var adGroup in adgroups)
                {
                    var adrow = dt.NewRow();
                    adrow[ExportAccountDataColumns.AccountName] = accountStructureName;
                    adrow[ExportAccountDataColumns.CampaignName] = campaign.Name;
                    adrow[ExportAccountDataColumns.AdGroupName] = adGroup.Name;
                    dt.Rows.Add(adrow);
                }
            }
            // Ends with a completed report equal to totalValue, whatever value index reached.
            ProgressChanged(this, new ProgressChangedEventArgs("导出成功！", totalValue, totalValue));
        }

        /// <summary>
        /// Writes the widest layout: a campaign row, then for each of its ad groups an ad group
        /// row, its keyword rows and its ad rows. Every child row repeats all campaign columns, and
        /// keyword and ad rows also repeat all ad group columns, so each row reads on its own.
        /// Compared with Default it adds schedule, region and both negative word lists.
        /// </summary>
        private void ExportAccountByAllMode(DataTable dt)
        {
            // Counts every written object. Example: 2 campaigns, each with one ad group holding 3
            // keywords and 2 ads, give totalValue 14. The campaigns report 1 and 8, and the method
            // ends with 14 of 14.
            var index = 0;
            // Reloads the region table from the embedded resource on each export in this layout;
            // ConvertRegion depends on this having run.
            allRegionDic = GetAllRegionFromResourceFile();
            foreach (var campaign in campaignList)
            {
                index++;
                ProgressChanged(this, new ProgressChangedEventArgs("导出中，请稍后......", totalValue, index));
                // Schedule and region strings are computed once per campaign and reused for every
                // child row beneath it.
                var schedule = ConvertSchedule(campaign.Schedules);
                var region = ConvertRegion(campaign.Regions);
                // Both lookups use .Value, so the campaign must carry a status and a pause flag;
                // GetDataFromDb sets Pause in both branches and defaults a NULL column to paused.
                var status = campaignStatusDic[campaign.Status.Value];
                var pause = campaignPauseDic[campaign.Pause.Value];
                var campaignBudget = string.Empty;
                // A missing, zero or negative budget is written as the unlimited marker, because
                // comparing a null nullable with 0 yields false. A positive budget is written as
                // its text, such as 150.5.
                if (campaign.Budget>0 && campaign.Budget != null)
                    campaignBudget = campaign.Budget.ToString();
                else
                {
                    campaignBudget = "<不限制>";
                }
                var campaignrow = dt.NewRow();
                campaignrow[ExportAccountDataColumns.CampaignName] = campaign.Name;
                campaignrow[ExportAccountDataColumns.CampaignPause] = pause;
                campaignrow[ExportAccountDataColumns.CampaignStatus] = status;
                campaignrow[ExportAccountDataColumns.CampaignBudget] = campaignBudget;
                campaignrow[ExportAccountDataColumns.CampaignStartDate] = campaign.StartDate;
                campaignrow[ExportAccountDataColumns.CampaignEndDate] = campaign.EndDate;
                campaignrow[ExportAccountDataColumns.CampaignSchedule] = schedule;
                campaignrow[ExportAccountDataColumns.CampaignRegion] = region;
                dt.Rows.Add(campaignrow);

                var adgroups = from a in adGroupList
                               where a.ParentID == campaign.ID
                               select a;

                index += adgroups.Count();
                foreach (var adGroup in adgroups)
                {
                    // Ad group pause and status texts are looked up once and repeated on every
                    // keyword and ad row of this group.
                    var adgroupPause = adGroupPauseDic[adGroup.Pause.Value];
                    var adgroupStatus = adGroupStatusDic[adGroup.Status.Value];
                    // Both negative word lists become strings joined with "|"; for example, the
                    // words a and b become "a|b".
                    var adGroupNegativeWord = ConcatenateAdGroupWord(adGroup.NegativeWords);
                    var adGroupExactNegativeWord = ConcatenateAdGroupWord(adGroup.ExactNegativeWords);
                    // Max price defaults to the text "0" when the ad group has no positive price;
                    // otherwise the double is written as text.
                    string adgroupMaxPrice = "0";
                    var adgroutprow = dt.NewRow();
                    if (adGroup.Price>0 && adGroup.Price!=null)
                         adgroupMaxPrice = adGroup.Price.ToString();
                    adgroutprow[ExportAccountDataColumns.CampaignName] = campaign.Name;
                    adgroutprow[ExportAccountDataColumns.CampaignPause] = pause;
                    adgroutprow[ExportAccountDataColumns.CampaignStatus] = status;
                    adgroutprow[ExportAccountDataColumns.CampaignBudget] = campaignBudget;
                    adgroutprow[ExportAccountDataColumns.CampaignStartDate] = campaign.StartDate;
                    adgroutprow[ExportAccountDataColumns.CampaignEndDate] = campaign.EndDate;
                    adgroutprow[ExportAccountDataColumns.CampaignSchedule] = schedule;
                    adgroutprow[ExportAccountDataColumns.CampaignRegion] = region;
                    adgroutprow[ExportAccountDataColumns.AdGroupName] = adGroup.Name;
                    adgroutprow[ExportAccountDataColumns.AdGroupStatus] = adgroupStatus;
                    adgroutprow[ExportAccountDataColumns.AdGroupPause] = adgroupPause;
                    adgroutprow[ExportAccountDataColumns.AdGroupMaxPrice] = adgroupMaxPrice;
                    adgroutprow[ExportAccountDataColumns.AdGroupNegativeKeyword] = adGroupNegativeWord;
                    adgroutprow[ExportAccountDataColumns.AdGroupExactNegativeKeyword] = adGroupExactNegativeWord;
                    dt.Rows.Add(adgroutprow);

                    // Keywords are matched to the ad group by ParentID. Like the ad group query,
                    // this one is lazy and is scanned twice: once for the count and once for the
                    // rows.
                    var keywords = from a in keywordList
                                   where a.ParentID == adGroup.ID
                                   select a;
                    index += keywords.Count();
                    foreach (var keyword in keywords)
                    {
                        var keywordrow = dt.NewRow();
                        keywordrow[ExportAccountDataColumns.CampaignName] = campaign.Name;
                        keywordrow[ExportAccountDataColumns.CampaignPause] = pause;
                        keywordrow[ExportAccountDataColumns.CampaignStatus] = status;
                        keywordrow[ExportAccountDataColumns.CampaignBudget] = campaignBudget;
                        keywordrow[ExportAccountDataColumns.CampaignStartDate] = campaign.StartDate;
                        keywordrow[ExportAccountDataColumns.CampaignEndDate] = campaign.EndDate;
                        keywordrow[ExportAccountDataColumns.CampaignSchedule] = schedule;
                        keywordrow[ExportAccountDataColumns.CampaignRegion] = region;
                        keywordrow[ExportAccountDataColumns.AdGroupName] = adGroup.Name;
                        keywordrow[ExportAccountDataColumns.AdGroupStatus] = adgroupStatus;
                        keywordrow[ExportAccountDataColumns.AdGroupPause] = adgroupPause;
                        keywordrow[ExportAccountDataColumns.AdGroupMaxPrice] = adgroupMaxPrice;
                        keywordrow[ExportAccountDataColumns.AdGroupNegativeKeyword] = adGroupNegativeWord;
                        keywordrow[ExportAccountDataColumns.AdGroupExactNegativeKeyword] = adGroupExactNegativeWord;
                        keywordrow[ExportAccountDataColumns.KeywordName] = keyword.Name;
                        keywordrow[ExportAccountDataColumns.KeywordStatus] = keywordStatusDic[keyword.Status.Value];
                        keywordrow[ExportAccountDataColumns.KeywordPause] = keywordPauseDic[keyword.Pause.Value];
                        // A positive bid is stored as its numeric value and anything else as the
                        // inherit marker, so this object-typed column mixes numbers and text.
                        if (keyword.Price > 0 && keyword.Price!=null)
                            keywordrow[ExportAccountDataColumns.KeywordBid] = keyword.Price;
                        else
                            keywordrow[ExportAccountDataColumns.KeywordBid] = "<继承>";
                        // Quality is written only when positive, as the number followed by the
                        // points suffix (7 becomes "7分"); otherwise the cell stays DBNull.
                        if (keyword.Quality > 0 && keyword.Quality!=null) 
                            keywordrow[ExportAccountDataColumns.KeywordQuality] = keyword.Quality+"分";
                        // Only Exact, Phrase and Intelligent are keys, so any other match type
                        // throws here.
                        keywordrow[ExportAccountDataColumns.KeywordMatchType] = keywordMatchTypeDic[keyword.MatchType.Value];
                        keywordrow[ExportAccountDataColumns.KeywordDestinationURL] = keyword.DestinationUrl;
                        dt.Rows.Add(keywordrow);
                    }

                    // Ads follow the keywords of the same ad group, so within a group all keyword
                    // rows come before all ad rows.
                    var ads = from a in adList
                              where a.ParentID == adGroup.ID
                              select a;
                    index += ads.Count();
                    foreach (var ad in ads)
                    {
                        var adrow = dt.NewRow();
                        adrow[ExportAccountDataColumns.CampaignName] = campaign.Name;
                        adrow[ExportAccountDataColumns.CampaignPause] = pause;
                        adrow[ExportAccountDataColumns.CampaignStatus] = status;
                        adrow[ExportAccountDataColumns.CampaignBudget] = campaignBudget;
                        adrow[ExportAccountDataColumns.CampaignStartDate] = campaign.StartDate;
                        adrow[ExportAccountDataColumns.CampaignEndDate] = campaign.EndDate;
                        adrow[ExportAccountDataColumns.CampaignSchedule] = schedule;
                        adrow[ExportAccountDataColumns.CampaignRegion] = region;
                        adrow[ExportAccountDataColumns.AdGroupName] = adGroup.Name;
                        adrow[ExportAccountDataColumns.AdGroupStatus] = adgroupStatus;
                        adrow[ExportAccountDataColumns.AdGroupPause] = adgroupPause;
                        adrow[ExportAccountDataColumns.AdGroupMaxPrice] = adgroupMaxPrice;
                        adrow[ExportAccountDataColumns.AdGroupNegativeKeyword] = adGroupNegativeWord;
                        adrow[ExportAccountDataColumns.AdGroupExactNegativeKeyword] = adGroupExactNegativeWord;
                        adrow[ExportAccountDataColumns.AdTitle] = ad.Title;
                        adrow[ExportAccountDataColumns.AdDescription1] = ad.Description1;
                        adrow[ExportAccountDataColumns.AdDisplayURL] = ad.DisplayUrl;
                        adrow[ExportAccountDataColumns.AdDestinationURL] = ad.DestinationUrl;
                        adrow[ExportAccountDataColumns.AdStatus] = adStatusDic[ad.Status.Value];
                        adrow[ExportAccountDataColumns.AdPause] = adPauseDic[ad.Pause.Value];
                        dt.Rows.Add(adrow);
                    }
                }
            }
            // The final report sets progress to totalValue of totalValue.
            ProgressChanged(this, new ProgressChangedEventArgs("导出成功！", totalValue, totalValue));
        }

        /// <summary>
        /// Same walk and row order as ExportAccountByAllMode, without the schedule, region and
        /// negative word columns, so the region table is not loaded and no schedule or region
        /// conversion takes place.
        /// </summary>
        private void ExportAccountByDefaultMode(DataTable dt)
        {
            var index = 0;
            foreach (var campaign in campaignList)
            {
                index++;
                ProgressChanged(this, new ProgressChangedEventArgs("导出中，请稍后......", totalValue, index));
                var status = campaignStatusDic[campaign.Status.Value];
                var pause = campaignPauseDic[campaign.Pause.Value];
                var campaignBudget = string.Empty;
                var campaignrow = dt.NewRow();
                // Same budget rule as the full layout: a positive budget as text, anything else as
                // the unlimited marker.
                if (campaign.Budget >0 && campaign.Budget!=null)
                    campaignBudget = campaign.Budget.ToString();
                else
                {
                    campaignBudget = "<不限制>";
                }
                campaignrow[ExportAccountDataColumns.CampaignName] = campaign.Name;
                campaignrow[ExportAccountDataColumns.CampaignPause] = pause;
                campaignrow[ExportAccountDataColumns.CampaignStatus] = status;
                campaignrow[ExportAccountDataColumns.CampaignBudget] = campaignBudget;
                campaignrow[ExportAccountDataColumns.CampaignStartDate] = campaign.StartDate;
                campaignrow[ExportAccountDataColumns.CampaignEndDate] = campaign.EndDate;
                dt.Rows.Add(campaignrow);
                // As in the full layout, progress advances in batches by the number of ad groups,
                // keywords and ads, so it reaches totalValue when every child's parent was loaded.
                var adgroups = from a in adGroupList
                               where a.ParentID == campaign.ID
                               select a;
                index += adgroups.Count();

                foreach (var adGroup in adgroups)
                {
                    var adgroupStatus = adGroupStatusDic[adGroup.Status.Value];
                    var adgroupPause = adGroupPauseDic[adGroup.Pause.Value];
                    string adgroupMaxPrice = "0";
                    var adgroutprow = dt.NewRow();
                    if (adGroup.Price > 0 && adGroup.Price!=null)
                        adgroupMaxPrice = adGroup.Price.ToString();
                    adgroutprow[ExportAccountDataColumns.CampaignName] = campaign.Name;
                    adgroutprow[ExportAccountDataColumns.CampaignPause] = pause;
                    adgroutprow[ExportAccountDataColumns.CampaignStatus] = status;
                    adgroutprow[ExportAccountDataColumns.CampaignBudget] = campaignBudget;
                    adgroutprow[ExportAccountDataColumns.CampaignStartDate] = campaign.StartDate;
                    adgroutprow[ExportAccountDataColumns.CampaignEndDate] = campaign.EndDate;
                    adgroutprow[ExportAccountDataColumns.AdGroupName] = adGroup.Name;
                    adgroutprow[ExportAccountDataColumns.AdGroupStatus] = adgroupStatus;
                    adgroutprow[ExportAccountDataColumns.AdGroupPause] = adgroupPause;
                    adgroutprow[ExportAccountDataColumns.AdGroupMaxPrice] = adgroupMaxPrice;
                    dt.Rows.Add(adgroutprow);


                    var keywords = from a in keywordList
                                   where a.ParentID == adGroup.ID
                                   select a;
                    index += keywords.Count();
                    foreach (var keyword in keywords)
                    {
                        var keywordrow = dt.NewRow();
                        keywordrow[ExportAccountDataColumns.CampaignName] = campaign.Name;
                        keywordrow[ExportAccountDataColumns.CampaignPause] = pause;
                        keywordrow[ExportAccountDataColumns.CampaignStatus] = status;
                        keywordrow[ExportAccountDataColumns.CampaignBudget] = campaignBudget;
                        keywordrow[ExportAccountDataColumns.CampaignStartDate] = campaign.StartDate;
                        keywordrow[ExportAccountDataColumns.CampaignEndDate] = campaign.EndDate;
                        keywordrow[ExportAccountDataColumns.AdGroupName] = adGroup.Name;
                        keywordrow[ExportAccountDataColumns.AdGroupStatus] = adgroupStatus;
                        keywordrow[ExportAccountDataColumns.AdGroupPause] = adgroupPause;
                        keywordrow[ExportAccountDataColumns.AdGroupMaxPrice] = adgroupMaxPrice;
                        keywordrow[ExportAccountDataColumns.KeywordName] = keyword.Name;
                        keywordrow[ExportAccountDataColumns.KeywordStatus] = keywordStatusDic[keyword.Status.Value];
                        keywordrow[ExportAccountDataColumns.KeywordPause] = keywordPauseDic[keyword.Pause.Value];
                        if (keyword.Price>0 &&keyword.Price!=null)
                            keywordrow[ExportAccountDataColumns.KeywordBid] = keyword.Price;
                        else
                            keywordrow[ExportAccountDataColumns.KeywordBid] = "<继承>";
                        if (keyword.Quality > 0 && keyword.Quality!=null) 
                            keywordrow[ExportAccountDataColumns.KeywordQuality] = keyword.Quality+"分";
                        keywordrow[ExportAccountDataColumns.KeywordMatchType] = keywordMatchTypeDic[keyword.MatchType.Value];
                        keywordrow[ExportAccountDataColumns.KeywordDestinationURL] = keyword.DestinationUrl;
                        dt.Rows.Add(keywordrow);
                    }

                    var ads = from a in adList
                              where a.ParentID == adGroup.ID
                              select a;
                    index += ads.Count();
                    foreach (var ad in ads)
                    {
                        var adrow = dt.NewRow();
                        adrow[ExportAccountDataColumns.CampaignName] = campaign.Name;
                        adrow[ExportAccountDataColumns.CampaignPause] = pause;
                        adrow[ExportAccountDataColumns.CampaignStatus] = status;
                        adrow[ExportAccountDataColumns.CampaignBudget] = campaignBudget;
                        adrow[ExportAccountDataColumns.CampaignStartDate] = campaign.StartDate;
                        adrow[ExportAccountDataColumns.CampaignEndDate] = campaign.EndDate;

                        adrow[ExportAccountDataColumns.AdGroupName] = adGroup.Name;
                        adrow[ExportAccountDataColumns.AdGroupStatus] = adgroupStatus;
                        adrow[ExportAccountDataColumns.AdGroupPause] = adgroupPause;
                        adrow[ExportAccountDataColumns.AdGroupMaxPrice] = adgroupMaxPrice;

                        adrow[ExportAccountDataColumns.AdTitle] = ad.Title;
                        adrow[ExportAccountDataColumns.AdDescription1] = ad.Description1;
                        adrow[ExportAccountDataColumns.AdDisplayURL] = ad.DisplayUrl;
                        adrow[ExportAccountDataColumns.AdDestinationURL] = ad.DestinationUrl;
                        adrow[ExportAccountDataColumns.AdStatus] = adStatusDic[ad.Status.Value];
                        adrow[ExportAccountDataColumns.AdPause] = adPauseDic[ad.Pause.Value];
                        dt.Rows.Add(adrow);
                    }
                }
            }
            ProgressChanged(this, new ProgressChangedEventArgs("导出成功！", totalValue, totalValue));

        }
        #endregion

        #region 将Word拼接成有“|”隔开的字符串（比如“|a字|b词|c组合词”）
        /// <summary>
        /// Joins the words with "|" by prefixing every word with "|" and then dropping the first
        /// character. Example: a and b build "|a|b" and return "a|b"; an empty collection returns
        /// an empty string.
        /// </summary>
        private string ConcatenateAdGroupWord(ICollection<string> adGroupWords)
        {
            StringBuilder words = new StringBuilder();
            var strs = adGroupWords.ToArray<string>();
            foreach (var word in strs)
            {
                words.Append("|");
                words.Append(word);
            }
            // The length check keeps an empty builder from being trimmed. A single empty word
            // builds just "|", which has length 1, and is returned unchanged.
            if (words.Length > 1)
            {
                words.Remove(0, 1);
            }
            return words.ToString();
        }    
        #endregion

        #region 初始化所有物料对象状态
        /// <summary>
        /// Fills every lookup the row builders use. Status texts come from ObjectExtensionUtils,
        /// while the pause texts are fixed here. Only the listed enum values are keys, so an
        /// unlisted value read from the database makes row building throw.
        /// </summary>
        private void InitialAllObjectStatus()
        {
            campaignStatusDic.Add(FenvitorCampaignStatus.Active,
                ObjectExtensionUtils.GetCampaignStatus(FenvitorCampaignStatus.Active));
            campaignStatusDic.Add(FenvitorCampaignStatus.Unknown,
                ObjectExtensionUtils.GetCampaignStatus(FenvitorCampaignStatus.Unknown));
            campaignStatusDic.Add(FenvitorCampaignStatus.Incomplete,
                ObjectExtensionUtils.GetCampaignStatus(FenvitorCampaignStatus.Incomplete));
            campaignStatusDic.Add(FenvitorCampaignStatus.Complete,
                ObjectExtensionUtils.GetCampaignStatus(FenvitorCampaignStatus.Complete));
            campaignStatusDic.Add(FenvitorCampaignStatus.Deleted,
                ObjectExtensionUtils.GetCampaignStatus(FenvitorCampaignStatus.Deleted));
            campaignStatusDic.Add(FenvitorCampaignStatus.Unqualified,
                ObjectExtensionUtils.GetCampaignStatus(FenvitorCampaignStatus.Unqualified));

            // false maps to the enabled text and true to the paused text; the same pair is added
            // to all four pause dictionaries.
            campaignPauseDic.Add(false, "启用");
            campaignPauseDic.Add(true, "暂停");


            adGroupStatusDic.Add(FenvitorAdGroupStatus.Active,
                ObjectExtensionUtils.GetAdGroupStatus(FenvitorAdGroupStatus.Active));
            adGroupStatusDic.Add(FenvitorAdGroupStatus.Unknown,
                ObjectExtensionUtils.GetAdGroupStatus(FenvitorAdGroupStatus.Unknown));
            adGroupStatusDic.Add(FenvitorAdGroupStatus.Deleted,
                ObjectExtensionUtils.GetAdGroupStatus(FenvitorAdGroupStatus.Deleted));

            adGroupPauseDic.Add(false, "启用");
            adGroupPauseDic.Add(true, "暂停");


            keywordStatusDic.Add(FenvitorKeywordStatus.Unauditted,
                ObjectExtensionUtils.GetKeywordStatus(FenvitorKeywordStatus.Unauditted));
            keywordStatusDic.Add(FenvitorKeywordStatus.Passed,
                ObjectExtensionUtils.GetKeywordStatus(FenvitorKeywordStatus.Passed));
            keywordStatusDic.Add(FenvitorKeywordStatus.NoPassed,
                ObjectExtensionUtils.GetKeywordStatus(FenvitorKeywordStatus.NoPassed));
            keywordStatusDic.Add(FenvitorKeywordStatus.Waiting,
                ObjectExtensionUtils.GetKeywordStatus(FenvitorKeywordStatus.Waiting));
            keywordStatusDic.Add(FenvitorKeywordStatus.Invalid,
                ObjectExtensionUtils.GetKeywordStatus(FenvitorKeywordStatus.Invalid));
            keywordStatusDic.Add(FenvitorKeywordStatus.Deleted,
                ObjectExtensionUtils.GetKeywordStatus(FenvitorKeywordStatus.Deleted));


            adStatusDic.Add(FenvitorAdStatus.Unauditted,
                ObjectExtensionUtils.GetAdStatus(FenvitorAdStatus.Unauditted));
            adStatusDic.Add(FenvitorAdStatus.Passed,
                ObjectExtensionUtils.GetAdStatus(FenvitorAdStatus.Passed));
            adStatusDic.Add(FenvitorAdStatus.NoPassed,
                ObjectExtensionUtils.GetAdStatus(FenvitorAdStatus.NoPassed));
            adStatusDic.Add(FenvitorAdStatus.Waiting,
                ObjectExtensionUtils.GetAdStatus(FenvitorAdStatus.Waiting));
            adStatusDic.Add(FenvitorAdStatus.Deleted,
                ObjectExtensionUtils.GetAdStatus(FenvitorAdStatus.Deleted));

            keywordPauseDic.Add(false, "启用");
            keywordPauseDic.Add(true, "暂停");

            keywordMatchTypeDic.Add(FenvitorKeywordMatchType.Exact,
                ObjectExtensionUtils.GetMatchType(FenvitorKeywordMatchType.Exact));
            keywordMatchTypeDic.Add(FenvitorKeywordMatchType.Phrase,
                ObjectExtensionUtils.GetMatchType(FenvitorKeywordMatchType.Phrase));
            keywordMatchTypeDic.Add(FenvitorKeywordMatchType.Intelligent,
                ObjectExtensionUtils.GetMatchType(FenvitorKeywordMatchType.Intelligent));

            adPauseDic.Add(false, "启用");
            adPauseDic.Add(true, "暂停");
        }
        #endregion

        # region 参照小字符的导出
        #region 转化推广时间段为字符格式
        /// <summary>
        /// Turns a campaign's weekly schedule into text. Each entry whose week is 1 to 7 becomes
        /// the weekday label followed by its hour ranges from GetPauseRange, and entries are joined
        /// by "|". Example: week 1 with hours 8 to 10 set and week 3 with hours 20 to 23 set gives
        /// "周一;8-10|周三;20-23". A null schedule gives an empty string.
        /// </summary>
        private string ConvertSchedule(List<Schedule> schedule)
        {
            if (schedule == null)
                return string.Empty;

            StringBuilder stb = new StringBuilder();
            string timearea;

            foreach (var timeschedule in schedule)
            {
                // Computed before the switch, so an entry with no set hours (an empty result) is
                // skipped whatever its weekday.
                timearea = GetPauseRange(timeschedule.hour);
                // Week values outside 1 to 7 match no case and produce no output.
                switch (timeschedule.week)
                {
                    case 1:
                        if (!string.IsNullOrEmpty(timearea))
                        {
                            stb.Append("周一");
                            stb.Append(timearea);
                            stb.Append("|");
                        }
                        break;
                    case 2:
                        if (!string.IsNullOrEmpty(timearea))
                        {
                            stb.Append("周二");
                            stb.Append(timearea);
                            stb.Append("|");
                        }
                        break;
                    case 3:
                        if (!string.IsNullOrEmpty(timearea))
                        {
                            stb.Append("周三");
                            stb.Append(timearea);
                            stb.Append("|");
                        }
                        break;
                    case 4:
                        if (!string.IsNullOrEmpty(timearea))
                        {
                            stb.Append("周四");
                            stb.Append(timearea);
                            stb.Append("|");
                        }
                        break;
                    case 5:
                        if (!string.IsNullOrEmpty(timearea))
                        {
                            stb.Append("周五");
                            stb.Append(timearea);
                            stb.Append("|");
                        }
                        break;
                    case 6:
                        if (!string.IsNullOrEmpty(timearea))
                        {
                            stb.Append("周六");
                            stb.Append(timearea);
                            stb.Append("|");
                        }
                        break;
                    case 7:
                        if (!string.IsNullOrEmpty(timearea))
                        {
                            stb.Append("周日");
                            stb.Append(timearea);
                            stb.Append("|");
                        }
                        break;
                }
            }
            // Removes only the trailing separator left by the last appended day; "周一;8-10|"
            // becomes "周一;8-10".
            if (stb.Length > 0)
                stb.Replace("|", "", stb.Length - 1, 1);
            return stb.ToString();
        } 
        #endregion

        #region 转化区域的名称
        /// <summary>
        /// Turns region ids into text using allRegionDic. A region whose parent id is 1000 or more
        /// is written by its own name. Other regions are grouped under their parent's name, and
        /// consecutive children of one parent share a segment joined by ";". Segments are separated
        /// by "|". Example: A and B under parent P, then C with a parent id of 1000 or more, give
        /// "P;A;B|C".
        /// </summary>
        private string ConvertRegion(ICollection<int> regionCollection)
        {
            // Holds the parent id of the last group opened, starting at 0, so a region with a
            // nonzero parent below 1000 opens a new segment first.
            var tempparentId = 0;
            StringBuilder stb = new StringBuilder();
            // A null collection is written as the nationwide text, while an empty collection
            // passes through the loop and returns an empty string.
            if (regionCollection == null)
            {
                return "全国";
            }
            var regiongArray = regionCollection.ToArray<int>();
            foreach (var region in regiongArray)
            {
                // Ids not present in the region table are skipped without output.
                if (allRegionDic.ContainsKey(region))
                {
                    var parentId = allRegionDic[region].ParentId;
                    if (parentId >= 1000)
                    {
                        stb.Append("|");
                        stb.Append(allRegionDic[region].Name);
                    }
                    else if (tempparentId != parentId)
                    {
                        stb.Append("|");
                        // The parent id must itself be a key in allRegionDic; otherwise this
                        // lookup throws KeyNotFoundException.
                        stb.Append(allRegionDic[parentId].Name + ";");
                        // Region id 80 is written with the fixed name given here instead of its
                        // name from the region table.
                        if (region == 80)
                            stb.Append("吉林");
                        else
                            stb.Append(allRegionDic[region].Name);
                        tempparentId = parentId;
                    }
                    else
                    {
                        // A child of the same parent as the previous grouped region extends the
                        // current segment with ";" and its name.
                        stb.Append(";");
                        if (region == 80)
                            stb.Append("吉林");
                        else
                            stb.Append(allRegionDic[region].Name);
                    }
                }
            }

            // Drops the leading "|" added before the first segment, so "|P;A" becomes "P;A".
            if (stb.Length > 0)
                stb.Remove(0, 1);
            return stb.ToString();

        } 
        #endregion

        #region 转化推广暂停
        /// <summary>
        /// Scans an hour mask in which 1 marks a selected hour and returns each run of consecutive
        /// 1s as ";start-end". Example: 1s at indices 8, 9, 10 and 14, with 0 elsewhere, give
        /// ";8-10;14-14". The result is empty when no hour is set, which ConvertSchedule uses to
        /// skip the day.
        /// </summary>
        private string GetPauseRange(int[] hour)
        {
            StringBuilder timearea = new StringBuilder();
            int beginhour = -1;
            int count = 0;
            for (int i = 0; i < hour.Length; i++)
            {
                if (hour[i] == 1)
                {
                    if (count == 0)
                    {
                        beginhour = i;
                    }
                    count++;
                }
                // A run ends at the first 0 after it, or when beginhour + count reaches 24. The
                // second test writes a run lasting to index 23, for example ";20-23"; without it,
                // a run reaching the last hour would never be written.
                if ((hour[i] == 0 && count > 0) || beginhour + count == 24)
                {
                    // The end hour is beginhour + count - 1, so a run of 3 starting at 8 is
                    // written as 8-10.
                    timearea.Append(string.Format(";{0}-{1}", beginhour, beginhour + count - 1));
                    count = 0;
                    beginhour = -1;
                }
            }
            return timearea.ToString();
        } 
        #endregion

        #region 从资源文件中获得地域信息
        /// <summary>
        /// Loads the region table from a tab-separated text resource embedded in the assembly that
        /// contains PerformanceDownloader. Each line is read as id, name and parent id. A
        /// non-numeric id or parent id throws FormatException, and a repeated id throws from
        /// Dictionary.Add.
        /// </summary>
        private static Dictionary<int, Region> GetAllRegionFromResourceFile()
        {
            var allRegionDic = new Dictionary<int, Region>(450);
            // The resource name must match the embedded file's namespace-qualified name; if it
            // does not, GetManifestResourceStream returns null and the StreamReader constructor
            // throws.
            using (Stream stream = typeof(PerformanceDownloader).Assembly.GetManifestResourceStream(
    "VeldaBex.Concert.Fenvitor.Connector.LocalProvider.Resources.Region.txt"))
            {
                using (StreamReader reader = new StreamReader(stream))
                {
                    while (!reader.EndOfStream)
                    {
                        var regionLine = reader.ReadLine();
                        // Fields are split on tab characters only, so a name is kept exactly as
                        // written between its tabs.
                        var regionColumns = regionLine.Split(new char[] { '\t' });
                        // Lines with fewer than three fields, such as blank lines, are ignored,
                        // and fields after the third are not read.
                        if (regionColumns.Length >= 3)
                            allRegionDic.Add(Convert.ToInt32(regionColumns[0]), new Region(regionColumns[1], Convert.ToInt32(regionColumns[2])));
                    }
                }
            }
            return allRegionDic;
        } 
        #endregion

        #region 根据预设定的导出方式构建表格的列
        /// <summary>
        /// Adds the columns for a range, all typed as object so cells can hold strings, numbers or
        /// dates. All has the Default columns plus schedule, region and both negative word columns.
        /// Any other range gets the three structure columns: account, campaign and ad group name.
        /// The row builders write by these names, so every column a builder uses must exist here
        /// for its range.
        /// </summary>
        private void BuildTableSchemaByRange(DataTable table, ExportAccountRange exportRange)
        {
            if (exportRange == ExportAccountRange.All)
            {
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.CampaignName, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.CampaignStatus, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.CampaignPause, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.CampaignBudget, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.CampaignStartDate, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.CampaignEndDate, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.CampaignSchedule, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.CampaignRegion, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.AdGroupName, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.AdGroupStatus, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.AdGroupPause, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.AdGroupMaxPrice, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.AdGroupNegativeKeyword, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.AdGroupExactNegativeKeyword, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.KeywordName, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.KeywordStatus, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.KeywordPause, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.KeywordBid, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.KeywordQuality, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.KeywordMatchType, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.KeywordDestinationURL, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.AdTitle, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.AdDescription1, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.AdDisplayURL, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.AdDestinationURL, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.AdStatus, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.AdPause, typeof(object)));
            }
            else if (exportRange == ExportAccountRange.Default)
            {
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.CampaignName, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.CampaignStatus, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.CampaignPause, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.CampaignBudget, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.CampaignStartDate, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.CampaignEndDate, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.AdGroupName, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.AdGroupStatus, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.AdGroupPause, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.AdGroupMaxPrice, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.KeywordName, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.KeywordStatus, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.KeywordPause, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.KeywordBid, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.KeywordQuality, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.KeywordMatchType, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.KeywordDestinationURL, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.AdTitle, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.AdDescription1, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.AdDisplayURL, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.AdDestinationURL, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.AdStatus, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.AdPause, typeof(object)));
            }
            else 
            {
                // This branch also covers ranges that BuildDataTable does not handle.
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.AccountName, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.CampaignName, typeof(object)));
                table.Columns.Add(new DataColumn(ExportAccountDataColumns.AdGroupName, typeof(object)));
            }
        } 
        #endregion
        #endregion

        #region 导出指定计划的物料列表导出格式为字符列表（新增功能／BUCET8667）
        /// <summary>
        /// Builds one multi-statement query for the selected campaigns and ad groups. The
        /// statements must appear in the order account, campaigns, ad groups, ads, keywords,
        /// because GetDataFromDb maps result sets by position. Ad and keyword statements are added
        /// only when the range needs them.
        /// </summary>
        private void ExportAccountToList(long accountId, IEnumerable<long> campaignIdList, IEnumerable<long> adGroupIdList, ExportAccountRange exportRange)
        {
            var condition = string.Empty;
            // The account statement selects only the row with this id.
            condition += string.Format(" WHERE Id = ({0});", accountId);
            var sql = new StringBuilder("SELECT ");
            sql.Append(accountTableColumns);
            sql.Append(" FROM tblFenvitorAccount");
            sql.Append(condition);

            condition = string.Empty;
            // The campaign ids are joined by CuteHelper.Concat and inserted into the IN list; the
            // same text is reused in the ad group, ad and keyword filters.
            var campaignIds = CuteHelper.Concat<long>(campaignIdList);
            condition += string.Format(" WHERE Id IN ({0});", campaignIds);
            sql.Append("SELECT ");
            sql.Append(campaignTableColumns);
            sql.Append(" FROM tblFenvitorCampaign");
            sql.Append(condition);

            condition = string.Empty;
            var filterAdgroupIds = CuteHelper.Concat<long>(adGroupIdList);
            // An ad group is loaded only if its own id was selected and its parent campaign was
            // selected too.
            condition += string.Format(" WHERE Id IN ({0}) and ParentId IN ({1});", filterAdgroupIds, campaignIds);
            sql.Append("SELECT ");
            sql.Append(adGroupTableColumns);
            sql.Append(" FROM tblFenvitorAdGroup");
            sql.Append(condition);

            if (exportRange != ExportAccountRange.CampaignAndAdGroup)
            {
                condition = string.Empty;
                // Ads and keywords share this filter: the parent must be a selected ad group and
                // the CampaignId a selected campaign. The ad statement is appended before the
                // keyword statement to match the read order.
                condition += string.Format(" WHERE ParentId IN ({0}) and CampaignId IN ({1});", filterAdgroupIds, campaignIds);
                sql.Append("SELECT ");
                sql.Append(adTableColumns);
                sql.Append(" FROM tblFenvitorAd");
                sql.Append(condition);
                sql.Append("SELECT ");
                sql.Append(keywordTableColumns);
                sql.Append(" FROM tblFenvitorKeyword");
                sql.Append(condition);
            }

            // Runs the query against the database for accountId and fills the lists.
            GetDataFromDb(accountId, sql.ToString());
        }
        #endregion


        #region 导出所有物料列表导出格式为字符列表（新增功能／BUCET8667）
        /// <summary>
        /// Builds the unfiltered query: every row of the account, campaign and ad group tables,
        /// plus ads and keywords unless the range is CampaignAndAdGroup. The statements follow the
        /// order GetDataFromDb reads them in.
        /// </summary>
        private void ExportAccountToList(long accountId, ExportAccountRange exportRange)
        {
            var sql = new StringBuilder("SELECT ");
            sql.Append(accountTableColumns);
            sql.Append(" FROM tblFenvitorAccount;");
            sql.Append("SELECT ");
            sql.Append(campaignTableColumns);
            sql.Append(" FROM tblFenvitorCampaign;");
            sql.Append("SELECT ");
            sql.Append(adGroupTableColumns);
            sql.Append(" FROM tblFenvitorAdGroup;");

            // For CampaignAndAdGroup only three result sets come back, so the ad and keyword lists
            // stay empty.
            if (exportRange != ExportAccountRange.CampaignAndAdGroup)
            {
                sql.Append("SELECT ");
                sql.Append(adTableColumns);
                sql.Append(" FROM tblFenvitorAd;");
                sql.Append("SELECT ");
                sql.Append(keywordTableColumns);
                sql.Append(" FROM tblFenvitorKeyword;");
            }

            GetDataFromDb(accountId, sql.ToString());
        }
        #endregion

        # region 根据账户ID及Sql语句从数据获取数据，并转换成对应列表
        /// <summary>
        /// Executes the multi-statement query and reads its result sets in a fixed order: account,
        /// campaigns, ad groups, ads, keywords. A NextResult that returns false skips that set and
        /// the later ones, so a three-statement query leaves the ad and keyword lists empty. Rows
        /// are appended to the instance lists, which the caller must have cleared.
        /// </summary>
        private void GetDataFromDb(long accountId, string sql)
        {
            // The connection string is resolved per account, so each account's data is read from
            // its own database.
            var connectionString = ConnectionStringsCache.Get_Fenvitor(accountId);
            using (var connection = SQLiteConnectionManager.GetConnection(connectionString))
            {
                using (var command = connection.CreateCommand(DbOperationMode.Read))
                {
                    command.CommandText = sql;
                    using (var reader = command.ExecuteReader())
                    {
                        // Keeps the Username column of the account row; in the unfiltered query
                        // every account row is read and the last one wins.
                        while (reader.Read())
                        {
                            AccountName = reader[1].ToString();
                        }
                        if (reader.NextResult())
                        {
                            while (reader.Read())
                            {
                                var campaign = new FenvitorCampaign();
                                campaign.ID = reader.GetInt64(0);
                                // Nullable columns are checked before reading, so a NULL leaves
                                // the property at its default; ID is read without a check.
                                if (!reader.IsDBNull(1))
                                {
                                    campaign.Name = reader.GetString(1);
                                }
                                if (!reader.IsDBNull(2))
                                {
                                    campaign.Status = (FenvitorCampaignStatus)reader[2];
                                }
                                if (!reader.IsDBNull(3))
                                {
                                    campaign.Budget = reader.GetDouble(3);
                                }
                                // The dates arrive as the text produced by SQLite's date() in the
                                // SELECT, and GetDateTime parses that text.
                                if (!reader.IsDBNull(4))
                                {
                                    campaign.StartDate = reader.GetDateTime(4);
                                }
                                if (!reader.IsDBNull(5))
                                {
                                    campaign.EndDate = reader.GetDateTime(5);
                                }
                                // An empty region string is stored as null, which ConvertRegion
                                // renders as the nationwide text; otherwise the XML text is
                                // deserialized into an int array.
                                if (!reader.IsDBNull(6))
                                {
                                    string temp = reader.GetString(6);
                                    if (string.IsNullOrEmpty(temp))
                                    {
                                        campaign.Regions = null;
                                    }
                                    else
                                    {
                                        campaign.Regions = XmlEncodingUtility.GetObjectFromString<int[]>(temp);
                                    }
                                }
                                if (!reader.IsDBNull(7))
                                {
                                    string temp = reader.GetString(7);
                                    // Both an empty string and the literal text null, in any
                                    // casing, mean no schedule, which ConvertSchedule renders as
                                    // an empty string.
                                    if (string.IsNullOrEmpty(temp) || temp.Equals("null",StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        campaign.Schedules = null;
                                    }
                                    else
                                    {
                                        campaign.Schedules = XmlEncodingUtility.GetObjectFromString<List<Schedule>>(temp);
                                    }
                                }
                                // A NULL pause column is treated as paused; otherwise any nonzero
                                // integer means paused. Either way Pause gets a value for the
                                // .Value lookups in the row builders.
                                if (!reader.IsDBNull(8))
                                {
                                    campaign.Pause = Convert.ToBoolean(reader.GetInt32(8));
                                }
                                else {
                                    campaign.Pause = true;
                                }

                                campaignList.Add(campaign);
                            }
                        }
                        if (reader.NextResult())
                        {
                            while (reader.Read())
                            {
                                var adGroup = new FenvitorAdGroup();
                                adGroup.ID = reader.GetInt64(0);
                                // ParentID links the ad group to a campaign's ID; the row builders
                                // match children to parents on it.
                                adGroup.ParentID = reader.GetInt64(1);
                                if (!reader.IsDBNull(2))
                                {
                                    adGroup.Name = reader.GetString(2);
                                }
                                adGroup.Status = (FenvitorAdGroupStatus)reader[3];
                                if (!reader.IsDBNull(4))
                                {
                                    adGroup.Price = reader.GetDouble(4);
                                }
                                if (!reader.IsDBNull(5))
                                {
                                    // Negative words are stored as text and split into a string
                                    // array by XmlEncodingUtility.GetStringArray;
                                    // ConcatenateAdGroupWord later joins them with "|".
                                    adGroup.NegativeWords = XmlEncodingUtility.GetStringArray(reader.GetString(5));
                                }
                                if (!reader.IsDBNull(6))
                                {
                                    adGroup.ExactNegativeWords = XmlEncodingUtility.GetStringArray(reader.GetString(6));
                                }
                                if (!reader.IsDBNull(7))
                                {
                                    adGroup.Pause = Convert.ToBoolean(reader.GetInt32(7));
                                }
                                else {
                                    adGroup.Pause = true;
                                }
                                adGroupList.Add(adGroup);
                            }
                        }

                        // The third result set is ads and the fourth is keywords, matching the
                        // order in which both query builders append the statements.
                        if (reader.NextResult())
                        {
                            while (reader.Read())
                            {
                                var ad = new FenvitorAd();
                                ad.ID = reader.GetInt64(0);
                                // An ad's ParentID is the id of its ad group.
                                ad.ParentID = reader.GetInt64(1);
                                if (!reader.IsDBNull(2))
                                {
                                    ad.Title = reader.GetString(2);
                                }
                                if (!reader.IsDBNull(3))
                                {
                                    ad.Description1 = reader.GetString(3);
                                }
                                if (!reader.IsDBNull(4))
                                {
                                    ad.DisplayUrl = reader.GetString(4);
                                }
                                if (!reader.IsDBNull(5))
                                {
                                    ad.DestinationUrl = reader.GetString(5);
                                }
                                ad.Status = (FenvitorAdStatus)reader[6];
                                if (!reader.IsDBNull(7))
                                {
                                    ad.Pause = Convert.ToBoolean(reader.GetInt32(7));
                                }
                                else {
                                    ad.Pause = true;
                                }
                                adList.Add(ad);
                            }
                        }

                        // The fourth result set holds keywords; it exists only when the range is
                        // not CampaignAndAdGroup.
                        if (reader.NextResult())
                        {
                            while (reader.Read())
                            {
                                var keyword = new FenvitorKeyword();
                                keyword.ID = reader.GetInt64(0);
                                keyword.ParentID = reader.GetInt64(1);
                                if (!reader.IsDBNull(2))
                                {
                                    keyword.Word = reader.GetString(2);
                                }
                                keyword.Status = (FenvitorKeywordStatus)reader[3];
                                if (!reader.IsDBNull(4))
                                {
                                    keyword.Price = reader.GetDouble(4);
                                }
                                if (!reader.IsDBNull(5))
                                {
                                    // Quality is read as an integer, and the row builders print it
                                    // only when it is positive.
                                    keyword.Quality = reader.GetInt32(5);
                                }
                                if (!reader.IsDBNull(6))
                                {
                                    keyword.MatchType = (FenvitorKeywordMatchType)reader[6];
                                }
                                if (!reader.IsDBNull(7))
                                {
                                    keyword.DestinationUrl = reader.GetString(7);
                                }
                                if (!reader.IsDBNull(8))
                                {
                                    keyword.Pause = Convert.ToBoolean(reader.GetInt32(8));
                                }
                                else {
                                    keyword.Pause = true;
                                }
                                keywordList.Add(keyword);
                            }
                        }

                    }
                }
            }
        } 
        #endregion


    }
}
