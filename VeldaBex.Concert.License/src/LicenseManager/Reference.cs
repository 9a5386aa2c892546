namespace VeldaBex.Concert.License.LicenseManager
{
    #region
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Account", Namespace = "http://schemas.datacontract.org/2004/07/veldaBex.LicenseManagement.DataEntity")]
    public class Account : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AdvertiserIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long IdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SearchEngineField;
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AdvertiserId
        {
            get
            {
                return this.AdvertiserIdField;
            }
            set
            {
                if ((this.AdvertiserIdField.Equals(value) != true))
                {
                    this.AdvertiserIdField = value;
                    this.RaisePropertyChanged("AdvertiserId");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Id
        {
            get
            {
                return this.IdField;
            }
            set
            {
                if ((this.IdField.Equals(value) != true))
                {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.NameField, value) != true))
                {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SearchEngine
        {
            get
            {
                return this.SearchEngineField;
            }
            set
            {
                if ((this.SearchEngineField.Equals(value) != true))
                {
                    this.SearchEngineField = value;
                    this.RaisePropertyChanged("SearchEngine");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }






    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class LicenseManagerServiceClient : System.ServiceModel.ClientBase<ILicenseManagerService>, ILicenseManagerService
    {

        /// <remarks/>
        public LicenseManagerServiceClient()
        {
        }

        /// <remarks/>
        public LicenseManagerServiceClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        /// <remarks/>
        public LicenseManagerServiceClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <remarks/>
        public LicenseManagerServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <remarks/>
        public LicenseManagerServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        /// <remarks/>
        public bool AddAccounts(string licenseId, Account[] accounts)
        {
            return base.Channel.AddAccounts(licenseId, accounts);
        }

        /// <remarks/>
        public bool RemoveAccount(string licenseid, string[] names, int searchEngine)
        {
            return base.Channel.RemoveAccount(licenseid, names, searchEngine);
        }

        /// <remarks/>
        public bool UpdateLicensePassword(string licenseId, string oldPassword, string newPassword)
        {
            return base.Channel.UpdateLicensePassword(licenseId, oldPassword, newPassword);
        }

        /// <remarks/>
        public string UpdateClientLicense(string licenseId)
        {
            return base.Channel.UpdateClientLicense(licenseId);
        }
    }


    #endregion
}


namespace VeldaBex.Concert.License.LicenseManager
{
    using System.Runtime.Serialization;
    using System;


    #region
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "LicenseManager.ILicenseManagerService")]
    public interface ILicenseManagerService
    {

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerService/AddAccounts", ReplyAction = "http://tempuri.org/ILicenseManagerService/AddAccountsResponse")]
        bool AddAccounts(string licenseId, Account[] accounts);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerService/RemoveAccount", ReplyAction = "http://tempuri.org/ILicenseManagerService/RemoveAccountResponse")]
        bool RemoveAccount(string licenseid, string[] names, int searchEngine);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerService/UpdateLicensePassword", ReplyAction = "http://tempuri.org/ILicenseManagerService/UpdateLicensePasswordResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action = "http://tempuri.org/ILicenseManagerService/UpdateLicensePasswordStringFault", Name = "string", Namespace = "http://schemas.microsoft.com/2003/10/Serialization/")]
        bool UpdateLicensePassword(string licenseId, string oldPassword, string newPassword);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerService/UpdateClientLicense", ReplyAction = "http://tempuri.org/ILicenseManagerService/UpdateClientLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action = "http://tempuri.org/ILicenseManagerService/UpdateClientLicenseStringFault", Name = "string", Namespace = "http://schemas.microsoft.com/2003/10/Serialization/")]
        string UpdateClientLicense(string licenseId);
    }
    #endregion
}

namespace VeldaBex.Concert.License.RegisterService
{
    using System.Runtime.Serialization;
    using System;


    #region
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "LicenseInfo", Namespace = "http://schemas.datacontract.org/2004/07/veldaBex.LicenseManagement.DataEntity")]
    public class LicenseInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BusinessTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhoneField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ZipField;
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address
        {
            get
            {
                return this.AddressField;
            }
            set
            {
                if ((object.ReferenceEquals(this.AddressField, value) != true))
                {
                    this.AddressField = value;
                    this.RaisePropertyChanged("Address");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BusinessType
        {
            get
            {
                return this.BusinessTypeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.BusinessTypeField, value) != true))
                {
                    this.BusinessTypeField = value;
                    this.RaisePropertyChanged("BusinessType");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CompanyName
        {
            get
            {
                return this.CompanyNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CompanyNameField, value) != true))
                {
                    this.CompanyNameField = value;
                    this.RaisePropertyChanged("CompanyName");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email
        {
            get
            {
                return this.EmailField;
            }
            set
            {
                if ((object.ReferenceEquals(this.EmailField, value) != true))
                {
                    this.EmailField = value;
                    this.RaisePropertyChanged("Email");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id
        {
            get
            {
                return this.IdField;
            }
            set
            {
                if ((this.IdField.Equals(value) != true))
                {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Phone
        {
            get
            {
                return this.PhoneField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PhoneField, value) != true))
                {
                    this.PhoneField = value;
                    this.RaisePropertyChanged("Phone");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName
        {
            get
            {
                return this.UserNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.UserNameField, value) != true))
                {
                    this.UserNameField = value;
                    this.RaisePropertyChanged("UserName");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Zip
        {
            get
            {
                return this.ZipField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ZipField, value) != true))
                {
                    this.ZipField = value;
                    this.RaisePropertyChanged("Zip");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }








    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "RegisterService.IRegisterService")]
    public interface IRegisterService
    {

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRegisterService/Register", ReplyAction = "http://tempuri.org/IRegisterService/RegisterResponse")]
        string Register(LicenseInfo licenseInfo);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRegisterService/Activate", ReplyAction = "http://tempuri.org/IRegisterService/ActivateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action = "http://tempuri.org/IRegisterService/ActivateStringFault", Name = "string", Namespace = "http://schemas.microsoft.com/2003/10/Serialization/")]
        string Activate(string licenseId, string password);
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RegisterServiceClient : System.ServiceModel.ClientBase<IRegisterService>, IRegisterService
    {

        /// <remarks/>
        public RegisterServiceClient()
        {
        }

        /// <remarks/>
        public RegisterServiceClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        /// <remarks/>
        public RegisterServiceClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <remarks/>
        public RegisterServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <remarks/>
        public RegisterServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        /// <remarks/>
        public string Register(LicenseInfo licenseInfo)
        {
            return base.Channel.Register(licenseInfo);
        }

        /// <remarks/>
        public string Activate(string licenseId, string password)
        {
            return base.Channel.Activate(licenseId, password);
        }
    }


    #endregion
}
