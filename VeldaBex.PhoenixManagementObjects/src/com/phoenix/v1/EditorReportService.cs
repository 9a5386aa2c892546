namespace com.phoenix.v1
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EditorReportServiceSOAP", Namespace="https://api.baidu.com/sem/pro/v1")]
    public class EditorReportService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private AuthHeader authHeaderValueField;
        
        private ResHeader resHeaderValueField;
        
        public EditorReportService() {
            this.Url = PhoenixSandBoxSwitcher.ServiceHost + "EditorReportService";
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
    }
}
