#pragma warning disable 1591

namespace SeldeVan.Baf.Utility.Proxies.UserServices {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="SetPasswordRequestType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class SetPasswordRequestType : RequestType {
        
        private string uidField;
        
        private string passwordField;
        
        private PasswordSetReasonCodeEnum reasonField;
        
        private bool temporaryPasswordField;
        
        public SetPasswordRequestType()
            : base() {
        }
        
        public SetPasswordRequestType(string uid, string password, PasswordSetReasonCodeEnum reason, bool temporaryPassword)
            : base() {
            this.uidField = uid;
            this.passwordField = password;
            this.reasonField = reason;
            this.temporaryPasswordField = temporaryPassword;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="uid")]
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
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="password")]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                if ((this.passwordField != value)) {
                    this.passwordField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="reason")]
        public PasswordSetReasonCodeEnum Reason {
            get {
                return this.reasonField;
            }
            set {
                if ((this.reasonField != value)) {
                    this.reasonField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="temporaryPassword")]
        public bool TemporaryPassword {
            get {
                return this.temporaryPasswordField;
            }
            set {
                if ((this.temporaryPasswordField != value)) {
                    this.temporaryPasswordField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="ListUsersRequestType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class ListUsersRequestType : RequestType {
        
        private SearchUserType searchCriteriaField;
        
        public ListUsersRequestType()
            : base() {
        }
        
        public ListUsersRequestType(SearchUserType searchCriteria)
            : base() {
            this.searchCriteriaField = searchCriteria;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="searchCriteria")]
        public SearchUserType SearchCriteria {
            get {
                return this.searchCriteriaField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("SearchCriteria");
                }
                if ((this.searchCriteriaField != value)) {
                    this.searchCriteriaField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="EnableUserRequestType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class EnableUserRequestType : RequestType {
        
        private string uidField;
        
        public EnableUserRequestType()
            : base() {
        }
        
        public EnableUserRequestType(string uid)
            : base() {
            this.uidField = uid;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="uid")]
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="DisableUserRequestType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class DisableUserRequestType : RequestType {
        
        private string uidField;
        
        public DisableUserRequestType()
            : base() {
        }
        
        public DisableUserRequestType(string uid)
            : base() {
            this.uidField = uid;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="uid")]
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="UnlockAccountRequestType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class UnlockAccountRequestType : RequestType {
        
        private UserType userField;
        
        public UnlockAccountRequestType()
            : base() {
        }
        
        public UnlockAccountRequestType(UserType user)
            : base() {
            this.userField = user;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="user")]
        public UserType User {
            get {
                return this.userField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("User");
                }
                if ((this.userField != value)) {
                    this.userField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="GetAccountStatusRequestType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class GetAccountStatusRequestType : RequestType {
        
        private UserType userField;
        
        public GetAccountStatusRequestType()
            : base() {
        }
        
        public GetAccountStatusRequestType(UserType user)
            : base() {
            this.userField = user;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="user")]
        public UserType User {
            get {
                return this.userField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("User");
                }
                if ((this.userField != value)) {
                    this.userField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="GetUserRequestType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class GetUserRequestType : RequestType {
        
        private UserIdentifierType primaryUserField;
        
        public GetUserRequestType()
            : base() {
        }
        
        public GetUserRequestType(UserIdentifierType primaryUser)
            : base() {
            this.primaryUserField = primaryUser;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="primaryUser")]
        public UserIdentifierType PrimaryUser {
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="UpdateUserRequestType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class UpdateUserRequestType : RequestType {
        
        private UserType primaryUserField;
        
        private string firstNameField;
        
        private string preferredFirstNameField;
        
        private string middleNameField;
        
        private string lastNameField;
        
        private string generationQualifierField;
        
        private string titleField;
        
        private string personalTitleField;
        
        private string visitingAddressField;
        
        private string postalCodeField;
        
        private string postalAddressField;
        
        private string countryCodeField;
        
        private string stateOrProvinceField;
        
        private string cityField;
        
        private string officeField;
        
        private string houseField;
        
        private string roomNumberField;
        
        private string employeeNumberField;
        
        private string personnelNumberField;
        
        private string organisationIdField;
        
        private string divisionField;
        
        private string torronixOrganisationCodeField;
        
        private string departmentField;
        
        private string costCentreField;
        
        private string companyIdField;
        
        private System.Collections.Generic.List<PartnerIdType> partnerIdField;

        private string consultantCompanyField;

        private string sponsorField;
        
        private string assistantField;
        
        private string telephoneNumberField;
        
        private string otherTelephoneNumberField;
        
        private string pagerNumberField;
        
        private string cellphoneNumberField;
        
        private string faxNumberField;
        
        private string preferredLanguageField;
        
        private string primaryMailAddressField;
        
        private System.DateTime startDateField;
        
        private bool startDateFieldSpecified;
        
        private System.DateTime stopDateField;
        
        private bool stopDateFieldSpecified;
        
        public UpdateUserRequestType()
            : base() {
        }
        
        public UpdateUserRequestType(UserType primaryUser, string firstName, string preferredFirstName, string middleName, string lastName, string generationQualifier, string title, string personalTitle, string visitingAddress, string postalCode, string postalAddress, string countryCode, string stateOrProvince, string city, string office, string house, string roomNumber, string employeeNumber, string personnelNumber, string organisationId, string division, string torronixOrganisationCode, string department, string costCentre, string companyId, System.Collections.Generic.List<PartnerIdType> partnerId, string consultantCompany, string sponsor, string assistant, string telephoneNumber, string otherTelephoneNumber, string pagerNumber, string cellphoneNumber, string faxNumber, string preferredLanguage, string primaryMailAddress, System.DateTime startDate, bool startDateSpecified, System.DateTime stopDate, bool stopDateSpecified)
            : base() {
            this.primaryUserField = primaryUser;
            this.firstNameField = firstName;
            this.preferredFirstNameField = preferredFirstName;
            this.middleNameField = middleName;
            this.lastNameField = lastName;
            this.generationQualifierField = generationQualifier;
            this.titleField = title;
            this.personalTitleField = personalTitle;
            this.visitingAddressField = visitingAddress;
            this.postalCodeField = postalCode;
            this.postalAddressField = postalAddress;
            this.countryCodeField = countryCode;
            this.stateOrProvinceField = stateOrProvince;
            this.cityField = city;
            this.officeField = office;
            this.houseField = house;
            this.roomNumberField = roomNumber;
            this.employeeNumberField = employeeNumber;
            this.personnelNumberField = personnelNumber;
            this.organisationIdField = organisationId;
            this.divisionField = division;
            this.torronixOrganisationCodeField = torronixOrganisationCode;
            this.departmentField = department;
            this.costCentreField = costCentre;
            this.companyIdField = companyId;
            this.partnerIdField = partnerId;
            this.consultantCompanyField = consultantCompany;
            this.sponsorField = sponsor;
            this.assistantField = assistant;
            this.telephoneNumberField = telephoneNumber;
            this.otherTelephoneNumberField = otherTelephoneNumber;
            this.pagerNumberField = pagerNumber;
            this.cellphoneNumberField = cellphoneNumber;
            this.faxNumberField = faxNumber;
            this.preferredLanguageField = preferredLanguage;
            this.primaryMailAddressField = primaryMailAddress;
            this.startDateField = startDate;
            this.startDateFieldSpecified = startDateSpecified;
            this.stopDateField = stopDate;
            this.stopDateFieldSpecified = stopDateSpecified;
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="preferredFirstName")]
        public string PreferredFirstName {
            get {
                return this.preferredFirstNameField;
            }
            set {
                if ((this.preferredFirstNameField != value)) {
                    this.preferredFirstNameField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="middleName")]
        public string MiddleName {
            get {
                return this.middleNameField;
            }
            set {
                if ((this.middleNameField != value)) {
                    this.middleNameField = value;
                }
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="generationQualifier")]
        public string GenerationQualifier {
            get {
                return this.generationQualifierField;
            }
            set {
                if ((this.generationQualifierField != value)) {
                    this.generationQualifierField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="title")]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                if ((this.titleField != value)) {
                    this.titleField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="personalTitle")]
        public string PersonalTitle {
            get {
                return this.personalTitleField;
            }
            set {
                if ((this.personalTitleField != value)) {
                    this.personalTitleField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="visitingAddress")]
        public string VisitingAddress {
            get {
                return this.visitingAddressField;
            }
            set {
                if ((this.visitingAddressField != value)) {
                    this.visitingAddressField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="postalCode")]
        public string PostalCode {
            get {
                return this.postalCodeField;
            }
            set {
                if ((this.postalCodeField != value)) {
                    this.postalCodeField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="postalAddress")]
        public string PostalAddress {
            get {
                return this.postalAddressField;
            }
            set {
                if ((this.postalAddressField != value)) {
                    this.postalAddressField = value;
                }
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="stateOrProvince")]
        public string StateOrProvince {
            get {
                return this.stateOrProvinceField;
            }
            set {
                if ((this.stateOrProvinceField != value)) {
                    this.stateOrProvinceField = value;
                }
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="house")]
        public string House {
            get {
                return this.houseField;
            }
            set {
                if ((this.houseField != value)) {
                    this.houseField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="roomNumber")]
        public string RoomNumber {
            get {
                return this.roomNumberField;
            }
            set {
                if ((this.roomNumberField != value)) {
                    this.roomNumberField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="employeeNumber")]
        public string EmployeeNumber {
            get {
                return this.employeeNumberField;
            }
            set {
                if ((this.employeeNumberField != value)) {
                    this.employeeNumberField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="personnelNumber")]
        public string PersonnelNumber {
            get {
                return this.personnelNumberField;
            }
            set {
                if ((this.personnelNumberField != value)) {
                    this.personnelNumberField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="organisationId")]
        public string OrganisationId {
            get {
                return this.organisationIdField;
            }
            set {
                if ((this.organisationIdField != value)) {
                    this.organisationIdField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="division")]
        public string Division {
            get {
                return this.divisionField;
            }
            set {
                if ((this.divisionField != value)) {
                    this.divisionField = value;
                }
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="costCentre")]
        public string CostCentre {
            get {
                return this.costCentreField;
            }
            set {
                if ((this.costCentreField != value)) {
                    this.costCentreField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="companyId")]
        public string CompanyId {
            get {
                return this.companyIdField;
            }
            set {
                if ((this.companyIdField != value)) {
                    this.companyIdField = value;
                }
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="consultantCompany")]
        public string ConsultantCompany {
            get {
                return this.consultantCompanyField;
            }
            set {
                if ((this.consultantCompanyField != value)) {
                    this.consultantCompanyField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="sponsor")]
        public string Sponsor {
            get {
                return this.sponsorField;
            }
            set {
                if ((this.sponsorField != value)) {
                    this.sponsorField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="assistant")]
        public string Assistant {
            get {
                return this.assistantField;
            }
            set {
                if ((this.assistantField != value)) {
                    this.assistantField = value;
                }
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="otherTelephoneNumber")]
        public string OtherTelephoneNumber {
            get {
                return this.otherTelephoneNumberField;
            }
            set {
                if ((this.otherTelephoneNumberField != value)) {
                    this.otherTelephoneNumberField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="pagerNumber")]
        public string PagerNumber {
            get {
                return this.pagerNumberField;
            }
            set {
                if ((this.pagerNumberField != value)) {
                    this.pagerNumberField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="cellphoneNumber")]
        public string CellphoneNumber {
            get {
                return this.cellphoneNumberField;
            }
            set {
                if ((this.cellphoneNumberField != value)) {
                    this.cellphoneNumberField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="faxNumber")]
        public string FaxNumber {
            get {
                return this.faxNumberField;
            }
            set {
                if ((this.faxNumberField != value)) {
                    this.faxNumberField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="preferredLanguage")]
        public string PreferredLanguage {
            get {
                return this.preferredLanguageField;
            }
            set {
                if ((this.preferredLanguageField != value)) {
                    this.preferredLanguageField = value;
                }
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", ElementName="startDate")]
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                if ((this.startDateField != value)) {
                    this.startDateField = value;
                    this.startDateFieldSpecified = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartDateSpecified {
            get {
                return this.startDateFieldSpecified;
            }
            set {
                if ((this.startDateFieldSpecified != value)) {
                    this.startDateFieldSpecified = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", ElementName="stopDate")]
        public System.DateTime StopDate {
            get {
                return this.stopDateField;
            }
            set {
                if ((this.stopDateField != value)) {
                    this.stopDateField = value;
                    this.stopDateFieldSpecified = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StopDateSpecified {
            get {
                return this.stopDateFieldSpecified;
            }
            set {
                if ((this.stopDateFieldSpecified != value)) {
                    this.stopDateFieldSpecified = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
