#pragma warning disable 1591

namespace com.phoenix.vLatest {
    using System;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CreativeServiceSOAP", Namespace="https://api.baidu.com/sem/sms/v3")]
    public class CreativeService : VeldaBex.Hosting.Services.ProxySoapHttpClientProtocol {
        
        private AuthHeader authHeaderValueField;
        
        private ResHeader resHeaderValueField;
        
        private System.Threading.SendOrPostCallback addCreativeOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateCreativeOperationCompleted;
        
        private System.Threading.SendOrPostCallback activateCreativeOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteCreativeOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCreativeIdByAdgroupIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCreativeByAdgroupIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCreativeByCreativeIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCreativeStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCreativeStatusZipOperationCompleted;
        
        /// <remarks/>
        public CreativeService() {
            this.Url = "https://api.baidu.com/sem/sms/v3/CreativeService";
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
        public event addCreativeCompletedEventHandler addCreativeCompleted;
        
        /// <remarks/>
        public event updateCreativeCompletedEventHandler updateCreativeCompleted;
        
        /// <remarks/>
        public event activateCreativeCompletedEventHandler activateCreativeCompleted;
        
        /// <remarks/>
        public event deleteCreativeCompletedEventHandler deleteCreativeCompleted;
        
        /// <remarks/>
        public event getCreativeIdByAdgroupIdCompletedEventHandler getCreativeIdByAdgroupIdCompleted;
        
        /// <remarks/>
        public event getCreativeByAdgroupIdCompletedEventHandler getCreativeByAdgroupIdCompleted;
        
        /// <remarks/>
        public event getCreativeByCreativeIdCompletedEventHandler getCreativeByCreativeIdCompleted;
        
        /// <remarks/>
        public event getCreativeStatusCompletedEventHandler getCreativeStatusCompleted;
        
        /// <remarks/>
        public event getCreativeStatusZipCompletedEventHandler getCreativeStatusZipCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v3/CreativeService/addCreative", RequestElementName="addCreativeRequest", RequestNamespace="https://api.baidu.com/sem/sms/v3", ResponseNamespace="https://api.baidu.com/sem/sms/v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void addCreative([System.Xml.Serialization.XmlElementAttribute("creativeTypes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ref CreativeType[] creativeTypes) {
            object[] results = this.Invoke("addCreative", new object[] {
                        creativeTypes});
            creativeTypes = ((CreativeType[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginaddCreative(CreativeType[] creativeTypes, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("addCreative", new object[] {
                        creativeTypes}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndaddCreative(System.IAsyncResult asyncResult, out CreativeType[] creativeTypes) {
            object[] results = this.EndInvoke(asyncResult);
            creativeTypes = ((CreativeType[])(results[0]));
        }
        
        /// <remarks/>
        public void addCreativeAsync(CreativeType[] creativeTypes) {
            this.addCreativeAsync(creativeTypes, null);
        }
        
        /// <remarks/>
        public void addCreativeAsync(CreativeType[] creativeTypes, object userState) {
            if ((this.addCreativeOperationCompleted == null)) {
                this.addCreativeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddCreativeOperationCompleted);
            }
            this.InvokeAsync("addCreative", new object[] {
                        creativeTypes}, this.addCreativeOperationCompleted, userState);
        }
        
        private void OnaddCreativeOperationCompleted(object arg) {
            if ((this.addCreativeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addCreativeCompleted(this, new addCreativeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v3/CreativeService/updateCreative", RequestElementName="updateCreativeRequest", RequestNamespace="https://api.baidu.com/sem/sms/v3", ResponseNamespace="https://api.baidu.com/sem/sms/v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public void updateCreative([System.Xml.Serialization.XmlElementAttribute("creativeTypes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ref CreativeType[] creativeTypes) {
            object[] results = this.Invoke("updateCreative", new object[] {
                        creativeTypes});
            creativeTypes = ((CreativeType[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginupdateCreative(CreativeType[] creativeTypes, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateCreative", new object[] {
                        creativeTypes}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndupdateCreative(System.IAsyncResult asyncResult, out CreativeType[] creativeTypes) {
            object[] results = this.EndInvoke(asyncResult);
            creativeTypes = ((CreativeType[])(results[0]));
        }
        
        /// <remarks/>
        public void updateCreativeAsync(CreativeType[] creativeTypes) {
            this.updateCreativeAsync(creativeTypes, null);
        }
        
        /// <remarks/>
        public void updateCreativeAsync(CreativeType[] creativeTypes, object userState) {
            if ((this.updateCreativeOperationCompleted == null)) {
                this.updateCreativeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateCreativeOperationCompleted);
            }
            this.InvokeAsync("updateCreative", new object[] {
                        creativeTypes}, this.updateCreativeOperationCompleted, userState);
        }
        
        private void OnupdateCreativeOperationCompleted(object arg) {
            if ((this.updateCreativeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateCreativeCompleted(this, new updateCreativeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v3/CreativeService/activateCreative", RequestElementName="activateCreativeRequest", RequestNamespace="https://api.baidu.com/sem/sms/v3", ResponseNamespace="https://api.baidu.com/sem/sms/v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [return: System.Xml.Serialization.XmlElementAttribute("creativeTypes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CreativeType[] activateCreative([System.Xml.Serialization.XmlElementAttribute("creativeIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] creativeIds) {
            object[] results = this.Invoke("activateCreative", new object[] {
                        creativeIds});
            return ((CreativeType[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginactivateCreative(long[] creativeIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("activateCreative", new object[] {
                        creativeIds}, callback, asyncState);
        }
        
        /// <remarks/>
        public CreativeType[] EndactivateCreative(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CreativeType[])(results[0]));
        }
        
        /// <remarks/>
        public void activateCreativeAsync(long[] creativeIds) {
            this.activateCreativeAsync(creativeIds, null);
        }
        
        /// <remarks/>
        public void activateCreativeAsync(long[] creativeIds, object userState) {
            if ((this.activateCreativeOperationCompleted == null)) {
                this.activateCreativeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnactivateCreativeOperationCompleted);
            }
            this.InvokeAsync("activateCreative", new object[] {
                        creativeIds}, this.activateCreativeOperationCompleted, userState);
        }
        
        private void OnactivateCreativeOperationCompleted(object arg) {
            if ((this.activateCreativeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.activateCreativeCompleted(this, new activateCreativeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v3/CreativeService/deleteCreative", RequestElementName="deleteCreativeRequest", RequestNamespace="https://api.baidu.com/sem/sms/v3", ResponseNamespace="https://api.baidu.com/sem/sms/v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void deleteCreative([System.Xml.Serialization.XmlElementAttribute("creativeIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] creativeIds, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out int result, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out bool resultSpecified) {
            object[] results = this.Invoke("deleteCreative", new object[] {
                        creativeIds});
            result = ((int)(results[0]));
            resultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteCreative(long[] creativeIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deleteCreative", new object[] {
                        creativeIds}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EnddeleteCreative(System.IAsyncResult asyncResult, out int result, out bool resultSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            result = ((int)(results[0]));
            resultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        public void deleteCreativeAsync(long[] creativeIds) {
            this.deleteCreativeAsync(creativeIds, null);
        }
        
        /// <remarks/>
        public void deleteCreativeAsync(long[] creativeIds, object userState) {
            if ((this.deleteCreativeOperationCompleted == null)) {
                this.deleteCreativeOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteCreativeOperationCompleted);
            }
            this.InvokeAsync("deleteCreative", new object[] {
                        creativeIds}, this.deleteCreativeOperationCompleted, userState);
        }
        
        private void OndeleteCreativeOperationCompleted(object arg) {
            if ((this.deleteCreativeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteCreativeCompleted(this, new deleteCreativeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v3/CreativeService/getCreativeIdByAdgroupId", RequestElementName="getCreativeIdByAdgroupIdRequest", RequestNamespace="https://api.baidu.com/sem/sms/v3", ResponseNamespace="https://api.baidu.com/sem/sms/v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("groupCreativeIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GroupCreativeId[] getCreativeIdByAdgroupId([System.Xml.Serialization.XmlElementAttribute("adgroupIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] adgroupIds, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int getTemp, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool getTempSpecified) {
            object[] results = this.Invoke("getCreativeIdByAdgroupId", new object[] {
                        adgroupIds,
                        getTemp,
                        getTempSpecified});
            return ((GroupCreativeId[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetCreativeIdByAdgroupId(long[] adgroupIds, int getTemp, bool getTempSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCreativeIdByAdgroupId", new object[] {
                        adgroupIds,
                        getTemp,
                        getTempSpecified}, callback, asyncState);
        }
        
        /// <remarks/>
        public GroupCreativeId[] EndgetCreativeIdByAdgroupId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GroupCreativeId[])(results[0]));
        }
        
        /// <remarks/>
        public void getCreativeIdByAdgroupIdAsync(long[] adgroupIds, int getTemp, bool getTempSpecified) {
            this.getCreativeIdByAdgroupIdAsync(adgroupIds, getTemp, getTempSpecified, null);
        }
        
        /// <remarks/>
        public void getCreativeIdByAdgroupIdAsync(long[] adgroupIds, int getTemp, bool getTempSpecified, object userState) {
            if ((this.getCreativeIdByAdgroupIdOperationCompleted == null)) {
                this.getCreativeIdByAdgroupIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCreativeIdByAdgroupIdOperationCompleted);
            }
            this.InvokeAsync("getCreativeIdByAdgroupId", new object[] {
                        adgroupIds,
                        getTemp,
                        getTempSpecified}, this.getCreativeIdByAdgroupIdOperationCompleted, userState);
        }
        
        private void OngetCreativeIdByAdgroupIdOperationCompleted(object arg) {
            if ((this.getCreativeIdByAdgroupIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCreativeIdByAdgroupIdCompleted(this, new getCreativeIdByAdgroupIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v3/CreativeService/getCreativeByAdgroupId", RequestElementName="getCreativeByAdgroupIdRequest", RequestNamespace="https://api.baidu.com/sem/sms/v3", ResponseNamespace="https://api.baidu.com/sem/sms/v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("groupCreatives", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GroupCreative[] getCreativeByAdgroupId([System.Xml.Serialization.XmlElementAttribute("adgroupIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] adgroupIds, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int getTemp, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool getTempSpecified) {
            object[] results = this.Invoke("getCreativeByAdgroupId", new object[] {
                        adgroupIds,
                        getTemp,
                        getTempSpecified});
            return ((GroupCreative[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetCreativeByAdgroupId(long[] adgroupIds, int getTemp, bool getTempSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCreativeByAdgroupId", new object[] {
                        adgroupIds,
                        getTemp,
                        getTempSpecified}, callback, asyncState);
        }
        
        /// <remarks/>
        public GroupCreative[] EndgetCreativeByAdgroupId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GroupCreative[])(results[0]));
        }
        
        /// <remarks/>
        public void getCreativeByAdgroupIdAsync(long[] adgroupIds, int getTemp, bool getTempSpecified) {
            this.getCreativeByAdgroupIdAsync(adgroupIds, getTemp, getTempSpecified, null);
        }
        
        /// <remarks/>
        public void getCreativeByAdgroupIdAsync(long[] adgroupIds, int getTemp, bool getTempSpecified, object userState) {
            if ((this.getCreativeByAdgroupIdOperationCompleted == null)) {
                this.getCreativeByAdgroupIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCreativeByAdgroupIdOperationCompleted);
            }
            this.InvokeAsync("getCreativeByAdgroupId", new object[] {
                        adgroupIds,
                        getTemp,
                        getTempSpecified}, this.getCreativeByAdgroupIdOperationCompleted, userState);
        }
        
        private void OngetCreativeByAdgroupIdOperationCompleted(object arg) {
            if ((this.getCreativeByAdgroupIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCreativeByAdgroupIdCompleted(this, new getCreativeByAdgroupIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v3/CreativeService/getCreativeByCreativeId", RequestElementName="getCreativeByCreativeIdRequest", RequestNamespace="https://api.baidu.com/sem/sms/v3", ResponseNamespace="https://api.baidu.com/sem/sms/v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("creativeTypes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CreativeType[] getCreativeByCreativeId([System.Xml.Serialization.XmlElementAttribute("creativeIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] creativeIds, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int getTemp, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool getTempSpecified) {
            object[] results = this.Invoke("getCreativeByCreativeId", new object[] {
                        creativeIds,
                        getTemp,
                        getTempSpecified});
            return ((CreativeType[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetCreativeByCreativeId(long[] creativeIds, int getTemp, bool getTempSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCreativeByCreativeId", new object[] {
                        creativeIds,
                        getTemp,
                        getTempSpecified}, callback, asyncState);
        }
        
        /// <remarks/>
        public CreativeType[] EndgetCreativeByCreativeId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CreativeType[])(results[0]));
        }
        
        /// <remarks/>
        public void getCreativeByCreativeIdAsync(long[] creativeIds, int getTemp, bool getTempSpecified) {
            this.getCreativeByCreativeIdAsync(creativeIds, getTemp, getTempSpecified, null);
        }
        
        /// <remarks/>
        public void getCreativeByCreativeIdAsync(long[] creativeIds, int getTemp, bool getTempSpecified, object userState) {
            if ((this.getCreativeByCreativeIdOperationCompleted == null)) {
                this.getCreativeByCreativeIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCreativeByCreativeIdOperationCompleted);
            }
            this.InvokeAsync("getCreativeByCreativeId", new object[] {
                        creativeIds,
                        getTemp,
                        getTempSpecified}, this.getCreativeByCreativeIdOperationCompleted, userState);
        }
        
        private void OngetCreativeByCreativeIdOperationCompleted(object arg) {
            if ((this.getCreativeByCreativeIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCreativeByCreativeIdCompleted(this, new getCreativeByCreativeIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v3/CreativeService/getCreativeStatus", RequestElementName="getCreativeStatusRequest", RequestNamespace="https://api.baidu.com/sem/sms/v3", ResponseNamespace="https://api.baidu.com/sem/sms/v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("creativeStatus", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusType[] getCreativeStatus([System.Xml.Serialization.XmlElementAttribute("ids", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] ids, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int type) {
            object[] results = this.Invoke("getCreativeStatus", new object[] {
                        ids,
                        type});
            return ((StatusType[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetCreativeStatus(long[] ids, int type, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCreativeStatus", new object[] {
                        ids,
                        type}, callback, asyncState);
        }
        
        /// <remarks/>
        public StatusType[] EndgetCreativeStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StatusType[])(results[0]));
        }
        
        /// <remarks/>
        public void getCreativeStatusAsync(long[] ids, int type) {
            this.getCreativeStatusAsync(ids, type, null);
        }
        
        /// <remarks/>
        public void getCreativeStatusAsync(long[] ids, int type, object userState) {
            if ((this.getCreativeStatusOperationCompleted == null)) {
                this.getCreativeStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCreativeStatusOperationCompleted);
            }
            this.InvokeAsync("getCreativeStatus", new object[] {
                        ids,
                        type}, this.getCreativeStatusOperationCompleted, userState);
        }
        
        private void OngetCreativeStatusOperationCompleted(object arg) {
            if ((this.getCreativeStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCreativeStatusCompleted(this, new getCreativeStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v3/CreativeService/getCreativeStatusZip", RequestElementName="getCreativeStatusZipRequest", RequestNamespace="https://api.baidu.com/sem/sms/v3", ResponseNamespace="https://api.baidu.com/sem/sms/v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [return: System.Xml.Serialization.XmlElementAttribute("creativeStatus", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[] getCreativeStatusZip([System.Xml.Serialization.XmlElementAttribute("ids", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] ids, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int type) {
            object[] results = this.Invoke("getCreativeStatusZip", new object[] {
                        ids,
                        type});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetCreativeStatusZip(long[] ids, int type, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCreativeStatusZip", new object[] {
                        ids,
                        type}, callback, asyncState);
        }
        
        /// <remarks/>
        public byte[] EndgetCreativeStatusZip(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void getCreativeStatusZipAsync(long[] ids, int type) {
            this.getCreativeStatusZipAsync(ids, type, null);
        }
        
        /// <remarks/>
        public void getCreativeStatusZipAsync(long[] ids, int type, object userState) {
            if ((this.getCreativeStatusZipOperationCompleted == null)) {
                this.getCreativeStatusZipOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCreativeStatusZipOperationCompleted);
            }
            this.InvokeAsync("getCreativeStatusZip", new object[] {
                        ids,
                        type}, this.getCreativeStatusZipOperationCompleted, userState);
        }
        
        private void OngetCreativeStatusZipOperationCompleted(object arg) {
            if ((this.getCreativeStatusZipCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCreativeStatusZipCompleted(this, new getCreativeStatusZipCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v3/CreativeService/getCreativeByIds", RequestElementName="getCreativeByIdsRequest", RequestNamespace="https://api.baidu.com/sem/sms/v3", ResponseNamespace="https://api.baidu.com/sem/sms/v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("creativeTypes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CreativeType[] getCreativeByIds([System.Xml.Serialization.XmlElementAttribute("creativeIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] creativeIds, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool _retrieveNolongerExistObjects) {
            object[] results = this.Invoke("getCreativeByIds", new object[] {
                        creativeIds,
                        _retrieveNolongerExistObjects});
            return ((CreativeType[])(results[0]));
        }

        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }

        protected override void TraceRequest(System.Net.WebRequest request)
        {
            var userName = AuthHeaderValue.username;
        }

        protected override void TraceResponse(System.Net.WebRequest request, System.Net.WebResponse response)
        {
        }

        protected override void TraceResponseException(System.Net.WebRequest request, System.Exception ex)
        {
        }
    }
}

#pragma warning restore 1591
