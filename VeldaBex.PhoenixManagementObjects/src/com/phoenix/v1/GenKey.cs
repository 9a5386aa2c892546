namespace com.phoenix.v1 {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Schema;
    using VeldaBex.Shared;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EditorKeywordServiceSOAP", Namespace="https://api.baidu.com/sem/pro/v1")]
    public class EditorKeywordService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private AuthHeader authHeaderValueField;
        
        private ResHeader resHeaderValueField;
        
        public EditorKeywordService() {
            this.Url = PhoenixSandBoxSwitcher.ServiceHost + "EditorKeywordService";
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
        
        protected override System.Net.WebRequest GetWebRequest(System.Uri uri)
        {
            System.Net.HttpWebRequest HttpWebRequest = (System.Net.HttpWebRequest)base.GetWebRequest(uri);
            HttpWebRequest.KeepAlive = false;            
            return HttpWebRequest;
        }

        private System.Threading.SendOrPostCallback activeKeywordOperationCompleted;
        
        private System.Threading.SendOrPostCallback addKeywordOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteKeywordOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateKeywordOperationCompleted;
        
        private System.Threading.SendOrPostCallback getKeywordByUnitIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getKeywordByKeywordIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getKeywordIdByUnitIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getKeywordStatusOperationCompleted;
        
        public event activeKeywordCompletedEventHandler activeKeywordCompleted;
        
        public event addKeywordCompletedEventHandler addKeywordCompleted;
        
        public event deleteKeywordCompletedEventHandler deleteKeywordCompleted;
        
        public event updateKeywordCompletedEventHandler updateKeywordCompleted;
        
        public event getKeywordByUnitIdCompletedEventHandler getKeywordByUnitIdCompleted;
        
        public event getKeywordByKeywordIdCompletedEventHandler getKeywordByKeywordIdCompleted;
        
        public event getKeywordIdByUnitIdCompletedEventHandler getKeywordIdByUnitIdCompleted;
        
        public event getKeywordStatusCompletedEventHandler getKeywordStatusCompleted;
        
        [SoapMessageTrace]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://sfapitest.baidu.com/sem/pro/v1/?class=EditorKeywordService&method=activeKeyword", RequestElementName="activeKeywordRequest", RequestNamespace="https://api.baidu.com/sem/pro/v1", ResponseNamespace="https://api.baidu.com/sem/pro/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void activeKeyword([System.Xml.Serialization.XmlElementAttribute("keywordIds", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] int[] keywordIds) {
            this.Invoke("activeKeyword", new object[] {
                        keywordIds});
        }
        
        public System.IAsyncResult BeginactiveKeyword(int[] keywordIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("activeKeyword", new object[] {
                        keywordIds}, callback, asyncState);
        }
        
        public void EndactiveKeyword(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void activeKeywordAsync(int[] keywordIds) {
            this.activeKeywordAsync(keywordIds, null);
        }
        
        public void activeKeywordAsync(int[] keywordIds, object userState) {
            if ((this.activeKeywordOperationCompleted == null)) {
                this.activeKeywordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnactiveKeywordOperationCompleted);
            }
            this.InvokeAsync("activeKeyword", new object[] {
                        keywordIds}, this.activeKeywordOperationCompleted, userState);
        }
        
        private void OnactiveKeywordOperationCompleted(object arg) {
            if ((this.activeKeywordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.activeKeywordCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapMessageTrace]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://sfapitest.baidu.com/sem/pro/v1/?class=EditorKeywordService&method=addKeyword", RequestElementName="addKeywordRequest", RequestNamespace="https://api.baidu.com/sem/pro/v1", ResponseNamespace="https://api.baidu.com/sem/pro/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("addKeywordReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int[] addKeyword([System.Xml.Serialization.XmlElementAttribute("keywords", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] KeywordType[] keywords) {
            object[] results = this.Invoke("addKeyword", new object[] {
                        keywords});
            return ((int[])(results[0]));
        }
        
        public System.IAsyncResult BeginaddKeyword(KeywordType[] keywords, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("addKeyword", new object[] {
                        keywords}, callback, asyncState);
        }
        
        public int[] EndaddKeyword(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int[])(results[0]));
        }
        
        public void addKeywordAsync(KeywordType[] keywords) {
            this.addKeywordAsync(keywords, null);
        }
        
        public void addKeywordAsync(KeywordType[] keywords, object userState) {
            if ((this.addKeywordOperationCompleted == null)) {
                this.addKeywordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddKeywordOperationCompleted);
            }
            this.InvokeAsync("addKeyword", new object[] {
                        keywords}, this.addKeywordOperationCompleted, userState);
        }
        
        private void OnaddKeywordOperationCompleted(object arg) {
            if ((this.addKeywordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addKeywordCompleted(this, new addKeywordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapMessageTrace]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://sfapitest.baidu.com/sem/pro/v1/?class=EditorKeywordService&method=deleteKeyword", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("deleteKeywordResponse", Namespace="https://api.baidu.com/sem/pro/v1")]
        public string deleteKeyword([System.Xml.Serialization.XmlArrayItemAttribute("keywordIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] [System.Xml.Serialization.XmlArrayAttribute(Namespace="https://api.baidu.com/sem/pro/v1")] int[] deleteKeywordRequest) {
            object[] results = this.Invoke("deleteKeyword", new object[] {
                        deleteKeywordRequest});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BegindeleteKeyword(int[] deleteKeywordRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deleteKeyword", new object[] {
                        deleteKeywordRequest}, callback, asyncState);
        }
        
        public string EnddeleteKeyword(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void deleteKeywordAsync(int[] deleteKeywordRequest) {
            this.deleteKeywordAsync(deleteKeywordRequest, null);
        }
        
        public void deleteKeywordAsync(int[] deleteKeywordRequest, object userState) {
            if ((this.deleteKeywordOperationCompleted == null)) {
                this.deleteKeywordOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteKeywordOperationCompleted);
            }
            this.InvokeAsync("deleteKeyword", new object[] {
                        deleteKeywordRequest}, this.deleteKeywordOperationCompleted, userState);
        }
        
        private void OndeleteKeywordOperationCompleted(object arg) {
            if ((this.deleteKeywordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteKeywordCompleted(this, new deleteKeywordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapMessageTrace]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://sfapitest.baidu.com/sem/pro/v1/?class=EditorKeywordService&method=updateKeyword", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("updateKeywordResponse", Namespace="https://api.baidu.com/sem/pro/v1")]
        public string updateKeyword([System.Xml.Serialization.XmlArrayItemAttribute("keywords", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] [System.Xml.Serialization.XmlArrayAttribute(Namespace="https://api.baidu.com/sem/pro/v1")] KeywordType[] updateKeywordRequest) {
            object[] results = this.Invoke("updateKeyword", new object[] {
                        updateKeywordRequest});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginupdateKeyword(KeywordType[] updateKeywordRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateKeyword", new object[] {
                        updateKeywordRequest}, callback, asyncState);
        }
        
        public string EndupdateKeyword(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void updateKeywordAsync(KeywordType[] updateKeywordRequest) {
            this.updateKeywordAsync(updateKeywordRequest, null);
        }
        
        public void updateKeywordAsync(KeywordType[] updateKeywordRequest, object userState) {
            if ((this.updateKeywordOperationCompleted == null)) {
                this.updateKeywordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateKeywordOperationCompleted);
            }
            this.InvokeAsync("updateKeyword", new object[] {
                        updateKeywordRequest}, this.updateKeywordOperationCompleted, userState);
        }
        
        private void OnupdateKeywordOperationCompleted(object arg) {
            if ((this.updateKeywordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateKeywordCompleted(this, new updateKeywordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://sfapitest.baidu.com/sem/pro/v1/?class=EditorKeywordService&method=getKeywordByUnitId", RequestElementName="getKeywordByUnitIdRequest", RequestNamespace="https://api.baidu.com/sem/pro/v1", ResponseNamespace="https://api.baidu.com/sem/pro/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getKeywordByUnitIdReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public KeywordType[] getKeywordByUnitId([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int unitId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool getTemp, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool getTempSpecified) {
            object[] results = this.Invoke("getKeywordByUnitId", new object[] {
                        unitId,
                        getTemp,
                        getTempSpecified});
            return ((KeywordType[])(results[0]));
        }
        
        public System.IAsyncResult BegingetKeywordByUnitId(int unitId, bool getTemp, bool getTempSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getKeywordByUnitId", new object[] {
                        unitId,
                        getTemp,
                        getTempSpecified}, callback, asyncState);
        }
        
        public KeywordType[] EndgetKeywordByUnitId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((KeywordType[])(results[0]));
        }
        
        public void getKeywordByUnitIdAsync(int unitId, bool getTemp, bool getTempSpecified) {
            this.getKeywordByUnitIdAsync(unitId, getTemp, getTempSpecified, null);
        }
        
        public void getKeywordByUnitIdAsync(int unitId, bool getTemp, bool getTempSpecified, object userState) {
            if ((this.getKeywordByUnitIdOperationCompleted == null)) {
                this.getKeywordByUnitIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetKeywordByUnitIdOperationCompleted);
            }
            this.InvokeAsync("getKeywordByUnitId", new object[] {
                        unitId,
                        getTemp,
                        getTempSpecified}, this.getKeywordByUnitIdOperationCompleted, userState);
        }
        
        private void OngetKeywordByUnitIdOperationCompleted(object arg) {
            if ((this.getKeywordByUnitIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getKeywordByUnitIdCompleted(this, new getKeywordByUnitIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://sfapitest.baidu.com/sem/pro/v1/?class=EditorKeywordService&method=getKeywordByKeywordId", RequestElementName="getKeywordByKeywordIdRequest", RequestNamespace="https://api.baidu.com/sem/pro/v1", ResponseNamespace="https://api.baidu.com/sem/pro/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getKeywordByKeywordIdReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public KeywordType[] getKeywordByKeywordId([System.Xml.Serialization.XmlElementAttribute("keywordIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int[] keywordIds, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool getTemp, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool getTempSpecified) {
            object[] results = this.Invoke("getKeywordByKeywordId", new object[] {
                        keywordIds,
                        getTemp,
                        getTempSpecified});
            return ((KeywordType[])(results[0]));
        }
        
        public System.IAsyncResult BegingetKeywordByKeywordId(int[] keywordIds, bool getTemp, bool getTempSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getKeywordByKeywordId", new object[] {
                        keywordIds,
                        getTemp,
                        getTempSpecified}, callback, asyncState);
        }
        
        public KeywordType[] EndgetKeywordByKeywordId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((KeywordType[])(results[0]));
        }
        
        public void getKeywordByKeywordIdAsync(int[] keywordIds, bool getTemp, bool getTempSpecified) {
            this.getKeywordByKeywordIdAsync(keywordIds, getTemp, getTempSpecified, null);
        }
        
        public void getKeywordByKeywordIdAsync(int[] keywordIds, bool getTemp, bool getTempSpecified, object userState) {
            if ((this.getKeywordByKeywordIdOperationCompleted == null)) {
                this.getKeywordByKeywordIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetKeywordByKeywordIdOperationCompleted);
            }
            this.InvokeAsync("getKeywordByKeywordId", new object[] {
                        keywordIds,
                        getTemp,
                        getTempSpecified}, this.getKeywordByKeywordIdOperationCompleted, userState);
        }
        
        private void OngetKeywordByKeywordIdOperationCompleted(object arg) {
            if ((this.getKeywordByKeywordIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getKeywordByKeywordIdCompleted(this, new getKeywordByKeywordIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://sfapitest.baidu.com/sem/pro/v1/?class=EditorKeywordService&method=getKeywordIdByUnitId", RequestElementName="getKeywordIdByUnitIdRequest", RequestNamespace="https://api.baidu.com/sem/pro/v1", ResponseNamespace="https://api.baidu.com/sem/pro/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getKeywordIdByUnitIdReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int[] getKeywordIdByUnitId([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int unitId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool getTemp, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool getTempSpecified) {
            object[] results = this.Invoke("getKeywordIdByUnitId", new object[] {
                        unitId,
                        getTemp,
                        getTempSpecified});
            return ((int[])(results[0]));
        }
        
        public System.IAsyncResult BegingetKeywordIdByUnitId(int unitId, bool getTemp, bool getTempSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getKeywordIdByUnitId", new object[] {
                        unitId,
                        getTemp,
                        getTempSpecified}, callback, asyncState);
        }
        
        public int[] EndgetKeywordIdByUnitId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int[])(results[0]));
        }
        
        public void getKeywordIdByUnitIdAsync(int unitId, bool getTemp, bool getTempSpecified) {
            this.getKeywordIdByUnitIdAsync(unitId, getTemp, getTempSpecified, null);
        }
        
        public void getKeywordIdByUnitIdAsync(int unitId, bool getTemp, bool getTempSpecified, object userState) {
            if ((this.getKeywordIdByUnitIdOperationCompleted == null)) {
                this.getKeywordIdByUnitIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetKeywordIdByUnitIdOperationCompleted);
            }
            this.InvokeAsync("getKeywordIdByUnitId", new object[] {
                        unitId,
                        getTemp,
                        getTempSpecified}, this.getKeywordIdByUnitIdOperationCompleted, userState);
        }
        
        private void OngetKeywordIdByUnitIdOperationCompleted(object arg) {
            if ((this.getKeywordIdByUnitIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getKeywordIdByUnitIdCompleted(this, new getKeywordIdByUnitIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://sfapitest.baidu.com/sem/pro/v1/?class=EditorKeywordService&method=getKeywordStatus", RequestElementName="getKeywordStatusRequest", RequestNamespace="https://api.baidu.com/sem/pro/v1", ResponseNamespace="https://api.baidu.com/sem/pro/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getKeywordStatusReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public KeywordStatusType[] getKeywordStatus([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] getKeywordStatusRequestLevel level, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool levelSpecified, [System.Xml.Serialization.XmlElementAttribute("ids", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int[] ids) {
            object[] results = this.Invoke("getKeywordStatus", new object[] {
                        level,
                        levelSpecified,
                        ids});
            return ((KeywordStatusType[])(results[0]));
        }
        
        public System.IAsyncResult BegingetKeywordStatus(getKeywordStatusRequestLevel level, bool levelSpecified, int[] ids, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getKeywordStatus", new object[] {
                        level,
                        levelSpecified,
                        ids}, callback, asyncState);
        }
        
        public KeywordStatusType[] EndgetKeywordStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((KeywordStatusType[])(results[0]));
        }
        
        public void getKeywordStatusAsync(getKeywordStatusRequestLevel level, bool levelSpecified, int[] ids) {
            this.getKeywordStatusAsync(level, levelSpecified, ids, null);
        }
        
        public void getKeywordStatusAsync(getKeywordStatusRequestLevel level, bool levelSpecified, int[] ids, object userState) {
            if ((this.getKeywordStatusOperationCompleted == null)) {
                this.getKeywordStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetKeywordStatusOperationCompleted);
            }
            this.InvokeAsync("getKeywordStatus", new object[] {
                        level,
                        levelSpecified,
                        ids}, this.getKeywordStatusOperationCompleted, userState);
        }
        
        private void OngetKeywordStatusOperationCompleted(object arg) {
            if ((this.getKeywordStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getKeywordStatusCompleted(this, new getKeywordStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }


    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://api.baidu.com/sem/pro/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="https://api.baidu.com/sem/pro/v1", IsNullable=false)]
    public class AuthHeader : System.Web.Services.Protocols.SoapHeader {
        
        private string passwordField;
        
        private string tokenField;
        
        private string usernameField;
        
        private string targetField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://api.baidu.com/sem/pro/v1")]
    public class KeywordStatusType {
        
        private int keywordIdField;
        
        private int planIdField;
        
        private int unitIdField;
        
        private string statusField;
        
        private int qualityField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int keywordId {
            get {
                return this.keywordIdField;
            }
            set {
                this.keywordIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int planId {
            get {
                return this.planIdField;
            }
            set {
                this.planIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int unitId {
            get {
                return this.unitIdField;
            }
            set {
                this.unitIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int quality {
            get {
                return this.qualityField;
            }
            set {
                this.qualityField = value;
            }
        }
    }
}
