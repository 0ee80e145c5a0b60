namespace SeldeVan.Baf.Utility.Proxies.UserServices {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="AccountInformationType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class AccountInformationType {
        
        private string persistenceReferenceIdField;
        
        private string accountDisplayNameField;
        
        private string targetDomainField;
        
        private string targetEnvironmentField;
        
        private string accountIdField;
        
        private bool isPrimaryField;
        
        public AccountInformationType() {
        }
        
        public AccountInformationType(string persistenceReferenceId, string accountDisplayName, string targetDomain, string targetEnvironment, string accountId, bool isPrimary) {
            this.persistenceReferenceIdField = persistenceReferenceId;
            this.accountDisplayNameField = accountDisplayName;
            this.targetDomainField = targetDomain;
            this.targetEnvironmentField = targetEnvironment;
            this.accountIdField = accountId;
            this.isPrimaryField = isPrimary;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="persistenceReferenceId")]
        public string PersistenceReferenceId {
            get {
                return this.persistenceReferenceIdField;
            }
            set {
                if ((this.persistenceReferenceIdField != value)) {
                    this.persistenceReferenceIdField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="accountDisplayName")]
        public string AccountDisplayName {
            get {
                return this.accountDisplayNameField;
            }
            set {
                if ((this.accountDisplayNameField != value)) {
                    this.accountDisplayNameField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="targetDomain")]
        public string TargetDomain {
            get {
                return this.targetDomainField;
            }
            set {
                if ((this.targetDomainField != value)) {
                    this.targetDomainField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="targetEnvironment")]
        public string TargetEnvironment {
            get {
                return this.targetEnvironmentField;
            }
            set {
                if ((this.targetEnvironmentField != value)) {
                    this.targetEnvironmentField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="accountId")]
        public string AccountId {
            get {
                return this.accountIdField;
            }
            set {
                if ((this.accountIdField != value)) {
                    this.accountIdField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="isPrimary")]
        public bool IsPrimary {
            get {
                return this.isPrimaryField;
            }
            set {
                if ((this.isPrimaryField != value)) {
                    this.isPrimaryField = value;
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="UserInformationType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class UserInformationType {
        
        private string userIdField;
        
        private string adminDomainField;
        
        private string displayNameField;
        
        private string departmentField;
        
        private UserStatusEnum statusField;
        
        private string personUniqueIdentifierField;
        
        private string persistenceReferenceIdField;
        
        private System.Collections.Generic.List<AccountInformationType> accountsInfoField;
        
        public UserInformationType() {
        }
        
        public UserInformationType(string userId, string adminDomain, string displayName, string department, UserStatusEnum status, string personUniqueIdentifier, string persistenceReferenceId, System.Collections.Generic.List<AccountInformationType> accountsInfo) {
            this.userIdField = userId;
            this.adminDomainField = adminDomain;
            this.displayNameField = displayName;
            this.departmentField = department;
            this.statusField = status;
            this.personUniqueIdentifierField = personUniqueIdentifier;
            this.persistenceReferenceIdField = persistenceReferenceId;
            this.accountsInfoField = accountsInfo;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="userId")]
        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                if ((this.userIdField != value)) {
                    this.userIdField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="adminDomain")]
        public string AdminDomain {
            get {
                return this.adminDomainField;
            }
            set {
                if ((this.adminDomainField != value)) {
                    this.adminDomainField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="displayName")]
        public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                if ((this.displayNameField != value)) {
                    this.displayNameField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="department")]
        public string Department {
            get {
                return this.departmentField;
            }
            set {
                if ((this.departmentField != value)) {
                    this.departmentField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="status")]
        public UserStatusEnum Status {
            get {
                return this.statusField;
            }
            set {
                if ((this.statusField != value)) {
                    this.statusField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="personUniqueIdentifier")]
        public string PersonUniqueIdentifier {
            get {
                return this.personUniqueIdentifierField;
            }
            set {
                if ((this.personUniqueIdentifierField != value)) {
                    this.personUniqueIdentifierField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="persistenceReferenceId")]
        public string PersistenceReferenceId {
            get {
                return this.persistenceReferenceIdField;
            }
            set {
                if ((this.persistenceReferenceIdField != value)) {
                    this.persistenceReferenceIdField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(ElementName="accountsInfo")]
        [System.Xml.Serialization.XmlArrayItemAttribute("account", IsNullable=false)]
        public System.Collections.Generic.List<AccountInformationType> AccountsInfo {
            get {
                return this.accountsInfoField;
            }
            set {
                if ((this.accountsInfoField != value)) {
                    this.accountsInfoField = value;
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="PasswordHistoryItemType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class PasswordHistoryItemType {
        
        private UserIdentifierType accountIdentifierField;
        
        private string statusField;
        
        private string targetEnvironmentField;
        
        private string targetDomainField;
        
        private System.DateTime dateTimeField;
        
        public PasswordHistoryItemType() {
        }
        
        public PasswordHistoryItemType(UserIdentifierType accountIdentifier, string status, string targetEnvironment, string targetDomain, System.DateTime dateTime) {
            this.accountIdentifierField = accountIdentifier;
            this.statusField = status;
            this.targetEnvironmentField = targetEnvironment;
            this.targetDomainField = targetDomain;
            this.dateTimeField = dateTime;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="accountIdentifier")]
        public UserIdentifierType AccountIdentifier {
            get {
                return this.accountIdentifierField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("AccountIdentifier");
                }
                if ((this.accountIdentifierField != value)) {
                    this.accountIdentifierField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="status")]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                if ((this.statusField != value)) {
                    this.statusField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="targetEnvironment")]
        public string TargetEnvironment {
            get {
                return this.targetEnvironmentField;
            }
            set {
                if ((this.targetEnvironmentField != value)) {
                    this.targetEnvironmentField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="targetDomain")]
        public string TargetDomain {
            get {
                return this.targetDomainField;
            }
            set {
                if ((this.targetDomainField != value)) {
                    this.targetDomainField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="dateTime")]
        public System.DateTime DateTime {
            get {
                return this.dateTimeField;
            }
            set {
                if ((this.dateTimeField != value)) {
                    this.dateTimeField = value;
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="SetPasswordWithChQFailureCodeType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class SetPasswordWithChQFailureCodeType {
        
        private SetPasswordWithChQFailureCodeEnum setPasswordWithChQFailureField;
        
        private string errorParameterField;
        
        public SetPasswordWithChQFailureCodeType() {
        }
        
        public SetPasswordWithChQFailureCodeType(SetPasswordWithChQFailureCodeEnum setPasswordWithChQFailure, string errorParameter) {
            this.setPasswordWithChQFailureField = setPasswordWithChQFailure;
            this.errorParameterField = errorParameter;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="setPasswordWithChQFailure")]
        public SetPasswordWithChQFailureCodeEnum SetPasswordWithChQFailure {
            get {
                return this.setPasswordWithChQFailureField;
            }
            set {
                if ((this.setPasswordWithChQFailureField != value)) {
                    this.setPasswordWithChQFailureField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="errorParameter")]
        public string ErrorParameter {
            get {
                return this.errorParameterField;
            }
            set {
                if ((this.errorParameterField != value)) {
                    this.errorParameterField = value;
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="ReducedPersonType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class ReducedPersonType {
        
        private UserType primaryUserField;
        
        private string personTypeField;
        
        private string firstNameField;
        
        private string lastNameField;
        
        private string countryCodeField;
        
        private string cityField;
        
        private string torronixOrganisationCodeField;
        
        private System.Collections.Generic.List<PartnerIdType> partnerIdField;
        
        private string telephoneNumberField;
        
        private string primaryMailAddressField;
        
        private string adminDomainField;
        
        private string displayNameField;
        
        private string glurpField;
        
        private string departmentField;
        
        private string officeField;
        
        private System.DateTime authorisationEndField;
        
        private bool authorisationEndFieldSpecified;
        
        public ReducedPersonType() {
        }
        
        public ReducedPersonType(UserType primaryUser, string personType, string firstName, string lastName, string countryCode, string city, string torronixOrganisationCode, System.Collections.Generic.List<PartnerIdType> partnerId, string telephoneNumber, string primaryMailAddress, string adminDomain, string displayName, string glurp, string department, string office, System.DateTime authorisationEnd, bool authorisationEndSpecified) {
            this.primaryUserField = primaryUser;
            this.personTypeField = personType;
            this.firstNameField = firstName;
            this.lastNameField = lastName;
            this.countryCodeField = countryCode;
            this.cityField = city;
            this.torronixOrganisationCodeField = torronixOrganisationCode;
            this.partnerIdField = partnerId;
            this.telephoneNumberField = telephoneNumber;
            this.primaryMailAddressField = primaryMailAddress;
            this.adminDomainField = adminDomain;
            this.displayNameField = displayName;
            this.glurpField = glurp;
            this.departmentField = department;
            this.officeField = office;
            this.authorisationEndField = authorisationEnd;
            this.authorisationEndFieldSpecified = authorisationEndSpecified;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="primaryUser")]
        public UserType PrimaryUser {
            get {
                return this.primaryUserField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("PrimaryUser");
                }
                if ((this.primaryUserField != value)) {
                    this.primaryUserField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="personType")]
        public string PersonType {
            get {
                return this.personTypeField;
            }
            set {
                if ((this.personTypeField != value)) {
                    this.personTypeField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="firstName")]
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                if ((this.firstNameField != value)) {
                    this.firstNameField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="lastName")]
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                if ((this.lastNameField != value)) {
                    this.lastNameField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="countryCode")]
        public string CountryCode {
            get {
                return this.countryCodeField;
            }
            set {
                if ((this.countryCodeField != value)) {
                    this.countryCodeField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="city")]
        public string City {
            get {
                return this.cityField;
            }
            set {
                if ((this.cityField != value)) {
                    this.cityField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="torronixOrganisationCode")]
        public string TorronixOrganisationCode {
            get {
                return this.torronixOrganisationCodeField;
            }
            set {
                if ((this.torronixOrganisationCodeField != value)) {
                    this.torronixOrganisationCodeField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("partnerId")]
        public System.Collections.Generic.List<PartnerIdType> PartnerId {
            get {
                return this.partnerIdField;
            }
            set {
                if ((this.partnerIdField != value)) {
                    this.partnerIdField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="telephoneNumber")]
        public string TelephoneNumber {
            get {
                return this.telephoneNumberField;
            }
            set {
                if ((this.telephoneNumberField != value)) {
                    this.telephoneNumberField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="primaryMailAddress")]
        public string PrimaryMailAddress {
            get {
                return this.primaryMailAddressField;
            }
            set {
                if ((this.primaryMailAddressField != value)) {
                    this.primaryMailAddressField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="adminDomain")]
        public string AdminDomain {
            get {
                return this.adminDomainField;
            }
            set {
                if ((this.adminDomainField != value)) {
                    this.adminDomainField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="displayName")]
        public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                if ((this.displayNameField != value)) {
                    this.displayNameField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="glurp")]
        public string Glurp {
            get {
                return this.glurpField;
            }
            set {
                if ((this.glurpField != value)) {
                    this.glurpField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="department")]
        public string Department {
            get {
                return this.departmentField;
            }
            set {
                if ((this.departmentField != value)) {
                    this.departmentField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="office")]
        public string Office {
            get {
                return this.officeField;
            }
            set {
                if ((this.officeField != value)) {
                    this.officeField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="authorisationEnd")]
        public System.DateTime AuthorisationEnd {
            get {
                return this.authorisationEndField;
            }
            set {
                if ((this.authorisationEndField != value)) {
                    this.authorisationEndField = value;
                    this.authorisationEndFieldSpecified = true;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuthorisationEndSpecified {
            get {
                return this.authorisationEndFieldSpecified;
            }
            set {
                if ((this.authorisationEndFieldSpecified != value)) {
                    this.authorisationEndFieldSpecified = value;
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="UserType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class UserType {
        
        private System.Collections.Generic.List<AccountType> accountField;
        
        private string uidField;
        
        private string glurpField;
        
        private string adminDomainField;
        
        private string initialPasswordField;
        
        public UserType() {
        }
        
        public UserType(System.Collections.Generic.List<AccountType> account, string uid, string glurp, string adminDomain, string initialPassword) {
            this.accountField = account;
            this.uidField = uid;
            this.glurpField = glurp;
            this.adminDomainField = adminDomain;
            this.initialPasswordField = initialPassword;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("account")]
        public System.Collections.Generic.List<AccountType> Account {
            get {
                return this.accountField;
            }
            set {
                if ((this.accountField != value)) {
                    this.accountField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="uid")]
        public string Uid {
            get {
                return this.uidField;
            }
            set {
                if ((this.uidField != value)) {
                    this.uidField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="glurp")]
        public string Glurp {
            get {
                return this.glurpField;
            }
            set {
                if ((this.glurpField != value)) {
                    this.glurpField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="adminDomain")]
        public string AdminDomain {
            get {
                return this.adminDomainField;
            }
            set {
                if ((this.adminDomainField != value)) {
                    this.adminDomainField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="initialPassword")]
        public string InitialPassword {
            get {
                return this.initialPasswordField;
            }
            set {
                if ((this.initialPasswordField != value)) {
                    this.initialPasswordField = value;
                }
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="AccountType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class AccountType {
        
        private string accountUidField;
        
        private string accountDnField;
        
        private string accountIdentificationField;
        
        private string targetSidField;
        
        private string targetEnvironmentField;
        
        private string targetDomainField;
        
        private System.Collections.Generic.List<ComputerType> computersField;
        
        private SecurityPrincipalType securityPrincipalField;
        
        private string msSFU30UidNumberField;
        
        private OptionalAuthenticationDeviceList authenticationDevicesField;
        
        public AccountType() {
        }
        
        public AccountType(string accountUid, string accountDn, string accountIdentification, string targetSid, string targetEnvironment, string targetDomain, System.Collections.Generic.List<ComputerType> computers, SecurityPrincipalType securityPrincipal, string msSFU30UidNumber, OptionalAuthenticationDeviceList authenticationDevices) {
            this.accountUidField = accountUid;
            this.accountDnField = accountDn;
            this.accountIdentificationField = accountIdentification;
            this.targetSidField = targetSid;
            this.targetEnvironmentField = targetEnvironment;
            this.targetDomainField = targetDomain;
            this.computersField = computers;
            this.securityPrincipalField = securityPrincipal;
            this.msSFU30UidNumberField = msSFU30UidNumber;
            this.authenticationDevicesField = authenticationDevices;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="accountUid")]
        public string AccountUid {
            get {
                return this.accountUidField;
            }
            set {
                if ((this.accountUidField != value)) {
                    this.accountUidField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="accountDn")]
        public string AccountDn {
            get {
                return this.accountDnField;
            }
            set {
                if ((this.accountDnField != value)) {
                    this.accountDnField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="accountIdentification")]
        public string AccountIdentification {
            get {
                return this.accountIdentificationField;
            }
            set {
                if ((this.accountIdentificationField != value)) {
                    this.accountIdentificationField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="targetSid")]
        public string TargetSid {
            get {
                return this.targetSidField;
            }
            set {
                if ((this.targetSidField != value)) {
                    this.targetSidField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="targetEnvironment")]
        public string TargetEnvironment {
            get {
                return this.targetEnvironmentField;
            }
            set {
                if ((this.targetEnvironmentField != value)) {
                    this.targetEnvironmentField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="targetDomain")]
        public string TargetDomain {
            get {
                return this.targetDomainField;
            }
            set {
                if ((this.targetDomainField != value)) {
                    this.targetDomainField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(ElementName="computers")]
        [System.Xml.Serialization.XmlArrayItemAttribute("computer", IsNullable=false)]
        public System.Collections.Generic.List<ComputerType> Computers {
            get {
                return this.computersField;
            }
            set {
                if ((this.computersField != value)) {
                    this.computersField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="securityPrincipal")]
        public SecurityPrincipalType SecurityPrincipal {
            get {
                return this.securityPrincipalField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("SecurityPrincipal");
                }
                if ((this.securityPrincipalField != value)) {
                    this.securityPrincipalField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="msSFU30UidNumber")]
        public string MsSFU30UidNumber {
            get {
                return this.msSFU30UidNumberField;
            }
            set {
                if ((this.msSFU30UidNumberField != value)) {
                    this.msSFU30UidNumberField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="authenticationDevices")]
        public OptionalAuthenticationDeviceList AuthenticationDevices {
            get {
                return this.authenticationDevicesField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("AuthenticationDevices");
                }
                if ((this.authenticationDevicesField != value)) {
                    this.authenticationDevicesField = value;
                }
            }
        }
    }
}
