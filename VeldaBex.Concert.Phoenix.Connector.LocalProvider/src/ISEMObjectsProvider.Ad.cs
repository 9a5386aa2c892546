/*
 * Writes new ads into the account's local SQLite database and reads them back as ad objects.
 * CreateAds opens the account's connection and runs DoCreateAds inside one transaction.
 * DoCreateAds gives each ad an id, writes that id back onto the ad object and collects it into the
 * returned list. GetAds first narrows the requested id filter to the campaigns the current user
 * may manage. It then passes the adjusted filter and the permitted campaign ids to DoGetAds, which
 * builds the query against the extended ad view and maps each row through LoadFromDataReader.
 * LastUpdateTime is stored as Unix seconds and turned back into datetime text when read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SQLiteManager;
using System.Data;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.Cache;
using VeldaBex.Concert.Security;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    public sealed partial class SEMObjectsProvider
    {

        private static void DoCreateAds(long campaignId, long adGroupId, IEnumerable<SEMAdBase> ads, IList<long> result, IDbCommandProxy command)
        {
            // ads is enumerated here and again in the loop, so it must yield the same items both
            // times. The count sets the size of the block of ids requested from GetId.
            var itemCount = ads.Count();
            var firstId = GetId(itemCount, command);
            // In SQLite, REPLACE INTO first deletes any row that conflicts on a unique key and
            // then inserts, so a clashing row is overwritten rather than raising an error.
            // strftime('%s', ..., 'localtime') stores the time as Unix seconds, which DoGetAds
            // reverses with datetime(..., 'unixepoch').
            command.CommandText = string.Format("replace into tblPhoenixAd({0}) values(@LocalStatus,@LocalState,strftime('%s',@LastUpdateTime,'localtime'),@Id,@ParentId,@CampaignId,@Status,@Pause,@Title,@Description1,@Description2,@LinkUrl,@ShowUrl,@MobileLinkUrl,@MobileShowUrl)", " LocalStatus,LocalState,LastUpdateTime,Id,ParentId,CampaignId,Status,Pause,Title,Description1,Description2,LinkUrl,ShowUrl,MobileLinkUrl,MobileShowUrl ");
            var i = 0;
            // The loop looks up every parameter by name, so this call has to come after
            // CommandText is set and before the loop starts.
            PrepareCommand_Ads(command);

            foreach (var item in ads)
            {
                i++;
                // Worked example: if GetId returned 5, the first ad gets 1 - 1 - 5 = -5 and the
                // second gets -6. Each item in one call therefore gets a distinct id.
                var id = 1 - i - firstId;
                // Each item must be a PhoenixAd, because otherwise the as-cast gives null and the
                // next line throws. The new id and the parent ad group are written back onto the
                // caller's own object.
                var ad = item as PhoenixAd;
                ad.ID = id;
                ad.ParentID = adGroupId;
                command.Parameters["@LocalStatus"].Value = (int)ad.LocalStatus;
                command.Parameters["@LocalState"].Value = (int)ad.LocalState;
                command.Parameters["@LastUpdateTime"].Value = ad.LastUpdateTime;
                command.Parameters["@Id"].Value = id;
                command.Parameters["@ParentId"].Value = adGroupId;
                command.Parameters["@CampaignId"].Value = campaignId;
                command.Parameters["@Status"].Value = ad.Status;
                command.Parameters["@Pause"].Value = ad.Pause;
                command.Parameters["@Title"].Value = ad.Title;
                // Only the two descriptions pass through XmlEncodingUtility.GetDBString. The title
                // and URLs are stored as given.
                command.Parameters["@Description1"].Value = XmlEncodingUtility.GetDBString(ad.Description1);
                command.Parameters["@Description2"].Value = XmlEncodingUtility.GetDBString(ad.Description2);
                command.Parameters["@LinkUrl"].Value = ad.PcLinkUrl;
                command.Parameters["@ShowUrl"].Value = ad.PcShowUrl;
                command.Parameters["@MobileLinkUrl"].Value = ad.MobileLinkUrl;
                command.Parameters["@MobileShowUrl"].Value = ad.MobileShowUrl;
                command.ExecuteNonQuery();
                result.Add(id);
            }
        }
        /// <summary>
        /// Create a set of new ad objects for an adgroup in our local database
        /// </summary>
        /// <param name="ads">An ad object contains not null property.</param>
        /// <returns>An IENumerable collection of newly-created ad ids.</returns>
        public IEnumerable<long> CreateAds(long accountId, long campaignId, long adGroupId, IEnumerable<SEMAdBase> ads)
        {
            var result = new List<long>();
            // Empty input returns an empty list without opening a connection.
            if (!ads.Any()) return result;
            string connectionStringsInfo = ConnectionStringsCache.Get_Phoenix(accountId);
            using (var connObject = SQLiteConnectionManager.GetConnection(connectionStringsInfo))
            {
                connObject.DoProcedureCall(() =>
                {
                    using (var command = connObject.CreateCommand(DbOperationMode.DEFAULT))
                    {
                        using (var tran = connObject.BeginTransaction())
                        {
                            // All inserts share this one transaction, and Commit is reached only
                            // after every row has been written.
                            command.Transaction = tran;
                            DoCreateAds(campaignId, adGroupId, ads, result, command);
                            tran.Commit();
                        }
                    }
                });
            }

            return result;
        }

        /// <summary>
        /// Create a set of new ad objects for an adgroup in our local database
        /// </summary>
        /// <param name="ads">An ad object contains not null property.</param>
        /// <returns>An IENumerable collection of newly-created ad ids.</returns>
        public IEnumerable<long> CreateAds(long accountId, SEMAdGroupBase adGroup, IEnumerable<SEMAdBase> ads)
        {
            if (adGroup == null) throw new ArgumentNullException("adGroup");
            // The ad group's ParentID is used as the campaign id and its ID as the ad group id.
            return CreateAds(accountId, adGroup.ParentID, adGroup.ID, ads);
        }

        /// <summary>
        /// Query the collection of ad from our local database
        /// </summary>
        /// <param name="objectFilter">Filter the results based on objectFilter</param>
        /// <returns>A IEnumerable collection of ads.</returns>
        public IEnumerable<SEMAdBase> GetAds(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter, SEMObjectFilter objectFilter)
        {
            return GetAds(accountId, idFilter, objTypeFilter, objectFilter, null);
        }


        /// <summary>
        /// Query the collection of ad from our local database
        /// </summary>
        /// <param name="objectFilter">Filter the results based on objectFilter</param>
        /// <param name="performanceRange">Filter by performance range</param>
        /// <returns>A IEnumerable collection of ads.</returns>
        public IEnumerable<SEMAdBase> GetAds(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter, SEMObjectFilter objectFilter, PerformanceRange performanceRange)
        {
            IEnumerable<long> permittedCampaignIds = null;
            // Users with full control skip this block, so their filters pass through unchanged and
            // permittedCampaignIds stays null. Everyone else is confined to the campaigns selected
            // for them.
            if (!SecurityService.Default.IsFullControl(SEMAccountType.Phoenix, accountId))
            {
                // if user is limited to manage the currently selected campaigns, we need to make sure that only those campaigns or their ad groups are returned
                var selectedCampaignIds = SecurityService.Default.GetAccountCampaignIds(SEMAccountType.Phoenix, accountId);
                // With no selected campaigns nothing is visible, so an empty array is returned
                // without querying.
                if (selectedCampaignIds == null || !selectedCampaignIds.Any()) return new SEMAdBase[0];
                permittedCampaignIds = selectedCampaignIds;

                // An account-wide request becomes a request for exactly the selected campaigns.
                if (objTypeFilter == SEMObjectType.ACCOUNT)
                {
                    objTypeFilter = SEMObjectType.CAMPAIGN;
                    idFilter = selectedCampaignIds;
                }
                else if (objTypeFilter == SEMObjectType.CAMPAIGN)
                {
                    // we need to verify that origFilter is within selectedCampaignIds
                    if (idFilter != null && idFilter.Any())
                    {
                        // Example: with selected campaigns {1, 2} and a filter of {2, 3}, only {2}
                        // is left. The Where is lazy and is evaluated again each time idFilter is
                        // enumerated.
                        idFilter = idFilter.Where(id => selectedCampaignIds.Any(cid => cid == id));
                    }
                }

                // we need to verify that origFilter is not empty, becasue the origFilter could be empty after verification
                if (idFilter == null || !idFilter.Any())
                {
                    // A filter that was empty, or was emptied above, falls back to all selected
                    // campaigns. For example, {3} against selected {1, 2} becomes CAMPAIGN {1, 2}.
                    // Ad group and ad id filters are kept as given, and the permitted-campaign
                    // clause in DoGetAds still limits them.
                    objTypeFilter = SEMObjectType.CAMPAIGN;
                    idFilter = selectedCampaignIds;
                }
            }


            var connectionStringsInfo = ConnectionStringsCache.Get_Phoenix(accountId);
            IEnumerable<SEMAdBase> keywords = null;
            using (var connObject = SQLiteConnectionManager.GetConnection(connectionStringsInfo))
            {
                connObject.DoProcedureCall(() =>
                {
                    // The command is created in read-only mode, since this path only queries.
                    using (var command = connObject.CreateCommand(DbOperationMode.READONLY))
                    {
                        keywords = DoGetAds(idFilter, objTypeFilter, objectFilter, performanceRange, permittedCampaignIds, command);
                    }
                });
            }

            return keywords;
        }

        private IEnumerable<SEMAdBase> DoGetAds(IEnumerable<long> idFilter, SEMObjectType objTypeFilter, SEMObjectFilter objectFilter, PerformanceRange performanceRange, IEnumerable<long> permittedCampaignIds, IDbCommandProxy command)
        {
            var filterMain = new SqlFilter();
            filterMain.Fields = @" LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,CampaignId,Status,Pause,Title,Description1,Description2,LinkUrl,ShowUrl,PhoenixAccountId,MobileLinkUrl,MobileShowUrl ";
            if (performanceRange == null)
            {
                filterMain.TableName = @" vwBaseExtendedPhoenixAd t";
            }
            else
            {
                filterMain.TableName = @" vwBaseExtendedPhoenixAd t";
            }


            // Ids are inlined into the SQL as text. CAMPAIGN matches CampaignId, ADGROUP matches
            // ParentId (the owning ad group), and AD matches the row Id. Any other type adds no id
            // clause.
            if (idFilter != null && idFilter.Any())
            {
                string _idText = CuteHelper.Concat<long>(idFilter);
                if (objTypeFilter == SEMObjectType.CAMPAIGN) //origFilter里面是CampaignIds, 加入与Campaign的关系限制
                {
                    filterMain.Filter += string.Format(" AND CampaignId IN ({0})", _idText);
                }
                else if (objTypeFilter == SEMObjectType.ADGROUP) //origFilter里面是GroupIds， 加入与Group的关系限制
                {
                    filterMain.Filter += string.Format(" AND ParentId IN ({0})", _idText);
                }
                else if (objTypeFilter == SEMObjectType.AD)
                {
                    filterMain.Filter += string.Format(" AND Id IN ({0})", _idText);
                }
            }

            if (permittedCampaignIds != null)
            {
                var names = new List<string>();
                foreach (long campaignId in permittedCampaignIds)
                {
                    // Permitted campaigns are bound as numbered parameters. For example, {7, 9}
                    // adds " AND CampaignId IN (@PermittedCampaignId0,@PermittedCampaignId1)".
                    // This clause is added on top of any id clause, so a row has to match both.
                    var parameter = SQLiteHelper.MakeParam("@PermittedCampaignId" + names.Count);
                    parameter.Value = campaignId;
                    command.Parameters.Add(parameter);
                    names.Add(parameter.ParameterName);
                }
                filterMain.Filter += string.Format(" AND CampaignId IN ({0})", string.Join(",", names));
            }

            if (objectFilter != null && objectFilter.ObjectFilter != null && !string.IsNullOrEmpty(objectFilter.ObjectFilter.ToString()))
            {
                // The caller's filter is appended last, joined by its own ExternalLogicalOperator
                // and wrapped in parentheses.
                filterMain.Filter += " " + objectFilter.ObjectFilter.ExternalLogicalOperator + " (" + objectFilter.ObjectFilter + ")";
            }

            var toObject = new Func<IDataReader, SEMAdBase>((r) =>
            {
                return SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.PhoenixAd, r) as SEMAdBase;
            });
            // The capacity of 1000 only presizes the list, and larger results still grow it.
            var list = new List<SEMAdBase>(1000);
            // CommandText is set only after the permitted-campaign parameters have been added. The
            // reader is closed before the list is returned.
            command.CommandText = filterMain.GetQueryString();
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    list.Add(toObject(reader));
                }
            }
            return list;
        }
    }
}
