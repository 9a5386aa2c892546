using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ServiceModel;
using VeldaBex.Hosting.MembershipModel;

namespace VeldaBex.ApplicationServices
{
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [ServiceContract(Namespace = "http://VeldaBex.Hosting.Services/", ConfigurationName = "IAdvertiserManagementService")]
    public interface IAdvertiserManagementService
    {
        [OperationContract]        
        AdvertiserDefinition CreateAdvertiser(AdvertiserDefinition advertiser);

        [OperationContract]
        AdvertiserDefinition GetAdvertiser(long veldaBexUserId, long advertiserId, bool includeAccount, bool accountSecurity, bool includeCampaign);

        [OperationContract]
        IEnumerable<AdvertiserDefinition> GetAdvertisers(long veldaBexUserId, bool includeAccount, bool accountSecurity, bool includeCampaign);

        [OperationContract]
        AdvertiserDefinition[] GetAuthorizedAdvertisers();

        [OperationContract]        
        IDictionary<long, IEnumerable<SEMCampaignInfo>> GetCampaignPermissionByAdvertiserId(long veldaBexUserId, IEnumerable<long> advertiserIds);

        [OperationContract]        
        IEnumerable<SEMAccountInfo> GetCampaignPermissionByAccountId(long veldaBexUserId, IDictionary<int, IEnumerable<long>> accountIds);

        [OperationContract]
        void UpdateAdvertiser(AdvertiserDefinition advertiser);

        [OperationContract]        
        void DeleteAdvertiser(long advertiserId);

        [OperationContract]
        IEnumerable<ExistsAccount> AddAccountPermission(long advertiserId, SEMUserInfo semUserInfo, IEnumerable<SEMAccountInfo> accountInfos);

        [OperationContract]            
        void DeleteAccountPermission(long advertiserId, int searchEngineId, IEnumerable<long> accountIds);

        [OperationContract]
        AdvertiserDefinition GetAdvertiserPermissions(long userId, long advertiserId);

        [OperationContract]
        IEnumerable<UserDefinition> GetAuthorizedUsers(long accountId, int searchEngineId);

        [OperationContract]
        void GrantOperationPermission(long userId, IDictionary<long, int> operationPermission);        

        [OperationContract]           
        void UpdateUserFeatureList(long userId, long advertiserId, int featureCode);        
        
        [OperationContract]
        void GrantAccountPermission(long userId, long advertiserId, IEnumerable<SEMAccountInfo> accountPermission);

        [OperationContract]
        void UpdateSEMUserInfo(long advertiserId, SEMUserInfo semUserInfo);

        [OperationContract]
        void AddCampaignPermission(long advertiserId, int searchEngineid, long accountId, IEnumerable<long> campaignIds);

        [OperationContract]           
        void DeleteCampaignPermission(long advertiserId, int searchEngineid, long accountId, IEnumerable<long> campaignIds);

        [OperationContract]  
        void RemoveAccountPermission(IEnumerable<long> userIds, long advertiserId, long accountId, int searchEngineid);

        [OperationContract]
        void SyncCampaignPermission(long advertiserId, int searchEngineId, long accountId, IEnumerable<long> allCampaignIds);

        [OperationContract]
        DateTime GetServerDatetime();        
    }
}
