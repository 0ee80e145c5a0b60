namespace SeldeVan.Baf.Utility.Proxies.UserServices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="CreateUserRequestType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class CreateUserRequestType : RequestType {
        
        private UserType primaryUserField;
        
        private string personTypeField;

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
        
        private System.DateTime stopDateField;
        
        public CreateUserRequestType() {
        }

        public CreateUserRequestType(UserType primaryUser, string personType, string firstName, string preferredFirstName, string middleName, string lastName, string generationQualifier, string title, string personalTitle, string visitingAddress, string postalCode, string postalAddress, string countryCode, string stateOrProvince, string city, string office, string house, string roomNumber, string employeeNumber, string personnelNumber, string organisationId, string division, string torronixOrganisationCode, string department, string costCentre, string companyId, System.Collections.Generic.List<PartnerIdType> partnerId, string consultantCompany, string sponsor, string assistant, string telephoneNumber, string otherTelephoneNumber, string pagerNumber, string cellphoneNumber, string faxNumber, string preferredLanguage, string primaryMailAddress, System.DateTime startDate, System.DateTime stopDate) {
            this.primaryUserField = primaryUser;
            this.personTypeField = personType;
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
            this.stopDateField = stopDate;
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
                if ((object.ReferenceEquals(this.primaryUserField, value) != true)) {
                    this.primaryUserField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="personType")]
        public string PersonType {
            get {
                return this.personTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.personTypeField, value) != true)) {
                    this.personTypeField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="firstName")]
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                if ((object.ReferenceEquals(this.firstNameField, value) != true)) {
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
                if ((object.ReferenceEquals(this.preferredFirstNameField, value) != true)) {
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
                if ((object.ReferenceEquals(this.middleNameField, value) != true)) {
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
                if ((object.ReferenceEquals(this.lastNameField, value) != true)) {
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
                if ((object.ReferenceEquals(this.generationQualifierField, value) != true)) {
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
                if ((object.ReferenceEquals(this.titleField, value) != true)) {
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
                if ((object.ReferenceEquals(this.personalTitleField, value) != true)) {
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
                if ((object.ReferenceEquals(this.visitingAddressField, value) != true)) {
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
                if ((object.ReferenceEquals(this.postalCodeField, value) != true)) {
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
                if ((object.ReferenceEquals(this.postalAddressField, value) != true)) {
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
                if ((object.ReferenceEquals(this.countryCodeField, value) != true)) {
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
                if ((object.ReferenceEquals(this.stateOrProvinceField, value) != true)) {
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
                if ((object.ReferenceEquals(this.cityField, value) != true)) {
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
                if ((object.ReferenceEquals(this.officeField, value) != true)) {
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
                if ((object.ReferenceEquals(this.houseField, value) != true)) {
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
                if ((object.ReferenceEquals(this.roomNumberField, value) != true)) {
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
                if ((object.ReferenceEquals(this.employeeNumberField, value) != true)) {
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
                if ((object.ReferenceEquals(this.personnelNumberField, value) != true)) {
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
                if ((object.ReferenceEquals(this.organisationIdField, value) != true)) {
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
                if ((object.ReferenceEquals(this.divisionField, value) != true)) {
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
                if ((object.ReferenceEquals(this.torronixOrganisationCodeField, value) != true)) {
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
                if ((object.ReferenceEquals(this.departmentField, value) != true)) {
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
                if ((object.ReferenceEquals(this.costCentreField, value) != true)) {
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
                if ((object.ReferenceEquals(this.companyIdField, value) != true)) {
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
                if ((object.ReferenceEquals(this.partnerIdField, value) != true)) {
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
                if ((object.ReferenceEquals(this.consultantCompanyField, value) != true)) {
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
                if ((object.ReferenceEquals(this.sponsorField, value) != true)) {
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
                if ((object.ReferenceEquals(this.assistantField, value) != true)) {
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
                if ((object.ReferenceEquals(this.telephoneNumberField, value) != true)) {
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
                if ((object.ReferenceEquals(this.otherTelephoneNumberField, value) != true)) {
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
                if ((object.ReferenceEquals(this.pagerNumberField, value) != true)) {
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
                if ((object.ReferenceEquals(this.cellphoneNumberField, value) != true)) {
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
                if ((object.ReferenceEquals(this.faxNumberField, value) != true)) {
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
                if ((object.ReferenceEquals(this.preferredLanguageField, value) != true)) {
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
                if ((object.ReferenceEquals(this.primaryMailAddressField, value) != true)) {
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
                }
            }
        }
    }
}
