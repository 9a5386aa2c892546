/*
 * Imports a batch of Phoenix keywords or ads into the account's local SQLite store, and reports
 * the local status of an object's descendants. ImportObjects groups the batch by campaign name and
 * then by ad-group name. Inside one transaction it finds each campaign and ad group by name,
 * splits their items into rows to update or insert, and routes them through the Import helpers. It
 * creates missing campaigns and ad groups when permissions allow. Each helper writes through the
 * shared command, passes each object to BandingSerivce and records it in the ImportObjectsResult
 * lists, and creating campaigns or ad groups evicts the matching children cache entry.
 * GetDescendantStatusAndCount builds one union query over status views and folds its rows into
 * per-type status flags and counts.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.Cache;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    public sealed partial class SEMObjectsProvider : AppBase, ISEMObjectsProvider
    {
        /// <summary>
        /// Problems found per campaign or ad group are collected in the result's ErrorList instead
        /// of being thrown, and only a null batch throws here. For ad groups that already exist,
        /// items are written only when detailType casts to PhoenixKeyword or PhoenixCreative.
        /// </summary>
        public ImportObjectsResult ImportObjects(long accountId, int detailType, IEnumerable<ImportExtendObject> oneBatch, bool negative)
        {
            if (oneBatch == null)
                throw new ArgumentNullException("oneBatch");
            // The permission lookups run once per call, so this one snapshot governs every
            // campaign in the batch.
            var availableCampaignIds = SecurityService.Default.GetAccountCampaignIds(SEMAccountType.Phoenix, accountId);
            bool isFullControl = SecurityService.Default.IsFullControl(SEMAccountType.Phoenix, accountId);
            bool isAllowNewCampaign = SecurityService.Default.AllowNewCampaign(SEMAccountType.Phoenix, accountId);
            var type = (SEMObjectDetailType)detailType;

            var result = new ImportObjectsResult();
            var dbConnectionString = ConnectionStringsCache.Get_Phoenix(accountId);
            // This is a two-level map from campaign name to ad-group name to items. Its keys use
            // the default case-sensitive string comparer, while the SQL lookups below use collate
            // nocase. So "Shoes" and "shoes" form two groups that both resolve to the same
            // campaign row.
            Dictionary<string, IDictionary<string, IList<SEMObjectBase>>> itemsToCheck
                = new Dictionary<string, IDictionary<string, IList<SEMObjectBase>>>();
            IDictionary<string, IList<SEMObjectBase>> adGroups;
            IList<SEMObjectBase> items;
            foreach (var item in oneBatch)
            {
                var campaign = item.CampaignName;
                var adGroup = item.AdGroupName;
                var obj = item.BaseObject;
                if (itemsToCheck.TryGetValue(campaign, out adGroups))
                {
                    if (adGroups.TryGetValue(adGroup, out items))
                    {
                        // Duplicates within one ad group, as judged by SEMObjectComparer.Default,
                        // are dropped, so each object is looked up and written once. The first
                        // object of a new group needs no check.
                        if (!items.Contains(obj, SEMObjectComparer.Default))
                        {
                            items.Add(obj);
                        }
                    }
                    else
                    {
                        items = new List<SEMObjectBase> { obj };
                        adGroups.Add(adGroup, items);
                    }
                }
                else
                {
                    adGroups = new Dictionary<string, IList<SEMObjectBase>>();
                    adGroups.Add(adGroup, new List<SEMObjectBase> { obj });
                    itemsToCheck.Add(campaign, adGroups);
                }
            }

            // All reads and writes for the batch share one connection, one command and one
            // transaction, run inside DoProcedureCall.
            using (var connObject = SQLiteConnectionManager.GetConnection(dbConnectionString))
            {
                connObject.DoProcedureCall(() =>
                {
                    using (var command = connObject.CreateCommand())
                    {
                        using (var transaction = connObject.BeginTransaction())
                        {
                            command.Transaction = transaction;
                            // The code below only assigns values to parameters looked up by name
                            // (@Campaign, @CampaignId, @AdGroup, @AdGroupId, @Keyword, @Title and
                            // the ad fields). This call must therefore register them before the
                            // loop starts.
                            PrepareCommand_Import(command);
                            foreach (var coursor in itemsToCheck.Keys)
                            {


                                // Names match ignoring case, and rows whose status is 1 are
                                // skipped. ExecuteScalar yields null when nothing matches, which
                                // sends the campaign to the creation branch or to the permission
                                // error below.
                                command.CommandText = "select id from tblPhoenixCampaign where Name=@Campaign collate nocase and status!=1;";
                                command.Parameters["@Campaign"].Value = coursor;
                                //检查是否存在推广计划，如果存在，检查是否存在推广组，逐步插入关键词和创意。
                                var campaignObj = command.ExecuteScalar();
                                if (campaignObj != null)
                                {
                                    var campaignGuid = Convert.ToInt64(campaignObj);
                                    // Without full control, the found campaign id must be among
                                    // the account's allowed ids. Otherwise one error per ad group
                                    // is recorded, carrying that group's item list, and the whole
                                    // campaign is skipped.
                                    if (!isFullControl && availableCampaignIds.Contains(campaignGuid) == false)
                                    {
                                        foreach (var adGroupName in itemsToCheck[coursor].Keys)
                                        {
                                            result.ErrorList.Add(new SEMObjectBusinessException(itemsToCheck[coursor][adGroupName], "没有此推广计划的操作权限!", new Exception()));
                                        }
                                        continue;
                                    }
                                    // This collects the ad groups of this campaign that were not
                                    // found in the database, so they can be created together once
                                    // the loop ends.
                                    var dictNewAdGroupIds = new Dictionary<string, IList<SEMObjectBase>>();
                                    foreach (var courosr in itemsToCheck[coursor].Keys)
                                    {
                                        command.CommandText = "select id from tblPhoenixAdGroup where parentid=@CampaignId and Name=@AdGroup collate nocase and Status!=1";
                                        command.Parameters["@CampaignId"].Value = campaignGuid;
                                        command.Parameters["@AdGroup"].Value = courosr;
                                        var obj = command.ExecuteScalar();
                                        if (obj != null)
                                        {
                                            var adGroupGuid = Convert.ToInt64(obj);
                                            // @AdGroupId is set once here and reused by the
                                            // keyword or ad lookup for every item of this group.
                                            command.Parameters["@AdGroupId"].Value = adGroupGuid;
                                            if (type == SEMObjectDetailType.PhoenixKeyword)
                                            {
                                                // A keyword exists only if its text matches exactly
                                                // within this ad group and campaign.
                                                command.CommandText = "select id,LocalStatus from tblPhoenixKeyword where parentId=@AdGroupId and campaignId=@CampaignId and Keyword=@Keyword;";
                                                List<SEMOrderItemBase> needInsertList = new List<SEMOrderItemBase>();
                                                List<SEMOrderItemBase> needbUpdateList = new List<SEMOrderItemBase>();
                                                var orderItems = itemsToCheck[coursor][courosr];
                                                foreach (SEMObjectBase item in orderItems)
                                                {
                                                    PhoenixOrderItem orderItem = item as PhoenixOrderItem;
                                                    // AccountId is stamped on each item before it is
                                                    // written.
                                                    orderItem.AccountId = accountId;
                                                    command.Parameters["@Keyword"].Value = item.Name;
                                                    // existID stays 0 when no row matches, which marks
                                                    // the keyword as new. If several rows match, the
                                                    // last one read wins.
                                                    long existID = 0;
                                                    int isExist = 0;
                                                    using (IDataReader orderItemReader = command.ExecuteReader())
                                                    {
                                                        while (orderItemReader.Read())
                                                        {
                                                            existID = orderItemReader.GetInt64(0);
                                                            isExist = orderItemReader.GetInt32(1);
                                                        }
                                                    }
                                                    if (existID != 0)
                                                    {
                                                        // The stored row's status decides the imported
                                                        // item's LocalStatus. A Normal row leaves the
                                                        // incoming status untouched, a NotAuthorized row
                                                        // keeps NotAuthorized, and any other value becomes
                                                        // 留待提交. Example: stored LocalStatus NotAuthorized
                                                        // means the item is updated under existID and stays
                                                        // NotAuthorized.
                                                        if (isExist != (int)SEMObjectStatus.Normal)
                                                        {
                                                            if (isExist == (int)SEMObjectStatus.NotAuthorized)
                                                            {
                                                                orderItem.LocalStatus = SEMObjectStatus.NotAuthorized;
                                                            }
                                                            else
                                                            {
                                                                orderItem.LocalStatus = SEMObjectStatus.留待提交;
                                                            }
                                                        }
                                                        // The stored id is copied onto the item so that the
                                                        // update targets that existing row.
                                                        orderItem.ID = existID;
                                                        needbUpdateList.Add(orderItem);
                                                    }
                                                    else
                                                    {
                                                        needInsertList.Add(orderItem);
                                                    }
                                                }

                                                //更新关键词
                                                ImportUpdatedKeywords(result, campaignGuid, adGroupGuid, needbUpdateList, command);

                                                //新增关键词
                                                ImportNewKeywords(result, campaignGuid, adGroupGuid, needInsertList, command);

                                            }
                                            //adGroube has ads
                                            else if (type == SEMObjectDetailType.PhoenixCreative)
                                            {
                                                // An ad counts as existing only when title, both
                                                // descriptions and all four URLs match within this
                                                // group and campaign. The two link URLs are compared
                                                // with nocase.
                                                command.CommandText = "select id,localstatus from tblPhoenixAd where parentId=@AdGroupId and campaignId=@CampaignId and Title=@Title"
                                                                + " and Description1=@Description1"
                                                                + " and Description2=@Description2"
                                                                + " and LinkUrl=@LinkUrl collate nocase and ShowUrl=@ShowUrl and MobileLinkUrl=@MobileLinkUrl collate nocase and MobileShowUrl=@MobileShowUrl;";

                                                var needCreateAds = new List<SEMAdBase>();
                                                var needUpdateAds = new List<SEMAdBase>();
                                                var ads = itemsToCheck[coursor][courosr];
                                                // The foreach casts each grouped item to PhoenixAd,
                                                // so groups must hold PhoenixAd objects when type is
                                                // PhoenixCreative.
                                                foreach (PhoenixAd ad in ads)
                                                {
                                                    ad.AccountId = accountId;
                                                    command.Parameters["@Title"].Value = ad.Title;
                                                    command.Parameters["@Description1"].Value = ad.Description1;
                                                    command.Parameters["@Description2"].Value = ad.Description2;
                                                    // The item's PcLinkUrl and PcShowUrl fill the
                                                    // LinkUrl and ShowUrl columns.
                                                    command.Parameters["@LinkUrl"].Value = ad.PcLinkUrl;
                                                    command.Parameters["@ShowUrl"].Value = ad.PcShowUrl;
                                                    command.Parameters["@MobileLinkUrl"].Value = ad.MobileLinkUrl;
                                                    command.Parameters["@MobileShowUrl"].Value = ad.MobileShowUrl;

                                                    // existID stays 0 when no stored ad matches, which
                                                    // marks the ad as new. If several rows match, the
                                                    // last one read is used.
                                                    long existID = 0;
                                                    int isExist = 0;
                                                    using (IDataReader adReader = command.ExecuteReader())
                                                    {
                                                        while (adReader.Read())
                                                        {
                                                            existID = adReader.GetInt64(0);
                                                            isExist = adReader.GetInt32(1);
                                                        }
                                                    }
                                                    // The same status rules as for keywords apply:
                                                    // NotAuthorized is kept, any other non-Normal stored
                                                    // status becomes 留待提交, and Normal leaves the
                                                    // incoming status as it is.
                                                    if (existID != 0)
                                                    {
                                                        //如果存在，并且状态不等于Normal，那么将状态改为已修改。
                                                        if (isExist != (int)SEMObjectStatus.Normal)
                                                        {
                                                            if (isExist == (int)SEMObjectStatus.NotAuthorized)
                                                            {
                                                                ad.LocalStatus = SEMObjectStatus.NotAuthorized;
                                                            }
                                                            else
                                                            {
                                                                ad.LocalStatus = SEMObjectStatus.留待提交;
                                                            }
                                                        }
                                                        ad.ID = existID;
                                                        needUpdateAds.Add(ad);
                                                    }
                                                    else
                                                    {
                                                        needCreateAds.Add(ad);
                                                    }
                                                }

                                                //更新创意
                                                ImportUpdatedAds(result, campaignGuid, adGroupGuid, needUpdateAds, command);

                                                //新增创意
                                                ImportNewAds(result, campaignGuid, adGroupGuid, needCreateAds, command);
                                            }
                                        }
                                        //adGroup not exist
                                        else
                                        {
                                            // Names are already unique per campaign in
                                            // itemsToCheck, so each missing group is added once,
                                            // together with its full item list.
                                            if (dictNewAdGroupIds.TryGetValue(courosr, out items) == false)
                                            {
                                                dictNewAdGroupIds.Add(courosr, itemsToCheck[coursor][courosr]);
                                            }
                                        }
                                    }
                                    // This runs even when every group existed, because
                                    // ImportNewAdGroups returns at once for an empty map.
                                    ImportNewAdGroups(result, accountId, campaignGuid, dictNewAdGroupIds, type, command);
                                }
                                else if (isAllowNewCampaign)
                                {
                                    // When no campaign matches and creation is allowed, the
                                    // campaign is created and all of its groups go to
                                    // ImportNewAdGroups. Per-item lookups are skipped, since a new
                                    // campaign has no stored children.
                                    var newCampaignId = ImportNewCampaigns(result, accountId, coursor, command);
                                    ImportNewAdGroups(result, accountId, newCampaignId, itemsToCheck[coursor], type, command);
                                }
                                else
                                {
                                    // When no campaign matches and the user may not create one,
                                    // one error is recorded per ad group, and none of that
                                    // campaign's items are written.
                                    foreach (var adGroup in itemsToCheck[coursor].Keys)
                                    {
                                        result.ErrorList.Add(new SEMObjectBusinessException(itemsToCheck[coursor][adGroup], "此用户没有创建推广计划的操作权限!", new Exception()));
                                    }
                                }
                            }
                            // The commit happens once, after every campaign has been handled, so
                            // the writes of the whole batch land together.
                            transaction.Commit();
                        }
                    }
                });
            }
            // Depending on what happened, the result holds new campaigns, new ad groups, new
            // items, updated items and per-group errors.
            return result;
        }

        /// <summary>
        /// Inserts the keywords under the given campaign and ad group via DoCreateKeywords. It then
        /// passes each keyword to BandingSerivce and appends all of them to NewList. Null or empty
        /// input does nothing.
        /// </summary>
        private void ImportNewKeywords(ImportObjectsResult result, long campaignId, long adGroupId, IEnumerable<SEMOrderItemBase> phoenixKeywords, IDbCommandProxy command)
        {
            if (phoenixKeywords != null && phoenixKeywords.Any())
            {
                List<long> ids = new List<long>();
                DoCreateKeywords(campaignId, adGroupId, phoenixKeywords, ids, command);

                //bandding
                foreach (SEMOrderItemBase phoenixKeyword in phoenixKeywords)
                {
                    BandingSerivce(phoenixKeyword);
                }
                result.NewList.AddRange(phoenixKeywords.Cast<SEMObjectBase>());
            }
        }

        /// <summary>
        /// Each keyword here already carries the stored id from the lookup. DoUpdateKeywords writes
        /// them with the flags shown, then each one goes to BandingSerivce and all are added to
        /// UpdateList. Null or empty input does nothing.
        /// </summary>
        private void ImportUpdatedKeywords(ImportObjectsResult result, long campaignId, long adGroupId, IEnumerable<SEMOrderItemBase> phoenixKeywords, IDbCommandProxy command)
        {
            if (phoenixKeywords != null && phoenixKeywords.Any())
            {
                DoUpdateKeywords(phoenixKeywords, false, false, command, true);
                //bandding
                foreach (SEMOrderItemBase phoenixKeyword in phoenixKeywords)
                {
                    BandingSerivce(phoenixKeyword);
                }
                result.UpdateList.AddRange(phoenixKeywords.Cast<SEMObjectBase>());
            }
        }

        /// <summary>
        /// Each ad here already carries the stored id from the lookup. DoUpdateAds writes them,
        /// then each one goes to BandingSerivce and all are added to UpdateList. Null or empty
        /// input does nothing.
        /// </summary>
        private void ImportUpdatedAds(ImportObjectsResult result, long campaignId, long adGroupId, IEnumerable<SEMAdBase> phoenixAds, IDbCommandProxy command)
        {
            if (phoenixAds != null && phoenixAds.Any())
            {
                DoUpdateAds(phoenixAds, false, false, command);

                //bandding
                foreach (SEMAdBase ad in phoenixAds)
                {
                    BandingSerivce(ad);
                }
                result.UpdateList.AddRange(phoenixAds.Cast<SEMObjectBase>());
            }
        }

        /// <summary>
        /// Inserts the ads under the given campaign and ad group via DoCreateAds. It then passes
        /// each ad to BandingSerivce and appends all of them to NewList. Null or empty input does
        /// nothing.
        /// </summary>
        private void ImportNewAds(ImportObjectsResult result, long campaignId, long adGroupId, IEnumerable<SEMAdBase> phoenixAds, IDbCommandProxy command)
        {
            if (phoenixAds != null && phoenixAds.Any())
            {
                List<long> ids = new List<long>();
                DoCreateAds(campaignId, adGroupId, phoenixAds, ids, command);

                //bandding
                foreach (SEMAdBase ad in phoenixAds)
                {
                    BandingSerivce(ad);
                }
                result.NewList.AddRange(phoenixAds.Cast<SEMObjectBase>());
            }
        }

        /// <summary>
        /// Creates one ad group per map key under campaignId. It then imports each created group's
        /// items as new keywords or ads, chosen by type. Null or empty input does nothing,
        /// including the cache eviction.
        /// </summary>
        private void ImportNewAdGroups(ImportObjectsResult result, long accountId, long campaignId, IDictionary<string, IList<SEMObjectBase>> adGroups, SEMObjectDetailType type, IDbCommandProxy command)
        {
            if (adGroups != null && adGroups.Any())
            {
                Dictionary<long, string> ids = new Dictionary<long, string>();
                List<SEMAdGroupBase> adGroupList = new List<SEMAdGroupBase>();
                foreach (var adGroupName in adGroups.Keys)
                {
                    // Every new group starts unpaused, with no max price or exclude words, and
                    // with Status 31.
                    PhoenixAdGroup adGroup = new PhoenixAdGroup
                    {
                        Name = adGroupName,
                        ParentID = campaignId,
                        AccountId = accountId,
                        MaxPrice = null,
                        Status = 31,
                        Pause = false,
                        ExcludeWord = null
                    };

                    BandingSerivce(adGroup);
                    adGroupList.Add(adGroup);
                }
                // DoCreateAdGroups fills ids, mapping each created id to its group name. Only
                // groups present in ids get their items imported below.
                DoCreateAdGroups(accountId, campaignId, adGroupList, ids, command);
                result.NewAdGroups.AddRange(adGroupList.Cast<SEMObjectBase>());

                // Items go straight to the insert helpers because a freshly created group has no
                // stored rows to update. Example: group "A" created with id 42 imports
                // adGroups["A"] under adGroupId 42.
                if (ids.Any())
                {
                    foreach (var kvp in ids)
                    {
                        long aid = kvp.Key;
                        string adgroupName = kvp.Value;
                        if (adGroups[adgroupName] != null && adGroups[adgroupName].Any())
                        {
                            // Any other type creates the ad groups only and writes no child items.
                            if (type == SEMObjectDetailType.PhoenixKeyword)
                            {
                                ImportNewKeywords(result, campaignId, aid, adGroups[adgroupName].Cast<SEMOrderItemBase>(), command);
                            }
                            else if (type == SEMObjectDetailType.PhoenixCreative)
                            {
                                ImportNewAds(result, campaignId, aid, adGroups[adgroupName].Cast<SEMAdBase>(), command);
                            }
                        }
                    }
                }
                //清除缓存
                var cacheKey = CacheHelper.GetPhoenixChildrenCacheKey(SEMObjectDetailType.PhoenixCampaign, campaignId);
                // The campaign's cached children entry is evicted so that later reads do not
                // return the list from before these groups existed.
                CacheService.Instance.Remove(cacheKey);
            }
        }

        /// <summary>
        /// Creates a single campaign named campaignName: unpaused, with no budget, targeting,
        /// schedule or exclusions, PriceRatio and ShowProb of 1, and Status 21. It records the
        /// campaign in NewCampaigns and evicts the account's children cache. It returns the first
        /// id DoCreateCampaigns adds to the list, or -1 if it adds none.
        /// </summary>
        private long ImportNewCampaigns(ImportObjectsResult result, long accountId, string campaignName, IDbCommandProxy command)
        {
            var campaigns = new List<long>();
            PhoenixCampaign campaign = new PhoenixCampaign
            {
                Name = campaignName,
                AccountId = accountId,
                Pause = false,
                Status = 21,
                Budget = null,
                ExcludeIp = null,
                ExcludeWord = null,
                RegionTarget = null,
                Schedule = null,
                PriceRatio = 1,
                ShowProb = 1
            };

            BandingSerivce(campaign);
            DoCreateCampaigns(accountId, new SEMCampaignBase[] { campaign }, campaigns, command);
            result.NewCampaigns.Add(campaign);
            //清除缓存
            var cacheKey = CacheHelper.GetPhoenixChildrenCacheKey(SEMObjectDetailType.PhoenixAccount, accountId);
            CacheService.Instance.Remove(cacheKey);
            return campaigns.Any() ? campaigns[0] : -1;
        }

        #region 与系统状态检测有关的
        /// <summary>
        /// Returns, for each descendant type of an object, a set of status flags and a count read
        /// from status views. At account level without full control and with no allowed campaigns,
        /// it returns early with four entries (campaign, ad group, keyword, creative), each with
        /// count 0 and Status None.
        /// </summary>
        public IEnumerable<ObjectDescendantStatusAndCount> GetDescendantStatusAndCount(long accountId, SEMObjectDetailType objectDetailType, long objectId)
        {
            var list = new List<ObjectDescendantStatusAndCount>();
            var availableCampaignIds = SecurityService.Default.GetAccountCampaignIds(SEMAccountType.Phoenix, accountId);
            bool isFullControl = SecurityService.Default.IsFullControl(SEMAccountType.Phoenix, accountId);
            if (objectDetailType == SEMObjectDetailType.PhoenixAccount
                && !isFullControl && availableCampaignIds.Count() <= 0)
            {
                list.Add(new ObjectDescendantStatusAndCount() { ObjectDetailType = SEMObjectDetailType.PhoenixCampaign, Count = 0, Status = DescendantStatus.None });
                list.Add(new ObjectDescendantStatusAndCount() { ObjectDetailType = SEMObjectDetailType.PhoenixAdGroup, Count = 0, Status = DescendantStatus.None });
                list.Add(new ObjectDescendantStatusAndCount() { ObjectDetailType = SEMObjectDetailType.PhoenixKeyword, Count = 0, Status = DescendantStatus.None });
                list.Add(new ObjectDescendantStatusAndCount() { ObjectDetailType = SEMObjectDetailType.PhoenixCreative, Count = 0, Status = DescendantStatus.None });
                return list;
            }
            var dbConnectionString = ConnectionStringsCache.Get_Phoenix(accountId);
            // The object's own view is appended to the descendant views. Example: PhoenixAccount
            // adds "vwStatusPhoenixAccount", the name checked for below.
            var viewList = ProviderHelper.GetStatusViews(objectDetailType).Concat(new[] { "vwStatus" + objectDetailType });
            StringBuilder statement = new StringBuilder("select distinct * from (");
            foreach (var view in viewList)
            {
                string campaignFilter = string.Empty;
                // At account level without full control, descendant views are limited to the
                // allowed campaign ids. The account's own view stays unfiltered.
                if (objectDetailType == SEMObjectDetailType.PhoenixAccount
                    && !isFullControl && view != "vwStatusPhoenixAccount")
                {
                    campaignFilter = " and PhoenixCampaignId IN (" + availableCampaignIds.Concat() + ")";
                }
                // Each view yields four count rows, tagged 0 to 3 in the fourth column: 0 counts
                // LocalState at or above Done, 1 counts Staging, 2 counts LocalStatus above 0, and
                // 3 counts all rows. Each row carries the view name first as its key, and column
                // names are built from the type, e.g. PhoenixAccountid.
                statement
                    //完成状态
                    .Append("select '").Append(view).Append("', count(1), ").Append(objectDetailType).Append("id, 0 from ").Append(view).Append(" where ")
                    .Append(objectDetailType).Append("id=").Append(objectId).Append(campaignFilter).Append(" and LocalState>=").Append((int)CompleteState.Done)
                    //UnPublishedState
                    .Append(" union all select '").Append(view).Append("', count(1), ").Append(objectDetailType).Append("id, 1 from ").Append(view).Append(" where ")
                    .Append(objectDetailType).Append("id=").Append(objectId).Append(campaignFilter).Append(" and LocalState=").Append((int)CompleteState.Staging)
                    //LocalStatus
                    .Append(" union all select '").Append(view).Append("', count(1), ").Append(objectDetailType).Append("id, 2 from ").Append(view).Append(" where ")
                    .Append(objectDetailType).Append("id=").Append(objectId).Append(campaignFilter).Append(" and LocalStatus>0")
                    //count
                    .Append(" union all ").Append("select '").Append(view).Append("', count(").Append(objectDetailType).Append("Id), ").Append(objectDetailType).Append("id, 3 from ")
                    .Append(view).Append(" where ").Append(objectDetailType).Append("id=").Append(objectId).Append(campaignFilter).Append(" union all ");
            }
            statement.Append(");");
            // Every view's block ends with " union all ", so the trailing one before the closing
            // bracket is removed. Example: "... union all );" becomes "...);".
            string sql = statement.ToString().Replace(" union all );", ");");
            statement = null;
            Dictionary<string, ObjectDescendantStatusAndCount> items = new Dictionary<string, ObjectDescendantStatusAndCount>();
            using (var connObject = SQLiteConnectionManager.GetConnection(dbConnectionString))
            {
                connObject.DoProcedureCall(() =>
                {
                    using (var command = connObject.CreateCommand(DbOperationMode.Select))
                    {
                        command.CommandText = sql;
                        using (IDataReader reader = command.ExecuteReader())
                        {
                            // Rows are folded per view name, and only positive counts change the
                            // entry. The third column is not read.
                            while (reader.Read())
                            {
                                string key = reader.GetString(0);
                                long value = reader.GetInt64(1);
                                long st = reader.GetInt64(3);
                                ObjectDescendantStatusAndCount tempValue;
                                if (items.TryGetValue(key, out tempValue) == false)
                                {
                                    tempValue = new ObjectDescendantStatusAndCount();
                                    items.Add(key, tempValue);
                                }
                                if (value > 0)
                                {
                                    // Tag 0 adds the UnDone flag, tag 2 adds LocalStatus, and tag
                                    // 3 stores the total count. Tag 1 assigns UnPublished
                                    // outright, replacing any flags set by rows read before it.
                                    if (st == 0)
                                    {
                                        tempValue.Status |= DescendantStatus.UnDone;
                                    }
                                    else if (st == 1)
                                    {
                                        tempValue.Status = DescendantStatus.UnPublished;
                                    }
                                    else if (st == 2)
                                    {
                                        tempValue.Status |= DescendantStatus.LocalStatus;
                                    }
                                    else if (st == 3)
                                    {
                                        tempValue.Count = value;
                                    }
                                }
                            }
                        }
                    }
                });
                // A view that returned rows but only zero counts still gets an entry, with default
                // status and count 0.
                foreach (var kvp in items)
                {
                    // "vwStatus" is eight characters long, so Substring(8) leaves the type name,
                    // parsed ignoring case. A remainder that names no SEMObjectDetailType member
                    // makes Enum.Parse throw.
                    var t = (SEMObjectDetailType)Enum.Parse(typeof(SEMObjectDetailType), kvp.Key.Substring(8), true);// vwStatusPhoenixAd, substring Phoenixad
                    kvp.Value.ObjectDetailType = t;
                    list.Add(kvp.Value);
                }
                return list;
            }
        }
        #endregion
    }
}
