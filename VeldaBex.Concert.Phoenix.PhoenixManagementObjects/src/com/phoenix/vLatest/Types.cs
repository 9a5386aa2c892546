using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace com.phoenix.vLatest
{
    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="https://api.baidu.com/sem/sms/v3")]
    [XmlRoot(Namespace="https://api.baidu.com/sem/sms/v3", IsNullable=false)]
    public class AuthHeader : System.Web.Services.Protocols.SoapHeader
    {
        private string usernameField;

        private string passwordField;

        private string tokenField;

        private string targetField;

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string username
        {
            get
            {
                return this.usernameField;
            }
            set
            {
                this.usernameField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string password
        {
            get
            {
                return this.passwordField;
            }
            set
            {
                this.passwordField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string token
        {
            get
            {
                return this.tokenField;
            }
            set
            {
                this.tokenField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string target
        {
            get
            {
                return this.targetField;
            }
            set
            {
                this.targetField = value;
            }
        }
    }


    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="https://api.baidu.com/sem/sms/v3")]
    [XmlRoot(Namespace="https://api.baidu.com/sem/sms/v3", IsNullable=false)]
    public class ResHeader : System.Web.Services.Protocols.SoapHeader
    {
        private Failure[] failuresField;

        private int quotaField;

        private int rquotaField;

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Failure[] failures
        {
            get
            {
                return this.failuresField;
            }
            set
            {
                this.failuresField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int quota
        {
            get
            {
                return this.quotaField;
            }
            set
            {
                this.quotaField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int rquota
        {
            get
            {
                return this.rquotaField;
            }
            set
            {
                this.rquotaField = value;
            }
        }
    }


    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="https://api.baidu.com/sem/sms/v3")]
    public class Failure
    {
        private int codeField;

        private string messageField;

        private string positionField;

        private string contentField;

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string position
        {
            get
            {
                return this.positionField;
            }
            set
            {
                this.positionField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string content
        {
            get
            {
                return this.contentField;
            }
            set
            {
                this.contentField = value;
            }
        }
    }


    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="https://api.baidu.com/sem/sms/v3")]
    public class AccountInfoType
    {
        private double balanceField;

        private double costField;

        private double paymentField;

        private int budgetTypeField;

        private bool budgetTypeSpecifiedField;

        private double budgetField;

        private bool budgetSpecifiedField;

        private int[] regionTargetField;

        private string[] excludeIpField;

        private string[] openDomainsField;

        private string regDomainField;

        private double[] weeklyBudgetField;

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double balance
        {
            get
            {
                return this.balanceField;
            }
            set
            {
                this.balanceField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double cost
        {
            get
            {
                return this.costField;
            }
            set
            {
                this.costField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double payment
        {
            get
            {
                return this.paymentField;
            }
            set
            {
                this.paymentField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int budgetType
        {
            get
            {
                return this.budgetTypeField;
            }
            set
            {
                this.budgetTypeField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool budgetTypeSpecified
        {
            get
            {
                return this.budgetTypeSpecifiedField;
            }
            set
            {
                this.budgetTypeSpecifiedField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [XmlIgnore()]
        public bool budgetSpecified
        {
            get
            {
                return this.budgetSpecifiedField;
            }
            set
            {
                this.budgetSpecifiedField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] openDomains
        {
            get
            {
                return this.openDomainsField;
            }
            set
            {
                this.openDomainsField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string regDomain
        {
            get
            {
                return this.regDomainField;
            }
            set
            {
                this.regDomainField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double[] weeklyBudget
        {
            get
            {
                return this.weeklyBudgetField;
            }
            set
            {
                this.weeklyBudgetField = value;
            }
        }
    }


    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="https://api.baidu.com/sem/sms/v3")]
    public class AdgroupType
    {
        private long adgroupIdField;

        private bool adgroupIdSpecifiedField;

        private long campaignIdField;

        private bool campaignIdSpecifiedField;

        private string adgroupNameField;

        private double maxPriceField;

        private bool maxPriceSpecifiedField;

        private string[] negativeWordsField;

        private string[] exactNegativeWordsField;

        private bool pauseField;

        private bool pauseSpecifiedField;

        private int statusField;

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long adgroupId
        {
            get
            {
                return this.adgroupIdField;
            }
            set
            {
                this.adgroupIdField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool adgroupIdSpecified
        {
            get
            {
                return this.adgroupIdSpecifiedField;
            }
            set
            {
                this.adgroupIdSpecifiedField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [XmlIgnore()]
        public bool campaignIdSpecified
        {
            get
            {
                return this.campaignIdSpecifiedField;
            }
            set
            {
                this.campaignIdSpecifiedField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adgroupName
        {
            get
            {
                return this.adgroupNameField;
            }
            set
            {
                this.adgroupNameField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double maxPrice
        {
            get
            {
                return this.maxPriceField;
            }
            set
            {
                this.maxPriceField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool maxPriceSpecified
        {
            get
            {
                return this.maxPriceSpecifiedField;
            }
            set
            {
                this.maxPriceSpecifiedField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [XmlIgnore()]
        public bool pauseSpecified
        {
            get
            {
                return this.pauseSpecifiedField;
            }
            set
            {
                this.pauseSpecifiedField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
    }


    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="https://api.baidu.com/sem/sms/v3")]
    public class KeywordType
    {
        private long keywordIdField;

        private bool keywordIdSpecifiedField;

        private long adgroupIdField;

        private bool adgroupIdSpecifiedField;

        private string keywordField;

        private double priceField;

        private bool priceSpecifiedField;

        private string pcDestinationUrlField;

        private string mobileDestinationUrlField;

        private int matchTypeField;

        private bool matchTypeSpecifiedField;

        private bool pauseField;

        private bool pauseSpecifiedField;

        private int statusField;

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long keywordId
        {
            get
            {
                return this.keywordIdField;
            }
            set
            {
                this.keywordIdField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool keywordIdSpecified
        {
            get
            {
                return this.keywordIdSpecifiedField;
            }
            set
            {
                this.keywordIdSpecifiedField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long adgroupId
        {
            get
            {
                return this.adgroupIdField;
            }
            set
            {
                this.adgroupIdField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool adgroupIdSpecified
        {
            get
            {
                return this.adgroupIdSpecifiedField;
            }
            set
            {
                this.adgroupIdSpecifiedField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string keyword
        {
            get
            {
                return this.keywordField;
            }
            set
            {
                this.keywordField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double price
        {
            get
            {
                return this.priceField;
            }
            set
            {
                this.priceField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool priceSpecified
        {
            get
            {
                return this.priceSpecifiedField;
            }
            set
            {
                this.priceSpecifiedField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pcDestinationUrl
        {
            get
            {
                return this.pcDestinationUrlField;
            }
            set
            {
                this.pcDestinationUrlField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mobileDestinationUrl
        {
            get
            {
                return this.mobileDestinationUrlField;
            }
            set
            {
                this.mobileDestinationUrlField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int matchType
        {
            get
            {
                return this.matchTypeField;
            }
            set
            {
                this.matchTypeField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool matchTypeSpecified
        {
            get
            {
                return this.matchTypeSpecifiedField;
            }
            set
            {
                this.matchTypeSpecifiedField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [XmlIgnore()]
        public bool pauseSpecified
        {
            get
            {
                return this.pauseSpecifiedField;
            }
            set
            {
                this.pauseSpecifiedField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
    }


    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="https://api.baidu.com/sem/sms/v3")]
    public class CreativeType
    {
        private long creativeIdField;

        private bool creativeIdSpecifiedField;

        private long adgroupIdField;

        private bool adgroupIdSpecifiedField;

        private string titleField;

        private string description1Field;

        private string description2Field;

        private string pcDestinationUrlField;

        private string pcDisplayUrlField;

        private string mobileDestinationUrlField;

        private string mobileDisplayUrlField;

        private bool pauseField;

        private bool pauseSpecifiedField;

        private int statusField;

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long creativeId
        {
            get
            {
                return this.creativeIdField;
            }
            set
            {
                this.creativeIdField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool creativeIdSpecified
        {
            get
            {
                return this.creativeIdSpecifiedField;
            }
            set
            {
                this.creativeIdSpecifiedField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long adgroupId
        {
            get
            {
                return this.adgroupIdField;
            }
            set
            {
                this.adgroupIdField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool adgroupIdSpecified
        {
            get
            {
                return this.adgroupIdSpecifiedField;
            }
            set
            {
                this.adgroupIdSpecifiedField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                this.titleField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string description1
        {
            get
            {
                return this.description1Field;
            }
            set
            {
                this.description1Field = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string description2
        {
            get
            {
                return this.description2Field;
            }
            set
            {
                this.description2Field = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pcDestinationUrl
        {
            get
            {
                return this.pcDestinationUrlField;
            }
            set
            {
                this.pcDestinationUrlField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pcDisplayUrl
        {
            get
            {
                return this.pcDisplayUrlField;
            }
            set
            {
                this.pcDisplayUrlField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mobileDestinationUrl
        {
            get
            {
                return this.mobileDestinationUrlField;
            }
            set
            {
                this.mobileDestinationUrlField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mobileDisplayUrl
        {
            get
            {
                return this.mobileDisplayUrlField;
            }
            set
            {
                this.mobileDisplayUrlField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [XmlIgnore()]
        public bool pauseSpecified
        {
            get
            {
                return this.pauseSpecifiedField;
            }
            set
            {
                this.pauseSpecifiedField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
    }


    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="https://api.baidu.com/sem/sms/v3")]
    public class QualityType
    {
        private long idField;

        private int qualityField;

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int quality
        {
            get
            {
                return this.qualityField;
            }
            set
            {
                this.qualityField = value;
            }
        }
    }


    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="https://api.baidu.com/sem/sms/v3")]
    public class OfflineTimeType
    {
        private int flagField;

        private System.DateTime timeField;

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int flag
        {
            get
            {
                return this.flagField;
            }
            set
            {
                this.flagField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime time
        {
            get
            {
                return this.timeField;
            }
            set
            {
                this.timeField = value;
            }
        }
    }


    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="https://api.baidu.com/sem/sms/v3")]
    public class CampaignAdgroup
    {
        private long campaignIdField;

        private AdgroupType[] adgroupTypesField;

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AdgroupType[] adgroupTypes
        {
            get
            {
                return this.adgroupTypesField;
            }
            set
            {
                this.adgroupTypesField = value;
            }
        }
    }


    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="https://api.baidu.com/sem/sms/v3")]
    public class CampaignAdgroupId
    {
        private long campaignIdField;

        private long[] adgroupIdsField;

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long[] adgroupIds
        {
            get
            {
                return this.adgroupIdsField;
            }
            set
            {
                this.adgroupIdsField = value;
            }
        }
    }


    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="https://api.baidu.com/sem/sms/v3")]
    public class GroupKeyword
    {
        private long adgroupIdField;

        private KeywordType[] keywordTypesField;

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long adgroupId
        {
            get
            {
                return this.adgroupIdField;
            }
            set
            {
                this.adgroupIdField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public KeywordType[] keywordTypes
        {
            get
            {
                return this.keywordTypesField;
            }
            set
            {
                this.keywordTypesField = value;
            }
        }
    }


    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="https://api.baidu.com/sem/sms/v3")]
    public class GroupKeywordId
    {
        private long adgroupIdField;

        private long[] keywordIdsField;

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long adgroupId
        {
            get
            {
                return this.adgroupIdField;
            }
            set
            {
                this.adgroupIdField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long[] keywordIds
        {
            get
            {
                return this.keywordIdsField;
            }
            set
            {
                this.keywordIdsField = value;
            }
        }
    }


    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="https://api.baidu.com/sem/sms/v3")]
    public class GroupCreative
    {
        private long adgroupIdField;

        private CreativeType[] creativeTypesField;

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long adgroupId
        {
            get
            {
                return this.adgroupIdField;
            }
            set
            {
                this.adgroupIdField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CreativeType[] creativeTypes
        {
            get
            {
                return this.creativeTypesField;
            }
            set
            {
                this.creativeTypesField = value;
            }
        }
    }


    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="https://api.baidu.com/sem/sms/v3")]
    public class GroupCreativeId
    {
        private long adgroupIdField;

        private long[] creativeIdsField;

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long adgroupId
        {
            get
            {
                return this.adgroupIdField;
            }
            set
            {
                this.adgroupIdField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long[] creativeIds
        {
            get
            {
                return this.creativeIdsField;
            }
            set
            {
                this.creativeIdsField = value;
            }
        }
    }


    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="https://api.baidu.com/sem/sms/v3")]
    public class ChangedCampaignIdType
    {
        private long campaignIdField;

        private int operatorField;

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int @operator
        {
            get
            {
                return this.operatorField;
            }
            set
            {
                this.operatorField = value;
            }
        }
    }


    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="https://api.baidu.com/sem/sms/v3")]
    public class ChangedAdgroupIdType
    {
        private long adgroupIdField;

        private int operatorField;

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long adgroupId
        {
            get
            {
                return this.adgroupIdField;
            }
            set
            {
                this.adgroupIdField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int @operator
        {
            get
            {
                return this.operatorField;
            }
            set
            {
                this.operatorField = value;
            }
        }
    }


    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="https://api.baidu.com/sem/sms/v3")]
    public class ChangedItemType
    {
        private long idField;

        private long itemIdField;

        private long adgroupIdField;

        private int operatorField;

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long itemId
        {
            get
            {
                return this.itemIdField;
            }
            set
            {
                this.itemIdField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long adgroupId
        {
            get
            {
                return this.adgroupIdField;
            }
            set
            {
                this.adgroupIdField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int @operator
        {
            get
            {
                return this.operatorField;
            }
            set
            {
                this.operatorField = value;
            }
        }
    }


    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="https://api.baidu.com/sem/sms/v3")]
    public class FilePathType
    {
        private string accountFilePathField;

        private string accountFileMd5Field;

        private string campaignFilePathField;

        private string campaignFileMd5Field;

        private string adgroupFilePathField;

        private string adgroupFileMd5Field;

        private string keywordFilePathField;

        private string keywordFileMd5Field;

        private string creativeFilePathField;

        private string creativeFileMd5Field;

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accountFilePath
        {
            get
            {
                return this.accountFilePathField;
            }
            set
            {
                this.accountFilePathField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accountFileMd5
        {
            get
            {
                return this.accountFileMd5Field;
            }
            set
            {
                this.accountFileMd5Field = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string campaignFilePath
        {
            get
            {
                return this.campaignFilePathField;
            }
            set
            {
                this.campaignFilePathField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string campaignFileMd5
        {
            get
            {
                return this.campaignFileMd5Field;
            }
            set
            {
                this.campaignFileMd5Field = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adgroupFilePath
        {
            get
            {
                return this.adgroupFilePathField;
            }
            set
            {
                this.adgroupFilePathField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adgroupFileMd5
        {
            get
            {
                return this.adgroupFileMd5Field;
            }
            set
            {
                this.adgroupFileMd5Field = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string keywordFilePath
        {
            get
            {
                return this.keywordFilePathField;
            }
            set
            {
                this.keywordFilePathField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string keywordFileMd5
        {
            get
            {
                return this.keywordFileMd5Field;
            }
            set
            {
                this.keywordFileMd5Field = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string creativeFilePath
        {
            get
            {
                return this.creativeFilePathField;
            }
            set
            {
                this.creativeFilePathField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string creativeFileMd5
        {
            get
            {
                return this.creativeFileMd5Field;
            }
            set
            {
                this.creativeFileMd5Field = value;
            }
        }
    }


    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="https://api.baidu.com/sem/sms/v3")]
    public class StatusType
    {
    }
}
