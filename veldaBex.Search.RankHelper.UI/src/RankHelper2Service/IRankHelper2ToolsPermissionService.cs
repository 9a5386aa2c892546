/*
 * Declares the WCF service contract the UI uses to reach a remote account permission service:
 * check one or many accounts, record a login with an account and MAC, read the server's time, and
 * add one or many accounts with an expiry time. Each operation is bound to a fixed SOAP Action and
 * ReplyAction, and a proxy or channel built on this interface must match those strings exactly for
 * calls to be routed. Warning 1591 is turned off so the undocumented public members raise no
 * missing-XML-comment warnings.
 */
#pragma warning disable 1591

namespace veldaBex.Search.RankHelper.UI.RankHelper2Service {
    using System;
    using System.Xml.Serialization;
    
    
    
    /// <summary>
    /// ConfigurationName is the contract name looked up in the application's endpoint
    /// configuration, so renaming it breaks binding to the configured endpoint.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="RankHelper2Service.IRankHelper2ToolsPermissionService")]
    public interface IRankHelper2ToolsPermissionService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRankHelper2ToolsPermissionService/DoWork", ReplyAction="http://tempuri.org/IRankHelper2ToolsPermissionService/DoWorkResponse")]
        void DoWork();
        
        /// <summary>
        /// The result's value is typed object, so these known types tell the serializer which
        /// concrete types (string arrays and the KeyValuePair forms) may appear there; any other
        /// type would fail to deserialize.
        /// </summary>
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.KeyValuePair<bool, string>[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.KeyValuePair<int, string>[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.KeyValuePair<int, string>))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRankHelper2ToolsPermissionService/CheckPermission", ReplyAction="http://tempuri.org/IRankHelper2ToolsPermissionService/CheckPermissionResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.KeyValuePair<bool, string>))]
        System.Collections.Generic.KeyValuePair<bool, object> CheckPermission(string Account);
        
        /// <summary>
        /// The ReplyAction is split across two literals joined by +; as a constant expression it is
        /// one string, and it must stay identical to the service's reply action.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRankHelper2ToolsPermissionService/CheckAccountsPermission", ReplyAction="http://tempuri.org/IRankHelper2ToolsPermissionService/CheckAccountsPermissionResp" +
            "onse")]
        System.Collections.Generic.KeyValuePair<bool, string>[] CheckAccountsPermission(string[] AccountList);
        
        /// <summary>
        /// Sends the account and MAC address and expects no return value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRankHelper2ToolsPermissionService/LoginInfoStat", ReplyAction="http://tempuri.org/IRankHelper2ToolsPermissionService/LoginInfoStatResponse")]
        void LoginInfoStat(string Account, string Mac);
        
        /// <summary>
        /// Returns the service's clock, so the time comes from the server rather than the local
        /// machine.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRankHelper2ToolsPermissionService/GetServiceTime", ReplyAction="http://tempuri.org/IRankHelper2ToolsPermissionService/GetServiceTimeResponse")]
        System.DateTime GetServiceTime();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRankHelper2ToolsPermissionService/AddAccount", ReplyAction="http://tempuri.org/IRankHelper2ToolsPermissionService/AddAccountResponse")]
        System.Collections.Generic.KeyValuePair<int, string> AddAccount(string Account, System.DateTime expireTime);
        
        /// <summary>
        /// Batch form of AddAccount: every account in the list gets the same expireTime.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRankHelper2ToolsPermissionService/AddAccountList", ReplyAction="http://tempuri.org/IRankHelper2ToolsPermissionService/AddAccountListResponse")]
        System.Collections.Generic.KeyValuePair<int, string>[] AddAccountList(string[] accountList, System.DateTime expireTime);
    }
}
