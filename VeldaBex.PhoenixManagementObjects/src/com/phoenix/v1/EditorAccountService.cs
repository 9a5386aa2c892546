namespace com.phoenix.v1
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EditorAccountServiceSOAP", Namespace="https://api.baidu.com/sem/pro/v1")]
    public class EditorAccountService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private AuthHeader authHeaderValueField;
        
        private ResHeader resHeaderValueField;
        
        public EditorAccountService() {
            this.Url = PhoenixSandBoxSwitcher.ServiceHost + "EditorAccountService";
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
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/pro/v1/?class=EditorAccountService&method=getAccountList", RequestElementName="getAccountListRequest", RequestNamespace="https://api.baidu.com/sem/pro/v1", ResponseNamespace="https://api.baidu.com/sem/pro/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getAccountListReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AccountListType[] getAccountList() {
            object[] results = this.Invoke("getAccountList", new object[] {
                        });
            return ((AccountListType[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/pro/v1/?class=EditorAccountService&method=getAccountInfo", RequestElementName="getAccountInfoRequest", RequestNamespace="https://api.baidu.com/sem/pro/v1", ResponseNamespace="https://api.baidu.com/sem/pro/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getAccountInfoReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AccountInfoType getAccountInfo() {
            object[] results = this.Invoke("getAccountInfo", new object[] {
                        });
            return ((AccountInfoType)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/pro/v1/?class=EditorAccountService&method=updateAccountInfo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("updateAccountInfoResponse", Namespace="https://api.baidu.com/sem/pro/v1")]
        [VeldaBex.Shared.SoapMessageTraceAttribute()]
        public string updateAccountInfo([System.Xml.Serialization.XmlElementAttribute(Namespace="https://api.baidu.com/sem/pro/v1")] updateAccountInfoRequest updateAccountInfoRequest) {
            object[] results = this.Invoke("updateAccountInfo", new object[] {
                        updateAccountInfoRequest});
            return ((string)(results[0]));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://api.baidu.com/sem/pro/v1")]
    public class AccountListType {
        private string usernameField;
        
        private long useridField;
        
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
        public long userid {
            get {
                return this.useridField;
            }
            set {
                this.useridField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://api.baidu.com/sem/pro/v1")]
    public class AccountInfoType {
        private float flBudgetField;
        
        private bool flBudgetFieldSpecified;
        
        private string[] regionTargetField;
        
        private string[] excludeIpField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float flBudget {
            get {
                return this.flBudgetField;
            }
            set {
                this.flBudgetField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool flBudgetSpecified {
            get {
                return this.flBudgetFieldSpecified;
            }
            set {
                this.flBudgetFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("regionTarget", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] regionTarget {
            get {
                return this.regionTargetField;
            }
            set {
                this.regionTargetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("excludeIp", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] excludeIp {
            get {
                return this.excludeIpField;
            }
            set {
                this.excludeIpField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://api.baidu.com/sem/pro/v1")]
    public class updateAccountInfoRequest {
        private float flBudgetField;
        
        private string[] regionTargetField;
        
        private string[] excludeIpField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float flBudget {
            get {
                return this.flBudgetField;
            }
            set {
                this.flBudgetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("regionTarget", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] regionTarget {
            get {
                return this.regionTargetField;
            }
            set {
                this.regionTargetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("excludeIp", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] excludeIp {
            get {
                return this.excludeIpField;
            }
            set {
                this.excludeIpField = value;
            }
        }
    }
}
