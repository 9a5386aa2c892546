/*
 * Declares management of search marketing objects. It covers users and agencies, then accounts,
 * campaigns, ad groups, keywords, ads and sublink ads, and each of those levels has create, get,
 * delete and update members. Cross-level operations handle status and state changes, revert,
 * paste, import, descendant counts, cost and quality score. Create members for accounts and below
 * take the parent object and return a sequence of new ids. Most members below accounts take
 * accountId first, so those calls are scoped to one account.
 */
using VeldaBex.Concert.Core;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using System;
using System.Collections.Generic;

namespace VeldaBex.Concert.Connector.Providers
{
    public interface ISEMObjectsProvider : IConnectorProvider, IApp
    {
        #region users functions
        /// <summary>
        /// Returns the new id as a single long, while the account-level and lower-level creates
        /// return a sequence of ids.
        /// </summary>
        long CreateUser(SEMUserBase user);

        /// <summary>
        /// A bare null argument is ambiguous with the IEnumerable&lt;long&gt; overload and will not
        /// compile; cast it to long? or to the sequence type.
        /// </summary>
        IEnumerable<SEMUserBase> GetUsers(long? advertiserId);

        IEnumerable<SEMUserBase> GetUsers(IEnumerable<long> userIds);

        void DeleteUsers(IEnumerable<long> userIds);

        void UpdatedUser(SEMUserBase user);

        IEnumerable<SEMObjectBase> GetAgencys();

        long CreateAgency(SEMObjectBase agency);

        void UpdatedAgency(SEMObjectBase agency);

        /// <summary>
        /// Takes a user name and a password and returns accounts rather than a user object.
        /// </summary>
        IEnumerable<SEMAccountBase> GetLoginUserInfo(string userName, string password);
        #endregion

        #region accounts functions

        /// <summary>
        /// Takes the parent user object, not a user id; the returned ids correspond to the created
        /// accounts.
        /// </summary>
        IEnumerable<long> CreateAccounts(SEMUserBase user, IEnumerable<SEMAccountBase> accounts);

        /// <summary>
        /// GetAccounts(null) compiles, because this is the only one-argument overload. In the
        /// three-argument forms, a null first argument is ambiguous between long? and long[] and
        /// needs a cast.
        /// </summary>
        IEnumerable<SEMAccountBase> GetAccounts(long? userId);

        SEMAccountBase GetAccount(long accountId);

        /// <summary>
        /// Despite the singular name, the long[] overload returns a sequence; the long overload
        /// returns one account.
        /// </summary>
        IEnumerable<SEMAccountBase> GetAccount(long[] accountIds);

        IEnumerable<SEMAccountBase> GetManagedAccounts(long? userId);

        IEnumerable<SEMAccountBase> GetAccounts(long[] accountIds, SEMObjectFilter objectFilter, PerformanceRange performanceRange);

        IEnumerable<SEMAccountBase> GetAccounts(long? userId, SEMObjectFilter objectFilter, PerformanceRange performanceRange);

        /// <summary>
        /// Takes no filter at all, unlike the other account getters.
        /// </summary>
        IEnumerable<SEMAccountBase> GetAllAccounts();

        void DeleteAccounts(IEnumerable<long> accountIds);

        /// <summary>
        /// Takes an array, where DeleteAccounts takes any sequence; the two are separate members
        /// with separate names.
        /// </summary>
        void PermanentlyDeleteAccounts(long[] accountIds);

        void UpdateAccount(SEMAccountBase account);
        #endregion

        #region campaigns functions

        /// <summary>
        /// Takes the parent account object with no separate accountId, unlike the creates for ad
        /// groups and below.
        /// </summary>
        IEnumerable<long> CreateCampaigns(SEMAccountBase account, IEnumerable<SEMCampaignBase> campaigns);

        /// <summary>
        /// This is the filtered campaign query. The four-argument overload below is the same query
        /// without the PerformanceRange filter.
        /// </summary>
        IEnumerable<SEMCampaignBase> GetCampaigns(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter,
                                                  SEMObjectFilter objectFilter, PerformanceRange performanceFilter);

        IEnumerable<SEMCampaignBase> GetCampaigns(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter,
                                                  SEMObjectFilter objectFilter);

        /// <summary>
        /// Takes campaignIds in addition to idFilter; both are id sequences of the same type, so
        /// keep them in the declared order.
        /// </summary>
        IEnumerable<SEMCampaignBase> GetUploadCampaigns(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter, 
                                                        SEMObjectFilter objectFilter, IEnumerable<long> campaignIds);

        void DeleteCampaigns(long accountId, IEnumerable<long> campaignIds);

        /// <summary>
        /// overwrite and merge are independent flags, which gives four combinations; how each
        /// combination treats existing values is defined by the implementation.
        /// </summary>
        void UpdateCampaigns(long accountId, IEnumerable<SEMCampaignBase> campaigns, bool overwrite,bool merge);

        #endregion

        #region adgroups functions

        /// <summary>
        /// Takes both accountId and the parent campaign object.
        /// </summary>
        IEnumerable<long> CreateAdGroups(long accountId, SEMCampaignBase campaign, IEnumerable<SEMAdGroupBase> adGroups);

        IEnumerable<SEMAdGroupBase> GetAdGroups(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter,
                                                SEMObjectFilter objectFilter, PerformanceRange performanceFilter);

        IEnumerable<SEMAdGroupBase> GetAdGroups(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter,
                                                SEMObjectFilter objectFilter);

        IEnumerable<SEMAdGroupBase> GetUploadAdGroups(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter,
                                                      SEMObjectFilter objectFilter, IEnumerable<long> adgroupIds);

        void DeleteAdGroups(long accountId, IEnumerable<long> adGroupIds);

        /// <summary>
        /// Uses the same overwrite and merge pair as the campaign update.
        /// </summary>
        void UpdateAdGroups(long accountId, IEnumerable<SEMAdGroupBase> adGroups, bool overwrite, bool merge);

        #endregion

        #region keywords 

        /// <summary>
        /// Keywords are handled as SEMOrderItemBase, not as a keyword-specific type.
        /// </summary>
        IEnumerable<long> CreateKeywords(long accountId, SEMAdGroupBase adGroup, IEnumerable<SEMOrderItemBase> keywords);

        /// <summary>
        /// As with campaigns and ad groups, the overload without PerformanceRange follows.
        /// </summary>
        IEnumerable<SEMOrderItemBase> GetKeywords(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter, 
            SEMObjectFilter objectFilter, PerformanceRange performanceFilter);

        IEnumerable<SEMOrderItemBase> GetKeywords(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter,
                                                SEMObjectFilter objectFilter);

        void DeleteKeywords(long accountId, IEnumerable<long> keywordIds);

        void UpdateKeywords(long accountId, IEnumerable<SEMOrderItemBase> keywords, bool overwrite, bool merge);

        #endregion

        #region ads functions

        /// <summary>
        /// Ads and sublink ads both use SEMAdBase, so in these signatures only the member that is
        /// called tells the two levels apart.
        /// </summary>
        IEnumerable<long> CreateAds(long accountId, SEMAdGroupBase adGroup, IEnumerable<SEMAdBase> ads);

        IEnumerable<SEMAdBase> GetAds(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter,
                                                SEMObjectFilter objectFilter, PerformanceRange performanceFilter);

        IEnumerable<SEMAdBase> GetAds(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter,
                                        SEMObjectFilter objectFilter);

        void DeleteAds(long accountId, IEnumerable<long> adIds);

        void UpdateAds(long accountId, IEnumerable<SEMAdBase> ads, bool overwrite, bool merge);

        #endregion

        #region sublink ads functions

        /// <summary>
        /// Takes the parent ad group object, like CreateAds.
        /// </summary>
        IEnumerable<long> CreateSublinkAds(long accountId, SEMAdGroupBase adGroup, IEnumerable<SEMAdBase> sublinkAds);

        IEnumerable<SEMAdBase> GetSublinkAds(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter,
                                                SEMObjectFilter objectFilter, PerformanceRange performanceFilter);

        IEnumerable<SEMAdBase> GetSublinkAds(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter,
                                        SEMObjectFilter objectFilter);

        void DeleteSublinkAds(long accountId, IEnumerable<long> sublinkAdIds);

        /// <summary>
        /// Uses the same overwrite and merge pair as the other level updates.
        /// </summary>
        void UpdateSublinkAds(long accountId, IEnumerable<SEMAdBase> sublinkAds, bool overwrite, bool merge);

        #endregion

        /// <summary>
        /// revert to saved status
        /// </summary>
        /// <param name="recursive">if true, recursively revert the descendants.</param>
        /// <returns>reverted SEMObjects</returns>
        IEnumerable<SEMObjectBase> RevertObjects(long accountId, SEMObjectDetailType detailType, IEnumerable<long> objectIds, bool recursive);

        /// <summary>
        /// for undoability feature, judge whether objects has any error or warning descendants
        /// </summary>
        /// <param name="includeAncestor">true is ancestor need judge</param>
        IDictionary<long,DescendantStatus> HasErrorWarningChangedDescendants(long accountId, SEMObjectDetailType detailType, IEnumerable<long> objectIds, bool includeAncestor);

        /// <summary>
        /// objectDetailType applies to every id in semObjectIds, so mixed levels need separate
        /// calls.
        /// </summary>
        void UpdateObjectStatus(long accountId, SEMObjectDetailType objectDetailType, IEnumerable<long> semObjectIds,
                                SEMObjectStatus newStatus);

        void UpdateObjectState(long accountId, SEMObjectDetailType objectDetailType, IEnumerable<long> semObjectIds,
                               SEMObjectState newState);

        /// <summary>
        /// Sets both state and status for the same ids in one call, instead of calling
        /// UpdateObjectState and UpdateObjectStatus in turn.
        /// </summary>
        void UpdateObjectStateAndStatus(long accountId, SEMObjectDetailType objectDetailType, IEnumerable<long> objectIds,
                                        SEMObjectState newState, SEMObjectStatus newStatus);

        /// <summary>
        /// This is the only cross-level member that takes a bare object with no accountId.
        /// </summary>
        void BandingSerivce(SEMObjectBase obj);

        /// <summary>
        /// Returns the base type, so the caller casts according to the objType it passed.
        /// </summary>
        SEMObjectBase GetObject(long accountId, long id, SEMObjectDetailType objType);

        /// <summary>
        /// Identifies the target parent and the children by id and detail type; the next overload
        /// takes the objects themselves.
        /// </summary>
        IEnumerable<SEMObjectBase> PasteObjects(long accountId, long toObjId, SEMObjectDetailType toObjType,
                                                long[] childIds, SEMObjectDetailType childDetailType, bool deepCopy);

        IEnumerable<SEMObjectBase> PasteObjects(long accountId, SEMObjectBase parent, IEnumerable<SEMObjectBase> semObjects, bool deepCopy);

        /// <summary>
        /// Takes no parent, unlike both PasteObjects overloads.
        /// </summary>
        IEnumerable<SEMObjectBase> PasteSelfObjects(long accountId, IEnumerable<SEMObjectBase> semObjects, bool deepCopy);

        /// <summary>
        /// import objects
        /// </summary>
        /// <param name="accountId">import to the account</param>
        /// <param name="detailType">detial type, indicates to which level it imports</param>
        ImportObjectsResult ImportObjects(long accountId, int detailType, IEnumerable<ImportExtendObject> oneBatch, bool negative);


        /// <summary>
        /// Returns records that pair a detail type, a status and a count, whereas
        /// GetDescendantCount returns only counts per detail type.
        /// </summary>
        IEnumerable<ObjectDescendantStatusAndCount> GetDescendantStatusAndCount(long accountId, SEMObjectDetailType objectDetailType, long objectId);

        IDictionary<SEMObjectDetailType, int> GetDescendantCount(long accountId, SEMObjectDetailType objectDetailType, long objectId);

        /// <summary>
        /// Returns costs as doubles keyed by DateTime for the span from startDate to endDate.
        /// </summary>
        IDictionary<DateTime, double> GetAccountTotalCost(long accountId, DateTime startDate, DateTime endDate);

        /// <summary>
        /// Gets the quality score info. 
        /// </summary>
        /// <param name="accountId">The account id.</param>
        /// <param name="objectDetailType">Type of the object detail.</param>
        /// <param name="ids">The ids.</param>
        /// <returns>dictionary with key as qualityscore and value as count</returns>
        IDictionary<int, int> GetQualityScoreInfo(long accountId, SEMObjectDetailType objectDetailType, IEnumerable<long> ids);
    }
}
