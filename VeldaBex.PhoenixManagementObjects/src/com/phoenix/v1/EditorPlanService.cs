namespace com.phoenix.v1
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EditorPlanServiceSOAP", Namespace="https://api.baidu.com/sem/pro/v1")]
    public class EditorPlanService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private AuthHeader authHeaderValueField;
        
        private ResHeader resHeaderValueField;
        
        public EditorPlanService() {
            this.Url = PhoenixSandBoxSwitcher.ServiceHost + "EditorPlanService";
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/pro/v1/?class=EditorPlanService&method=addPlan", RequestElementName="addPlanRequest", RequestNamespace="https://api.baidu.com/sem/pro/v1", ResponseNamespace="https://api.baidu.com/sem/pro/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("addPlanReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [VeldaBex.Shared.SoapMessageTraceAttribute()]
        public int[] addPlan([System.Xml.Serialization.XmlElementAttribute("plans", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] PlanType plans) {
            object[] results = this.Invoke("addPlan", new object[] {
                        plans});
            return ((int[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/pro/v1/?class=EditorPlanService&method=deletePlan", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("deletePlanResponse", Namespace="https://api.baidu.com/sem/pro/v1")]
        [VeldaBex.Shared.SoapMessageTraceAttribute()]
        public string deletePlan([System.Xml.Serialization.XmlArrayAttribute(Namespace="https://api.baidu.com/sem/pro/v1")] [System.Xml.Serialization.XmlArrayItemAttribute("planIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] int[] deletePlanRequest) {
            object[] results = this.Invoke("deletePlan", new object[] {
                        deletePlanRequest});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/pro/v1/?class=EditorPlanService&method=updatePlan", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("updatePlanResponse", Namespace="https://api.baidu.com/sem/pro/v1")]
        [VeldaBex.Shared.SoapMessageTraceAttribute()]
        public string updatePlan([System.Xml.Serialization.XmlElementAttribute(Namespace="https://api.baidu.com/sem/pro/v1")] updatePlanRequest updatePlanRequest) {
            object[] results = this.Invoke("updatePlan", new object[] {
                        updatePlanRequest});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/pro/v1/?class=EditorPlanService&method=getPlanByPlanId", RequestElementName="getPlanByPlanIdRequest", RequestNamespace="https://api.baidu.com/sem/pro/v1", ResponseNamespace="https://api.baidu.com/sem/pro/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getPlanByPlanIdReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PlanType[] getPlanByPlanId([System.Xml.Serialization.XmlElementAttribute("planIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int[] planIds) {
            object[] results = this.Invoke("getPlanByPlanId", new object[] {
                        planIds});
            return ((PlanType[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.baidu.com/sem/pro/v1/?class=EditorPlanService&method=getAllPlanId", RequestElementName="getAllPlanIdRequest", RequestNamespace="https://api.baidu.com/sem/pro/v1", ResponseNamespace="https://api.baidu.com/sem/pro/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getAllPlanIdReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int[] getAllPlanId() {
            object[] results = this.Invoke("getAllPlanId", new object[] {
                        });
            return ((int[])(results[0]));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://api.baidu.com/sem/pro/v1")]
    public class PlanType {
        private int planIdField;
        
        private bool planIdFieldSpecified;
        
        private string planNameField;
        
        private float budgetField;
        
        private bool budgetFieldSpecified;
        
        private string[] regionTargetField;
        
        private string[] excludeIpField;
        
        private string[] excludeWordField;
        
        private ScheduleTypeSchedule[] scheduleField;
        
        private int showProbField;
        
        private bool showProbFieldSpecified;
        
        private bool pauseField;
        
        private bool pauseFieldSpecified;
        
        private string statusField;
        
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
        public string planName {
            get {
                return this.planNameField;
            }
            set {
                this.planNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float budget {
            get {
                return this.budgetField;
            }
            set {
                this.budgetField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool budgetSpecified {
            get {
                return this.budgetFieldSpecified;
            }
            set {
                this.budgetFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("excludeWord", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] excludeWord {
            get {
                return this.excludeWordField;
            }
            set {
                this.excludeWordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("schedule", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ScheduleTypeSchedule[] schedule {
            get {
                return this.scheduleField;
            }
            set {
                this.scheduleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int showProb {
            get {
                return this.showProbField;
            }
            set {
                this.showProbField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showProbSpecified {
            get {
                return this.showProbFieldSpecified;
            }
            set {
                this.showProbFieldSpecified = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://api.baidu.com/sem/pro/v1")]
    public class ScheduleTypeSchedule {
        private ScheduleTypeScheduleWeekDay weekDayField;
        
        private int startTimeField;
        
        private int endTimeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ScheduleTypeScheduleWeekDay weekDay {
            get {
                return this.weekDayField;
            }
            set {
                this.weekDayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int startTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int endTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://api.baidu.com/sem/pro/v1")]
    public enum ScheduleTypeScheduleWeekDay {
        
        Sunday,
        
        Monday,
        
        Tuesday,
        
        Wednesday,
        
        Thursday,
        
        Friday,
        
        Saturday
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://api.baidu.com/sem/pro/v1")]
    public class updatePlanRequest {
        private PlanType plansField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PlanType plans {
            get {
                return this.plansField;
            }
            set {
                this.plansField = value;
            }
        }
    }
}
