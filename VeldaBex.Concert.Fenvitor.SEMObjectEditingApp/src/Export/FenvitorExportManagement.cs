/*
 * Turns the user's selection of Fenvitor accounts, campaigns, ad groups, keywords or ads into
 * export data, either as object arrays laid out to match localized caption lists or as DataTables
 * fetched from an export data provider. Instances are cached by the two GetInstance overloads,
 * which replace them when different provider objects are passed. The ExportManagementBase
 * overrides read the inherited selectedExportObjects and exportParameter fields, and
 * exportParameter.ExportObjectType picks the keyword, ad or sublink-ad branch in each of them.
 * Fetched tables get display captions from static column-name maps, and their cells are rewritten
 * by per-column value converters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SEMObjectEditing.Export;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.Extension;
using System.Data;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.StringManagement.Fenvitor;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.ExternalData;
using VeldaBex.Concert.Fenvitor.Handlers;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Export
{
    /// <summary>
    /// Both constructors are private, so instances come only from the GetInstance overloads.
    /// </summary>
    public sealed class FenvitorExportManagement : ExportManagementBase
    {
        /// <summary>
        /// Maps the column names of the table returned by ExportKeywords to display captions.
        /// GetExportDataTable reads it with the indexer, so a column name with no entry here throws
        /// KeyNotFoundException.
        /// </summary>
        private static Dictionary<string, string> KeywordColumnConverter;
        /// <summary>
        /// Caption map for the table returned by ExportAds, used the same way in
        /// GetExportDataTable.
        /// </summary>
        private static Dictionary<string, string> AdColumnConverter;
        /// <summary>
        /// Caption map for keyword performance tables, applied after BuildExportDailyPerf has
        /// reshaped the date columns.
        /// </summary>
        private static Dictionary<string, string> KeywordPerformanceColumnConverter;
        /// <summary>
        /// Caption map for ad performance tables, applied after the same date reshaping.
        /// </summary>
        private static Dictionary<string, string> AdPerformanceColumnConverter;
        /// <summary>
        /// Caption map for the table returned by ExportSublinkAds.
        /// </summary>
        private static Dictionary<string, string> SublinkAdColumnConverter;

        /// <summary>
        /// Fills the five maps once for the type. Keys compare case-insensitively under the
        /// invariant culture, so two column names differing only in letter case hit the same entry.
        /// Dictionary.Add throws on a duplicate key, which would fail the type initializer and make
        /// every later use of the class throw TypeInitializationException. Captions are resolved
        /// through SR at this point, so they keep whatever text the resources gave when the type
        /// was first touched.
        /// </summary>
        static FenvitorExportManagement()
        {
            KeywordColumnConverter = new Dictionary<string,string>(StringComparer.InvariantCultureIgnoreCase);
            AdColumnConverter = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
            KeywordPerformanceColumnConverter = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
            AdPerformanceColumnConverter = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
            SublinkAdColumnConverter = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);

            KeywordColumnConverter.Add(ExportObjectColumns.CampaignName, SR.GetString("CampaignGrid_NameCaption"));
            KeywordColumnConverter.Add(ExportObjectColumns.CampaignStatus, SR.GetString("CampaignGrid_StatusCaption"));
            KeywordColumnConverter.Add(ExportObjectColumns.CampaignPause, SR.GetString("ImportExport_Keyword_CampaignPause"));
            KeywordColumnConverter.Add(ExportObjectColumns.CampaignBudget, SR.GetString("ImportExport_Keyword_CampaignDailyBuget"));
            KeywordColumnConverter.Add(ExportObjectColumns.AdGroupName, SR.GetString("AdGroupGrid_AdGroupNameCaption"));
            KeywordColumnConverter.Add(ExportObjectColumns.AdGroupMaxPrice, SR.GetString("ImportExport_Keyword_AdGroupDefaultMaxBid"));
            KeywordColumnConverter.Add(ExportObjectColumns.AdGroupPause, SR.GetString("ImportExport_Keyword_AdGroupPause"));
            // This caption is a literal string, not an SR lookup, so it does not change with the
            // resource culture; the same literal is used in the sublink and ad maps.
            KeywordColumnConverter.Add(ExportObjectColumns.AdGroupStatus, "推广组状态");
            KeywordColumnConverter.Add(ExportObjectColumns.KeywordName, SR.GetString("KeywordGrid_NameCaption"));
            KeywordColumnConverter.Add(ExportObjectColumns.KeywordStatus, SR.GetString("KeywordGrid_StatusCaption"));
            KeywordColumnConverter.Add(ExportObjectColumns.KeywordPause, SR.GetString("ImportExport_Keyword_Pause"));
            KeywordColumnConverter.Add(ExportObjectColumns.KeywordQuality, SR.GetString("ImportExport_Keyword_Quality"));
            KeywordColumnConverter.Add(ExportObjectColumns.KeywordMatchType, SR.GetString("ImportExport_Keyword_MatchType"));
            KeywordColumnConverter.Add(ExportObjectColumns.KeywordBid, SR.GetString("ImportExport_Keyword_Bid"));
            KeywordColumnConverter.Add(ExportObjectColumns.KeywordDestinationURL, SR.GetString("KeywordGrid_DestinationURLCaption"));

            // The sublink map has only names, statuses and the sublink fields; it has no campaign
            // pause, budget or ad group bid columns.
            SublinkAdColumnConverter.Add(ExportObjectColumns.CampaignName, SR.GetString("CampaignGrid_NameCaption"));
            SublinkAdColumnConverter.Add(ExportObjectColumns.CampaignStatus, SR.GetString("CampaignGrid_StatusCaption"));
            SublinkAdColumnConverter.Add(ExportObjectColumns.AdGroupName, SR.GetString("AdGroupGrid_AdGroupNameCaption"));
            SublinkAdColumnConverter.Add(ExportObjectColumns.AdGroupStatus, "推广组状态");
            SublinkAdColumnConverter.Add(ExportObjectColumns.Sublink, "比翼子链文字");
            SublinkAdColumnConverter.Add(ExportObjectColumns.SublinkUrl, "比翼子链URL");
            SublinkAdColumnConverter.Add(ExportObjectColumns.SublinkStatus, "比翼子链状态");
            SublinkAdColumnConverter.Add(ExportObjectColumns.SublinkPause, "启用/暂停");

            AdColumnConverter.Add(ExportObjectColumns.CampaignName, SR.GetString("CampaignGrid_NameCaption"));
            AdColumnConverter.Add(ExportObjectColumns.CampaignStatus, SR.GetString("CampaignGrid_StatusCaption"));
            AdColumnConverter.Add(ExportObjectColumns.CampaignPause, SR.GetString("ImportExport_Keyword_CampaignPause"));
            AdColumnConverter.Add(ExportObjectColumns.CampaignBudget, SR.GetString("ImportExport_Keyword_CampaignDailyBuget"));
            AdColumnConverter.Add(ExportObjectColumns.AdGroupName, SR.GetString("AdGroupGrid_AdGroupNameCaption"));
            AdColumnConverter.Add(ExportObjectColumns.AdGroupMaxPrice, SR.GetString("ImportExport_Keyword_AdGroupDefaultMaxBid"));
            AdColumnConverter.Add(ExportObjectColumns.AdGroupPause, SR.GetString("ImportExport_Keyword_AdGroupPause"));
            AdColumnConverter.Add(ExportObjectColumns.AdGroupStatus, "推广组状态");
            AdColumnConverter.Add(ExportObjectColumns.AdTitle, SR.GetString("AdColumn_Title"));
            AdColumnConverter.Add(ExportObjectColumns.AdDescription1, SR.GetString("AdColumn_Description1"));
            AdColumnConverter.Add(ExportObjectColumns.AdPause, SR.GetString("ImportExport_Ad_Pause"));
            AdColumnConverter.Add(ExportObjectColumns.AdShowURL, SR.GetString("AdColumn_ShowUrl"));
            AdColumnConverter.Add(ExportObjectColumns.AdLinkURL, SR.GetString("AdColumn_LinkUrl"));
            AdColumnConverter.Add(ExportObjectColumns.AdStatus, "创意状态");

            // There is no EndDate entry, because BuildExportDailyPerf folds the end date into
            // StartDate and removes EndDate before captions are looked up.
            KeywordPerformanceColumnConverter.Add(ExportObjectColumns.StartDate, SR.GetString("ImportExport_PerformanceDate_Title"));
            KeywordPerformanceColumnConverter.Add(ExportObjectColumns.CampaignName, SR.GetString("CampaignGrid_NameCaption"));
            KeywordPerformanceColumnConverter.Add(ExportObjectColumns.AdGroupName, SR.GetString("AdGroupGrid_AdGroupNameCaption"));
            KeywordPerformanceColumnConverter.Add(ExportObjectColumns.KeywordName, SR.GetString("KeywordGrid_NameCaption"));
            KeywordPerformanceColumnConverter.Add(ExportObjectColumns.TotalCost, SR.GetString("PerformanceColumn_TotalCost"));
            KeywordPerformanceColumnConverter.Add(ExportObjectColumns.CPC, SR.GetString("PerformanceColumn_CPC"));
            KeywordPerformanceColumnConverter.Add(ExportObjectColumns.Clicks, SR.GetString("PerformanceColumn_Clicks"));
            KeywordPerformanceColumnConverter.Add(ExportObjectColumns.Impressions, SR.GetString("PerformanceColumn_Impressions"));
            KeywordPerformanceColumnConverter.Add(ExportObjectColumns.CTR, SR.GetString("PerformanceColumn_CTR"));

            AdPerformanceColumnConverter.Add(ExportObjectColumns.StartDate, SR.GetString("ImportExport_PerformanceDate_Title"));
            AdPerformanceColumnConverter.Add(ExportObjectColumns.CampaignName, SR.GetString("CampaignGrid_NameCaption"));
            AdPerformanceColumnConverter.Add(ExportObjectColumns.AdGroupName, SR.GetString("AdGroupGrid_AdGroupNameCaption"));
            AdPerformanceColumnConverter.Add(ExportObjectColumns.AdTitle, SR.GetString("AdColumn_Title"));
            AdPerformanceColumnConverter.Add(ExportObjectColumns.TotalCost, SR.GetString("PerformanceColumn_TotalCost"));
            AdPerformanceColumnConverter.Add(ExportObjectColumns.CPC, SR.GetString("PerformanceColumn_CPC"));
            AdPerformanceColumnConverter.Add(ExportObjectColumns.Clicks, SR.GetString("PerformanceColumn_Clicks"));
            AdPerformanceColumnConverter.Add(ExportObjectColumns.Impressions, SR.GetString("PerformanceColumn_Impressions"));
            AdPerformanceColumnConverter.Add(ExportObjectColumns.CTR, SR.GetString("PerformanceColumn_CTR"));
        }

        /// <summary>
        /// A single static lock guards both instance caches and the lazily built caption lists of
        /// every instance.
        /// </summary>
        private static object syncObject = new object ();
        /// <summary>
        /// Cache for the two-provider overload of GetInstance.
        /// </summary>
        private static FenvitorExportManagement instance;
        /// <summary>
        /// Cache for the single-provider overload. It is separate from instance, so the two
        /// overloads can hand out different objects.
        /// </summary>
        private static FenvitorExportManagement exportObjInstance;

        private FenvitorExportManagement(ISEMObjectsProvider provider)
            : base(provider)
        { }

        private FenvitorExportManagement(ISEMObjectsProvider objProvider, IReportsProvider reportProvider)
            : base(objProvider, reportProvider)
        { }

        /// <summary>
        /// The provider is looked up from the handler service on each access and never stored, so
        /// it follows whatever that service holds at the time of the call.
        /// </summary>
        private IExportDataProvider ExportProvider
        {
            get
            {
                return FenvitorObjectHandlerService.Instance.ExportDataProvider;
            }
        }

        private List<string> adExportColumns;

        /// <summary>
        /// Holds 14 ad-export captions, built once per instance. A caption's position is the array
        /// index that GetArrayFromExportObject writes for that column; for example, index 8 is the
        /// title and index 11 is the ad pause flag.
        /// </summary>
        private List<string> AdExportColumns
        {
            get
            {
                if (adExportColumns == null)
                {
                    lock (syncObject)
                    {
                        // This second check inside the lock stops two threads that both saw null
                        // outside it from building the list twice.
                        if (adExportColumns == null)
                        {
                            adExportColumns = new List<string> ( new string [] {  
						        SR.GetString ("CampaignGrid_NameCaption"),
						        SR.GetString ("CampaignGrid_StatusCaption"),
						        SR.GetString ("ImportExport_Keyword_CampaignPause"),
						        SR.GetString ("ImportExport_Keyword_CampaignDailyBuget"), 
						        SR.GetString ("ImportExport_Keyword_CampaignDisplayStyle"),
						        SR.GetString ("AdGroupGrid_AdGroupNameCaption"),
						        SR.GetString ("ImportExport_Keyword_AdGroupDefaultMaxBid"),
						        SR.GetString ("ImportExport_Keyword_AdGroupPause"),
						        SR.GetString ("AdColumn_Title"),
						        SR.GetString ("AdColumn_Description1"),
						        SR.GetString ("AdColumn_Description2"),
						        SR.GetString ("ImportExport_Ad_Pause"),
						        SR.GetString ("AdColumn_ShowUrl"),
						        SR.GetString ("AdColumn_LinkUrl")
						    });
                        }
                    }
                }
                return adExportColumns;
            }
        }

        private List<string> keywordExportColumns;

        /// <summary>
        /// Holds 15 keyword-export captions. Index 8 is the word, 10 the pause flag, 12 the match
        /// type, 13 the bid and 14 the destination URL, matching the writes in
        /// GetArrayFromExportObject.
        /// </summary>
        private List<string> KeywordExportColumns
        {
            get
            {
                if (keywordExportColumns == null)
                {
                    lock (syncObject)
                    {
                        if (keywordExportColumns == null)
                        {
                            keywordExportColumns = new List<string> ( new string [] {  
						        SR.GetString ("CampaignGrid_NameCaption"),
						        SR.GetString ("CampaignGrid_StatusCaption"),
						        SR.GetString ("ImportExport_Keyword_CampaignPause"),
						        SR.GetString ("ImportExport_Keyword_CampaignDailyBuget"), 
						        SR.GetString ("ImportExport_Keyword_CampaignDisplayStyle"),
						        SR.GetString ("AdGroupGrid_AdGroupNameCaption"),
						        SR.GetString ("ImportExport_Keyword_AdGroupDefaultMaxBid"),
						        SR.GetString ("ImportExport_Keyword_AdGroupPause"),
						        SR.GetString ("KeywordGrid_NameCaption"),
						        SR.GetString ("KeywordGrid_StatusCaption"),
						        SR.GetString ("ImportExport_Keyword_Pause"),
						        SR.GetString ("ImportExport_Keyword_Quality"),
						        SR.GetString ("ImportExport_Keyword_MatchType"),
						        SR.GetString ("ImportExport_Keyword_Bid"),
						        SR.GetString ("KeywordGrid_DestinationURLCaption"),
						    });
                        }
                    }
                }
                return keywordExportColumns;
            }
        }

        /// <summary>
        /// Returns the cached single-provider instance, building a new one when none exists or when
        /// a different provider object is passed. The comparison is by reference, so a distinct but
        /// equivalent provider still creates a new instance, and callers that hold the old instance
        /// keep using it.
        /// </summary>
        public static FenvitorExportManagement GetInstance(ISEMObjectsProvider provider)
        {
            lock (syncObject)
            {
                if ( exportObjInstance == null || exportObjInstance.provider != provider )
                {
                    exportObjInstance = new FenvitorExportManagement(provider);
                }
            }
            return exportObjInstance;
        }

        /// <summary>
        /// Caches the two-provider form in the same way: a change in either the object provider or
        /// the report provider reference replaces the cached instance.
        /// </summary>
        public static FenvitorExportManagement GetInstance(ISEMObjectsProvider provider, IReportsProvider reportProvider)
        {
            lock (syncObject)
            {
                if (instance == null 
                    || (instance.provider != provider 
                    || instance.reportProvider != reportProvider))
                {
                    instance = new FenvitorExportManagement(provider, reportProvider);
                }
            }
            return instance;
        }

        #region ExportBusiness

        /// <summary>
        /// Expands the selection into the leaf objects to export. Accounts are skipped. A campaign
        /// expands to the keywords or ads of each of its ad groups, and an ad group to its own
        /// keywords or ads. A keyword or ad is kept only when its type matches ExportObjectType;
        /// other objects are dropped. For example, one selected campaign with two ad groups under a
        /// Keyword export makes one GetAdGroups call and two GetKeywords calls. With no selection
        /// or no parameter, the list is empty.
        /// </summary>
        protected override List<SEMObjectBase> BuildExportObjects()
        {
            List < SEMObjectBase > objects = new List<SEMObjectBase>();
            if ( selectedExportObjects != null && exportParameter != null )
            {
                foreach (var o in selectedExportObjects)
                {
                    if (o is FenvitorAccount)
                    {
                        continue;
                    }
                    else if (o is FenvitorCampaign)
                    {
                        var tmp = this.BuildExportObjectsFromCampaign(o as FenvitorCampaign);
                        // Enumerating tmp is what runs the iterator, so the provider calls for the
                        // campaign's ad groups happen inside this loop.
                        foreach (var arr in tmp )
                        {
                            objects.AddRange(arr);
                        }
                        continue;
                    }
                    else if ( o is FenvitorAdGroup )
                    {
                        objects.AddRange(this.BuildExportObjectsFromAdGroup ( o as FenvitorAdGroup )  );
                    }
                    else if (o is FenvitorKeyword && exportParameter.ExportObjectType == SEMObjectType.Keyword )
                    {
                        objects.Add(o);
                    }
                    else if (o is FenvitorAd && exportParameter.ExportObjectType == SEMObjectType.Ad)
                    {
                        objects.Add(o);
                    }                   
                }
            }
            return objects;
        }

        /// <summary>
        /// Returns the cached caption list for a Keyword or Ad export. For any other type, or when
        /// exportParameter is null, it returns null.
        /// </summary>
        protected override List<string> CreateExportColumns()
        {
            List<string> exportColumns = null;
            
            if ( exportParameter != null )
            {
                if (exportParameter.ExportObjectType == SEMObjectType.Keyword)
                {
                    exportColumns = KeywordExportColumns;
                }
                else if (exportParameter.ExportObjectType == SEMObjectType.Ad)
                {
                    exportColumns = AdExportColumns;
                }
            }
            return exportColumns;
        }

        /// <summary>
        /// Builds one row whose slots follow the caption lists: 0 to 4 for the campaign, 5 to 7 for
        /// the ad group, and 8 onward for the ad or keyword. It returns null when ExportObjectType
        /// is neither Ad nor Keyword. exportParameter must be set, and obj must be a FenvitorAd or
        /// FenvitorKeyword of the export type, otherwise the cast further down throws
        /// InvalidCastException.
        /// </summary>
        protected override object[] GetArrayFromExportObject(SEMObjectBase obj)
        {
            // The row needs the object's parent to be a FenvitorAdGroup. Otherwise all campaign and ad
            // group cells are left empty.
            FenvitorAdGroup adGroup = obj.Parent as FenvitorAdGroup;
            // The campaign is reached only through the ad group, so an object without an ad group
            // parent gets no campaign either.
            FenvitorCampaign campaign = adGroup != null ? adGroup.ParentCampaign : null;
            object[] array = null;
            if (exportParameter.ExportObjectType == SEMObjectType.Ad || exportParameter.ExportObjectType == SEMObjectType.Keyword)
            {
                if (exportParameter.ExportObjectType == SEMObjectType.Ad )
                {
                    array = new object[AdExportColumns.Count];
                }
                else if (exportParameter.ExportObjectType == SEMObjectType.Keyword)
                {
                    array = new object[KeywordExportColumns.Count];

                }

                if (campaign != null)
                {
                    array[0] = campaign.Name ?? string.Empty;
                    // A failure while converting the status is swallowed and leaves an empty cell,
                    // so the row is still built.
                    try { array[1] = campaign.Status.GetCampaignStatus(); }
                    catch { array[1] = string.Empty; };
                    array[2] = campaign.Pause.GetPause();
                    // A null, zero or negative budget becomes the localized Unlimited text.
                    // Otherwise the 0.## format keeps at most two decimals: 120 gives "120" and
                    // 85.456 gives "85.46".
                    array[3] = (campaign.Budget != null && campaign.Budget.Value > 0) ? string.Format("{0:0.##}", campaign.Budget.Value) : SR.GetString("Unlimited");
                }
                else
                {
                    // Without a campaign, slots 0 to 4 are all blanked.
                    array[0] = string.Empty;
                    array[1] = string.Empty;
                    array[2] = string.Empty;
                    array[3] = string.Empty;
                    array[4] = string.Empty;
                }

                if (adGroup != null)
                {
                    array[5] = adGroup.Name ?? string.Empty;
                    // A missing ad group price is written as "0", whereas a missing keyword bid
                    // further down becomes an empty string.
                    array[6] = adGroup.Price.HasValue ? string.Format("{0:0.##}", adGroup.Price.Value)  : "0";
                    array[7] = adGroup.Pause.GetPause();
                }
                else
                {
                    array[5] = string.Empty;
                    array[6] = string.Empty;
                    array[7] = string.Empty;
                }
            }
            // This block depends on array having been sized in the block above; both blocks test
            // the same two export types.
            if ( exportParameter.ExportObjectType == SEMObjectType.Ad)
            {
                var ad = (FenvitorAd)obj;
                array[8] = ad.Title ?? string.Empty;
                array[9] = ad.Description1 ?? string.Empty;
                array[10] = ad.Description2 ?? string.Empty;
                array[11] = ad.Pause.GetPause();
               return array;
            }
            else if ( exportParameter.ExportObjectType == SEMObjectType.Keyword)
            {
                var kw = (FenvitorKeyword)obj;
                array[8] = kw.Word ?? string.Empty;
                array[10] = kw.Pause.GetPause();
                // Match type conversion failures are swallowed the same way as the campaign
                // status.
                try { array[12] = kw.MatchType.GetMatchType(); }
                catch { array[12] = string.Empty; };
                // The bid uses the same two-decimal format, so 1.5 gives "1.5" and 2.004 gives
                // "2".
                array[13] = kw.Price.HasValue ? string.Format ("{0:0.##}", kw.Price.Value) : "";
                array[14] = kw.DestinationUrl ?? string.Empty;
                return array;
            }
            // This line is reached only when the export type is neither Ad nor Keyword.
            return null;
        }

        /// <summary>
        /// Asks the export provider for a ready-made table of the selected objects. Each column
        /// then gets its display caption, and the column's value converter, if it has one, is run
        /// over every cell; a converter that returns null stores DBNull.Value. The account and
        /// object type come from the first selected object and are passed with all the IDs. When
        /// nothing is selected, or the type is not Keyword, Ad or SublinkAd, the base class table
        /// is returned.
        /// </summary>
        protected override System.Data.DataTable GetExportDataTable()
        {
            var objs = selectedExportObjects;
            var detailType = ExportDetailType;
            DataTable result = null;
            if (objs != null)
            {
                var firstObj = objs.FirstOrDefault();
                if (firstObj != null)
                {
                    // Select is lazy, so the IDs are produced only when the provider enumerates
                    // the sequence.
                    var objIDs = objs.Select(p => p.ID);
                    if (exportParameter.ExportObjectType == SEMObjectType.Keyword)
                    {
                        result = ExportProvider.ExportKeywords(firstObj.AccountId, objIDs, firstObj.ObjectType, this);
                        for (int i = 0; i < result.Columns.Count; i++)
                        {
                            string columnName = result.Columns[i].ColumnName;
                            // Only Caption changes; ColumnName keeps the provider's name, and that
                            // name is what the converter lookup below uses.
                            result.Columns[columnName].Caption = KeywordColumnConverter[columnName];
                            ValueConverter vc = KeywordExportingHelper.GetValueConverter(columnName);
                            if (vc != null)
                            {
                                for (int j = 0; j < result.Rows.Count; j++)
                                {
                                    // Each cell is replaced in place, addressed by row j and
                                    // column i.
                                    result.Rows[j][i] = vc.Convert(result.Rows[j][i]) ?? DBNull.Value;
                                }
                            }
                        }
                    }
                    else if (exportParameter.ExportObjectType == SEMObjectType.Ad)
                    {
                        result = ExportProvider.ExportAds(firstObj.AccountId, objIDs, firstObj.ObjectType, this);
                        for (int i = 0; i < result.Columns.Count; i++)
                        {
                            string columnName = result.Columns[i].ColumnName;
                            result.Columns[columnName].Caption = AdColumnConverter[columnName];
                            ValueConverter vc = AdExportingHelper.GetValueConverter(columnName);
                            if (vc != null)
                            {
                                for (int j = 0; j < result.Rows.Count; j++)
                                {
                                    result.Rows[j][i] = vc.Convert(result.Rows[j][i]) ?? DBNull.Value;
                                }
                            }
                        }
                    }
                    else if (exportParameter.ExportObjectType == SEMObjectType.SublinkAd  )
                    {
                        // Sublink ads follow the same steps, using the sublink caption map and the
                        // sublink value converters.
                        result = ExportProvider.ExportSublinkAds(firstObj.AccountId, objIDs, firstObj.ObjectType, this);
                        for (int i = 0; i < result.Columns.Count; i++)
                        {
                            string columnName = result.Columns[i].ColumnName;
                            result.Columns[columnName].Caption = SublinkAdColumnConverter[columnName];
                            ValueConverter vc = SublinkAdExportingHelper.GetValueConverter(columnName);
                            if (vc != null)
                            {
                                for (int j = 0; j < result.Rows.Count; j++)
                                {
                                    result.Rows[j][i] = vc.Convert(result.Rows[j][i]) ?? DBNull.Value;
                                }
                            }
                        }
                        
                    }
                }
            }
            return result ?? base.GetExportDataTable();
        }

        /// <summary>
        /// Builds performance tables in the same way as GetExportDataTable, for the parameter's
        /// start and end date range, and reshapes them before captions are applied. The first
        /// column is dropped, StartDate and EndDate are merged into StartDate as text, and EndDate
        /// is removed. When no table is built, the base class's GetExportDataTable result is
        /// returned.
        /// </summary>
        protected override DataTable BuildExportDailyPerf()
        {
            var objs = selectedExportObjects;
            var detailType = ExportDetailType;
            DataTable result = null;
            if (objs != null)
            {
                var firstObj = objs.FirstOrDefault();
                if (firstObj != null)
                {
                    var objIDs = objs.Select(p => p.ID);
                    if (exportParameter.ExportObjectType == SEMObjectType.Keyword)
                    {
                        result = ExportProvider.ExportPerfKeywords(firstObj.AccountId, objIDs, firstObj.ObjectType, this, exportParameter.PerformanceStartDateTime, exportParameter.PerformanceEndDateTime);
                        // The column is removed by position, not by name, so this relies on the
                        // column order of the provider's table.
                        result.Columns.RemoveAt(0);
                        for ( int i = 0; i < result.Rows.Count; i++)
                        {
                            var row = result.Rows[i];
                            // DateTime.Parse reads the cell text with the current culture. An
                            // empty cell gives empty text, and Parse then throws FormatException.
                            var start = DateTime.Parse(row[ExportObjectColumns.StartDate].ToString());
                            var end = DateTime.Parse(row[ExportObjectColumns.EndDate].ToString());
                            string startEndString;
                            // Only the calendar days are compared. A range within one day prints a
                            // single short date; otherwise the text is "start ~ end", each part in
                            // the current culture's short date pattern.
                            if (start.Date != end.Date)
                            {
                                startEndString = string.Format("{0} ~ {1}", start.ToShortDateString(), end.ToShortDateString());
                            }
                            else
                            {
                                startEndString = start.ToShortDateString();
                            }
                            row[ExportObjectColumns.StartDate] = startEndString;
                        }
                        // EndDate must be gone before the caption loop, because
                        // KeywordPerformanceColumnConverter has no EndDate key and its indexer
                        // would throw.
                        result.Columns.Remove(ExportObjectColumns.EndDate);

                        for (int i = 0; i < result.Columns.Count; i++)
                        {
                            string columnName = result.Columns[i].ColumnName;
                            result.Columns[columnName].Caption = KeywordPerformanceColumnConverter[columnName];
                            ValueConverter vc = KeywordPerformanceExportingHelper.GetValueConverter(columnName);
                            if (vc != null)
                            {
                                for (int j = 0; j < result.Rows.Count; j++)
                                {
                                    result.Rows[j][i] = vc.Convert(result.Rows[j][i]) ?? DBNull.Value;
                                }
                            }
                        }
                    }
                    else if (exportParameter.ExportObjectType == SEMObjectType.Ad)
                    {
                        // Ad performance follows the same reshaping, so
                        // AdPerformanceColumnConverter likewise needs no EndDate key.
                        result = ExportProvider.ExportPerfAds(firstObj.AccountId, objIDs, firstObj.ObjectType, this,exportParameter.PerformanceStartDateTime, exportParameter.PerformanceEndDateTime);
                        result.Columns.RemoveAt(0);
                        for (int i = 0; i < result.Rows.Count; i++)
                        {
                            var row = result.Rows[i];
                            var start = DateTime.Parse(row[ExportObjectColumns.StartDate].ToString());
                            var end = DateTime.Parse(row[ExportObjectColumns.EndDate].ToString());
                            string startEndString;
                            if (start.Date != end.Date)
                            {
                                startEndString = string.Format("{0} ~ {1}", start.ToShortDateString(), end.ToShortDateString());
                            }
                            else
                            {
                                startEndString = start.ToShortDateString();
                            }
                            row[ExportObjectColumns.StartDate] = startEndString;
                        }
                        // Removing EndDate here keeps the AdPerformanceColumnConverter lookup
                        // below from throwing.
                        result.Columns.Remove(ExportObjectColumns.EndDate);

                        for (int i = 0; i < result.Columns.Count; i++)
                        {
                            string columnName = result.Columns[i].ColumnName;
                            result.Columns[columnName].Caption = AdPerformanceColumnConverter[columnName];
                            ValueConverter vc = AdPerformanceExportingHelper.GetValueConverter(columnName);
                            if (vc != null)
                            {
                                for (int j = 0; j < result.Rows.Count; j++)
                                {
                                    result.Rows[j][i] = vc.Convert(result.Rows[j][i]) ?? DBNull.Value;
                                }
                            }
                        }
                    }
                }
            }
            return result ?? base.GetExportDataTable();
        }

        /// <summary>
        /// Maps each localized caption to a field name for the daily performance columns, in this
        /// order: date, account, campaign, ad group, then ad_name for ads or keyword_name for
        /// keywords. A new dictionary replaces the old one only for Keyword or Ad exports; for
        /// other types DailyPerfColumns is left as it was. Add throws if two resource strings
        /// resolve to the same caption.
        /// </summary>
        protected override void BuildDailyPerfColumns()
        {
            if ( exportParameter != null )
            {
                if (exportParameter.ExportObjectType == SEMObjectType.Keyword || exportParameter.ExportObjectType == SEMObjectType.Ad)
                {
                    DailyPerfColumns = new Dictionary<string, string>();
                    DailyPerfColumns.Add(SR.GetString("ImportExport_PerformanceDate_Title"), "date");
                    DailyPerfColumns.Add(SR.GetString("AccountColumn_Name"), "account_name");
                    DailyPerfColumns.Add(SR.GetString("CampaignGrid_NameCaption"), "campaign_name");
                    DailyPerfColumns.Add(SR.GetString("AdGroupGrid_AdGroupNameCaption"), "adgroup_name");
                    if ( exportParameter.ExportObjectType == SEMObjectType.Ad)
                    {
                        DailyPerfColumns.Add(SR.GetString("AdColumn_Title"), "ad_name");
                        return;
                    }
                    else if (exportParameter.ExportObjectType == SEMObjectType.Keyword)
                    {
                        DailyPerfColumns.Add(SR.GetString("KeywordGrid_NameCaption"), "keyword_name");
                    }
                }
            }
        }
        #endregion ExportBusiness

        #region Helper

        /// <summary>
        /// This is an iterator: nothing is fetched until the caller enumerates. Each ad group then
        /// triggers one provider call for its keywords or ads. The foreach cast throws
        /// InvalidCastException if the provider returns something other than FenvitorAdGroup.
        /// </summary>
        private IEnumerable<IEnumerable<SEMObjectBase>> BuildExportObjectsFromCampaign(FenvitorCampaign campaign)
        {
            foreach (FenvitorAdGroup adgroup in provider.GetAdGroups(campaign.AccountId, new long[] { campaign.ID }, campaign.ObjectType, null))
            {
                yield return BuildExportObjectsFromAdGroup(adgroup);
            }
        }

        /// <summary>
        /// Gets the ad group's keywords or ads, depending on ExportObjectType. The provider method
        /// is called at once, but Cast converts elements only as they are enumerated and throws
        /// InvalidCastException for an element that is not a SEMObjectBase. Any other export type
        /// yields an empty array.
        /// </summary>
        private IEnumerable<SEMObjectBase> BuildExportObjectsFromAdGroup(FenvitorAdGroup adgroup)
        {
            if ( exportParameter.ExportObjectType == SEMObjectType.Keyword )
            {
                return provider.GetKeywords(adgroup.AccountId, new long[] { adgroup.ID }, adgroup.ObjectType, null).Cast<SEMObjectBase>();
            }
            else if ( exportParameter.ExportObjectType == SEMObjectType.Ad )
            {
                return provider.GetAds(adgroup.AccountId, new long[] { adgroup.ID }, adgroup.ObjectType, null).Cast<SEMObjectBase>();
            }
            return new SEMObjectBase[0];
        }
        #endregion Helper
    }
}
