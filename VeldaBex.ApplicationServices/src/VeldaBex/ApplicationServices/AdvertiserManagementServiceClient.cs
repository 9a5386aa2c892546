namespace VeldaBex.ApplicationServices {
    using System.Diagnostics;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class AdvertiserManagementServiceClient : System.ServiceModel.ClientBase<IAdvertiserManagementService>, IAdvertiserManagementService {
        
        public AdvertiserManagementServiceClient() {
        }
        
        public AdvertiserManagementServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AdvertiserManagementServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdvertiserManagementServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdvertiserManagementServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public VeldaBex.Hosting.MembershipModel.AdvertiserDefinition CreateAdvertiser(VeldaBex.Hosting.MembershipModel.AdvertiserDefinition advertiser) {
            return base.Channel.CreateAdvertiser(advertiser);
        }
        
        public VeldaBex.Hosting.MembershipModel.AdvertiserDefinition[] GetAuthorizedAdvertisers() {
            return base.Channel.GetAuthorizedAdvertisers();
        }
        
        public VeldaBex.Hosting.MembershipModel.AdvertiserDefinition GetAdvertiser(long veldaBexUserId, long advertiserId, bool includeAccount, bool accountSecurity, bool includeCampaign) {
            return base.Channel.GetAdvertiser(veldaBexUserId, advertiserId, includeAccount, accountSecurity, includeCampaign);
        }
        
        public System.Collections.Generic.IDictionary<long, System.Collections.Generic.IEnumerable<VeldaBex.Hosting.MembershipModel.SEMCampaignInfo>> GetCampaignPermissionByAdvertiserId(long veldaBexUserId, System.Collections.Generic.IEnumerable<long> advertiserIds) {
            return base.Channel.GetCampaignPermissionByAdvertiserId(veldaBexUserId, advertiserIds);
        }
        
        public System.Collections.Generic.IEnumerable<VeldaBex.Hosting.MembershipModel.SEMAccountInfo> GetCampaignPermissionByAccountId(long veldaBexUserId, System.Collections.Generic.IDictionary<int, System.Collections.Generic.IEnumerable<long>> accountIds) {
            return base.Channel.GetCampaignPermissionByAccountId(veldaBexUserId, accountIds);
        }
        
        public System.Collections.Generic.IEnumerable<VeldaBex.Hosting.MembershipModel.AdvertiserDefinition> GetAdvertisers(long veldaBexUserId, bool includeAccount, bool accountSecurity, bool includeCampaign) {
            return base.Channel.GetAdvertisers(veldaBexUserId, includeAccount, accountSecurity, includeCampaign);
        }
        
        public void UpdateAdvertiser(VeldaBex.Hosting.MembershipModel.AdvertiserDefinition advertiser) {
            base.Channel.UpdateAdvertiser(advertiser);
        }
        
        public void DeleteAdvertiser(long advertiserId) {
            base.Channel.DeleteAdvertiser(advertiserId);
        }
        
        public void GrantAccountPermission(long userId, long advertiserId, System.Collections.Generic.IEnumerable<VeldaBex.Hosting.MembershipModel.SEMAccountInfo> accountPermission) {
            base.Channel.GrantAccountPermission(userId, advertiserId, accountPermission);
        }
        
        public void UpdateSEMUserInfo(long advertiserId, VeldaBex.Hosting.MembershipModel.SEMUserInfo semUserInfo) {
            base.Channel.UpdateSEMUserInfo(advertiserId, semUserInfo);
        }
        
        public void AddCampaignPermission(long advertiserId, int searchEngineid, long accountId, System.Collections.Generic.IEnumerable<long> campaignIds) {
            base.Channel.AddCampaignPermission(advertiserId, searchEngineid, accountId, campaignIds);
        }
        
        public void DeleteCampaignPermission(long advertiserId, int searchEngineid, long accountId, System.Collections.Generic.IEnumerable<long> campaignIds) {
            base.Channel.DeleteCampaignPermission(advertiserId, searchEngineid, accountId, campaignIds);
        }
        
        public void RemoveAccountPermission(System.Collections.Generic.IEnumerable<long> userIds, long advertiserId, long accountId, int searchEngineid) {
            base.Channel.RemoveAccountPermission(userIds, advertiserId, accountId, searchEngineid);
        }
        
        public void SyncCampaignPermission(long advertiserId, int searchEngineId, long accountId, System.Collections.Generic.IEnumerable<long> allCampaignIds) {
            base.Channel.SyncCampaignPermission(advertiserId, searchEngineId, accountId, allCampaignIds);
        }
        
        public System.DateTime GetServerDatetime() {
            return base.Channel.GetServerDatetime();
        }
        
        public VeldaBex.Hosting.MembershipModel.AdvertiserDefinition GetAdvertiserPermissions(long userId, long advertiserId) {
            return base.Channel.GetAdvertiserPermissions(userId, advertiserId);
        }
        
        void VeldaBex.ApplicationServices.IAdvertiserManagementService.UpdateUserFeatureList(long userId, long advertiserId, int featureCode) {
            base.Channel.UpdateUserFeatureList(userId, advertiserId, featureCode);
        }
        
        public System.Collections.Generic.IEnumerable<VeldaBex.Hosting.MembershipModel.UserDefinition> GetAuthorizedUsers(long accountId, int searchEngineId) {
            return base.Channel.GetAuthorizedUsers(accountId, searchEngineId);
        }
        
        public void GrantOperationPermission(long userId, System.Collections.Generic.IDictionary<long, int> operationPermission) {
            base.Channel.GrantOperationPermission(userId, operationPermission);
        }
        
        public System.Collections.Generic.IEnumerable<VeldaBex.Hosting.MembershipModel.ExistsAccount> AddAccountPermission(long advertiserId, VeldaBex.Hosting.MembershipModel.SEMUserInfo semUserInfo, System.Collections.Generic.IEnumerable<VeldaBex.Hosting.MembershipModel.SEMAccountInfo> accountInfos) {
            return base.Channel.AddAccountPermission(advertiserId, semUserInfo, accountInfos);
        }
        
        public void DeleteAccountPermission(long advertiserId, int searchEngineId, System.Collections.Generic.IEnumerable<long> accountIds) {
            base.Channel.DeleteAccountPermission(advertiserId, searchEngineId, accountIds);
        }
    }
}
