namespace SeldeVan.Installer.Bootstrapper.net.torronix.got.baldoq {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;

    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welvolio.got.example/welvolio/service/UserWebService")]
    [ExcludeFromCodeCoverage]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Language {
        
        private string langCodeField;
        
        private string textCodeField;
        
        private string langTextField;

        public string LangCode {
            get {
                return this.langCodeField;
            }
            set {
                this.langCodeField = value;
            }
        }
        
        public string TextCode {
            get {
                return this.textCodeField;
            }
            set {
                this.textCodeField = value;
            }
        }
        
        public string LangText {
            get {
                return this.langTextField;
            }
            set {
                this.langTextField = value;
            }
        }
    }

    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welvolio.got.example/welvolio/service/UserWebService")]
    [ExcludeFromCodeCoverage]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Role {
        
        private string textField;

        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }

    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welvolio.got.example/welvolio/service/UserWebService")]
    [ExcludeFromCodeCoverage]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Importer {
        
        private string idField;
        
        private string nameField;
        
        private string countryField;

        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
    }

    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welvolio.got.example/welvolio/service/UserWebService")]
    [ExcludeFromCodeCoverage]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class PartnerApplication {
        
        private string idField;
        
        private Setting[] settingsField;
        
        private string descField;

        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public Setting[] Settings {
            get {
                return this.settingsField;
            }
            set {
                this.settingsField = value;
            }
        }
        
        public string Desc {
            get {
                return this.descField;
            }
            set {
                this.descField = value;
            }
        }
    }

    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welvolio.got.example/welvolio/service/UserWebService")]
    [ExcludeFromCodeCoverage]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Setting {
        
        private string typeOfSettingField;
        
        private string valueField;
        
        private string descriptionField;

        public string TypeOfSetting {
            get {
                return this.typeOfSettingField;
            }
            set {
                this.typeOfSettingField = value;
            }
        }
        
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }

    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welvolio.got.example/welvolio/service/UserWebService")]
    [ExcludeFromCodeCoverage]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Company {
        
        private string nameField;
        
        private string districtField;
        
        private string customerField;

        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string District {
            get {
                return this.districtField;
            }
            set {
                this.districtField = value;
            }
        }
        
        public string Customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
    }

    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welvolio.got.example/welvolio/service/UserWebService")]
    [ExcludeFromCodeCoverage]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Partner {
        
        private Partner[] subPartnersField;
        
        private string idField;
        
        private string nameField;
        
        private string countryField;
        
        private string tdiIdField;
        
        private PortalUser[] usersField;
        
        private Company[] companiesField;
        
        private Address addressField;
        
        private PartnerApplication[] applicationsField;
        
        private Company mainCompanyField;
        
        private string partyIdField;
        
        private string mainIdField;
        
        private string mailField;
        
        private int tdiMarketField;
        
        private string parmaIdField;

        public Partner[] SubPartners {
            get {
                return this.subPartnersField;
            }
            set {
                this.subPartnersField = value;
            }
        }
        
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        public string TdiId {
            get {
                return this.tdiIdField;
            }
            set {
                this.tdiIdField = value;
            }
        }
        
        public PortalUser[] Users {
            get {
                return this.usersField;
            }
            set {
                this.usersField = value;
            }
        }
        
        public Company[] Companies {
            get {
                return this.companiesField;
            }
            set {
                this.companiesField = value;
            }
        }
        
        public Address Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public PartnerApplication[] Applications {
            get {
                return this.applicationsField;
            }
            set {
                this.applicationsField = value;
            }
        }
        
        public Company MainCompany {
            get {
                return this.mainCompanyField;
            }
            set {
                this.mainCompanyField = value;
            }
        }
        
        public string PartyId {
            get {
                return this.partyIdField;
            }
            set {
                this.partyIdField = value;
            }
        }
        
        public string MainId {
            get {
                return this.mainIdField;
            }
            set {
                this.mainIdField = value;
            }
        }
        
        public string Mail {
            get {
                return this.mailField;
            }
            set {
                this.mailField = value;
            }
        }
        
        public int TdiMarket {
            get {
                return this.tdiMarketField;
            }
            set {
                this.tdiMarketField = value;
            }
        }
        
        public string ParmaId {
            get {
                return this.parmaIdField;
            }
            set {
                this.parmaIdField = value;
            }
        }
    }

    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welvolio.got.example/welvolio/service/UserWebService")]
    [ExcludeFromCodeCoverage]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class PortalUser : User {
        
        private string addressField;
        
        private Address userAddressField;
        
        private string mailField;
        
        private string portalIdField;
        
        private string partnerIdField;
        
        private string partnerNameField;
        
        private string mainCompanyField;
        
        private string importerIdField;
        
        private Message[] messagesField;
        
        private Subscription[] subscriptionsField;
        
        private Partner[] authorizedPartnersField;
        
        private Importer[] authorizedImportersField;
        
        private Role[] rolesField;
        
        private Company[] companiesField;
        
        private Partner partnerField;
        
        private Language[] languagesField;
        
        private string mobileNumberField;
        
        private string phoneNumberField;
        
        private string faxNumberField;
        
        private string prefferredLanguage2Field;

        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public Address UserAddress {
            get {
                return this.userAddressField;
            }
            set {
                this.userAddressField = value;
            }
        }
        
        public string Mail {
            get {
                return this.mailField;
            }
            set {
                this.mailField = value;
            }
        }
        
        public string PortalId {
            get {
                return this.portalIdField;
            }
            set {
                this.portalIdField = value;
            }
        }
        
        public string PartnerId {
            get {
                return this.partnerIdField;
            }
            set {
                this.partnerIdField = value;
            }
        }
        
        public string PartnerName {
            get {
                return this.partnerNameField;
            }
            set {
                this.partnerNameField = value;
            }
        }
        
        public string MainCompany {
            get {
                return this.mainCompanyField;
            }
            set {
                this.mainCompanyField = value;
            }
        }
        
        public string ImporterId {
            get {
                return this.importerIdField;
            }
            set {
                this.importerIdField = value;
            }
        }
        
        public Message[] Messages {
            get {
                return this.messagesField;
            }
            set {
                this.messagesField = value;
            }
        }
        
        public Subscription[] Subscriptions {
            get {
                return this.subscriptionsField;
            }
            set {
                this.subscriptionsField = value;
            }
        }
        
        public Partner[] AuthorizedPartners {
            get {
                return this.authorizedPartnersField;
            }
            set {
                this.authorizedPartnersField = value;
            }
        }
        
        public Importer[] AuthorizedImporters {
            get {
                return this.authorizedImportersField;
            }
            set {
                this.authorizedImportersField = value;
            }
        }
        
        public Role[] Roles {
            get {
                return this.rolesField;
            }
            set {
                this.rolesField = value;
            }
        }
        
        public Company[] Companies {
            get {
                return this.companiesField;
            }
            set {
                this.companiesField = value;
            }
        }
        
        public Partner Partner {
            get {
                return this.partnerField;
            }
            set {
                this.partnerField = value;
            }
        }
        
        public Language[] Languages {
            get {
                return this.languagesField;
            }
            set {
                this.languagesField = value;
            }
        }
        
        public string MobileNumber {
            get {
                return this.mobileNumberField;
            }
            set {
                this.mobileNumberField = value;
            }
        }
        
        public string PhoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        public string FaxNumber {
            get {
                return this.faxNumberField;
            }
            set {
                this.faxNumberField = value;
            }
        }
        
        public string PrefferredLanguage2 {
            get {
                return this.prefferredLanguage2Field;
            }
            set {
                this.prefferredLanguage2Field = value;
            }
        }
    }

    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welvolio.got.example/welvolio/service/UserWebService")]
    [ExcludeFromCodeCoverage]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Address : BSAddress {
    }

    [Serializable]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Address))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welvolio.got.example/welvolio/service/UserWebService")]
    [ExcludeFromCodeCoverage]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public abstract class BSAddress {
        
        private string addressLine1Field;
        
        private string addressLine2Field;
        
        private string addressLine3Field;
        
        private string countryField;
        
        private string countryCodeField;
        
        private string cityField;
        
        private string stateField;
        
        private string postalCodeField;
        
        private string nameField;

        public string AddressLine1 {
            get {
                return this.addressLine1Field;
            }
            set {
                this.addressLine1Field = value;
            }
        }
        
        public string AddressLine2 {
            get {
                return this.addressLine2Field;
            }
            set {
                this.addressLine2Field = value;
            }
        }
        
        public string AddressLine3 {
            get {
                return this.addressLine3Field;
            }
            set {
                this.addressLine3Field = value;
            }
        }
        
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        public string CountryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
        
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        public string PostalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
}
