namespace com.phoenix.vLatest {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Threading;
    using VeldaBex.Hosting.Services;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ReportServiceSOAP", Namespace="https://api.baidu.com/sem/sms/v3")]
    public class ReportService : ProxySoapHttpClientProtocol {
        
        private AuthHeader authHeaderValueField;
        
        private ResHeader resHeaderValueField;
        
        private System.Threading.SendOrPostCallback getRealTimeDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProfessionalReportIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getReportStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback getReportFileUrlOperationCompleted;
        
        private System.Threading.SendOrPostCallback getRealTimeQueryDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback getRealTimePairDataOperationCompleted;
        
        /// <remarks/>
        protected override void TraceRequest(System.Net.WebRequest request) {
            string username = this.AuthHeaderValue.username;
        }

        protected override void TraceResponse(System.Net.WebRequest request, System.Net.WebResponse response)
        {
            //We don't really need the response
        }

        protected override void TraceResponseException(System.Net.WebRequest request, System.Exception ex)
        {
            //We don't really need the response
        }

        /// <remarks/>
        public ReportService() {
            this.Url = "https://api.baidu.com/sem/sms/v3/ReportService";
        }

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
        
        public event getProfessionalReportIdCompletedEventHandler getProfessionalReportIdCompleted;

        /// <remarks/>
        public event getReportStateCompletedEventHandler getReportStateCompleted;

        /// <remarks/>
        public event getReportFileUrlCompletedEventHandler getReportFileUrlCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v3/ReportService/getProfessionalReportId", RequestElementName="getProfessionalReportIdRequest", RequestNamespace="https://api.baidu.com/sem/sms/v3", ResponseNamespace="https://api.baidu.com/sem/sms/v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("reportId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string getProfessionalReportId([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ReportRequestType reportRequestType) {
            object[] results = this.Invoke("getProfessionalReportId", new object[] {
                        reportRequestType});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetProfessionalReportId(ReportRequestType reportRequestType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getProfessionalReportId", new object[] {
                        reportRequestType}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndgetProfessionalReportId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getProfessionalReportIdAsync(ReportRequestType reportRequestType) {
            this.getProfessionalReportIdAsync(reportRequestType, null);
        }
        
        /// <remarks/>
        public void getProfessionalReportIdAsync(ReportRequestType reportRequestType, object userState) {
            if ((this.getProfessionalReportIdOperationCompleted == null)) {
                this.getProfessionalReportIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProfessionalReportIdOperationCompleted);
            }
            this.InvokeAsync("getProfessionalReportId", new object[] {
                        reportRequestType}, this.getProfessionalReportIdOperationCompleted, userState);
        }
        
        private void OngetProfessionalReportIdOperationCompleted(object arg) {
            if ((this.getProfessionalReportIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProfessionalReportIdCompleted(this, new getProfessionalReportIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v3/ReportService/getReportState", RequestElementName="getReportStateRequest", RequestNamespace="https://api.baidu.com/sem/sms/v3", ResponseNamespace="https://api.baidu.com/sem/sms/v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [return: System.Xml.Serialization.XmlElementAttribute("isGenerated", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int getReportState([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string reportId) {
            object[] results = this.Invoke("getReportState", new object[] {
                        reportId});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetReportState(string reportId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getReportState", new object[] {
                        reportId}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndgetReportState(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void getReportStateAsync(string reportId) {
            this.getReportStateAsync(reportId, null);
        }
        
        /// <remarks/>
        public void getReportStateAsync(string reportId, object userState) {
            if ((this.getReportStateOperationCompleted == null)) {
                this.getReportStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetReportStateOperationCompleted);
            }
            this.InvokeAsync("getReportState", new object[] {
                        reportId}, this.getReportStateOperationCompleted, userState);
        }
        
        private void OngetReportStateOperationCompleted(object arg) {
            if ((this.getReportStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getReportStateCompleted(this, new getReportStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v3/ReportService/getReportFileUrl", RequestElementName="getReportFileUrlRequest", RequestNamespace="https://api.baidu.com/sem/sms/v3", ResponseNamespace="https://api.baidu.com/sem/sms/v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [return: System.Xml.Serialization.XmlElementAttribute("reportFilePath", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string getReportFileUrl([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string reportId) {
            object[] results = this.Invoke("getReportFileUrl", new object[] {
                        reportId});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetReportFileUrl(string reportId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getReportFileUrl", new object[] {
                        reportId}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndgetReportFileUrl(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getReportFileUrlAsync(string reportId) {
            this.getReportFileUrlAsync(reportId, null);
        }
        
        /// <remarks/>
        public void getReportFileUrlAsync(string reportId, object userState) {
            if ((this.getReportFileUrlOperationCompleted == null)) {
                this.getReportFileUrlOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetReportFileUrlOperationCompleted);
            }
            this.InvokeAsync("getReportFileUrl", new object[] {
                        reportId}, this.getReportFileUrlOperationCompleted, userState);
        }
        
        private void OngetReportFileUrlOperationCompleted(object arg) {
            if ((this.getReportFileUrlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getReportFileUrlCompleted(this, new getReportFileUrlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
