namespace com.phoenix.vLatest {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    using VeldaBex.Hosting.Services;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AdgroupServiceSOAP", Namespace="https://api.baidu.com/sem/sms/v2")]
    public class AdgroupService : ProxySoapHttpClientProtocol {
        
        private AuthHeader authHeaderValueField;
        
        private ResHeader resHeaderValueField;
        
        private System.Threading.SendOrPostCallback getAdgroupIdByCampaignIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAllAdgroupIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAdgroupByCampaignIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAdgroupByAdgroupIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback addAdgroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateAdgroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteAdgroupOperationCompleted;
        
        /// <remarks/>
        public AdgroupService() {
            this.Url = SearchEngines.GetAddress("https://api.baidu.com/sem/sms/v2/AdgroupService");
        }
        
        /// <remarks/>
        public AuthHeader AuthHeaderValue {
            get {
                return this.authHeaderValueField;
            }
            set {
                this.authHeaderValueField = value;
            }
        }
        
        /// <remarks/>
        public ResHeader ResHeaderValue {
            get {
                return this.resHeaderValueField;
            }
            set {
                this.resHeaderValueField = value;
            }
        }
        
        /// <remarks/>
        public event getAdgroupIdByCampaignIdCompletedEventHandler getAdgroupIdByCampaignIdCompleted;
        
        /// <remarks/>
        public event getAllAdgroupIdCompletedEventHandler getAllAdgroupIdCompleted;
        
        /// <remarks/>
        public event getAdgroupByCampaignIdCompletedEventHandler getAdgroupByCampaignIdCompleted;
        
        /// <remarks/>
        public event getAdgroupByAdgroupIdCompletedEventHandler getAdgroupByAdgroupIdCompleted;
        
        /// <remarks/>
        public event addAdgroupCompletedEventHandler addAdgroupCompleted;
        
        /// <remarks/>
        public event updateAdgroupCompletedEventHandler updateAdgroupCompleted;
        
        /// <remarks/>
        public event deleteAdgroupCompletedEventHandler deleteAdgroupCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v2/AdgroupService/getAdgroupIdByCampaignId", RequestElementName="getAdgroupIdByCampaignIdRequest", RequestNamespace="https://api.baidu.com/sem/sms/v2", ResponseNamespace="https://api.baidu.com/sem/sms/v2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("campaignAdgroupIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CampaignAdgroupId[] getAdgroupIdByCampaignId([System.Xml.Serialization.XmlElementAttribute("campaignIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] campaignIds) {
            object[] results = this.Invoke("getAdgroupIdByCampaignId", new object[] {
                        campaignIds});
            return ((CampaignAdgroupId[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetAdgroupIdByCampaignId(long[] campaignIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAdgroupIdByCampaignId", new object[] {
                        campaignIds}, callback, asyncState);
        }
        
        /// <remarks/>
        public CampaignAdgroupId[] EndgetAdgroupIdByCampaignId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CampaignAdgroupId[])(results[0]));
        }
        
        /// <remarks/>
        public void getAdgroupIdByCampaignIdAsync(long[] campaignIds) {
            this.getAdgroupIdByCampaignIdAsync(campaignIds, null);
        }
        
        /// <remarks/>
        public void getAdgroupIdByCampaignIdAsync(long[] campaignIds, object userState) {
            if ((this.getAdgroupIdByCampaignIdOperationCompleted == null)) {
                this.getAdgroupIdByCampaignIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAdgroupIdByCampaignIdOperationCompleted);
            }
            this.InvokeAsync("getAdgroupIdByCampaignId", new object[] {
                        campaignIds}, this.getAdgroupIdByCampaignIdOperationCompleted, userState);
        }
        
        private void OngetAdgroupIdByCampaignIdOperationCompleted(object arg) {
            if ((this.getAdgroupIdByCampaignIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAdgroupIdByCampaignIdCompleted(this, new getAdgroupIdByCampaignIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v2/AdgroupService/getAllAdgroupId", RequestElementName="getAllAdgroupIdRequest", RequestNamespace="https://api.baidu.com/sem/sms/v2", ResponseNamespace="https://api.baidu.com/sem/sms/v2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("campaignAdgroupIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CampaignAdgroupId[] getAllAdgroupId() {
            object[] results = this.Invoke("getAllAdgroupId", new object[0]);
            return ((CampaignAdgroupId[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetAllAdgroupId(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAllAdgroupId", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public CampaignAdgroupId[] EndgetAllAdgroupId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CampaignAdgroupId[])(results[0]));
        }
        
        /// <remarks/>
        public void getAllAdgroupIdAsync() {
            this.getAllAdgroupIdAsync(null);
        }
        
        /// <remarks/>
        public void getAllAdgroupIdAsync(object userState) {
            if ((this.getAllAdgroupIdOperationCompleted == null)) {
                this.getAllAdgroupIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAllAdgroupIdOperationCompleted);
            }
            this.InvokeAsync("getAllAdgroupId", new object[0], this.getAllAdgroupIdOperationCompleted, userState);
        }
        
        private void OngetAllAdgroupIdOperationCompleted(object arg) {
            if ((this.getAllAdgroupIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAllAdgroupIdCompleted(this, new getAllAdgroupIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v2/AdgroupService/getAdgroupByCampaignId", RequestElementName="getAdgroupByCampaignIdRequest", RequestNamespace="https://api.baidu.com/sem/sms/v2", ResponseNamespace="https://api.baidu.com/sem/sms/v2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("campaignAdgroups", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CampaignAdgroup[] getAdgroupByCampaignId([System.Xml.Serialization.XmlElementAttribute("campaignIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] campaignIds) {
            object[] results = this.Invoke("getAdgroupByCampaignId", new object[] {
                        campaignIds});
            return ((CampaignAdgroup[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetAdgroupByCampaignId(long[] campaignIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAdgroupByCampaignId", new object[] {
                        campaignIds}, callback, asyncState);
        }
        
        /// <remarks/>
        public CampaignAdgroup[] EndgetAdgroupByCampaignId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CampaignAdgroup[])(results[0]));
        }
        
        /// <remarks/>
        public void getAdgroupByCampaignIdAsync(long[] campaignIds) {
            this.getAdgroupByCampaignIdAsync(campaignIds, null);
        }
        
        /// <remarks/>
        public void getAdgroupByCampaignIdAsync(long[] campaignIds, object userState) {
            if ((this.getAdgroupByCampaignIdOperationCompleted == null)) {
                this.getAdgroupByCampaignIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAdgroupByCampaignIdOperationCompleted);
            }
            this.InvokeAsync("getAdgroupByCampaignId", new object[] {
                        campaignIds}, this.getAdgroupByCampaignIdOperationCompleted, userState);
        }
        
        private void OngetAdgroupByCampaignIdOperationCompleted(object arg) {
            if ((this.getAdgroupByCampaignIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAdgroupByCampaignIdCompleted(this, new getAdgroupByCampaignIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v2/AdgroupService/getAdgroupByAdgroupId", RequestElementName="getAdgroupByAdgroupIdRequest", RequestNamespace="https://api.baidu.com/sem/sms/v2", ResponseNamespace="https://api.baidu.com/sem/sms/v2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("adgroupTypes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AdgroupType[] getAdgroupByAdgroupId([System.Xml.Serialization.XmlElementAttribute("adgroupIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] adgroupIds) {
            object[] results = this.Invoke("getAdgroupByAdgroupId", new object[] {
                        adgroupIds});
            return ((AdgroupType[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetAdgroupByAdgroupId(long[] adgroupIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAdgroupByAdgroupId", new object[] {
                        adgroupIds}, callback, asyncState);
        }
        
        /// <remarks/>
        public AdgroupType[] EndgetAdgroupByAdgroupId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AdgroupType[])(results[0]));
        }
        
        /// <remarks/>
        public void getAdgroupByAdgroupIdAsync(long[] adgroupIds) {
            this.getAdgroupByAdgroupIdAsync(adgroupIds, null);
        }
        
        /// <remarks/>
        public void getAdgroupByAdgroupIdAsync(long[] adgroupIds, object userState) {
            if ((this.getAdgroupByAdgroupIdOperationCompleted == null)) {
                this.getAdgroupByAdgroupIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAdgroupByAdgroupIdOperationCompleted);
            }
            this.InvokeAsync("getAdgroupByAdgroupId", new object[] {
                        adgroupIds}, this.getAdgroupByAdgroupIdOperationCompleted, userState);
        }
        
        private void OngetAdgroupByAdgroupIdOperationCompleted(object arg) {
            if ((this.getAdgroupByAdgroupIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAdgroupByAdgroupIdCompleted(this, new getAdgroupByAdgroupIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v2/AdgroupService/addAdgroup", RequestElementName="addAdgroupRequest", RequestNamespace="https://api.baidu.com/sem/sms/v2", ResponseNamespace="https://api.baidu.com/sem/sms/v2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public void addAdgroup([System.Xml.Serialization.XmlElementAttribute("adgroupTypes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ref AdgroupType[] adgroupTypes) {
            object[] results = this.Invoke("addAdgroup", new object[] {
                        adgroupTypes});
            adgroupTypes = ((AdgroupType[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginaddAdgroup(AdgroupType[] adgroupTypes, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("addAdgroup", new object[] {
                        adgroupTypes}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndaddAdgroup(System.IAsyncResult asyncResult, out AdgroupType[] adgroupTypes) {
            object[] results = this.EndInvoke(asyncResult);
            adgroupTypes = ((AdgroupType[])(results[0]));
        }
        
        /// <remarks/>
        public void addAdgroupAsync(AdgroupType[] adgroupTypes) {
            this.addAdgroupAsync(adgroupTypes, null);
        }
        
        /// <remarks/>
        public void addAdgroupAsync(AdgroupType[] adgroupTypes, object userState) {
            if ((this.addAdgroupOperationCompleted == null)) {
                this.addAdgroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddAdgroupOperationCompleted);
            }
            this.InvokeAsync("addAdgroup", new object[] {
                        adgroupTypes}, this.addAdgroupOperationCompleted, userState);
        }
        
        private void OnaddAdgroupOperationCompleted(object arg) {
            if ((this.addAdgroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addAdgroupCompleted(this, new addAdgroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v2/AdgroupService/updateAdgroup", RequestElementName="updateAdgroupRequest", RequestNamespace="https://api.baidu.com/sem/sms/v2", ResponseNamespace="https://api.baidu.com/sem/sms/v2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        public void updateAdgroup([System.Xml.Serialization.XmlElementAttribute("adgroupTypes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ref AdgroupType[] adgroupTypes) {
            object[] results = this.Invoke("updateAdgroup", new object[] {
                        adgroupTypes});
            adgroupTypes = ((AdgroupType[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginupdateAdgroup(AdgroupType[] adgroupTypes, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateAdgroup", new object[] {
                        adgroupTypes}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndupdateAdgroup(System.IAsyncResult asyncResult, out AdgroupType[] adgroupTypes) {
            object[] results = this.EndInvoke(asyncResult);
            adgroupTypes = ((AdgroupType[])(results[0]));
        }
        
        /// <remarks/>
        public void updateAdgroupAsync(AdgroupType[] adgroupTypes) {
            this.updateAdgroupAsync(adgroupTypes, null);
        }
        
        /// <remarks/>
        public void updateAdgroupAsync(AdgroupType[] adgroupTypes, object userState) {
            if ((this.updateAdgroupOperationCompleted == null)) {
                this.updateAdgroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateAdgroupOperationCompleted);
            }
            this.InvokeAsync("updateAdgroup", new object[] {
                        adgroupTypes}, this.updateAdgroupOperationCompleted, userState);
        }
        
        private void OnupdateAdgroupOperationCompleted(object arg) {
            if ((this.updateAdgroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateAdgroupCompleted(this, new updateAdgroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v2/AdgroupService/deleteAdgroup", RequestElementName="deleteAdgroupRequest", RequestNamespace="https://api.baidu.com/sem/sms/v2", ResponseNamespace="https://api.baidu.com/sem/sms/v2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("response", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string deleteAdgroup([System.Xml.Serialization.XmlElementAttribute("adgroupIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] adgroupIds) {
            object[] results = this.Invoke("deleteAdgroup", new object[] {
                        adgroupIds});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteAdgroup(long[] adgroupIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deleteAdgroup", new object[] {
                        adgroupIds}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EnddeleteAdgroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void deleteAdgroupAsync(long[] adgroupIds) {
            this.deleteAdgroupAsync(adgroupIds, null);
        }
        
        /// <remarks/>
        public void deleteAdgroupAsync(long[] adgroupIds, object userState) {
            if ((this.deleteAdgroupOperationCompleted == null)) {
                this.deleteAdgroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteAdgroupOperationCompleted);
            }
            this.InvokeAsync("deleteAdgroup", new object[] {
                        adgroupIds}, this.deleteAdgroupOperationCompleted, userState);
        }
        
        private void OndeleteAdgroupOperationCompleted(object arg) {
            if ((this.deleteAdgroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteAdgroupCompleted(this, new deleteAdgroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v2/AdgroupService/getAdgroupsForSearch", RequestElementName="getAdgroupsForSearchRequest", RequestNamespace="https://api.baidu.com/sem/sms/v2", ResponseNamespace="https://api.baidu.com/sem/sms/v2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("adgroupTypes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AdgroupType[] getAdgroupsForSearch([System.Xml.Serialization.XmlElementAttribute("adgroupIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] adgroupIds, [System.Xml.Serialization.XmlElementAttribute("adgroupFields", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] adgroupFields, [System.Xml.Serialization.XmlElementAttribute("campaignIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] campaignIds, [System.Xml.Serialization.XmlElementAttribute("status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int[] status, [System.Xml.Serialization.XmlElementAttribute("adgroupNames", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] adgroupNames) {
            object[] results = this.Invoke("getAdgroupsForSearch", new object[] {
                        adgroupIds,
                        adgroupFields,
                        campaignIds,
                        status,
                        adgroupNames});
            return ((AdgroupType[])(results[0]));
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }

        protected override void TraceRequest(System.Net.WebRequest request)
        {
            string username = AuthHeaderValue.username;
        }

        protected override void TraceResponse(System.Net.WebRequest request, System.Net.WebResponse response)
        {
        }

        protected override void TraceResponseException(System.Net.WebRequest request, Exception ex)
        {
        }
    }
}
