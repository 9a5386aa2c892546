/*
 * Imports batches of keywords, ads or sublink ads into the account's local SQLite store, and
 * pastes copies of existing objects under their source's parents. ImportObjects groups the batch
 * by campaign name and then ad group name, reads the permission flags once, and hands
 * DoImportObjects to SQLiteHelper.ExecuteTransaction, which supplies the command. DoImportObjects
 * looks up each campaign and ad group by name, splits every item into an update of a matching
 * stored row or a new row, and routes each group to the Import* helpers. Every step reuses that
 * one command, so PrepareCommand_Import must add the named parameters before any query sets their
 * values. All outcomes are collected in the shared ImportObjectsResult.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using VeldaBex.Concert.Cache;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.Permission;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.EvriTo;
using VeldaBex.Concert.Reporting;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Static;
using System.Web.Services.Protocols;
using LumenWorks.Framework.IO.Csv;

#endregion

namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider {
    #region 导入

    public sealed partial class SEMObjectsProvider {
        #region 粘贴

        /// <summary>
        /// Throws ArgumentNullException for both null and empty input. The loop pairs converted
        /// objects with sources by position, so ConvertTo must return its copies in the same order
        /// as the input. Each copy is created one at a time through the create method for its type,
        /// and its ID is replaced with the first ID that call returns.
        /// </summary>
        public IEnumerable<SEMObjectBase> PasteSelfObjects(long accountId, IEnumerable<SEMObjectBase> semObjects, bool deepCopy) {
            // 如果参数是空的.
            if (semObjects == null || !semObjects.Any()) {
                throw new ArgumentNullException("semObjects");
            }

            // The deepCopy flag is passed on to ConvertTo as well as deciding whether child
            // objects are created below.
            var pastedObjects = ConvertTo(semObjects, deepCopy);
            if (pastedObjects != null && pastedObjects.Any()) {
                for (var i = 0; i < pastedObjects.Count(); i++) {
                    var pasted = pastedObjects.ElementAt(i);
                    // The parent comes from the source object at the same index, so a pasted copy
                    // lands under its original's parent.
                    pasted.ParentID = semObjects.ElementAt(i).ParentID;
                    BandingSerivce(pasted);
                    // Campaigns are created under their Parent account. Other types use the
                    // accountId argument and their Parent cast to the expected container. An
                    // unsupported type throws NotSupportedException after earlier items in the
                    // loop have already been processed.
                    switch (pasted.ObjectType) {
                        case SEMObjectType.Campaign:
                            pasted.ID = CreateCampaigns(pasted.Parent as SEMAccountBase, new[] { (SEMCampaignBase)pasted }).FirstOrDefault();
                            break;
                        case SEMObjectType.AdGroup:
                            pasted.ID = CreateAdGroups(accountId, pasted.Parent as SEMCampaignBase, new[] { (SEMAdGroupBase)pasted }).FirstOrDefault();
                            break;
                        case SEMObjectType.Keyword:
                            pasted.ID = CreateKeywords(accountId, pasted.Parent as SEMAdGroupBase, new[] { (SEMOrderItemBase)pasted }).FirstOrDefault();
                            break;
                        case SEMObjectType.Ad:
                            pasted.ID = CreateAds(accountId, pasted.Parent as SEMAdGroupBase, new[] { (SEMAdBase)pasted }).FirstOrDefault();
                            break;
                        case SEMObjectType.SublinkAd:
                            pasted.ID = CreateSublinkAds(accountId, pasted.Parent as SEMAdGroupBase, new[] { (SEMAdBase)pasted }).FirstOrDefault();
                            break;
                        default:
                            throw new NotSupportedException();
                    }
                }
            }

            // 深度复制时同时创建下级对象.
            if (deepCopy) {
                // This runs only after the loop above, so every pasted object already holds its
                // new ID when CreateOneObject creates the objects beneath it.
                foreach (var pasted in pastedObjects) {
                    CreateOneObject(accountId, pasted);
                }
            }
            return pastedObjects;
        }

        #endregion

        #region 内部方法

        /// <summary>
        /// Adds every named parameter the import queries use. Later steps look parameters up by
        /// name and set only their Value, so this must run once on the command before
        /// DoImportObjects issues its first query.
        /// </summary>
        private static void PrepareCommand_Import(IDbCommandProxy command) {
            command.Parameters.Add(SQLiteHelper.MakeParam("@Campaign"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@CampaignId"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@AdGroup"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@AdGroupId"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@KeywordId"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@Keyword"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@MatchType"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@Price"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@DestUrl"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@Pause"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@AdId"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@Title"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@Description1"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@DisplayUrl"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@Sublink"));
            command.Parameters.Add(SQLiteHelper.MakeParam("@SublinkUrl"));
        }

        /// <summary>
        /// Reserves a block of count IDs and returns the first one. The block runs from the
        /// returned value up to, but not including, that value plus count. Example: if the largest
        /// stored id is 100 and count is 5, a row with id 105 is inserted and 100 is returned, so
        /// the next call starts at 105. An empty table starts at 1.
        /// </summary>
        internal static long GetId(int count, IDbCommandProxy command) {
            //取得当前表的最大ID
            //和下一次应该的Id
            command.CommandText = "select ifnull(max(id),1) as newId from tblIdManager";
            // ExecuteScalar returns the single newId column of the aggregate row.
            var objid = command.ExecuteScalar();
            var tid = Convert.ToInt64(objid);
            var newId = tid + count;
            command.CommandText = "insert into tblIdManager values(@Id,0)";
            // The parameter is added on every call, so the command must not already hold one named
            // @Id. Calling this twice on the same command adds it twice.
            command.Parameters.Add(SQLiteHelper.MakeParam("@Id"));
            command.Parameters["@Id"].Value = newId;
            command.ExecuteNonQuery();
            return tid;
        }

        /// <summary>
        /// Its parameters match the delegate SQLiteHelper.ExecuteTransaction calls, with the
        /// command last. Each campaign is resolved first. Then each of its ad groups is resolved,
        /// and only items under an existing ad group are checked one by one against stored rows.
        /// Missing ad groups and campaigns are created with all their items in one call each.
        /// </summary>
        private void DoImportObjects(long accountId, bool isFullControl, bool isAllowNewCampaign, IEnumerable<long> availableCampaignIds, SEMObjectDetailType type, IDictionary<string, IDictionary<string, IList<SEMObjectBase>>> itemsToCheck, ImportObjectsResult result, IDbCommandProxy command) {
            PrepareCommand_Import(command);
            // Keys come from ImportObjects' grouping, which compares names case-sensitively. The
            // lookup below ignores case, so "Plan" and "plan" are separate keys that can resolve
            // to the same stored campaign.
            foreach (var campaignName in itemsToCheck.Keys) {
                // 检查推广计划是否已经存在.
                command.CommandText =
                    "select id from tblFenvitorCampaign where Name=@Campaign collate nocase;";
                command.Parameters["@Campaign"].Value = campaignName; 
                var campaignRetval = command.ExecuteScalar();
                // A null scalar means no campaign has this name; that case is handled in the else
                // branch at the end.
                if (campaignRetval != null) {
                    var campaignId = Convert.ToInt64(campaignRetval);
                    // 如果用户仅能操作指定的推广计划.
                    if (!isFullControl && !availableCampaignIds.Contains(campaignId)) {
                        // 加入到推广计划无法导入的列表中.
                        foreach (var adGroupName in itemsToCheck[campaignName].Keys) {
                            // One error is added per ad group, carrying that group's whole item
                            // list, and nothing in the campaign is imported.
                            result.ErrorList.Add(new SEMObjectBusinessException(
                                itemsToCheck[campaignName][adGroupName], "没有此推广计划的操作权限!",
                                new Exception())
                                );
                        }
                        continue;
                    }
                    // Collects ad groups that are missing under this campaign, so they can all be
                    // created together after every ad group has been checked.
                    var toBeCreateAdGroups = new Dictionary<string, IList<SEMObjectBase>>();
                    foreach (var adGroupName in itemsToCheck[campaignName].Keys) {
                        // 检查推广单元是否已经存在.
                        command.CommandText =
                        "select id from tblFenvitorAdGroup where parentid=@CampaignId and Name=@AdGroup collate nocase;";
                        // The ad group lookup is scoped to this campaign, and its name comparison
                        // ignores case.
                        command.Parameters["@CampaignId"].Value = campaignId;
                        command.Parameters["@AdGroup"].Value = adGroupName;
                        var adGroupRetval = command.ExecuteScalar();
                        if (adGroupRetval != null) {
                            var adgroupId = Convert.ToInt64(adGroupRetval);
                            // Set once per ad group, because each per-item query below reads
                            // @AdGroupId.
                            command.Parameters["@AdGroupId"].Value = adgroupId;
                            if (type == SEMObjectDetailType.FenvitorKeyword) {
                                // 检查此推广单元下的关键词是否已经存在.
                                command.CommandText =
                                "select id,Status,LocalStatus from tblFenvitorKeyword where parentId=@AdGroupId and campaignId=@CampaignId and Keyword=@Keyword ;";
                                // The keyword query matches Keyword exactly, with no collate
                                // nocase, so keywords differing only in case are treated as
                                // different.
                                var toBeCreateFenvitorKeywords = new List<SEMOrderItemBase>();
                                var toBeUpdatedeyword = new List<SEMOrderItemBase>();
                                // 依次检查所有待检查关键词是否已经存在
                                var qihukeywords = itemsToCheck[campaignName][adGroupName];
                                foreach (var kyw in qihukeywords) {
                                    // The as-cast gives null when the item is not a FenvitorKeyword,
                                    // and the status assignment below would then throw. The batch
                                    // must match the requested detail type.
                                    var FenvitorKeyword = kyw as FenvitorKeyword;
                                    command.Parameters["@Keyword"].Value = kyw.Name;
                                    var kywId = 0L;
                                    var status = 0;
                                    var lstatus = 0;
                                    // The reader leaves kywId at 0 when no row matches, which
                                    // sends the item to the create list. If several rows match,
                                    // the values from the last row read are kept.
                                    var reader = command.ExecuteReader();
                                    using (reader) {
                                        while (reader.Read()) {
                                            kywId = reader.GetInt64(0);
                                            status = reader.GetInt32(1);
                                            lstatus = reader.GetInt32(2);
                                        }
                                    }
                                    // 如果此关键词已经存在.
                                    if (kywId != 0L) {
                                        // The stored Status replaces the imported one, so an
                                        // import never changes an existing keyword's status.
                                        FenvitorKeyword.Status = (FenvitorKeywordStatus?)status;
                                        // A stored local status of Added or Deleted leaves the
                                        // incoming object's LocalStatus as it is. Any other stored
                                        // value marks the object Modified.
                                        if ((byte)lstatus != (byte)SEMObjectStatus.Added && (byte)lstatus != (byte)SEMObjectStatus.Deleted) {
                                            FenvitorKeyword.LocalStatus = SEMObjectStatus.Modified;
                                        }
                                        FenvitorKeyword.ID = Convert.ToInt64(kywId);
                                        toBeUpdatedeyword.Add(FenvitorKeyword);
                                    } else {
                                        toBeCreateFenvitorKeywords.Add(FenvitorKeyword);
                                    }
                                }
                                // 更新旧的关键词.
                                ImportUpdatedKeywords(result, campaignId, adgroupId, toBeUpdatedeyword, command);
                                // 创建新的关键词.
                                ImportNewKeywords(result, campaignId, adgroupId, toBeCreateFenvitorKeywords, command);
                            }
                            else if (type == SEMObjectDetailType.FenvitorAd) {
                                // 检查此推广单元下创意是否已经存在.
                                command.CommandText =
                                    "select id,Status,LocalStatus from tblFenvitorAd where parentId=@AdGroupId and campaignId=@CampaignId and Title=@Title and Description1=@Description1 and DestUrl=@DestUrl collate nocase and DisplayUrl=@DisplayUrl;";
                                var toBeCreateAds = new List<SEMAdBase>();
                                var toBeUpdatedAds = new List<SEMAdBase>();
                                // 依次检查所有待检查创意是否已经存在
                                var ads = itemsToCheck[campaignName][adGroupName];
                                // Ads are matched on Title, Description1, DestUrl and DisplayUrl
                                // together. In SQLite the collate nocase applies only to the
                                // DestUrl comparison it follows, so the other three fields must
                                // match case exactly.
                                foreach (var ad in ads) {
                                    var FenvitorAd = ad as FenvitorAd;
                                    command.Parameters["@Title"].Value = FenvitorAd.Title;
                                    command.Parameters["@Description1"].Value = FenvitorAd.Description1;
                                    command.Parameters["@DestUrl"].Value = FenvitorAd.DestinationUrl;
                                    command.Parameters["@DisplayUrl"].Value = FenvitorAd.DisplayUrl;
                                    var adId = 0L;
                                    var status = 0;
                                    var lstatus = 0;
                                    var reader = command.ExecuteReader();
                                    using (reader) {
                                        while (reader.Read()) {
                                            adId = reader.GetInt64(0);
                                            status = reader.GetInt32(1);
                                            lstatus = reader.GetInt32(2);
                                        }
                                    }
                                    // 如果此创意已经存在.
                                    if (adId != 0L) {
                                        // Same rule as for keywords: the stored Status wins, and
                                        // LocalStatus becomes Modified unless the stored local
                                        // status is Added or Deleted.
                                        FenvitorAd.Status = (FenvitorAdStatus?)status;
                                        if ((byte)lstatus != (byte)SEMObjectStatus.Added && (byte)lstatus != (byte)SEMObjectStatus.Deleted) {
                                            FenvitorAd.LocalStatus = SEMObjectStatus.Modified;
                                        }
                                        FenvitorAd.ID = Convert.ToInt64(adId);
                                        toBeUpdatedAds.Add(FenvitorAd);
                                    }
                                    else {
                                        toBeCreateAds.Add(FenvitorAd);
                                    }
                                }
                                // 更新旧的创意.
                                ImportUpdatedAds(result, campaignId, adgroupId, toBeUpdatedAds, command);
                                // 在建立新的创意.
                                ImportNewAds(result, campaignId, adgroupId, toBeCreateAds, command);
                            }
                            else if (type == SEMObjectDetailType.FenvitorSublinkAd) {
                                // 检查此推广单元下创意是否已经存在.
                                command.CommandText =
                                    "select id,Status,LocalStatus from tblFenvitorSublinkAd where parentId=@AdGroupId and campaignId=@CampaignId and Sublink=@Sublink  ;";
                                var toBeCreateAds = new List<SEMAdBase>();
                                var toBeUpdatedAds = new List<SEMAdBase>();
                                // 依次检查所有待检查创意是否已经存在
                                var ads = itemsToCheck[campaignName][adGroupName];
                                foreach (var ad in ads) {
                                    var fenvitorAd = ad as FenvitorSublinkAd;
                                    // Sublink ads are matched only on the Sublink text, with exact
                                    // case, within this ad group and campaign.
                                    command.Parameters["@Sublink"].Value = fenvitorAd.Sublink;


                                    var adId = 0L;
                                    var status = 0;
                                    var lstatus = 0;
                                    var reader = command.ExecuteReader();
                                    using (reader) {
                                        while (reader.Read()) {
                                            adId = reader.GetInt64(0);
                                            status = reader.GetInt32(1);
                                            lstatus = reader.GetInt32(2);
                                        }
                                    }
                                    // 如果此创意已经存在.
                                    if (adId != 0L) {
                                        // Same status handling as keywords and ads, using the
                                        // sublink ad status enum.
                                        fenvitorAd.Status = (FenvitorSublinkAdStatus?) status;
                                        if ((byte)lstatus != (byte)SEMObjectStatus.Added && (byte)lstatus != (byte)SEMObjectStatus.Deleted) {
                                            fenvitorAd.LocalStatus = SEMObjectStatus.Modified;
                                        }
                                        fenvitorAd.ID = Convert.ToInt64(adId);
                                        toBeUpdatedAds.Add(fenvitorAd);
                                    }
                                    else {
                                        toBeCreateAds.Add(fenvitorAd);
                                    }
                                }
                                // 更新旧的创意.
                                ImportUpdatedSublinkAds(result, campaignId, adgroupId, toBeUpdatedAds, command);
                                // 在建立新的创意.
                                ImportNewSublinkAds(result, campaignId, adgroupId, toBeCreateAds, command);
                            }
                        }
                        else {
                            // Each missing ad group is queued once, with its full item list from
                            // the grouped batch.
                            if (!toBeCreateAdGroups.TryGetValue(adGroupName, out _)) {
                                toBeCreateAdGroups.Add(adGroupName, itemsToCheck[campaignName][adGroupName]);
                            }
                        }
                    }

                    // 在建立新的推广单元.
                    ImportNewAdGroups(result, accountId, campaignId, toBeCreateAdGroups, type, command);
                }
                else {
                    // A newly created campaign has no ad groups yet, so all of its ad groups and
                    // items go straight to creation without existence checks.
                    if (isAllowNewCampaign) {
                        var newCampaignId = ImportNewCampaigns(result, accountId, campaignName, command);
                        ImportNewAdGroups(result, accountId, newCampaignId, itemsToCheck[campaignName], type, command);
                    }
                    else {
                        foreach (var adGroupName in itemsToCheck[campaignName].Keys) {
                            // Without permission to create campaigns, each ad group under the
                            // missing campaign gets one error entry and nothing is written.
                            result.ErrorList.Add(new SEMObjectBusinessException(
                                itemsToCheck[campaignName][adGroupName], "此用户没有创建推广计划的操作权限!",
                                new Exception())
                                );
                        }
                    }
                }
            }
        }

        #endregion

        #region 外部方法

        /// <summary>
        /// The detailType integer is cast to SEMObjectDetailType and selects which item kind
        /// DoImportObjects matches and creates. The permission flags are read once here, before any
        /// database work.
        /// </summary>
        public ImportObjectsResult ImportObjects(long accountId, int detailType, IEnumerable<VeldaBex.Concert.SEMObjects.ImportExtendObject> oneBatch, bool negative) {
            // 如果参数是空的.
            if (oneBatch == null) {
                throw new ArgumentNullException("oneBatch");
            }

            // 从权限服务Service取得数据.
            var availableCampaignIds = SecurityService.Default.GetAccountCampaignIds((int)SEMAccountType.Fenvitor, accountId);
            var isFullControl = SecurityService.Default.IsFullControl((int)SEMAccountType.Fenvitor, accountId);
            var isAllowNewCampaign = SecurityService.Default.AllowNewCampaign((int)SEMAccountType.Fenvitor, accountId);
            // The cast performs no range check; an integer outside the enum values DoImportObjects
            // handles leaves existing ad groups with no items imported.
            var type = (SEMObjectDetailType)detailType;
            var result = new ImportObjectsResult();
            // 取得去的ConnectionStrings.
            var connString = ConnectionStringsCache.Get_Fenvitor(accountId);
            // 新建一个Dictionary.
            var toBeCheckObjects = new Dictionary<string, IDictionary<string, IList<SEMObjectBase>>>();
            // Builds campaign name → ad group name → item list. Example: (C1, G1, k1), (C1, G1, k1
            // again), (C1, G2, k2) becomes {C1: {G1: [k1], G2: [k2]}}. Duplicates are judged by
            // SEMObjectComparer only within the same ad group, and the first occurrence is kept.
            foreach (var import in oneBatch) {
                var campaignName = import.CampaignName;
                var adGroupName = import.AdGroupName;
                var @object = import.BaseObject;
                IDictionary<string, IList<SEMObjectBase>> adGroup_Dic;
                if (toBeCheckObjects.TryGetValue(campaignName, out adGroup_Dic)) {
                    IList<SEMObjectBase> adGroup;
                    // check的时候注意判断是否重复.
                    if (adGroup_Dic.TryGetValue(adGroupName, out adGroup)) {
                        if (!adGroup.Contains(@object, SEMObjectComparer.Default)) {
                            adGroup.Add(@object);
                        }
                    }
                    else {
                        adGroup = new List<SEMObjectBase> { @object };
                        adGroup_Dic.Add(adGroupName, adGroup);
                    }
                }
                else {
                    adGroup_Dic = new Dictionary<string, IList<SEMObjectBase>>();
                    adGroup_Dic.Add(adGroupName, new List<SEMObjectBase> { @object });
                    toBeCheckObjects.Add(campaignName, adGroup_Dic);
                }
            }

            // The transaction helper calls DoImportObjects with the command it creates, and
            // DoImportObjects fills result as it goes. The same result object is then returned to
            // the caller.
            SQLiteHelper.ExecuteTransaction(connString, DoImportObjects, accountId, isFullControl, isAllowNewCampaign, availableCampaignIds, type, toBeCheckObjects, result);
            return result;
        }

        /// <summary>
        /// Does nothing for a null or empty list. Otherwise it creates the rows, binds each
        /// keyword, and reports every keyword in the list as new.
        /// </summary>
        private void ImportNewKeywords(ImportObjectsResult result, long campaignId, long adGroupId, IEnumerable<SEMOrderItemBase> FenvitorKeywords, IDbCommandProxy command) {
            // 如果这个关键词数组不为空.
            if (FenvitorKeywords != null && FenvitorKeywords.Any()) {
                var keywordIdArray = new List<long>();
                // keywordIdArray is passed to DoCreateKeywords as an output list.
                DoCreateKeywords(campaignId, adGroupId, FenvitorKeywords, keywordIdArray, command);
                foreach (var kywd in FenvitorKeywords) {
                    BandingSerivce(kywd);
                }

                // 在此添加所有新建的关键词.
                result.NewList.AddRange(FenvitorKeywords.Cast<SEMObjectBase>());
            }
        }

        /// <summary>
        /// The keywords already carry the stored IDs and statuses set in DoImportObjects. Every
        /// keyword in the list is reported in UpdateList after DoUpdateKeywords runs.
        /// </summary>
        private void ImportUpdatedKeywords(ImportObjectsResult result, long campaignId, long adGroupId, IEnumerable<SEMOrderItemBase> FenvitorKeywords, IDbCommandProxy command) {
            // 如果这个关键词数组不为空.
            if (FenvitorKeywords != null && FenvitorKeywords.Any()) {
                DoUpdateKeywords(FenvitorKeywords, false, false, command);
                foreach (var kywd in FenvitorKeywords) {
                    BandingSerivce(kywd);
                }

                // 在此添加所有修改的关键词.
                result.UpdateList.AddRange(FenvitorKeywords.Cast<SEMObjectBase>());
            }
        }

        /// <summary>
        /// Follows the keyword update pattern: ads already carry their stored IDs from the matching
        /// step, and all of them are reported as updated.
        /// </summary>
        private void ImportUpdatedAds(ImportObjectsResult result, long campaignId, long adGroupId, IEnumerable<SEMAdBase> FenvitorAds, IDbCommandProxy command) {
            // 如果这个创意数组不为空.
            if (FenvitorAds != null && FenvitorAds.Any()) {
                DoUpdateAds(FenvitorAds, false, false, command);
              

                foreach (var ad in FenvitorAds) {
                    BandingSerivce(ad);
                }

                // 在此添加所有修改的创意.
                result.UpdateList.AddRange(FenvitorAds.Cast<SEMObjectBase>());
            }
        }
        /// <summary>
        /// Same as ImportUpdatedAds, but writes through DoUpdateSublinkAds.
        /// </summary>
        private void ImportUpdatedSublinkAds(ImportObjectsResult result, long campaignId, long adGroupId, IEnumerable<SEMAdBase> FenvitorAds, IDbCommandProxy command) {
            // 如果这个创意数组不为空.
            if (FenvitorAds != null && FenvitorAds.Any()) {
                DoUpdateSublinkAds(FenvitorAds, false, false, command);

                foreach (var ad in FenvitorAds) {
                    BandingSerivce(ad);
                }

                // 在此添加所有修改的创意.
                result.UpdateList.AddRange(FenvitorAds.Cast<SEMObjectBase>());
            }
        }

        /// <summary>
        /// Creates the new ads under the given campaign and ad group, binds each one, and reports
        /// all of them in NewList. Null or empty input is a no-op.
        /// </summary>
        private void ImportNewAds(ImportObjectsResult result, long campaignId, long adGroupId, IEnumerable<SEMAdBase> FenvitorAds, IDbCommandProxy command) {
            // 如果这个创意数组不为空.
            if (FenvitorAds != null && FenvitorAds.Any()) {
                var adIdArray = new List<long>();
                DoCreateAds(campaignId, adGroupId, FenvitorAds, adIdArray, command);
                foreach (var ad in FenvitorAds) {
                    BandingSerivce(ad);
                }

                // 在此添加所有新建的创意.
                result.NewList.AddRange(FenvitorAds.Cast<SEMObjectBase>());
            }
        }
        /// <summary>
        /// Same as ImportNewAds, but creates rows through DoCreateSublinkAds.
        /// </summary>
        private void ImportNewSublinkAds(ImportObjectsResult result, long campaignId, long adGroupId, IEnumerable<SEMAdBase> FenvitorAds, IDbCommandProxy command) {
            // 如果这个创意数组不为空.
            if (FenvitorAds != null && FenvitorAds.Any()) {
                var adIdArray = new List<long>();
                DoCreateSublinkAds(campaignId, adGroupId, FenvitorAds, adIdArray, command);
                foreach (var ad in FenvitorAds) {
                    BandingSerivce(ad);
                }

                // 在此添加所有新建的创意.
                result.NewList.AddRange(FenvitorAds.Cast<SEMObjectBase>());
            }
        }

        #endregion

    }

    #endregion

}
