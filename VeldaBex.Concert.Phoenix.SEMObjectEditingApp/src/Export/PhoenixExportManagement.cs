/*
 * Produces the rows and tables used to export Phoenix keywords or ads, either as editable object
 * rows or as daily performance rows. GetInstance hands out an instance cached per provider, and
 * the protected overrides work from the inherited selectedExportObjects, exportParameter, provider
 * and reportProvider fields. Selections are expanded from campaigns and ad groups down to keywords
 * or ads, and each object becomes a cell array whose positions follow the cached caption lists.
 * The DataTable paths instead fetch tables from the export data provider, give each column a
 * localized caption through the static converter maps and run per-column value converters. Each
 * branch is chosen by exportParameter.ExportObjectType, and only ALKeyword and ALAd produce
 * content.
 */
using System;
using System.Collections.Generic;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SEMObjectEditing.Export;
using System.Data;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.StringManagement.Phoenix;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.ExternalData;
using VeldaBex.Concert.Static;
using System.ComponentModel.Design;
using System.Collections;
using System.Linq;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.Phoenix.Handlers;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Export
{
    /// <summary>
    /// Sealed, with private constructors, so instances come only from the two GetInstance
    /// overloads.
    /// </summary>
    public sealed class PhoenixExportManagement : ExportManagementBase
    {
        #region private static fields

        /// <summary>
        /// One lock shared by both GetInstance overloads and the lazy caption lists, so those
        /// initializations run one at a time.
        /// </summary>
        private static object syncObject = new object();
        /// <summary>
        /// Cache for the two-provider overload; it is replaced whenever either provider passed in
        /// differs by reference from the cached one's.
        /// </summary>
        private static PhoenixExportManagement instance;
        /// <summary>
        /// Cache for the single-provider overload, kept apart from instance so the two overloads
        /// never replace each other's object.
        /// </summary>
        private static PhoenixExportManagement exportObjInstance;

        /// <summary>
        /// Key: the name of the column exported in the exported excel file.
        /// Value: the displayed name of the column
        /// </summary>
        private static Dictionary<string, string> KeywordColumnConverter = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
        /// <summary>
        /// Same shape as KeywordColumnConverter but for the ad export table; lookups ignore case,
        /// so a provider column in different casing still finds its caption.
        /// </summary>
        private static Dictionary<string, string> AdColumnConverter = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
        /// <summary>
        /// Captions for the keyword performance table. StartDate gets the date caption because
        /// BuildExportDailyPerf folds the end date into that column and removes EndDate, which
        /// therefore has no entry here.
        /// </summary>
        private static Dictionary<string, string> KeywordPerformanceColumnConverter = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
        /// <summary>
        /// Ad counterpart of KeywordPerformanceColumnConverter; it differs only in carrying AdTitle
        /// where the keyword map has KeywordName.
        /// </summary>
        private static Dictionary<string, string> AdPerformanceColumnConverter = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);

        #endregion

        #region static initializer

        /// <summary>
        /// Fills the four caption maps once, when the type is first used, so captions hold whatever
        /// SR returned at that moment. Dictionary.Add throws on a repeated key, and an exception
        /// here fails the type initializer, after which every use of the class throws
        /// TypeInitializationException.
        /// </summary>
        static PhoenixExportManagement()
        {
            #region Keyword

            KeywordColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.CampaignName, SR.GetString("CampaignGrid_NameCaption"));
            KeywordColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.CampaignStatus, SR.GetString("CampaignGrid_StatusCaption"));
            KeywordColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.CampaignPause, SR.GetString("ImportExport_Keyword_CampaignPause"));
            KeywordColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.CampaignBudget, SR.GetString("ImportExport_Keyword_CampaignDailyBuget"));
            KeywordColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.CampaignShowProb, SR.GetString("ImportExport_Keyword_CampaignDisplayStyle"));

            KeywordColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.AdGroupName, SR.GetString("AdGroupGrid_AdGroupNameCaption"));
            KeywordColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.AdGroupMaxPrice, SR.GetString("ImportExport_Keyword_AdGroupDefaultMaxBid"));
            KeywordColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.AdGroupPause, SR.GetString("ImportExport_Keyword_AdGroupPause"));

            // Keyword-specific columns; any column that ExportKeywords returns must have a key in
            // this map or GetExportDataTable throws KeyNotFoundException.
            KeywordColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.KeywordName, SR.GetString("KeywordGrid_NameCaption"));
            KeywordColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.KeywordStatus, SR.GetString("KeywordGrid_StatusCaption"));
            KeywordColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.KeywordPause, SR.GetString("ImportExport_Keyword_Pause"));
            KeywordColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.KeywordQuality, SR.GetString("ImportExport_Keyword_Quality"));
            KeywordColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.KeywordMatchType, SR.GetString("ImportExport_Keyword_MatchType"));
            KeywordColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.KeywordBid, SR.GetString("ImportExport_Keyword_Bid"));
            KeywordColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.KeywordDestinationURL, SR.GetString("KeywordGrid_DestinationURLCaption"));
            KeywordColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.KeywordMobileLinkUrl, SR.GetString("KeywordGrid_MoblieLinkUrlCaption"));

            #endregion

            #region Ad
            
            AdColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.CampaignName, SR.GetString("CampaignGrid_NameCaption"));
            AdColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.CampaignStatus, SR.GetString("CampaignGrid_StatusCaption"));
            AdColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.CampaignPause, SR.GetString("ImportExport_Keyword_CampaignPause"));
            AdColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.CampaignBudget, SR.GetString("ImportExport_Keyword_CampaignDailyBuget"));
            AdColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.CampaignShowProb, SR.GetString("ImportExport_Keyword_CampaignDisplayStyle"));

            AdColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.AdGroupName, SR.GetString("AdGroupGrid_AdGroupNameCaption"));
            AdColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.AdGroupMaxPrice, SR.GetString("ImportExport_Keyword_AdGroupDefaultMaxBid"));
            AdColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.AdGroupPause, SR.GetString("ImportExport_Keyword_AdGroupPause"));

            // Ad-specific columns; tables from ExportAds are captioned only from this map,
            // independently of the AdExportColumns list.
            AdColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.AdTitle, SR.GetString("AdColumn_Title"));
            AdColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.AdDescription1, SR.GetString("AdColumn_Description1"));
            AdColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.AdDescription2, SR.GetString("AdColumn_Description2"));
            AdColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.AdPause, SR.GetString("ImportExport_Ad_Pause"));
            AdColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.AdShowURL, SR.GetString("AdColumn_ShowUrl"));
            AdColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.AdLinkURL, SR.GetString("AdColumn_LinkUrl"));
            AdColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.AdMobileLinkUrl, SR.GetString("AdColumn_MLinkUrl"));
            AdColumnConverter.Add(PhoenixManagementObjects.ExportObjectColumns.AdMobileShowUrl, SR.GetString("AdColumn_MShowUrl"));

            #endregion

            #region Keyword Performance

            // The performance maps hold only the date, name and metric columns; no status, pause
            // or bid keys exist here.
            KeywordPerformanceColumnConverter.Add(ExportObjectColumns.StartDate, SR.GetString("ImportExport_PerformanceDate_Title"));
            KeywordPerformanceColumnConverter.Add(ExportObjectColumns.CampaignName, SR.GetString("CampaignGrid_NameCaption"));
            KeywordPerformanceColumnConverter.Add(ExportObjectColumns.AdGroupName, SR.GetString("AdGroupGrid_AdGroupNameCaption"));
            KeywordPerformanceColumnConverter.Add(ExportObjectColumns.KeywordName, SR.GetString("KeywordGrid_NameCaption"));
            KeywordPerformanceColumnConverter.Add(ExportObjectColumns.TotalCost, SR.GetString("PerformanceColumn_TotalCost"));
            KeywordPerformanceColumnConverter.Add(ExportObjectColumns.CPC, SR.GetString("PerformanceColumn_CPC"));
            KeywordPerformanceColumnConverter.Add(ExportObjectColumns.Clicks, SR.GetString("PerformanceColumn_Clicks"));
            KeywordPerformanceColumnConverter.Add(ExportObjectColumns.Impressions, SR.GetString("PerformanceColumn_Impressions"));
            KeywordPerformanceColumnConverter.Add(ExportObjectColumns.CTR, SR.GetString("PerformanceColumn_CTR"));

            #endregion

            #region Ad Performance

            AdPerformanceColumnConverter.Add(ExportObjectColumns.StartDate, SR.GetString("ImportExport_PerformanceDate_Title"));
            AdPerformanceColumnConverter.Add(ExportObjectColumns.CampaignName, SR.GetString("CampaignGrid_NameCaption"));
            AdPerformanceColumnConverter.Add(ExportObjectColumns.AdGroupName, SR.GetString("AdGroupGrid_AdGroupNameCaption"));
            AdPerformanceColumnConverter.Add(ExportObjectColumns.AdTitle, SR.GetString("AdColumn_Title"));
            AdPerformanceColumnConverter.Add(ExportObjectColumns.TotalCost, SR.GetString("PerformanceColumn_TotalCost"));
            AdPerformanceColumnConverter.Add(ExportObjectColumns.CPC, SR.GetString("PerformanceColumn_CPC"));
            AdPerformanceColumnConverter.Add(ExportObjectColumns.Clicks, SR.GetString("PerformanceColumn_Clicks"));
            AdPerformanceColumnConverter.Add(ExportObjectColumns.Impressions, SR.GetString("PerformanceColumn_Impressions"));
            AdPerformanceColumnConverter.Add(ExportObjectColumns.CTR, SR.GetString("PerformanceColumn_CTR"));

            #endregion
        }

        #endregion
        #region private fields

        /// <summary>
        /// Lazily built caption lists for the object-row export; each stays null until its property
        /// is first read.
        /// </summary>
        private List<string> adExportColumns;
        private List<string> keywordExportColumns;

        #endregion

        #region private contructors

        /// <summary>
        /// Used by the single-provider GetInstance; only the object provider is handed to the base
        /// constructor.
        /// </summary>
        private PhoenixExportManagement(ISEMObjectsProvider provider)
            : base(provider)
        {
        }

        /// <summary>
        /// Used by the two-provider GetInstance, which supplies the reportProvider that the
        /// performance chunk queries read.
        /// </summary>
        private PhoenixExportManagement(ISEMObjectsProvider objProvider, IReportsProvider reportProvider)
            : base(objProvider, reportProvider)
        {
        }

        #endregion
        #region private properties

        /// <summary>
        /// Resolved from PhoenixObjectHandlerService.Instance on every access rather than held in a
        /// field.
        /// </summary>
        private IExportDataProvider ExportProvider
        {
            get
            {
                return PhoenixObjectHandlerService.Instance.ExportDataProvider;
            }
        }

        /// <summary>
        /// Header list for ad rows built by GetArrayFromExportObject: its order fixes the cell
        /// indexes 0 to 13 written there (5 campaign, 3 ad group, 6 ad cells), and its Count sizes
        /// each row array. Double-checked locking builds it once per instance; the list object
        /// itself is returned, so any caller that changes it changes later exports too.
        /// </summary>
        private List<string> AdExportColumns
        {
            get
            {
                if (adExportColumns == null)
                {
                    lock (syncObject)
                    {
                        if (adExportColumns == null)
                        {
                            adExportColumns = new List<string>(new string[] 
                                                          {
                                                              SR.GetString("CampaignGrid_NameCaption"),
                                                              SR.GetString("CampaignGrid_StatusCaption"),
                                                              SR.GetString("ImportExport_Keyword_CampaignPause"),
                                                              SR.GetString("ImportExport_Keyword_CampaignDailyBuget"),
                                                              SR.GetString("ImportExport_Keyword_CampaignDisplayStyle"),

                                                              SR.GetString("AdGroupGrid_AdGroupNameCaption"),
                                                              SR.GetString("ImportExport_Keyword_AdGroupDefaultMaxBid"),
                                                              SR.GetString("ImportExport_Keyword_AdGroupPause"),

                                                              SR.GetString("AdColumn_Title"),
                                                              SR.GetString("AdColumn_Description1"),
                                                              SR.GetString("AdColumn_Description2"),
                                                              SR.GetString("ImportExport_Ad_Pause"),

                                                              SR.GetString("AdColumn_ShowUrl"),
                                                              SR.GetString("AdColumn_LinkUrl")
                                                          });
                        }
                    }
                }
                return adExportColumns;
            }
        }

        /// <summary>
        /// Keyword counterpart of AdExportColumns with 15 entries; the last seven line up with row
        /// cells 8 to 14 for text, status, pause, quality, match type, bid and link URL.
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
                            keywordExportColumns = new List<string>(new string[]
                                                              {
                                                                  SR.GetString("CampaignGrid_NameCaption"),
                                                                  SR.GetString("CampaignGrid_StatusCaption"),
                                                                  SR.GetString("ImportExport_Keyword_CampaignPause"),
                                                                  SR.GetString("ImportExport_Keyword_CampaignDailyBuget"),
                                                                  SR.GetString("ImportExport_Keyword_CampaignDisplayStyle"),

                                                                  SR.GetString("AdGroupGrid_AdGroupNameCaption"),
                                                                  SR.GetString("ImportExport_Keyword_AdGroupDefaultMaxBid"),
                                                                  SR.GetString("ImportExport_Keyword_AdGroupPause"),

                                                                  SR.GetString("KeywordGrid_NameCaption"),
                                                                  SR.GetString("KeywordGrid_StatusCaption"),
                                                                  SR.GetString("ImportExport_Keyword_Pause"),
                                                                  SR.GetString("ImportExport_Keyword_Quality"),
                                                                  SR.GetString("ImportExport_Keyword_MatchType"),
                                                                  SR.GetString("ImportExport_Keyword_Bid"),
                                                                  SR.GetString("KeywordGrid_DestinationURLCaption")
                                                              });
                        }
                    }
                }
                return keywordExportColumns;
            }
        }

        #endregion
        #region public static methods

        /// <summary>
        /// Returns the shared single-provider instance, building a new one when none exists or the
        /// given provider is a different object; callers passing the same provider get the same
        /// object back.
        /// </summary>
        public static PhoenixExportManagement GetInstance(ISEMObjectsProvider provider)
        {
            lock (syncObject)
            {
                if (exportObjInstance == null || exportObjInstance.provider != provider)
                {
                    exportObjInstance = new PhoenixExportManagement(provider);
                }
            }
            return exportObjInstance;
        }

        /// <summary>
        /// Same caching rule, but both providers must match by reference; a change to either one
        /// discards the cached instance for a new one.
        /// </summary>
        public static PhoenixExportManagement GetInstance(ISEMObjectsProvider provider, IReportsProvider reportProvider)
        {
            lock (syncObject)
            {
                if (instance == null || instance.provider != provider || instance.reportProvider != reportProvider)
                {
                    instance = new PhoenixExportManagement(provider, reportProvider);
                }
            }
            return instance;
        }
        #endregion

        #region protected methods

        
        /// <summary>
        /// Turns the selection into the flat list of keywords or ads to export. Campaigns expand to
        /// every ad group fetched from the provider and then to each group's children, ad groups
        /// expand to their children, and a keyword or ad is kept only when its type matches the
        /// export type; anything else is dropped. Nothing removes duplicates, so selecting a
        /// campaign and one of its ad groups lists that group's children twice. A null selection or
        /// parameter gives an empty list.
        /// </summary>
        protected override List<SEMObjectBase> BuildExportObjects()
        {
            List<SEMObjectBase> ret = new List<SEMObjectBase>();
            if (selectedExportObjects != null && exportParameter != null)
            {
                foreach (SEMObjectBase o in selectedExportObjects)
                {
                    // Accounts are checked first and skipped outright, so selecting an account
                    // alone yields an empty list.
                    if(o is PhoenixAccount)
                    {
                        continue;
                    }
                    if (o is PhoenixCampaign)
                    {
                        // Each inner sequence is one ad group's children; AddRange pulls them in
                        // as the lazy campaign enumeration advances, with one provider call per
                        // group.
                        foreach (var groups in BuildExportObjectsFromCampaign((PhoenixCampaign)o))
                        {
                            ret.AddRange(groups);
                        }
                        continue;
                    }
                    if (o is PhoenixAdGroup)
                    {
                        ret.AddRange(BuildExportObjectsFromAdGroup((PhoenixAdGroup)o));
                        continue;
                    }
                    // Both sides are cast to int, so the match is on the numeric value of the two
                    // enums.
                    if (o is PhoenixOrderItem && (int)exportParameter.ExportObjectType == (int)SEMObjectType.ALKeyword)
                    {
                        ret.Add(o);
                        continue;
                    }
                    if (o is PhoenixAd && (int)exportParameter.ExportObjectType == (int)SEMObjectType.ALAd)
                    {
                        ret.Add(o);
                        continue;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Chooses the header list matching the export type; for any other type, or with no
        /// parameter, it returns null.
        /// </summary>
        protected override List<string> CreateExportColumns()
        {
            List<string> ret = null;
            if (exportParameter != null)
            {
                if ((int)exportParameter.ExportObjectType == (int)SEMObjectType.ALKeyword)
                {
                    ret = KeywordExportColumns;
                }
                else if ((int)exportParameter.ExportObjectType == (int)SEMObjectType.ALAd)
                {
                    ret = AdExportColumns;
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds one cell array for an ad or keyword, in the order of AdExportColumns or
        /// KeywordExportColumns. Cells 0 to 4 describe the campaign above the object's ad group, 5
        /// to 7 the ad group, and 8 onward the object itself. exportParameter must be set, and obj
        /// must be a PhoenixAd for ALAd or a PhoenixOrderItem for ALKeyword, or the cast throws
        /// InvalidCastException; any other export type returns null.
        /// </summary>
        protected override object[] GetArrayFromExportObject(SEMObjectBase obj)
        {
            // When the parent is not a PhoenixAdGroup both parents stay null, and cells 0 to 7 are
            // filled with empty strings instead.
            PhoenixAdGroup parentGroup = obj.Parent as PhoenixAdGroup;
            PhoenixCampaign parentCampaign = parentGroup == null ? null : parentGroup.ParentCampaign;
            object[] row = null;
            if ((int)exportParameter.ExportObjectType == (int)SEMObjectType.ALAd
                || (int)exportParameter.ExportObjectType == (int)SEMObjectType.ALKeyword)
            {
                if ((int)exportParameter.ExportObjectType == (int)SEMObjectType.ALAd)
                {
                    row = new object[AdExportColumns.Count];
                }
                else if ((int)exportParameter.ExportObjectType == (int)SEMObjectType.ALKeyword)
                {
                    row = new object[KeywordExportColumns.Count];
                }
                if (parentCampaign != null)
                {
                    row[0] = parentCampaign.Name ?? string.Empty;
                    // A status conversion that throws becomes an empty cell rather than aborting
                    // the whole export; the same pattern guards ShowProb, keyword status and match
                    // type.
                    try
                    {
                        row[1] = parentCampaign.Status.GetCampaignStatus();
                    }
                    catch
                    {
                        row[1] = string.Empty;
                    }
                    row[2] = parentCampaign.Pause.GetPause();
                    // A missing or non-positive budget is shown as the localized unlimited text;
                    // otherwise 0.## keeps at most two decimals, so 150 gives "150" and 37.456
                    // gives "37.46".
                    if (parentCampaign.Budget == null || parentCampaign.Budget.Value <= 0)
                    {
                        row[3] = SR.GetString("Unlimited");
                    }
                    else
                    {
                        row[3] = string.Format("{0:0.##}", parentCampaign.Budget.Value);
                    }
                    try
                    {
                        row[4] = parentCampaign.ShowProb.GetShowProp();
                    }
                    catch
                    {
                        row[4] = string.Empty;
                    }
                }
                else
                {
                    row[0] = string.Empty;
                    row[1] = string.Empty;
                    row[2] = string.Empty;
                    row[3] = string.Empty;
                    row[4] = string.Empty;
                }
                if (parentGroup != null)
                {
                    row[5] = parentGroup.Name ?? string.Empty;
                    // A missing max price is written as "0", unlike the keyword bid in cell 13,
                    // which becomes an empty string when absent.
                    row[6] = parentGroup.MaxPrice.HasValue ? string.Format("{0:0.##}", parentGroup.MaxPrice.Value) : "0";
                    row[7] = parentGroup.Pause.GetPause();
                }
                else
                {
                    row[5] = string.Empty;
                    row[6] = string.Empty;
                    row[7] = string.Empty;
                }
            }
            // Ad cells 8 to 13: title, two descriptions, pause text, PC display URL and PC link
            // URL; null strings become empty.
            if ((int)exportParameter.ExportObjectType == (int)SEMObjectType.ALAd)
            {
                var ad = (PhoenixAd)obj;
                row[8] = ad.Title ?? string.Empty;
                row[9] = ad.Description1 ?? string.Empty;
                row[10] = ad.Description2 ?? string.Empty;
                row[11] = ad.Pause.GetPause();
                row[12] = ad.PcShowUrl ?? string.Empty;
                row[13] = ad.PcLinkUrl ?? string.Empty;
                return row;
            }
            // Keyword cells 8 to 14 follow KeywordExportColumns: text, status, pause, quality,
            // match type, bid and link URL.
            if ((int)exportParameter.ExportObjectType == (int)SEMObjectType.ALKeyword)
            {
                var keyword = (PhoenixOrderItem)obj;
                row[8] = keyword.Text ?? string.Empty;
                try
                {
                    row[9] = keyword.Status.GetKeywordStatus();
                }
                catch
                {
                    row[9] = string.Empty;
                }
                row[10] = keyword.Pause.GetPause();
                row[11] = keyword.QualityScoreExtension.ToString();
                try
                {
                    row[12] = keyword.MatchType.GetMatchType();
                }
                catch
                {
                    row[12] = string.Empty;
                }
                // The bid uses the same 0.## format, so 1.5 prints as "1.5" and 2 as "2".
                row[13] = keyword.Price.HasValue ? String.Format("{0:0.##}", keyword.Price.Value) : "";
                row[14] = keyword.PcLinkUrl ?? string.Empty;
                return row;
            }
            return null;
        }

        /// <summary>
        /// Builds the export table from the export data provider instead of per-object rows. All
        /// selected IDs go out in one call with the account and object type of the first item, so
        /// the selection is expected to share both. Each returned column's Caption is replaced from
        /// the matching converter map, then a per-column value converter, when the helper supplies
        /// one, rewrites every cell, with null results stored as DBNull.Value. With no selection,
        /// an empty one, or another export type, it defers to the base implementation.
        /// </summary>
        protected override System.Data.DataTable GetExportDataTable()
        {
            var items = selectedExportObjects;
            var dateType = this.ExportDetailType;
            SEMObjectBase firstItem;
            DataTable dataTable = null;
            if (items != null)
            {
                if((firstItem = items.FirstOrDefault()) != null)
                {
                    // Select is deferred, so the ID sequence is evaluated by the provider call
                    // that consumes it.
                    var ids = items.Select(p => p.ID);
                    if ((int)exportParameter.ExportObjectType == (int)SEMObjectType.ALKeyword)
                    {
                        dataTable = ExportProvider.ExportKeywords(firstItem.AccountId, ids, firstItem.ObjectType, this);

                        for (int i = 0; i < dataTable.Columns.Count; i++)
                        {
                            var columnName = dataTable.Columns[i].ColumnName;
                            // The map indexer throws KeyNotFoundException when the provider
                            // returns a column with no caption entry; names are matched
                            // case-insensitively.
                            dataTable.Columns[columnName].Caption = KeywordColumnConverter[columnName];

                            // A null converter leaves that column's provider values untouched.
                            var converter = KeywordExportingHelper.GetValueConverter(columnName);
                            if (converter != null)
                            {
                                for (int j = 0; j < dataTable.Rows.Count; j++)
                                {
                                    dataTable.Rows[j][i] = converter.Convert(dataTable.Rows[j][i]) ?? DBNull.Value;
                                }
                            }
                        }
                    }
                    else if ((int)exportParameter.ExportObjectType == (int)SEMObjectType.ALAd)
                    {
                        dataTable = ExportProvider.ExportAds(firstItem.AccountId, ids, firstItem.ObjectType, this);

                        for (int i = 0; i < dataTable.Columns.Count; i++)
                        {
                            var columnName = dataTable.Columns[i].ColumnName;
                            dataTable.Columns[columnName].Caption = AdColumnConverter[columnName];

                            var converter = AdExportingHelper.GetValueConverter(columnName);
                            if (converter != null)
                            {
                                for (int j = 0; j < dataTable.Rows.Count; j++)
                                {
                                    dataTable.Rows[j][i] = converter.Convert(dataTable.Rows[j][i]) ?? DBNull.Value;
                                }
                            }
                        }
                    }
                }
            }

            return dataTable ?? base.GetExportDataTable();
        }

        /// <summary>
        /// Reports the IDs and type of the current selection. The IDs come from a deferred Select
        /// over selectedExportObjects, so they reflect the selection at the time they are
        /// enumerated, and the type is the first object's. An empty selection gives no IDs and the
        /// enum's default value, and a null selection makes Any throw ArgumentNullException.
        /// </summary>
        private void GetExportingObjectParameters(out IEnumerable<long> ids, out SEMObjectType objType)
        {
            if (selectedExportObjects.Any())
            {
                ids = selectedExportObjects.Select(p => p.ID);
                objType = selectedExportObjects.First().ObjectType;
            }
            else
            {
                ids = new long[] {  };
                objType = default(SEMObjectType);
            }
        }

        /// <summary>
        /// Builds the daily performance table for keyword or ad selections over the parameter's
        /// performance date range, again in one provider call keyed by the first item's account and
        /// type. Each row's start and end dates are merged into the StartDate column, EndDate is
        /// dropped, and then captions and value converters are applied as in GetExportDataTable.
        /// When nothing is built it returns the result of base.GetExportDataTable().
        /// </summary>
        protected override DataTable BuildExportDailyPerf()
        {
            var items = selectedExportObjects;
            var dateType = this.ExportDetailType;

            SEMObjectBase firstItem;
            DataTable dataTable = null;
            if (items != null)
            {
                if ((firstItem = items.FirstOrDefault()) != null)
                {
                    var ids = items.Select(p => p.ID);
                    if ((int)exportParameter.ExportObjectType == (int)SEMObjectType.ALKeyword)
                    {
                        dataTable = ExportProvider.ExportPerfKeywords(firstItem.AccountId, ids, firstItem.ObjectType, this,
                            exportParameter.PerformanceStartDateTime, exportParameter.PerformanceEndDateTime);

                        // Drops the provider's first column before any lookup; every remaining
                        // column except EndDate needs an entry in
                        // KeywordPerformanceColumnConverter.
                        dataTable.Columns.RemoveAt(0);
                        for (int i=0;i<dataTable.Rows.Count;i++)
                        {
                            var row=dataTable.Rows[i];
                            // Dates are parsed from each cell's string form with DateTime.Parse,
                            // which uses the current culture and throws FormatException on text it
                            // cannot read.
                            var startDate=DateTime.Parse(row[ExportObjectColumns.StartDate].ToString());
                            var endDate=DateTime.Parse(row[ExportObjectColumns.EndDate].ToString());
                            string dateString;
                            // Only the calendar day matters: a row spanning two days prints as
                            // "start ~ end" in short date form, while a row whose start and end
                            // fall on the same day, at any times, prints one date.
                            if (startDate.Date != endDate.Date)
                            {
                                dateString = string.Format("{0} ~ {1}", startDate.ToShortDateString(), endDate.ToShortDateString());
                            }
                            else
                            {
                                dateString = startDate.ToShortDateString();
                            }
                            row[ExportObjectColumns.StartDate] = dateString;
                        }
                        // EndDate is removed only after the loop because every row still reads it
                        // inside the loop.
                        dataTable.Columns.Remove(ExportObjectColumns.EndDate);

                        for (int i = 0; i < dataTable.Columns.Count; i++)
                        {
                            var columnName = dataTable.Columns[i].ColumnName;
                            dataTable.Columns[columnName].Caption = KeywordPerformanceColumnConverter[columnName];

                            var converter = KeywordPerformanceExportingHelper.GetValueConverter(columnName);
                            if (converter != null)
                            {
                                for (int j = 0; j < dataTable.Rows.Count; j++)
                                {
                                    dataTable.Rows[j][i] = converter.Convert(dataTable.Rows[j][i]) ?? DBNull.Value;
                                }
                            }
                        }
                    }
                    else if ((int)exportParameter.ExportObjectType == (int)SEMObjectType.ALAd)
                    {
                        dataTable = ExportProvider.ExportPerfAds(firstItem.AccountId, ids, firstItem.ObjectType, this,
                            exportParameter.PerformanceStartDateTime, exportParameter.PerformanceEndDateTime);
                        
                        // Same reshaping as the keyword branch: drop the first column, fold
                        // EndDate into StartDate, then remove EndDate before captions are looked
                        // up in AdPerformanceColumnConverter.
                        dataTable.Columns.RemoveAt(0);
                        for (int i = 0; i < dataTable.Rows.Count; i++)
                        {
                            var row = dataTable.Rows[i];
                            var startDate = DateTime.Parse(row[ExportObjectColumns.StartDate].ToString());
                            var endDate = DateTime.Parse(row[ExportObjectColumns.EndDate].ToString());
                            string dateString;
                            if (startDate.Date != endDate.Date)
                            {
                                dateString = string.Format("{0} ~ {1}", startDate.ToShortDateString(), endDate.ToShortDateString());
                            }
                            else
                            {
                                dateString = startDate.ToShortDateString();
                            }
                            row[ExportObjectColumns.StartDate] = dateString;
                        }
                        dataTable.Columns.Remove(ExportObjectColumns.EndDate);


                        for (int i = 0; i < dataTable.Columns.Count; i++)
                        {
                            var columnName = dataTable.Columns[i].ColumnName;
                            // Throws KeyNotFoundException for any remaining column that the ad
                            // performance map lacks.
                            dataTable.Columns[columnName].Caption = AdPerformanceColumnConverter[columnName];

                            var converter = AdPerformanceExportingHelper.GetValueConverter(columnName);
                            if (converter != null)
                            {
                                for (int j = 0; j < dataTable.Rows.Count; j++)
                                {
                                    dataTable.Rows[j][i] = converter.Convert(dataTable.Rows[j][i]) ?? DBNull.Value;
                                }
                            }
                        }
                    }
                }
            }

            return dataTable ?? base.GetExportDataTable();
        }

        /// <summary>
        /// Defines the daily performance layout as localized header to source field name, added in
        /// the order date, account, campaign, ad group, ad or keyword name, total cost, CPC,
        /// clicks, impressions and CTR. That order matches the ten cells
        /// BuildObjectPerformanceTable writes. For other export types DailyPerfColumns is left as
        /// it was, and Dictionary.Add throws if two headers resolve to the same text.
        /// </summary>
        protected override void BuildDailyPerfColumns()
        {
            if (exportParameter != null)
            {
                if ((int)exportParameter.ExportObjectType == (int)SEMObjectType.ALKeyword
                    || (int)exportParameter.ExportObjectType == (int)SEMObjectType.ALAd)
                {
                    DailyPerfColumns = new Dictionary<string, string>();
                    DailyPerfColumns.Add(SR.GetString("ImportExport_PerformanceDate_Title"), "date");
                    DailyPerfColumns.Add(SR.GetString("AccountColumn_Name"), "account_name");
                    DailyPerfColumns.Add(SR.GetString("CampaignGrid_NameCaption"), "campaign_name");
                    DailyPerfColumns.Add(SR.GetString("AdGroupGrid_AdGroupNameCaption"), "adgroup_name");
                    if ((int)exportParameter.ExportObjectType == (int)SEMObjectType.ALAd)
                    {
                        DailyPerfColumns.Add(SR.GetString("AdColumn_Title"), "ad_name");
                    }
                    else if ((int)exportParameter.ExportObjectType == (int)SEMObjectType.ALKeyword)
                    {
                        DailyPerfColumns.Add(SR.GetString("KeywordGrid_NameCaption"), "keyword_name");
                    }
                    DailyPerfColumns.Add(SR.GetString("PerformanceColumn_TotalCost"), "totalcost");
                    DailyPerfColumns.Add(SR.GetString("PerformanceColumn_CPC"), "cpc");
                    DailyPerfColumns.Add(SR.GetString("PerformanceColumn_Clicks"), "clicks");
                    DailyPerfColumns.Add(SR.GetString("PerformanceColumn_Impressions"), "impressions");
                    DailyPerfColumns.Add(SR.GetString("PerformanceColumn_CTR"), "ctr");
                }
            }
        }
        #endregion

        #region private methods

        /// <summary>
        /// Fetches every ad group of the campaign in one provider call and yields each group's
        /// children as a separate sequence. Being an iterator, it fetches nothing until the caller
        /// enumerates it.
        /// </summary>
        private IEnumerable<IEnumerable<SEMObjectBase>> BuildExportObjectsFromCampaign(PhoenixCampaign campaign)
        {
            var adGroups = provider.GetAdGroups(campaign.AccountId, new long[] { campaign.ID }, campaign.ObjectType, null);
            foreach (var adgroup in adGroups.Cast<PhoenixAdGroup>())
            {
                yield return BuildExportObjectsFromAdGroup(adgroup);
            }
        }

        /// <summary>
        /// Returns the group's keywords or ads from a single-ID provider query, cast to
        /// SEMObjectBase; other export types give an empty array, so BuildExportObjects adds
        /// nothing for them.
        /// </summary>
        private IEnumerable<SEMObjectBase> BuildExportObjectsFromAdGroup(PhoenixAdGroup adgroup)
        {
            if ((int)exportParameter.ExportObjectType == (int)SEMObjectType.ALKeyword)
            {
                return provider.GetKeywords(adgroup.AccountId, new long[] {adgroup.ID}, adgroup.ObjectType, null).Cast<SEMObjectBase>();
            }
            if ((int)exportParameter.ExportObjectType == (int)SEMObjectType.ALAd)
            {
                return provider.GetAds(adgroup.AccountId, new long[] { adgroup.ID }, adgroup.ObjectType, null).Cast<SEMObjectBase>();
            }
            return new SEMObjectBase[] {};
        }

        /// <summary>
        /// Appends one string row per reader record, with ten cells matching BuildDailyPerfColumns.
        /// lookupObject maps the record's id to the chunk's leaf object; an id it does not know
        /// leaves the campaign, ad group and name cells empty while the metrics are still written.
        /// </summary>
        private void BuildObjectPerformanceTable(DataTable table, VeldaBex.Hosting.Services.PersistenceService.AFSCommandResultReader reader, Func<long, SEMObjectBase> lookupObject)
        {
            while (reader.Read())
            {
                // The cast unboxes, so the id field must hold a boxed long; any other numeric type
                // throws InvalidCastException.
                var leafObj = lookupObject((long)reader["id"]);
                // Parent is cast directly, so a found leaf whose parent is not a PhoenixAdGroup
                // throws InvalidCastException.
                var adGroup = leafObj != null ? (PhoenixAdGroup)leafObj.Parent : null;
                var campaign = adGroup != null ? adGroup.ParentCampaign : null;

                string[] value = new string[10];
                // In a custom format '/' is the culture's date separator, so the text follows the
                // current culture's separator rather than a fixed slash.
                value[0] = Convert.ToDateTime(reader["date"]).ToString("yyyy/MM/dd");
                // The account cell always comes from the globally current account, not from the
                // leaf object.
                value[1] = GlobalCachedObject.Instance.CurrentAccount.Name;
                value[2] = campaign != null ? campaign.Name : string.Empty;
                value[3] = adGroup != null ? adGroup.Name : string.Empty;
                value[4] = string.Empty;
                if (leafObj != null && (int)exportParameter.ExportObjectType == (int)SEMObjectType.ALAd)
                {
                    value[4] = ((PhoenixAd)leafObj).Title;
                }
                else if (leafObj != null && (int)exportParameter.ExportObjectType == (int)SEMObjectType.ALKeyword)
                {
                    value[4] = ((PhoenixOrderItem)leafObj).Text;
                }
                float totalCost;
                // Unparseable cost text falls back to 0, so the row still appears with zero cost.
                if(!float.TryParse((reader["totalcost"]).ToString(), out totalCost))
                {
                    totalCost = 0f;
                }
                value[5] = string.Format("{0:0.##}", totalCost);
                // The CPC column is total cost divided by clicks, or 0 when there are no clicks.
                long cpcClicks;
                // A failed parse leaves cpcClicks at 0, which selects the zero-CPC branch; for
                // example, a cost of 10 over 3 clicks gives "3.33".
                long.TryParse((reader["clicks"]).ToString(), out cpcClicks);
                value[6] = string.Format("{0:0.##}", cpcClicks > 0 ? totalCost / cpcClicks : 0f);
                value[7] = (reader["clicks"]).ToString();
                int impressions;
                // Impressions that do not parse as int are written as 0.
                if(!int.TryParse((reader["impressions"]).ToString(), out impressions))
                {
                    impressions = 0;
                }
                value[8] = impressions.ToString();
                // CTR unboxes clicks and impressions as long directly, so both fields must hold
                // boxed longs. The *1.0 makes it floating division, so 3 clicks over 200
                // impressions gives 0.015, shown with P2 as 1.50 % with culture-dependent symbol
                // placement, and zero impressions yield NaN or infinity rather than an exception.
                value[9] = string.Format("{0:P2}", (((long)reader["clicks"]) * 1.0 / ((long)reader["impressions"])));
                // The string array is passed as the params object[] of Rows.Add, filling the
                // table's first ten columns in order.
                table.Rows.Add(value);
            }
        }

        /// <summary>
        /// Splits the leaf objects into chunks and sends each to BuildObjectPerformanceTableChunk
        /// with the chunk's id lookup and the distinct ParentID values of the leaves' parents.
        /// </summary>
        private void BuildObjectPerformanceTable(DataTable table, IEnumerable<SEMObjectBase> leafObjects)
        {
            // More than 20,000 objects use chunks of 10,000, otherwise 1,000: for 25,000 objects
            // that is 10,000, 10,000 and a final 5,000; for 1,500 it is 1,000 and 500. Count()
            // enumerates leafObjects once before the loop enumerates it again.
            var chunkSize = leafObjects.Count() > 20000 ? 10000 : 1000;//to balance index size and chunk size
            var chunk = 0;
            var lookupLeafObjects = new Dictionary<long, SEMObjectBase>(chunkSize);
            var campaignIds = new List<long>(chunkSize);

            foreach (var leafObj in leafObjects)
            {
                // Add throws ArgumentException if two objects with the same ID fall in one chunk.
                lookupLeafObjects.Add(leafObj.ID, leafObj);
                // Contains on a list is a linear scan, keeping each parent ID once per chunk; a
                // leaf with a null Parent throws NullReferenceException here.
                if (!campaignIds.Contains(leafObj.Parent.ParentID))
                {
                    campaignIds.Add(leafObj.Parent.ParentID);
                }
                if (++chunk == chunkSize)
                {
                    BuildObjectPerformanceTableChunk(table, campaignIds, lookupLeafObjects);
                    chunk = 0;
                    // The collections are cleared only after the chunk call returns, since that
                    // call reads them and passes them to the report query.
                    lookupLeafObjects.Clear();
                    campaignIds.Clear();
                }
            }
            // Sends the final partial chunk; when the count divides evenly the last full chunk
            // already went out and this is skipped.
            if (lookupLeafObjects.Count > 0)
            {
                BuildObjectPerformanceTableChunk(table, campaignIds, lookupLeafObjects);
            }
        }

        /// <summary>
        /// Runs one report query for the chunk, filtered by the given parent IDs and leaf IDs over
        /// the parameter's performance range for the current global account, and appends its rows
        /// through the reader-based overload. The reader lives in a using block, so it is disposed
        /// once the rows are read; export types other than ALAd and ALKeyword query nothing.
        /// </summary>
        private void BuildObjectPerformanceTableChunk(DataTable table, IEnumerable<long> campaignIds, Dictionary<long, SEMObjectBase> lookupLeafObjects)
        {
            VeldaBex.Hosting.Services.PersistenceService.AFSCommandResultReader reader;
            if ((int)exportParameter.ExportObjectType == (int)SEMObjectType.ALAd)
            {
                using (reader = reportProvider.GetBasicAdReport(GlobalCachedObject.Instance.CurrentAccount.AccountId,
                    exportParameter.PerformanceStartDateTime, exportParameter.PerformanceEndDateTime, VeldaBex.Hosting.DateRange.DateTimeGranularity.Millisecond,
                    VeldaBex.Hosting.DateRange.DateRangeInfoType.BasicReport, TrackingProviderType.Phoenix, null, campaignIds, null,
                    lookupLeafObjects.Keys, null))
                {

                    SEMObjectBase foundObject;
                    // The lambda resolves report ids against this chunk only, returning null for
                    // ids outside it.
                    BuildObjectPerformanceTable(table, reader,
                        id => lookupLeafObjects.TryGetValue(id, out foundObject) ? foundObject : null);
                }
            }
            else if ((int)exportParameter.ExportObjectType == (int)SEMObjectType.ALKeyword)
            {
                // Keyword branch: the same arguments as the ad query, sent to
                // GetBasicKeywordReport.
                using (reader = reportProvider.GetBasicKeywordReport(GlobalCachedObject.Instance.CurrentAccount.AccountId,
                    exportParameter.PerformanceStartDateTime, exportParameter.PerformanceEndDateTime, VeldaBex.Hosting.DateRange.DateTimeGranularity.Millisecond,
                    VeldaBex.Hosting.DateRange.DateRangeInfoType.BasicReport, TrackingProviderType.Phoenix, null, campaignIds, null,
                    lookupLeafObjects.Keys, null))
                {

                    SEMObjectBase foundObject;
                    BuildObjectPerformanceTable(table, reader,
                        id => lookupLeafObjects.TryGetValue(id, out foundObject) ? foundObject : null);
                }
            }
        }

        #endregion
    }
}
