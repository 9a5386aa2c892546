namespace VeldaBex.Concert.Fenvitor.DradaLia.FenvitorToolsPermissionService {
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="FenvitorToolsPermissionService.IToolsPermissionService")]
    public interface IToolsPermissionService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolsPermissionService/DoWork", ReplyAction="http://tempuri.org/IToolsPermissionService/DoWorkResponse")]
        void DoWork();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolsPermissionService/CheckPermission", ReplyAction="http://tempuri.org/IToolsPermissionService/CheckPermissionResponse")]
        System.Collections.Generic.KeyValuePair<bool, string> CheckPermission(string Account);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolsPermissionService/LoginInfoStat", ReplyAction="http://tempuri.org/IToolsPermissionService/LoginInfoStatResponse")]
        void LoginInfoStat(string Account, string Mac);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolsPermissionService/AddAccount", ReplyAction="http://tempuri.org/IToolsPermissionService/AddAccountResponse")]
        System.Collections.Generic.KeyValuePair<int, string> AddAccount(string Account, System.DateTime expireTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolsPermissionService/AddAccountList", ReplyAction="http://tempuri.org/IToolsPermissionService/AddAccountListResponse")]
        System.Collections.Generic.KeyValuePair<int, string>[] AddAccountList(string[] accountList, System.DateTime expireTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolsPermissionService/LoginInfo", ReplyAction="http://tempuri.org/IToolsPermissionService/LoginInfoResponse")]
        void LoginInfo(string account, int type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolsPermissionService/GetLoginInfo", ReplyAction="http://tempuri.org/IToolsPermissionService/GetLoginInfoResponse")]
        System.DateTime GetLoginInfo(string account);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolsPermissionService/GetServerTime", ReplyAction="http://tempuri.org/IToolsPermissionService/GetServerTimeResponse")]
        System.DateTime GetServerTime();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ToolsPermissionServiceClient : System.ServiceModel.ClientBase<IToolsPermissionService>, IToolsPermissionService {
        
        public ToolsPermissionServiceClient() {
        }
        
        public ToolsPermissionServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ToolsPermissionServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ToolsPermissionServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ToolsPermissionServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void DoWork() {
            base.Channel.DoWork();
        }
        
        public System.Collections.Generic.KeyValuePair<bool, string> CheckPermission(string Account) {
            return base.Channel.CheckPermission(Account);
        }
        
        public void LoginInfoStat(string Account, string Mac) {
            base.Channel.LoginInfoStat(Account, Mac);
        }
        
        public System.Collections.Generic.KeyValuePair<int, string> AddAccount(string Account, System.DateTime expireTime) {
            return base.Channel.AddAccount(Account, expireTime);
        }
        
        public System.Collections.Generic.KeyValuePair<int, string>[] AddAccountList(string[] accountList, System.DateTime expireTime) {
            return base.Channel.AddAccountList(accountList, expireTime);
        }
        
        public void LoginInfo(string account, int type) {
            base.Channel.LoginInfo(account, type);
        }
        
        public System.DateTime GetLoginInfo(string account) {
            return base.Channel.GetLoginInfo(account);
        }
        
        public System.DateTime GetServerTime() {
            return base.Channel.GetServerTime();
        }
    }
}
