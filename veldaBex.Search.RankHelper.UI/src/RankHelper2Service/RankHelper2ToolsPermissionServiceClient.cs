namespace veldaBex.Search.RankHelper.UI.RankHelper2Service {
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Client of the tools permission service; its endpoint is the one configured under the
    /// contract name "RankHelper2Service.IRankHelper2ToolsPermissionService".
    /// </summary>
    public partial class RankHelper2ToolsPermissionServiceClient : System.ServiceModel.ClientBase<IRankHelper2ToolsPermissionService>, IRankHelper2ToolsPermissionService {
        
        public RankHelper2ToolsPermissionServiceClient() {
        }
        
        public RankHelper2ToolsPermissionServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RankHelper2ToolsPermissionServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void DoWork() {
            base.Channel.DoWork();
        }
        
        public KeyValuePair<bool, object> CheckPermission(string Account) {
            return base.Channel.CheckPermission(Account);
        }
        
        public KeyValuePair<bool, string>[] CheckAccountsPermission(string[] AccountList) {
            return base.Channel.CheckAccountsPermission(AccountList);
        }
        
        public void LoginInfoStat(string Account, string Mac) {
            base.Channel.LoginInfoStat(Account, Mac);
        }
        
        public System.DateTime GetServiceTime() {
            return base.Channel.GetServiceTime();
        }
        
        public KeyValuePair<int, string> AddAccount(string Account, System.DateTime expireTime) {
            return base.Channel.AddAccount(Account, expireTime);
        }
        
        public KeyValuePair<int, string>[] AddAccountList(string[] accountList, System.DateTime expireTime) {
            return base.Channel.AddAccountList(accountList, expireTime);
        }
    }
}
