namespace com.phoenix.vLatest {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using VeldaBex.Hosting.Services;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AccountServiceSOAP", Namespace="https://api.baidu.com/sem/sms/v3")]
    public class AccountService : ProxySoapHttpClientProtocol {
        
        private AuthHeader authHeaderValueField;
        
        private ResHeader resHeaderValueField;
        
        private System.Threading.SendOrPostCallback getAccountInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateAccountInfoOperationCompleted;
        
        public AccountService() {
            this.Url = "https://api.baidu.com/sem/sms/v3/AccountService";
        }
        
        public AuthHeader AuthHeaderValue {
            get {
                return this.authHeaderValueField;
            }
            set {
                this.authHeaderValueField = value;
            }
        }
        
        public ResHeader ResHeaderValue {
            get {
                return this.resHeaderValueField;
            }
            set {
                this.resHeaderValueField = value;
            }
        }
        
        public event getAccountInfoCompletedEventHandler getAccountInfoCompleted;
        
        public event updateAccountInfoCompletedEventHandler updateAccountInfoCompleted;
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v3/AccountService/getAccountInfo", RequestElementName="getAccountInfoRequest", RequestNamespace="https://api.baidu.com/sem/sms/v3", ResponseNamespace="https://api.baidu.com/sem/sms/v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("accountInfoType", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AccountInfoType getAccountInfo([System.Xml.Serialization.XmlElementAttribute("requestData", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] requestData) {
            object[] results = this.Invoke("getAccountInfo", new object[] {
                        requestData});
            return ((AccountInfoType)(results[0]));
        }
        
        public System.IAsyncResult BegingetAccountInfo(string[] requestData, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAccountInfo", new object[] {
                        requestData}, callback, asyncState);
        }
        
        public AccountInfoType EndgetAccountInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AccountInfoType)(results[0]));
        }
        
        public void getAccountInfoAsync(string[] requestData) {
            this.getAccountInfoAsync(requestData, null);
        }
        
        public void getAccountInfoAsync(string[] requestData, object userState) {
            if ((this.getAccountInfoOperationCompleted == null)) {
                this.getAccountInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAccountInfoOperationCompleted);
            }
            this.InvokeAsync("getAccountInfo", new object[] {
                        requestData}, this.getAccountInfoOperationCompleted, userState);
        }
        
        private void OngetAccountInfoOperationCompleted(object arg) {
            if ((this.getAccountInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAccountInfoCompleted(this, new getAccountInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v3/AccountService/updateAccountInfo", RequestElementName="updateAccountInfoRequest", RequestNamespace="https://api.baidu.com/sem/sms/v3", ResponseNamespace="https://api.baidu.com/sem/sms/v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void updateAccountInfo([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ref AccountInfoType accountInfoType) {
            object[] results = this.Invoke("updateAccountInfo", new object[] {
                        accountInfoType});
            accountInfoType = ((AccountInfoType)(results[0]));
        }
        
        public System.IAsyncResult BeginupdateAccountInfo(AccountInfoType accountInfoType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateAccountInfo", new object[] {
                        accountInfoType}, callback, asyncState);
        }
        
        public void EndupdateAccountInfo(System.IAsyncResult asyncResult, out AccountInfoType accountInfoType) {
            object[] results = this.EndInvoke(asyncResult);
            accountInfoType = ((AccountInfoType)(results[0]));
        }
        
        public void updateAccountInfoAsync(AccountInfoType accountInfoType) {
            this.updateAccountInfoAsync(accountInfoType, null);
        }
        
        public void updateAccountInfoAsync(AccountInfoType accountInfoType, object userState) {
            if ((this.updateAccountInfoOperationCompleted == null)) {
                this.updateAccountInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateAccountInfoOperationCompleted);
            }
            this.InvokeAsync("updateAccountInfo", new object[] {
                        accountInfoType}, this.updateAccountInfoOperationCompleted, userState);
        }
        
        private void OnupdateAccountInfoOperationCompleted(object arg) {
            if ((this.updateAccountInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateAccountInfoCompleted(this, new updateAccountInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }

        protected override void TraceRequest(System.Net.WebRequest request)
        {
            var username = this.AuthHeaderValue.username;
        }
        protected override void TraceResponse(System.Net.WebRequest request, System.Net.WebResponse response)
        {

        }
        protected override void TraceResponseException(System.Net.WebRequest request, Exception ex)
        {

        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.baidu.com/sem/common/v2")]
    public class DoubleMapItemType {
        
        private string keyField;
        
        private double valueField;
        
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        public double value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.baidu.com/sem/common/v2")]
    public class FloatMapItemType {
        
        private string keyField;
        
        private float valueField;
        
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        public float value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
