namespace com.phoenix.vLatest {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using VeldaBex.Hosting.Services;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BulkJobServiceSOAP", Namespace="https://api.baidu.com/sem/sms/v3")]
    public class BulkJobService : ProxySoapHttpClientProtocol {

        private AuthHeader authHeaderValueField;

        private ResHeader resHeaderValueField;

        /// <remarks/>
        public BulkJobService() {
            this.Url = "https://api.baidu.com/sem/sms/v3/BulkJobService";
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

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v3/BulkJobService/getAllObjects", RequestElementName="getAllObjectsRequest", RequestNamespace="https://api.baidu.com/sem/sms/v3", ResponseNamespace="https://api.baidu.com/sem/sms/v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("fileId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string getAllObjects([System.Xml.Serialization.XmlElementAttribute("campaignIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] campaignIds, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool includeQuality, [System.Xml.Serialization.XmlIgnoreAttribute()] bool includeQualitySpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool includeTemp, [System.Xml.Serialization.XmlIgnoreAttribute()] bool includeTempSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int format, [System.Xml.Serialization.XmlIgnoreAttribute()] bool formatSpecified, [System.Xml.Serialization.XmlElementAttribute("accountFields", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] accountFields, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int version, [System.Xml.Serialization.XmlIgnoreAttribute()] bool versionSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int device, [System.Xml.Serialization.XmlIgnoreAttribute()] bool deviceSpecified) {
            object[] results = this.Invoke("getAllObjects", new object[] {
                        campaignIds,
                        includeQuality,
                        includeQualitySpecified,
                        includeTemp,
                        includeTempSpecified,
                        format,
                        formatSpecified,
                        accountFields,
                        version,
                        versionSpecified,
                        device,
                        deviceSpecified});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v3/BulkJobService/getFileState", RequestElementName="getFileStateRequest", RequestNamespace="https://api.baidu.com/sem/sms/v3", ResponseNamespace="https://api.baidu.com/sem/sms/v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void getFileState([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string fileId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out int isGenerated, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out bool hasData) {
            object[] results = this.Invoke("getFileState", new object[] {
                        fileId});
            isGenerated = ((int)(results[0]));
            hasData = ((bool)(results[1]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v3/BulkJobService/getFilePath", RequestElementName="getFilePathRequest", RequestNamespace="https://api.baidu.com/sem/sms/v3", ResponseNamespace="https://api.baidu.com/sem/sms/v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("filePathType", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public FilePathType getFilePath([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string fileId) {
            object[] results = this.Invoke("getFilePath", new object[] {
                        fileId});
            return ((FilePathType)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v3/BulkJobService/getChangedCampaignId", RequestElementName="getChangedCampaignIdRequest", RequestNamespace="https://api.baidu.com/sem/sms/v3", ResponseNamespace="https://api.baidu.com/sem/sms/v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("changedCampaignIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ChangedCampaignIdType[] getChangedCampaignId([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] System.DateTime startTime, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool includeCampaign, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool includeActive, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool includeChanged, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool includeDeleted, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool includeAdgroup, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool includeKeyword, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool includeCreative, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int device, [System.Xml.Serialization.XmlIgnoreAttribute()] bool deviceSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out System.DateTime endTime, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out bool hasMore) {
            object[] results = this.Invoke("getChangedCampaignId", new object[] {
                        startTime,
                        includeCampaign,
                        includeActive,
                        includeChanged,
                        includeDeleted,
                        includeAdgroup,
                        includeKeyword,
                        includeCreative,
                        device,
                        deviceSpecified});
            endTime = ((System.DateTime)(results[1]));
            hasMore = ((bool)(results[2]));
            return ((ChangedCampaignIdType[])(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v3/BulkJobService/getChangedAdgroupId", RequestElementName="getChangedAdgroupIdRequest", RequestNamespace="https://api.baidu.com/sem/sms/v3", ResponseNamespace="https://api.baidu.com/sem/sms/v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void getChangedAdgroupId([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] System.DateTime startTime, [System.Xml.Serialization.XmlElementAttribute("campaignIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] campaignIds, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool includeActive, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool includeNew, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool includeChanged, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool includeDeleted, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int device, [System.Xml.Serialization.XmlIgnoreAttribute()] bool deviceSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out System.DateTime endTime, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out bool hasMore, [System.Xml.Serialization.XmlElementAttribute("changedAdgroupIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out ChangedAdgroupIdType[] changedAdgroupIds) {
            object[] results = this.Invoke("getChangedAdgroupId", new object[] {
                        startTime,
                        campaignIds,
                        includeActive,
                        includeNew,
                        includeChanged,
                        includeDeleted,
                        device,
                        deviceSpecified});
            endTime = ((System.DateTime)(results[0]));
            hasMore = ((bool)(results[1]));
            changedAdgroupIds = ((ChangedAdgroupIdType[])(results[2]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v3/BulkJobService/getChangedItemId", RequestElementName="getChangedItemIdRequest", RequestNamespace="https://api.baidu.com/sem/sms/v3", ResponseNamespace="https://api.baidu.com/sem/sms/v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void getChangedItemId([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] System.DateTime startTime, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool itemType, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int type, [System.Xml.Serialization.XmlIgnoreAttribute()] bool typeSpecified, [System.Xml.Serialization.XmlElementAttribute("adgroupIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] adgroupIds, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out System.DateTime endTime, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out bool hasMore, [System.Xml.Serialization.XmlElementAttribute("changedKeywordIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out ChangedItemType[] changedKeywordIds, [System.Xml.Serialization.XmlElementAttribute("changedCreativeIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out ChangedItemType[] changedCreativeIds) {
            object[] results = this.Invoke("getChangedItemId", new object[] {
                        startTime,
                        itemType,
                        type,
                        typeSpecified,
                        adgroupIds});
            endTime = ((System.DateTime)(results[0]));
            hasMore = ((bool)(results[1]));
            changedKeywordIds = ((ChangedItemType[])(results[2]));
            changedCreativeIds = ((ChangedItemType[])(results[3]));
        }

        protected override void TraceRequest(System.Net.WebRequest request)
        {
        }

        protected override void TraceResponse(System.Net.WebRequest request, System.Net.WebResponse response)
        {
        }

        protected override void TraceResponseException(System.Net.WebRequest request, Exception ex)
        {
        }
    }
}
