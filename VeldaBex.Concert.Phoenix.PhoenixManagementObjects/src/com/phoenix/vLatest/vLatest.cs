using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace com.phoenix.vLatest
{
    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "CampaignServiceSOAP", Namespace = "https://api.baidu.com/sem/sms/v3")]
    public class CampaignService : VeldaBex.Hosting.Services.ProxySoapHttpClientProtocol
    {
        private AuthHeader authHeaderValueField;

        private ResHeader resHeaderValueField;

        private System.Threading.SendOrPostCallback getAllCampaignIdOperationCompleted;

        private System.Threading.SendOrPostCallback getCampaignByCampaignIdOperationCompleted;

        private System.Threading.SendOrPostCallback getAllCampaignOperationCompleted;

        private System.Threading.SendOrPostCallback addCampaignOperationCompleted;

        private System.Threading.SendOrPostCallback updateCampaignOperationCompleted;

        private System.Threading.SendOrPostCallback deleteCampaignOperationCompleted;

        /// <remarks />
        public CampaignService()
        {
            this.Url = "https://api.baidu.com/sem/sms/v3/CampaignService";
        }

        /// <remarks />
        public AuthHeader AuthHeaderValue
        {
            get
            {
                return this.authHeaderValueField;
            }
            set
            {
                this.authHeaderValueField = value;
            }
        }

        /// <remarks />
        public ResHeader ResHeaderValue
        {
            get
            {
                return this.resHeaderValueField;
            }
            set
            {
                this.resHeaderValueField = value;
            }
        }

        /// <remarks />
        public event getAllCampaignIdCompletedEventHandler getAllCampaignIdCompleted;

        /// <remarks />
        public event getCampaignByCampaignIdCompletedEventHandler getCampaignByCampaignIdCompleted;

        /// <remarks />
        public event getAllCampaignCompletedEventHandler getAllCampaignCompleted;

        /// <remarks />
        public event addCampaignCompletedEventHandler addCampaignCompleted;

        /// <remarks />
        public event updateCampaignCompletedEventHandler updateCampaignCompleted;

        /// <remarks />
        public event deleteCampaignCompletedEventHandler deleteCampaignCompleted;

        /// <remarks />
        [return: XmlElement("campaignIds", Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [SoapHeader("AuthHeaderValue")]
        [SoapHeader("ResHeaderValue", Direction= SoapHeaderDirection.Out)]
        [SoapDocumentMethod("https://api.baidu.com/sem/sms/v3/CampaignService/getAllCampaignId", RequestElementName= "GetAllCampaignIdRequest", RequestNamespace= "https://api.baidu.com/sem/sms/v3", ResponseElementName= "GetAllCampaignIdResponse", ResponseNamespace= "https://api.baidu.com/sem/sms/v3", Use= System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle= SoapParameterStyle.Wrapped)]
        public long[] getAllCampaignId()
        {
            object[] array = this.Invoke("getAllCampaignId", new object[0]);
            return (long[])array[0];
        }

        /// <remarks />
        public System.IAsyncResult BegingetAllCampaignId(System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("getAllCampaignId", new object[0], callback, asyncState);
        }

        /// <remarks />
        public long[] EndgetAllCampaignId(System.IAsyncResult asyncResult)
        {
            object[] array = this.EndInvoke(asyncResult);
            return (long[])array[0];
        }

        /// <remarks />
        public void getAllCampaignIdAsync()
        {
            this.getAllCampaignIdAsync(null);
        }

        /// <remarks />
        public void getAllCampaignIdAsync(object userState)
        {
            if ((this.getAllCampaignIdOperationCompleted == null))
            {
                this.getAllCampaignIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAllCampaignIdOperationCompleted);
            }
            this.InvokeAsync("getAllCampaignId", new object[0], this.getAllCampaignIdOperationCompleted, userState);
        }

        private void OngetAllCampaignIdOperationCompleted(object arg)
        {
            if ((this.getAllCampaignIdCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.getAllCampaignIdCompleted(this, new getAllCampaignIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks />
        [return: XmlElement("campaignTypes", Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [SoapHeader("AuthHeaderValue")]
        [SoapHeader("ResHeaderValue", Direction= SoapHeaderDirection.Out)]
        [SoapDocumentMethod("https://api.baidu.com/sem/sms/v3/CampaignService/getCampaignByCampaignId", RequestElementName= "GetCampaignByCampaignIdRequest", RequestNamespace= "https://api.baidu.com/sem/sms/v3", ResponseElementName= "GetCampaignByCampaignIdResponse", ResponseNamespace= "https://api.baidu.com/sem/sms/v3", Use= System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle= SoapParameterStyle.Wrapped)]
        public CampaignType[] getCampaignByCampaignId([XmlElement("campaignIds", Form= System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] campaignIds)
        {
            object[] array = this.Invoke("getCampaignByCampaignId", new object[]
            {
                campaignIds
            });
            return (CampaignType[])array[0];
        }

        /// <remarks />
        public System.IAsyncResult BegingetCampaignByCampaignId(long[] campaignIds, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("getCampaignByCampaignId", new object[]
            {
                campaignIds
            }, callback, asyncState);
        }

        /// <remarks />
        public CampaignType[] EndgetCampaignByCampaignId(System.IAsyncResult asyncResult)
        {
            object[] array = this.EndInvoke(asyncResult);
            return (CampaignType[])array[0];
        }

        /// <remarks />
        public void getCampaignByCampaignIdAsync(long[] campaignIds)
        {
            this.getCampaignByCampaignIdAsync(campaignIds, null);
        }

        /// <remarks />
        public void getCampaignByCampaignIdAsync(long[] campaignIds, object userState)
        {
            if ((this.getCampaignByCampaignIdOperationCompleted == null))
            {
                this.getCampaignByCampaignIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCampaignByCampaignIdOperationCompleted);
            }
            this.InvokeAsync("getCampaignByCampaignId", new object[]
            {
                campaignIds
            }, this.getCampaignByCampaignIdOperationCompleted, userState);
        }

        private void OngetCampaignByCampaignIdOperationCompleted(object arg)
        {
            if ((this.getCampaignByCampaignIdCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.getCampaignByCampaignIdCompleted(this, new getCampaignByCampaignIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks />
        [return: XmlElement("campaignTypes", Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [SoapHeader("AuthHeaderValue")]
        [SoapHeader("ResHeaderValue", Direction= SoapHeaderDirection.Out)]
        [SoapDocumentMethod("https://api.baidu.com/sem/sms/v3/CampaignService/getAllCampaign", RequestElementName= "GetAllCampaignRequest", RequestNamespace= "https://api.baidu.com/sem/sms/v3", ResponseElementName= "GetAllCampaignResponse", ResponseNamespace= "https://api.baidu.com/sem/sms/v3", Use= System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle= SoapParameterStyle.Wrapped)]
        public CampaignType[] getAllCampaign()
        {
            object[] array = this.Invoke("getAllCampaign", new object[0]);
            return (CampaignType[])array[0];
        }

        /// <remarks />
        public System.IAsyncResult BegingetAllCampaign(System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("getAllCampaign", new object[0], callback, asyncState);
        }

        /// <remarks />
        public CampaignType[] EndgetAllCampaign(System.IAsyncResult asyncResult)
        {
            object[] array = this.EndInvoke(asyncResult);
            return (CampaignType[])array[0];
        }

        /// <remarks />
        public void getAllCampaignAsync()
        {
            this.getAllCampaignAsync(null);
        }

        /// <remarks />
        public void getAllCampaignAsync(object userState)
        {
            if ((this.getAllCampaignOperationCompleted == null))
            {
                this.getAllCampaignOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAllCampaignOperationCompleted);
            }
            this.InvokeAsync("getAllCampaign", new object[0], this.getAllCampaignOperationCompleted, userState);
        }

        private void OngetAllCampaignOperationCompleted(object arg)
        {
            if ((this.getAllCampaignCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.getAllCampaignCompleted(this, new getAllCampaignCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks />
        [SoapHeader("ResHeaderValue", Direction= SoapHeaderDirection.Out)]
        [SoapHeader("AuthHeaderValue")]
        [SoapDocumentMethod("https://api.baidu.com/sem/sms/v3/CampaignService/addCampaign", RequestElementName= "AddCampaignRequest", RequestNamespace= "https://api.baidu.com/sem/sms/v3", ResponseElementName= "AddCampaignResponse", ResponseNamespace= "https://api.baidu.com/sem/sms/v3", Use= System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle= SoapParameterStyle.Wrapped)]
        public void addCampaign([XmlElement("campaignTypes", Form= System.Xml.Schema.XmlSchemaForm.Unqualified)] ref CampaignType[] campaignTypes)
        {
            object[] array = this.Invoke("addCampaign", new object[]
            {
                campaignTypes
            });
            campaignTypes = ((CampaignType[])array[0]);
        }

        /// <remarks />
        public System.IAsyncResult BeginaddCampaign(CampaignType[] campaignTypes, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("addCampaign", new object[]
            {
                campaignTypes
            }, callback, asyncState);
        }

        /// <remarks />
        public void EndaddCampaign(System.IAsyncResult asyncResult, out CampaignType[] campaignTypes)
        {
            object[] array = this.EndInvoke(asyncResult);
            campaignTypes = ((CampaignType[])array[0]);
        }

        /// <remarks />
        public void addCampaignAsync(CampaignType[] campaignTypes)
        {
            this.addCampaignAsync(campaignTypes, null);
        }

        /// <remarks />
        public void addCampaignAsync(CampaignType[] campaignTypes, object userState)
        {
            if ((this.addCampaignOperationCompleted == null))
            {
                this.addCampaignOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddCampaignOperationCompleted);
            }
            this.InvokeAsync("addCampaign", new object[]
            {
                campaignTypes
            }, this.addCampaignOperationCompleted, userState);
        }

        private void OnaddCampaignOperationCompleted(object arg)
        {
            if ((this.addCampaignCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.addCampaignCompleted(this, new addCampaignCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks />
        [SoapHeader("AuthHeaderValue")]
        [SoapHeader("ResHeaderValue", Direction= SoapHeaderDirection.Out)]
        [SoapDocumentMethod("https://api.baidu.com/sem/sms/v3/CampaignService/updateCampaign", RequestElementName= "UpdateCampaignRequest", RequestNamespace= "https://api.baidu.com/sem/sms/v3", ResponseElementName= "UpdateCampaignResponse", ResponseNamespace= "https://api.baidu.com/sem/sms/v3", Use= System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle= SoapParameterStyle.Wrapped)]
        public void updateCampaign([XmlElement("campaignTypes", Form= System.Xml.Schema.XmlSchemaForm.Unqualified)] ref CampaignType[] campaignTypes)
        {
            object[] array = this.Invoke("updateCampaign", new object[]
            {
                campaignTypes
            });
            campaignTypes = ((CampaignType[])array[0]);
        }

        /// <remarks />
        public System.IAsyncResult BeginupdateCampaign(CampaignType[] campaignTypes, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("updateCampaign", new object[]
            {
                campaignTypes
            }, callback, asyncState);
        }

        /// <remarks />
        public void EndupdateCampaign(System.IAsyncResult asyncResult, out CampaignType[] campaignTypes)
        {
            object[] array = this.EndInvoke(asyncResult);
            campaignTypes = ((CampaignType[])array[0]);
        }

        /// <remarks />
        public void updateCampaignAsync(CampaignType[] campaignTypes)
        {
            this.updateCampaignAsync(campaignTypes, null);
        }

        /// <remarks />
        public void updateCampaignAsync(CampaignType[] campaignTypes, object userState)
        {
            if ((this.updateCampaignOperationCompleted == null))
            {
                this.updateCampaignOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateCampaignOperationCompleted);
            }
            this.InvokeAsync("updateCampaign", new object[]
            {
                campaignTypes
            }, this.updateCampaignOperationCompleted, userState);
        }

        private void OnupdateCampaignOperationCompleted(object arg)
        {
            if ((this.updateCampaignCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.updateCampaignCompleted(this, new updateCampaignCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks />
        [SoapHeader("ResHeaderValue", Direction= SoapHeaderDirection.Out)]
        [SoapHeader("AuthHeaderValue")]
        [SoapDocumentMethod("https://api.baidu.com/sem/sms/v3/CampaignService/deleteCampaign", RequestElementName= "DeleteCampaignRequest", RequestNamespace= "https://api.baidu.com/sem/sms/v3", ResponseElementName= "DeleteCampaignResponse", ResponseNamespace= "https://api.baidu.com/sem/sms/v3", Use= System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle= SoapParameterStyle.Wrapped)]
        public void deleteCampaign([XmlElement("campaignIds", Form= System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] campaignIds, [XmlElement(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)] out int result, [XmlIgnore()] [XmlElement(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)] out bool resultSpecified)
        {
            object[] array = this.Invoke("deleteCampaign", new object[]
            {
                campaignIds
            });
            result = ((int)(array[0]));
            resultSpecified = ((bool)(array[1]));
        }

        /// <remarks />
        public System.IAsyncResult BegindeleteCampaign(long[] campaignIds, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("deleteCampaign", new object[]
            {
                campaignIds
            }, callback, asyncState);
        }

        /// <remarks />
        public void EnddeleteCampaign(System.IAsyncResult asyncResult, out int result, out bool resultSpecified)
        {
            object[] array = this.EndInvoke(asyncResult);
            result = ((int)(array[0]));
            resultSpecified = ((bool)(array[1]));
        }

        /// <remarks />
        public void deleteCampaignAsync(long[] campaignIds)
        {
            this.deleteCampaignAsync(campaignIds, null);
        }

        /// <remarks />
        public void deleteCampaignAsync(long[] campaignIds, object userState)
        {
            if ((this.deleteCampaignOperationCompleted == null))
            {
                this.deleteCampaignOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteCampaignOperationCompleted);
            }
            this.InvokeAsync("deleteCampaign", new object[]
            {
                campaignIds
            }, this.deleteCampaignOperationCompleted, userState);
        }

        private void OndeleteCampaignOperationCompleted(object arg)
        {
            if ((this.deleteCampaignCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.deleteCampaignCompleted(this, new deleteCampaignCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/sms/v3/CampaignService/getCampaigns", RequestElementName="getCampaignsRequest", RequestNamespace="https://api.baidu.com/sem/sms/v3", ResponseNamespace="https://api.baidu.com/sem/sms/v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("campaignTypes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CampaignType[] getCampaigns([System.Xml.Serialization.XmlElementAttribute("campaignIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] campaignIds, [System.Xml.Serialization.XmlElementAttribute("campaignFields", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] campaignFields, [System.Xml.Serialization.XmlElementAttribute("status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int[] status, [System.Xml.Serialization.XmlElementAttribute("campaignNames", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] campaignNames) {
            object[] results = this.Invoke("getCampaigns", new object[] {
                        campaignIds,
                        campaignFields,
                        status,
                        campaignNames});
            return ((CampaignType[])(results[0]));
        }

        /// <remarks />
        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }

        protected override void TraceRequest(System.Net.WebRequest request)
        {
            var x = this.AuthHeaderValue.username;
        }

        protected override void TraceResponse(System.Net.WebRequest request, System.Net.WebResponse response)
        {
        }

        protected override void TraceResponseException(System.Net.WebRequest request, System.Exception ex)
        {
        }
    }


    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="https://api.baidu.com/sem/sms/v3")]
    public class ScheduleType
    {
        
        private long weekDayField;
        
        private long startHourField;
        
        private long endHourField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long weekDay
        {
            get
            {
                return this.weekDayField;
            }
            set
            {
                this.weekDayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long startHour
        {
            get
            {
                return this.startHourField;
            }
            set
            {
                this.startHourField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long endHour
        {
            get
            {
                return this.endHourField;
            }
            set
            {
                this.endHourField = value;
            }
        }
    }
    
    
    /// <remarks/>
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="https://api.baidu.com/sem/sms/v3")]
    public class CampaignType
    {
        
        private long campaignIdField;
        
        private bool campaignIdFieldSpecified;
        
        private string campaignNameField;
        
        private double budgetField;

        private bool budgetFieldSpecified;

        private int[] regionTargetField;
        
        private string[] excludeIpField;
        
        private string[] negativeWordsField;
        
        private string[] exactNegativeWordsField;
        
        private ScheduleType[] scheduleField;
        
        private OfflineTimeType[] budgetOfflineTimeField;
        
        private int showProbField;
        
        private bool showProbFieldSpecified;
        
        private int deviceField;
        
        private bool deviceFieldSpecified;
        
        private double priceRatioField;
        
        private bool priceRatioFieldSpecified;
        
        private bool pauseField;
        
        private bool pauseFieldSpecified;
        
        private int statusField;
        
        private bool statusFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long campaignId
        {
            get
            {
                return this.campaignIdField;
            }
            set
            {
                this.campaignIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool campaignIdSpecified
        {
            get
            {
                return this.campaignIdFieldSpecified;
            }
            set
            {
                this.campaignIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string campaignName
        {
            get
            {
                return this.campaignNameField;
            }
            set
            {
                this.campaignNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double budget
        {
            get
            {
                return this.budgetField;
            }
            set
            {
                this.budgetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool budgetSpecified
        {
            get
            {
                return this.budgetFieldSpecified;
            }
            set
            {
                this.budgetFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("regionTarget", Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int[] regionTarget
        {
            get
            {
                return this.regionTargetField;
            }
            set
            {
                this.regionTargetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("excludeIp", Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] excludeIp
        {
            get
            {
                return this.excludeIpField;
            }
            set
            {
                this.excludeIpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("negativeWords", Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] negativeWords
        {
            get
            {
                return this.negativeWordsField;
            }
            set
            {
                this.negativeWordsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("exactNegativeWords", Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] exactNegativeWords
        {
            get
            {
                return this.exactNegativeWordsField;
            }
            set
            {
                this.exactNegativeWordsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("schedule", Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ScheduleType[] schedule
        {
            get
            {
                return this.scheduleField;
            }
            set
            {
                this.scheduleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("budgetOfflineTime", Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public OfflineTimeType[] budgetOfflineTime
        {
            get
            {
                return this.budgetOfflineTimeField;
            }
            set
            {
                this.budgetOfflineTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int showProb
        {
            get
            {
                return this.showProbField;
            }
            set
            {
                this.showProbField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showProbSpecified
        {
            get
            {
                return this.showProbFieldSpecified;
            }
            set
            {
                this.showProbFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int device
        {
            get
            {
                return this.deviceField;
            }
            set
            {
                this.deviceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceSpecified
        {
            get
            {
                return this.deviceFieldSpecified;
            }
            set
            {
                this.deviceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double priceRatio
        {
            get
            {
                return this.priceRatioField;
            }
            set
            {
                this.priceRatioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priceRatioSpecified
        {
            get
            {
                return this.priceRatioFieldSpecified;
            }
            set
            {
                this.priceRatioFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool pause
        {
            get
            {
                return this.pauseField;
            }
            set
            {
                this.pauseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pauseSpecified
        {
            get
            {
                return this.pauseFieldSpecified;
            }
            set
            {
                this.pauseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified
        {
            get
            {
                return this.statusFieldSpecified;
            }
            set
            {
                this.statusFieldSpecified = value;
            }
        }
    }

    /// <remarks />
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public class getAllCampaignIdCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getAllCampaignIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <remarks />
        public long[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (long[])results[0];
            }
        }
    }
}
