namespace com.phoenix.v1
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EditorUnitServiceSOAP", Namespace="https://api.baidu.com/sem/pro/v1")]
    public class EditorUnitService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private AuthHeader authHeaderValueField;
        
        private ResHeader resHeaderValueField;
        
        private System.Threading.SendOrPostCallback addUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUnitByPlanIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUnitByUnitIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUnitIdByPlanIdOperationCompleted;
        
        public EditorUnitService() {
            this.Url = PhoenixSandBoxSwitcher.ServiceHost + "EditorUnitService";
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
        
        protected override System.Net.WebRequest GetWebRequest(System.Uri uri) {
            System.Net.HttpWebRequest request = ((System.Net.HttpWebRequest)(base.GetWebRequest(uri)));
            request.KeepAlive = false;
            return request;
        }
        
        public event addUnitCompletedEventHandler addUnitCompleted;
        
        public event deleteUnitCompletedEventHandler deleteUnitCompleted;
        
        public event getUnitByPlanIdCompletedEventHandler getUnitByPlanIdCompleted;
        
        public event getUnitByUnitIdCompletedEventHandler getUnitByUnitIdCompleted;
        
        public event updateUnitCompletedEventHandler updateUnitCompleted;
        
        public event getUnitIdByPlanIdCompletedEventHandler getUnitIdByPlanIdCompleted;
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://sfapitest.baidu.com/sem/pro/v1/?class=EditorUnitService&method=addUnit", RequestElementName="addUnitRequest", RequestNamespace="https://api.baidu.com/sem/pro/v1", ResponseNamespace="https://api.baidu.com/sem/pro/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("addUnitReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [VeldaBex.Shared.SoapMessageTraceAttribute()]
        public int[] addUnit([System.Xml.Serialization.XmlElementAttribute("units", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] UnitType[] units) {
            object[] results = this.Invoke("addUnit", new object[] {
                        units});
            return ((int[])(results[0]));
        }
        
        public System.IAsyncResult BeginaddUnit(UnitType[] units, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("addUnit", new object[] {
                        units}, callback, asyncState);
        }
        
        public int[] EndaddUnit(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int[])(results[0]));
        }
        
        public void addUnitAsync(UnitType[] units) {
            this.addUnitAsync(units, null);
        }
        
        public void addUnitAsync(UnitType[] units, object userState) {
            if ((this.addUnitOperationCompleted == null)) {
                this.addUnitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddUnitOperationCompleted);
            }
            this.InvokeAsync("addUnit", new object[] {
                        units}, this.addUnitOperationCompleted, userState);
        }
        
        private void OnaddUnitOperationCompleted(object arg) {
            if ((this.addUnitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addUnitCompleted(this, new addUnitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://sfapitest.baidu.com/sem/pro/v1/?class=EditorUnitService&method=deleteUnit", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("deleteUnitResponse", Namespace="https://api.baidu.com/sem/pro/v1")]
        [VeldaBex.Shared.SoapMessageTraceAttribute()]
        public string deleteUnit([System.Xml.Serialization.XmlArrayAttribute(Namespace="https://api.baidu.com/sem/pro/v1")] [System.Xml.Serialization.XmlArrayItemAttribute("unitIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] int[] deleteUnitRequest) {
            object[] results = this.Invoke("deleteUnit", new object[] {
                        deleteUnitRequest});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BegindeleteUnit(int[] deleteUnitRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deleteUnit", new object[] {
                        deleteUnitRequest}, callback, asyncState);
        }
        
        public string EnddeleteUnit(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void deleteUnitAsync(int[] deleteUnitRequest) {
            this.deleteUnitAsync(deleteUnitRequest, null);
        }
        
        public void deleteUnitAsync(int[] deleteUnitRequest, object userState) {
            if ((this.deleteUnitOperationCompleted == null)) {
                this.deleteUnitOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteUnitOperationCompleted);
            }
            this.InvokeAsync("deleteUnit", new object[] {
                        deleteUnitRequest}, this.deleteUnitOperationCompleted, userState);
        }
        
        private void OndeleteUnitOperationCompleted(object arg) {
            if ((this.deleteUnitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteUnitCompleted(this, new deleteUnitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://sfapitest.baidu.com/sem/pro/v1/?class=EditorUnitService&method=getUnitByPlanId", RequestElementName="getUnitByPlanIdRequest", RequestNamespace="https://api.baidu.com/sem/pro/v1", ResponseNamespace="https://api.baidu.com/sem/pro/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getUnitByPlanIdReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public UnitType[] getUnitByPlanId([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int planId) {
            object[] results = this.Invoke("getUnitByPlanId", new object[] {
                        planId});
            return ((UnitType[])(results[0]));
        }
        
        public System.IAsyncResult BegingetUnitByPlanId(int planId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getUnitByPlanId", new object[] {
                        planId}, callback, asyncState);
        }
        
        public UnitType[] EndgetUnitByPlanId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UnitType[])(results[0]));
        }
        
        public void getUnitByPlanIdAsync(int planId) {
            this.getUnitByPlanIdAsync(planId, null);
        }
        
        public void getUnitByPlanIdAsync(int planId, object userState) {
            if ((this.getUnitByPlanIdOperationCompleted == null)) {
                this.getUnitByPlanIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetUnitByPlanIdOperationCompleted);
            }
            this.InvokeAsync("getUnitByPlanId", new object[] {
                        planId}, this.getUnitByPlanIdOperationCompleted, userState);
        }
        
        private void OngetUnitByPlanIdOperationCompleted(object arg) {
            if ((this.getUnitByPlanIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getUnitByPlanIdCompleted(this, new getUnitByPlanIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://sfapitest.baidu.com/sem/pro/v1/?class=EditorUnitService&method=getUnitByUnitId", RequestElementName="getUnitByUnitIdRequest", RequestNamespace="https://api.baidu.com/sem/pro/v1", ResponseNamespace="https://api.baidu.com/sem/pro/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getUnitByUnitIdReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public UnitType[] getUnitByUnitId([System.Xml.Serialization.XmlElementAttribute("unitIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int[] unitIds) {
            object[] results = this.Invoke("getUnitByUnitId", new object[] {
                        unitIds});
            return ((UnitType[])(results[0]));
        }
        
        public System.IAsyncResult BegingetUnitByUnitId(int[] unitIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getUnitByUnitId", new object[] {
                        unitIds}, callback, asyncState);
        }
        
        public UnitType[] EndgetUnitByUnitId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UnitType[])(results[0]));
        }
        
        public void getUnitByUnitIdAsync(int[] unitIds) {
            this.getUnitByUnitIdAsync(unitIds, null);
        }
        
        public void getUnitByUnitIdAsync(int[] unitIds, object userState) {
            if ((this.getUnitByUnitIdOperationCompleted == null)) {
                this.getUnitByUnitIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetUnitByUnitIdOperationCompleted);
            }
            this.InvokeAsync("getUnitByUnitId", new object[] {
                        unitIds}, this.getUnitByUnitIdOperationCompleted, userState);
        }
        
        private void OngetUnitByUnitIdOperationCompleted(object arg) {
            if ((this.getUnitByUnitIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getUnitByUnitIdCompleted(this, new getUnitByUnitIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://sfapitest.baidu.com/sem/pro/v1/?class=EditorUnitService&method=updateUnit", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("updateUnitResponse", Namespace="https://api.baidu.com/sem/pro/v1")]
        [VeldaBex.Shared.SoapMessageTraceAttribute()]
        public string updateUnit([System.Xml.Serialization.XmlArrayAttribute(Namespace="https://api.baidu.com/sem/pro/v1")] [System.Xml.Serialization.XmlArrayItemAttribute("units", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] UnitType[] updateUnitRequest) {
            object[] results = this.Invoke("updateUnit", new object[] {
                        updateUnitRequest});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginupdateUnit(UnitType[] updateUnitRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateUnit", new object[] {
                        updateUnitRequest}, callback, asyncState);
        }
        
        public string EndupdateUnit(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void updateUnitAsync(UnitType[] updateUnitRequest) {
            this.updateUnitAsync(updateUnitRequest, null);
        }
        
        public void updateUnitAsync(UnitType[] updateUnitRequest, object userState) {
            if ((this.updateUnitOperationCompleted == null)) {
                this.updateUnitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateUnitOperationCompleted);
            }
            this.InvokeAsync("updateUnit", new object[] {
                        updateUnitRequest}, this.updateUnitOperationCompleted, userState);
        }
        
        private void OnupdateUnitOperationCompleted(object arg) {
            if ((this.updateUnitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateUnitCompleted(this, new updateUnitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://sfapitest.baidu.com/sem/pro/v1/?class=EditorUnitService&method=getUnitIdByPlanId", RequestElementName="getUnitIdByPlanIdRequest", RequestNamespace="https://api.baidu.com/sem/pro/v1", ResponseNamespace="https://api.baidu.com/sem/pro/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getUnitIdByPlanIdReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int[] getUnitIdByPlanId([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int planId) {
            object[] results = this.Invoke("getUnitIdByPlanId", new object[] {
                        planId});
            return ((int[])(results[0]));
        }
        
        public System.IAsyncResult BegingetUnitIdByPlanId(int planId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getUnitIdByPlanId", new object[] {
                        planId}, callback, asyncState);
        }
        
        public int[] EndgetUnitIdByPlanId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int[])(results[0]));
        }
        
        public void getUnitIdByPlanIdAsync(int planId) {
            this.getUnitIdByPlanIdAsync(planId, null);
        }
        
        public void getUnitIdByPlanIdAsync(int planId, object userState) {
            if ((this.getUnitIdByPlanIdOperationCompleted == null)) {
                this.getUnitIdByPlanIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetUnitIdByPlanIdOperationCompleted);
            }
            this.InvokeAsync("getUnitIdByPlanId", new object[] {
                        planId}, this.getUnitIdByPlanIdOperationCompleted, userState);
        }
        
        private void OngetUnitIdByPlanIdOperationCompleted(object arg) {
            if ((this.getUnitIdByPlanIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getUnitIdByPlanIdCompleted(this, new getUnitIdByPlanIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    public class UnitType {
        private int unitIdField;
        
        private bool unitIdFieldSpecified;
        
        private string unitNameField;
        
        private int planIdField;
        
        private bool planIdFieldSpecified;
        
        private string statusField;
        
        private float maxPriceField;
        
        private bool maxPriceFieldSpecified;
        
        private bool pauseField;
        
        private bool pauseFieldSpecified;
        
        private string[] excludeWordField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int unitId {
            get {
                return this.unitIdField;
            }
            set {
                this.unitIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unitIdSpecified {
            get {
                return this.unitIdFieldSpecified;
            }
            set {
                this.unitIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string unitName {
            get {
                return this.unitNameField;
            }
            set {
                this.unitNameField = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool planIdSpecified {
            get {
                return this.planIdFieldSpecified;
            }
            set {
                this.planIdFieldSpecified = value;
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
        public float maxPrice {
            get {
                return this.maxPriceField;
            }
            set {
                this.maxPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxPriceSpecified {
            get {
                return this.maxPriceFieldSpecified;
            }
            set {
                this.maxPriceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool pause {
            get {
                return this.pauseField;
            }
            set {
                this.pauseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pauseSpecified {
            get {
                return this.pauseFieldSpecified;
            }
            set {
                this.pauseFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("words", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public string[] excludeWord {
            get {
                return this.excludeWordField;
            }
            set {
                this.excludeWordField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class getUnitByPlanIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal getUnitByPlanIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public UnitType[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((UnitType[])(this.results[0]));
            }
        }
    }
}
