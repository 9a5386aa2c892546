namespace com.phoenix.v1
{
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using VeldaBex.Shared;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EditorIdeaServiceSOAP", Namespace="https://api.baidu.com/sem/pro/v1")]
    public class EditorIdeaService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private AuthHeader authHeaderValueField;
        
        private ResHeader resHeaderValueField;
        
        private System.Threading.SendOrPostCallback activeIdeaOperationCompleted;
        
        private System.Threading.SendOrPostCallback addIdeaOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteIdeaOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateIdeaOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIdeaByUnitIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIdeaByIdeaIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIdeaIdByUnitIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIdeaStatusOperationCompleted;

        private activeIdeaCompletedEventHandler
            activeIdeaCompletedBehavior;

        private addIdeaCompletedEventHandler
            addIdeaCompletedBehavior;

        private deleteIdeaCompletedEventHandler
            deleteIdeaCompletedBehavior;

        private updateIdeaCompletedEventHandler
            updateIdeaCompletedBehavior;

        private getIdeaByUnitIdCompletedEventHandler
            getIdeaByUnitIdCompletedBehavior;

        private getIdeaByIdeaIdCompletedEventHandler
            getIdeaByIdeaIdCompletedBehavior;

        private getIdeaIdByUnitIdCompletedEventHandler
            getIdeaIdByUnitIdCompletedBehavior;

        private getIdeaStatusCompletedEventHandler
            getIdeaStatusCompletedBehavior;

        /// <remarks/>
        public EditorIdeaService() {
            this.Url = PhoenixSandBoxSwitcher.ServiceHost+"EditorIdeaService";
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
        public event activeIdeaCompletedEventHandler activeIdeaCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.activeIdeaCompletedBehavior += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.activeIdeaCompletedBehavior -= value;
            }
        }
        
        /// <remarks/>
        public event addIdeaCompletedEventHandler addIdeaCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.addIdeaCompletedBehavior += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.addIdeaCompletedBehavior -= value;
            }
        }
        
        /// <remarks/>
        public event deleteIdeaCompletedEventHandler deleteIdeaCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.deleteIdeaCompletedBehavior += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.deleteIdeaCompletedBehavior -= value;
            }
        }
        
        /// <remarks/>
        public event updateIdeaCompletedEventHandler updateIdeaCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.updateIdeaCompletedBehavior += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.updateIdeaCompletedBehavior -= value;
            }
        }
        
        /// <remarks/>
        public event getIdeaByUnitIdCompletedEventHandler getIdeaByUnitIdCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.getIdeaByUnitIdCompletedBehavior += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.getIdeaByUnitIdCompletedBehavior -= value;
            }
        }
        
        /// <remarks/>
        public event getIdeaByIdeaIdCompletedEventHandler getIdeaByIdeaIdCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.getIdeaByIdeaIdCompletedBehavior += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.getIdeaByIdeaIdCompletedBehavior -= value;
            }
        }
        
        /// <remarks/>
        public event getIdeaIdByUnitIdCompletedEventHandler getIdeaIdByUnitIdCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.getIdeaIdByUnitIdCompletedBehavior += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.getIdeaIdByUnitIdCompletedBehavior -= value;
            }
        }
        
        /// <remarks/>
        public event getIdeaStatusCompletedEventHandler getIdeaStatusCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.getIdeaStatusCompletedBehavior += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.getIdeaStatusCompletedBehavior -= value;
            }
        }
        
        /// <remarks/>
        [VeldaBex.Shared.SoapMessageTrace()]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/pro/v1/?class=EditorIdeaService&method=activeIdea", RequestElementName="activeIdeaRequest", RequestNamespace="https://api.baidu.com/sem/pro/v1", ResponseNamespace="https://api.baidu.com/sem/pro/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void activeIdea([System.Xml.Serialization.XmlElementAttribute("ideaIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int[] ideaIds) {
            this.Invoke("activeIdea", new object[] {
                        ideaIds});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginactiveIdea(int[] ideaIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("activeIdea", new object[] {
                        ideaIds}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndactiveIdea(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void activeIdeaAsync(int[] ideaIds) {
            this.activeIdeaAsync(ideaIds, null);
        }
        
        /// <remarks/>
        public void activeIdeaAsync(int[] ideaIds, object userState) {
            if ((this.activeIdeaOperationCompleted == null)) {
                this.activeIdeaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnactiveIdeaOperationCompleted);
            }
            this.InvokeAsync("activeIdea", new object[] {
                        ideaIds}, this.activeIdeaOperationCompleted, userState);
        }
        
        private void OnactiveIdeaOperationCompleted(object arg) {
            if ((this.activeIdeaCompletedBehavior != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.activeIdeaCompletedBehavior(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [VeldaBex.Shared.SoapMessageTrace()]
        [return: System.Xml.Serialization.XmlElementAttribute("addIdeaReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/pro/v1/?class=EditorIdeaService&method=addIdea", RequestElementName="addIdeaRequest", RequestNamespace="https://api.baidu.com/sem/pro/v1", ResponseNamespace="https://api.baidu.com/sem/pro/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int[] addIdea([System.Xml.Serialization.XmlElementAttribute("ideas", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] IdeaType[] ideas) {
            object[] results = this.Invoke("addIdea", new object[] {
                        ideas});
            return ((int[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginaddIdea(IdeaType[] ideas, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("addIdea", new object[] {
                        ideas}, callback, asyncState);
        }
        
        /// <remarks/>
        public int[] EndaddIdea(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int[])(results[0]));
        }
        
        /// <remarks/>
        public void addIdeaAsync(IdeaType[] ideas) {
            this.addIdeaAsync(ideas, null);
        }
        
        /// <remarks/>
        public void addIdeaAsync(IdeaType[] ideas, object userState) {
            if ((this.addIdeaOperationCompleted == null)) {
                this.addIdeaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddIdeaOperationCompleted);
            }
            this.InvokeAsync("addIdea", new object[] {
                        ideas}, this.addIdeaOperationCompleted, userState);
        }
        
        private void OnaddIdeaOperationCompleted(object arg) {
            if ((this.addIdeaCompletedBehavior != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addIdeaCompletedBehavior(this, new addIdeaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [VeldaBex.Shared.SoapMessageTrace()]
        [return: System.Xml.Serialization.XmlElementAttribute("deleteIdeaResponse", Namespace="https://api.baidu.com/sem/pro/v1")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/pro/v1/?class=EditorIdeaService&method=deleteIdea", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public string deleteIdea([System.Xml.Serialization.XmlArrayAttribute(Namespace="https://api.baidu.com/sem/pro/v1"), System.Xml.Serialization.XmlArrayItemAttribute("ideaIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] int[] deleteIdeaRequest) {
            object[] results = this.Invoke("deleteIdea", new object[] {
                        deleteIdeaRequest});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteIdea(int[] deleteIdeaRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deleteIdea", new object[] {
                        deleteIdeaRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EnddeleteIdea(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void deleteIdeaAsync(int[] deleteIdeaRequest) {
            this.deleteIdeaAsync(deleteIdeaRequest, null);
        }
        
        /// <remarks/>
        public void deleteIdeaAsync(int[] deleteIdeaRequest, object userState) {
            if ((this.deleteIdeaOperationCompleted == null)) {
                this.deleteIdeaOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteIdeaOperationCompleted);
            }
            this.InvokeAsync("deleteIdea", new object[] {
                        deleteIdeaRequest}, this.deleteIdeaOperationCompleted, userState);
        }
        
        private void OndeleteIdeaOperationCompleted(object arg) {
            if ((this.deleteIdeaCompletedBehavior != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteIdeaCompletedBehavior(this, new deleteIdeaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [VeldaBex.Shared.SoapMessageTrace()]
        [return: System.Xml.Serialization.XmlElementAttribute("updateIdeaResponse", Namespace="https://api.baidu.com/sem/pro/v1")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/pro/v1/?class=EditorIdeaService&method=updateIdea", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public string updateIdea([System.Xml.Serialization.XmlArrayAttribute(Namespace="https://api.baidu.com/sem/pro/v1"), System.Xml.Serialization.XmlArrayItemAttribute("ideas", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] IdeaType[] updateIdeaRequest) {
            object[] results = this.Invoke("updateIdea", new object[] {
                        updateIdeaRequest});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginupdateIdea(IdeaType[] updateIdeaRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateIdea", new object[] {
                        updateIdeaRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndupdateIdea(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void updateIdeaAsync(IdeaType[] updateIdeaRequest) {
            this.updateIdeaAsync(updateIdeaRequest, null);
        }
        
        /// <remarks/>
        public void updateIdeaAsync(IdeaType[] updateIdeaRequest, object userState) {
            if ((this.updateIdeaOperationCompleted == null)) {
                this.updateIdeaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateIdeaOperationCompleted);
            }
            this.InvokeAsync("updateIdea", new object[] {
                        updateIdeaRequest}, this.updateIdeaOperationCompleted, userState);
        }
        
        private void OnupdateIdeaOperationCompleted(object arg) {
            if ((this.updateIdeaCompletedBehavior != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateIdeaCompletedBehavior(this, new updateIdeaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [return: System.Xml.Serialization.XmlElementAttribute("getIdeaByUnitIdReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/pro/v1/?class=EditorIdeaService&method=getIdeaByUnitId", RequestElementName="getIdeaByUnitIdRequest", RequestNamespace="https://api.baidu.com/sem/pro/v1", ResponseNamespace="https://api.baidu.com/sem/pro/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public IdeaType[] getIdeaByUnitId([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int unitId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool getTemp, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool getTempSpecified) {
            object[] results = this.Invoke("getIdeaByUnitId", new object[] {
                        unitId,
                        getTemp,
                        getTempSpecified});
            return ((IdeaType[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetIdeaByUnitId(int unitId, bool getTemp, bool getTempSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getIdeaByUnitId", new object[] {
                        unitId,
                        getTemp,
                        getTempSpecified}, callback, asyncState);
        }
        
        /// <remarks/>
        public IdeaType[] EndgetIdeaByUnitId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((IdeaType[])(results[0]));
        }
        
        /// <remarks/>
        public void getIdeaByUnitIdAsync(int unitId, bool getTemp, bool getTempSpecified) {
            this.getIdeaByUnitIdAsync(unitId, getTemp, getTempSpecified, null);
        }
        
        /// <remarks/>
        public void getIdeaByUnitIdAsync(int unitId, bool getTemp, bool getTempSpecified, object userState) {
            if ((this.getIdeaByUnitIdOperationCompleted == null)) {
                this.getIdeaByUnitIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIdeaByUnitIdOperationCompleted);
            }
            this.InvokeAsync("getIdeaByUnitId", new object[] {
                        unitId,
                        getTemp,
                        getTempSpecified}, this.getIdeaByUnitIdOperationCompleted, userState);
        }
        
        private void OngetIdeaByUnitIdOperationCompleted(object arg) {
            if ((this.getIdeaByUnitIdCompletedBehavior != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getIdeaByUnitIdCompletedBehavior(this, new getIdeaByUnitIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [return: System.Xml.Serialization.XmlElementAttribute("getIdeaByIdeaIdReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/pro/v1/?class=EditorIdeaService&method=getIdeaByIdeaId", RequestElementName="getIdeaByIdeaIdRequest", RequestNamespace="https://api.baidu.com/sem/pro/v1", ResponseNamespace="https://api.baidu.com/sem/pro/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public IdeaType[] getIdeaByIdeaId([System.Xml.Serialization.XmlElementAttribute("ideaIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int[] ideaIds, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool getTemp, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool getTempSpecified) {
            object[] results = this.Invoke("getIdeaByIdeaId", new object[] {
                        ideaIds,
                        getTemp,
                        getTempSpecified});
            return ((IdeaType[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetIdeaByIdeaId(int[] ideaIds, bool getTemp, bool getTempSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getIdeaByIdeaId", new object[] {
                        ideaIds,
                        getTemp,
                        getTempSpecified}, callback, asyncState);
        }
        
        /// <remarks/>
        public IdeaType[] EndgetIdeaByIdeaId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((IdeaType[])(results[0]));
        }
        
        /// <remarks/>
        public void getIdeaByIdeaIdAsync(int[] ideaIds, bool getTemp, bool getTempSpecified) {
            this.getIdeaByIdeaIdAsync(ideaIds, getTemp, getTempSpecified, null);
        }
        
        /// <remarks/>
        public void getIdeaByIdeaIdAsync(int[] ideaIds, bool getTemp, bool getTempSpecified, object userState) {
            if ((this.getIdeaByIdeaIdOperationCompleted == null)) {
                this.getIdeaByIdeaIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIdeaByIdeaIdOperationCompleted);
            }
            this.InvokeAsync("getIdeaByIdeaId", new object[] {
                        ideaIds,
                        getTemp,
                        getTempSpecified}, this.getIdeaByIdeaIdOperationCompleted, userState);
        }
        
        private void OngetIdeaByIdeaIdOperationCompleted(object arg) {
            if ((this.getIdeaByIdeaIdCompletedBehavior != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getIdeaByIdeaIdCompletedBehavior(this, new getIdeaByIdeaIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [return: System.Xml.Serialization.XmlElementAttribute("getIdeaIdByUnitIdReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/pro/v1/?class=EditorIdeaService&method=getIdeaIdByUnitId", RequestElementName="getIdeaIdByUnitIdRequest", RequestNamespace="https://api.baidu.com/sem/pro/v1", ResponseNamespace="https://api.baidu.com/sem/pro/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int[] getIdeaIdByUnitId([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int unitId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool getTemp, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool getTempSpecified) {
            object[] results = this.Invoke("getIdeaIdByUnitId", new object[] {
                        unitId,
                        getTemp,
                        getTempSpecified});
            return ((int[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetIdeaIdByUnitId(int unitId, bool getTemp, bool getTempSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getIdeaIdByUnitId", new object[] {
                        unitId,
                        getTemp,
                        getTempSpecified}, callback, asyncState);
        }
        
        /// <remarks/>
        public int[] EndgetIdeaIdByUnitId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int[])(results[0]));
        }
        
        /// <remarks/>
        public void getIdeaIdByUnitIdAsync(int unitId, bool getTemp, bool getTempSpecified) {
            this.getIdeaIdByUnitIdAsync(unitId, getTemp, getTempSpecified, null);
        }
        
        /// <remarks/>
        public void getIdeaIdByUnitIdAsync(int unitId, bool getTemp, bool getTempSpecified, object userState) {
            if ((this.getIdeaIdByUnitIdOperationCompleted == null)) {
                this.getIdeaIdByUnitIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIdeaIdByUnitIdOperationCompleted);
            }
            this.InvokeAsync("getIdeaIdByUnitId", new object[] {
                        unitId,
                        getTemp,
                        getTempSpecified}, this.getIdeaIdByUnitIdOperationCompleted, userState);
        }
        
        private void OngetIdeaIdByUnitIdOperationCompleted(object arg) {
            if ((this.getIdeaIdByUnitIdCompletedBehavior != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getIdeaIdByUnitIdCompletedBehavior(this, new getIdeaIdByUnitIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [return: System.Xml.Serialization.XmlElementAttribute("getIdeaStatusReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/pro/v1/?class=EditorIdeaService&method=getIdeaStatus", RequestElementName="getIdeaStatusRequest", RequestNamespace="https://api.baidu.com/sem/pro/v1", ResponseNamespace="https://api.baidu.com/sem/pro/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public IdeaStatusType[] getIdeaStatus([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] getIdeaStatusRequestLevel level, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool levelSpecified, [System.Xml.Serialization.XmlElementAttribute("ids", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int[] ids) {
            object[] results = this.Invoke("getIdeaStatus", new object[] {
                        level,
                        levelSpecified,
                        ids});
            return ((IdeaStatusType[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetIdeaStatus(getIdeaStatusRequestLevel level, bool levelSpecified, int[] ids, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getIdeaStatus", new object[] {
                        level,
                        levelSpecified,
                        ids}, callback, asyncState);
        }
        
        /// <remarks/>
        public IdeaStatusType[] EndgetIdeaStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((IdeaStatusType[])(results[0]));
        }
        
        /// <remarks/>
        public void getIdeaStatusAsync(getIdeaStatusRequestLevel level, bool levelSpecified, int[] ids) {
            this.getIdeaStatusAsync(level, levelSpecified, ids, null);
        }
        
        /// <remarks/>
        public void getIdeaStatusAsync(getIdeaStatusRequestLevel level, bool levelSpecified, int[] ids, object userState) {
            if ((this.getIdeaStatusOperationCompleted == null)) {
                this.getIdeaStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIdeaStatusOperationCompleted);
            }
            this.InvokeAsync("getIdeaStatus", new object[] {
                        level,
                        levelSpecified,
                        ids}, this.getIdeaStatusOperationCompleted, userState);
        }
        
        private void OngetIdeaStatusOperationCompleted(object arg) {
            if ((this.getIdeaStatusCompletedBehavior != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getIdeaStatusCompletedBehavior(this, new getIdeaStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://api.baidu.com/sem/pro/v1")]
    public class IdeaType {
        
        private int ideaIdField;
        
        private bool ideaIdFieldSpecified;
        
        private int unitIdField;
        
        private bool unitIdFieldSpecified;
        
        private string titleField;
        
        private string description1Field;
        
        private string description2Field;
        
        private string linkUrlField;
        
        private string showUrlField;
        
        private bool pauseField;
        
        private bool pauseFieldSpecified;
        
        private string statusField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ideaId {
            get {
                return this.ideaIdField;
            }
            set {
                this.ideaIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ideaIdSpecified {
            get {
                return this.ideaIdFieldSpecified;
            }
            set {
                this.ideaIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int unitId {
            get {
                return this.unitIdField;
            }
            set {
                this.unitIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unitIdSpecified {
            get {
                return this.unitIdFieldSpecified;
            }
            set {
                this.unitIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string description1 {
            get {
                return this.description1Field;
            }
            set {
                this.description1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string description2 {
            get {
                return this.description2Field;
            }
            set {
                this.description2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string linkUrl {
            get {
                return this.linkUrlField;
            }
            set {
                this.linkUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string showUrl {
            get {
                return this.showUrlField;
            }
            set {
                this.showUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool pause {
            get {
                return this.pauseField;
            }
            set {
                this.pauseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pauseSpecified {
            get {
                return this.pauseFieldSpecified;
            }
            set {
                this.pauseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
}
