using System.Web.Services;

namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RoleMembershipPersonType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:torronix:names:UserAdm:Services:Types:2:6", TypeName = "PersonType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class PersonType
    {

        private string persistenceReferenceIdField;

        private UserType primaryUserField;

        private string adminDomainField;

        private System.Collections.Generic.List<UserType> userField;

        private string statusField;

        private string personType1Field;

        private string firstNameField;

        private string preferredFirstNameField;

        private string middleNameField;

        private string lastNameField;

        private string givenNameField;

        private string surNameField;

        private string primaryAccountIDField;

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

        private bool startDateSpecifiedField;

        private System.DateTime stopDateField;

        private bool stopDateSpecifiedField;

        private System.DateTime createdField;

        private System.DateTime lastUpdatedField;

        private string displayNameField;

        private string companyField;

        private string siteField;

        private string managerUidField;

        private string organizationField;

        private PersonCategoryEnum personCategoryField;

        private bool personCategoryFieldSpecified;

        private System.DateTime authorisationEndField;

        private bool authorisationEndFieldSpecified;

        public PersonType()
        {
        }

        public PersonType(
            string persistenceReferenceId,
            UserType primaryUser,
            string adminDomain,
            System.Collections.Generic.List<UserType> user,
            string status,
            string personType1,
            string firstName,
            string preferredFirstName,
            string middleName,
            string lastName,
            string givenName,
            string surName,
            string primaryAccountID,
            string generationQualifier,
            string title,
            string personalTitle,
            string visitingAddress,
            string postalCode,
            string postalAddress,
            string countryCode,
            string stateOrProvince,
            string city,
            string office,
            string house,
            string roomNumber,
            string employeeNumber,
            string personnelNumber,
            string organisationId,
            string division,
            string torronixOrganisationCode,
            string department,
            string costCentre,
            string companyId,
            System.Collections.Generic.List<PartnerIdType> partnerId,
            string consultantCompany,
            string sponsor,
            string assistant,
            string telephoneNumber,
            string otherTelephoneNumber,
            string pagerNumber,
            string cellphoneNumber,
            string faxNumber,
            string preferredLanguage,
            string primaryMailAddress,
            System.DateTime startDate,
            bool startDateSpecified,
            System.DateTime stopDate,
            bool stopDateSpecified,
            System.DateTime created,
            System.DateTime lastUpdated,
            string displayName,
            string company,
            string site,
            string managerUid,
            string organization,
            PersonCategoryEnum personCategory,
            bool personCategorySpecified,
            System.DateTime authorisationEnd,
            bool authorisationEndSpecified)
        {
            this.persistenceReferenceIdField = persistenceReferenceId;
            this.primaryUserField = primaryUser;
            this.adminDomainField = adminDomain;
            this.userField = user;
            this.statusField = status;
            this.personType1Field = personType1;
            this.firstNameField = firstName;
            this.preferredFirstNameField = preferredFirstName;
            this.middleNameField = middleName;
            this.lastNameField = lastName;
            this.givenNameField = givenName;
            this.surNameField = surName;
            this.primaryAccountIDField = primaryAccountID;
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
            this.startDateSpecifiedField = startDateSpecified;
            this.stopDateField = stopDate;
            this.stopDateSpecifiedField = stopDateSpecified;
            this.createdField = created;
            this.lastUpdatedField = lastUpdated;
            this.displayNameField = displayName;
            this.companyField = company;
            this.siteField = site;
            this.managerUidField = managerUid;
            this.organizationField = organization;
            this.personCategoryField = personCategory;
            this.personCategoryFieldSpecified = personCategorySpecified;
            this.authorisationEndField = authorisationEnd;
            this.authorisationEndFieldSpecified = authorisationEndSpecified;
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "persistenceReferenceId")]
        public string PersistenceReferenceId
        {
            get
            {
                return this.persistenceReferenceIdField;
            }
            set
            {
                if ((this.persistenceReferenceIdField != value))
                {
                    this.persistenceReferenceIdField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "primaryUser")]
        public UserType PrimaryUser
        {
            get
            {
                return this.primaryUserField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("PrimaryUser");
                }
                if (((object)this.primaryUserField != (object)value))
                {
                    this.primaryUserField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "adminDomain")]
        public string AdminDomain
        {
            get
            {
                return this.adminDomainField;
            }
            set
            {
                if ((this.adminDomainField != value))
                {
                    this.adminDomainField = value;
                }
            }
        }


        [System.Xml.Serialization.XmlElementAttribute("user")]
        public System.Collections.Generic.List<UserType> User
        {
            get
            {
                return this.userField;
            }
            set
            {
                if ((this.userField != value))
                {
                    this.userField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "status")]
        public string Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                if ((this.statusField != value))
                {
                    this.statusField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "personType")]
        public string PersonType1
        {
            get
            {
                return this.personType1Field;
            }
            set
            {
                if ((this.personType1Field != value))
                {
                    this.personType1Field = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "firstName")]
        public string FirstName
        {
            get
            {
                return this.firstNameField;
            }
            set
            {
                if ((this.firstNameField != value))
                {
                    this.firstNameField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "preferredFirstName")]
        public string PreferredFirstName
        {
            get
            {
                return this.preferredFirstNameField;
            }
            set
            {
                if ((this.preferredFirstNameField != value))
                {
                    this.preferredFirstNameField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "middleName")]
        public string MiddleName
        {
            get
            {
                return this.middleNameField;
            }
            set
            {
                if ((this.middleNameField != value))
                {
                    this.middleNameField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "lastName")]
        public string LastName
        {
            get
            {
                return this.lastNameField;
            }
            set
            {
                if ((this.lastNameField != value))
                {
                    this.lastNameField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "givenName")]
        public string GivenName
        {
            get
            {
                return this.givenNameField;
            }
            set
            {
                if ((this.givenNameField != value))
                {
                    this.givenNameField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "surName")]
        public string SurName
        {
            get
            {
                return this.surNameField;
            }
            set
            {
                if ((this.surNameField != value))
                {
                    this.surNameField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "primaryAccountID")]
        public string PrimaryAccountID
        {
            get
            {
                return this.primaryAccountIDField;
            }
            set
            {
                if ((this.primaryAccountIDField != value))
                {
                    this.primaryAccountIDField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "generationQualifier")]
        public string GenerationQualifier
        {
            get
            {
                return this.generationQualifierField;
            }
            set
            {
                if ((this.generationQualifierField != value))
                {
                    this.generationQualifierField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "title")]
        public string Title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                if ((this.titleField != value))
                {
                    this.titleField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "personalTitle")]
        public string PersonalTitle
        {
            get
            {
                return this.personalTitleField;
            }
            set
            {
                if ((this.personalTitleField != value))
                {
                    this.personalTitleField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "visitingAddress")]
        public string VisitingAddress
        {
            get
            {
                return this.visitingAddressField;
            }
            set
            {
                if ((this.visitingAddressField != value))
                {
                    this.visitingAddressField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "postalCode")]
        public string PostalCode
        {
            get
            {
                return this.postalCodeField;
            }
            set
            {
                if ((this.postalCodeField != value))
                {
                    this.postalCodeField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "postalAddress")]
        public string PostalAddress
        {
            get
            {
                return this.postalAddressField;
            }
            set
            {
                if ((this.postalAddressField != value))
                {
                    this.postalAddressField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "countryCode")]
        public string CountryCode
        {
            get
            {
                return this.countryCodeField;
            }
            set
            {
                if ((this.countryCodeField != value))
                {
                    this.countryCodeField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "stateOrProvince")]
        public string StateOrProvince
        {
            get
            {
                return this.stateOrProvinceField;
            }
            set
            {
                if ((this.stateOrProvinceField != value))
                {
                    this.stateOrProvinceField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "city")]
        public string City
        {
            get
            {
                return this.cityField;
            }
            set
            {
                if ((this.cityField != value))
                {
                    this.cityField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "office")]
        public string Office
        {
            get
            {
                return this.officeField;
            }
            set
            {
                if ((this.officeField != value))
                {
                    this.officeField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "house")]
        public string House
        {
            get
            {
                return this.houseField;
            }
            set
            {
                if ((this.houseField != value))
                {
                    this.houseField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "roomNumber")]
        public string RoomNumber
        {
            get
            {
                return this.roomNumberField;
            }
            set
            {
                if ((this.roomNumberField != value))
                {
                    this.roomNumberField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "employeeNumber")]
        public string EmployeeNumber
        {
            get
            {
                return this.employeeNumberField;
            }
            set
            {
                if ((this.employeeNumberField != value))
                {
                    this.employeeNumberField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "personnelNumber")]
        public string PersonnelNumber
        {
            get
            {
                return this.personnelNumberField;
            }
            set
            {
                if ((this.personnelNumberField != value))
                {
                    this.personnelNumberField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "organisationId")]
        public string OrganisationId
        {
            get
            {
                return this.organisationIdField;
            }
            set
            {
                if ((this.organisationIdField != value))
                {
                    this.organisationIdField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "division")]
        public string Division
        {
            get
            {
                return this.divisionField;
            }
            set
            {
                if ((this.divisionField != value))
                {
                    this.divisionField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "torronixOrganisationCode")]
        public string TorronixOrganisationCode
        {
            get
            {
                return this.torronixOrganisationCodeField;
            }
            set
            {
                if ((this.torronixOrganisationCodeField != value))
                {
                    this.torronixOrganisationCodeField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "department")]
        public string Department
        {
            get
            {
                return this.departmentField;
            }
            set
            {
                if ((this.departmentField != value))
                {
                    this.departmentField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "costCentre")]
        public string CostCentre
        {
            get
            {
                return this.costCentreField;
            }
            set
            {
                if ((this.costCentreField != value))
                {
                    this.costCentreField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "companyId")]
        public string CompanyId
        {
            get
            {
                return this.companyIdField;
            }
            set
            {
                if ((this.companyIdField != value))
                {
                    this.companyIdField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("partnerId")]
        public System.Collections.Generic.List<PartnerIdType> PartnerId
        {
            get
            {
                return this.partnerIdField;
            }
            set
            {
                if ((this.partnerIdField != value))
                {
                    this.partnerIdField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "consultantCompany")]
        public string ConsultantCompany
        {
            get
            {
                return this.consultantCompanyField;
            }
            set
            {
                if ((this.consultantCompanyField != value))
                {
                    this.consultantCompanyField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "sponsor")]
        public string Sponsor
        {
            get
            {
                return this.sponsorField;
            }
            set
            {
                if ((this.sponsorField != value))
                {
                    this.sponsorField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "assistant")]
        public string Assistant
        {
            get
            {
                return this.assistantField;
            }
            set
            {
                if ((this.assistantField != value))
                {
                    this.assistantField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "telephoneNumber")]
        public string TelephoneNumber
        {
            get
            {
                return this.telephoneNumberField;
            }
            set
            {
                if ((this.telephoneNumberField != value))
                {
                    this.telephoneNumberField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "otherTelephoneNumber")]
        public string OtherTelephoneNumber
        {
            get
            {
                return this.otherTelephoneNumberField;
            }
            set
            {
                if ((this.otherTelephoneNumberField != value))
                {
                    this.otherTelephoneNumberField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "pagerNumber")]
        public string PagerNumber
        {
            get
            {
                return this.pagerNumberField;
            }
            set
            {
                if ((this.pagerNumberField != value))
                {
                    this.pagerNumberField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "cellphoneNumber")]
        public string CellphoneNumber
        {
            get
            {
                return this.cellphoneNumberField;
            }
            set
            {
                if ((this.cellphoneNumberField != value))
                {
                    this.cellphoneNumberField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "faxNumber")]
        public string FaxNumber
        {
            get
            {
                return this.faxNumberField;
            }
            set
            {
                if ((this.faxNumberField != value))
                {
                    this.faxNumberField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "preferredLanguage")]
        public string PreferredLanguage
        {
            get
            {
                return this.preferredLanguageField;
            }
            set
            {
                if ((this.preferredLanguageField != value))
                {
                    this.preferredLanguageField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "primaryMailAddress")]
        public string PrimaryMailAddress
        {
            get
            {
                return this.primaryMailAddressField;
            }
            set
            {
                if ((this.primaryMailAddressField != value))
                {
                    this.primaryMailAddressField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", ElementName = "startDate")]
        public System.DateTime StartDate
        {
            get
            {
                return this.startDateField;
            }
            set
            {
                if ((this.startDateField != value))
                {
                    this.startDateField = value;
                    this.startDateSpecifiedField = true;
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartDateSpecified
        {
            get
            {
                return this.startDateSpecifiedField;
            }
            set
            {
                if ((this.startDateSpecifiedField != value))
                {
                    this.startDateSpecifiedField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", ElementName = "stopDate")]
        public System.DateTime StopDate
        {
            get
            {
                return this.stopDateField;
            }
            set
            {
                if ((this.stopDateField != value))
                {
                    this.stopDateField = value;
                    this.stopDateSpecifiedField = true;
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StopDateSpecified
        {
            get
            {
                return this.stopDateSpecifiedField;
            }
            set
            {
                if ((this.stopDateSpecifiedField != value))
                {
                    this.stopDateSpecifiedField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "created")]
        public System.DateTime Created
        {
            get
            {
                return this.createdField;
            }
            set
            {
                if ((this.createdField != value))
                {
                    this.createdField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "lastUpdated")]
        public System.DateTime LastUpdated
        {
            get
            {
                return this.lastUpdatedField;
            }
            set
            {
                if ((this.lastUpdatedField != value))
                {
                    this.lastUpdatedField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "displayName")]
        public string DisplayName
        {
            get
            {
                return this.displayNameField;
            }
            set
            {
                if ((this.displayNameField != value))
                {
                    this.displayNameField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "company")]
        public string Company
        {
            get
            {
                return this.companyField;
            }
            set
            {
                if ((this.companyField != value))
                {
                    this.companyField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "site")]
        public string Site
        {
            get
            {
                return this.siteField;
            }
            set
            {
                if ((this.siteField != value))
                {
                    this.siteField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "managerUid")]
        public string ManagerUid
        {
            get
            {
                return this.managerUidField;
            }
            set
            {
                if ((this.managerUidField != value))
                {
                    this.managerUidField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "organization")]
        public string Organization
        {
            get
            {
                return this.organizationField;
            }
            set
            {
                if ((this.organizationField != value))
                {
                    this.organizationField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "personCategory")]
        public PersonCategoryEnum PersonCategory
        {
            get
            {
                return this.personCategoryField;
            }
            set
            {
                if ((this.personCategoryField != value))
                {
                    this.personCategoryField = value;
                    this.personCategoryFieldSpecified = true;
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonCategorySpecified
        {
            get
            {
                return this.personCategoryFieldSpecified;
            }
            set
            {
                if ((this.personCategoryFieldSpecified != value))
                {
                    this.personCategoryFieldSpecified = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "authorisationEnd")]
        public System.DateTime AuthorisationEnd
        {
            get
            {
                return this.authorisationEndField;
            }
            set
            {
                if ((this.authorisationEndField != value))
                {
                    this.authorisationEndField = value;
                    this.authorisationEndFieldSpecified = true;
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuthorisationEndSpecified
        {
            get
            {
                return this.authorisationEndFieldSpecified;
            }
            set
            {
                if ((this.authorisationEndFieldSpecified != value))
                {
                    this.authorisationEndFieldSpecified = value;
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:torronix:names:UserAdm:Services:Types:2:6", TypeName = "RoleMembershipPersonType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class RoleMembershipPersonType : PersonType
    {

        private bool isManagerField;

        private bool isManagerDelegateField;

        private bool isServiceResponsibleField;

        private bool isServiceResponsibleDelegateField;

        public RoleMembershipPersonType()
        {
        }

        public RoleMembershipPersonType(
            bool isManager,
            bool isManagerDelegate,
            bool isServiceResponsible,
            bool isServiceResponsibleDelegate)
        {
            this.isManagerField = isManager;
            this.isManagerDelegateField = isManagerDelegate;
            this.isServiceResponsibleField = isServiceResponsible;
            this.isServiceResponsibleDelegateField = isServiceResponsibleDelegate;
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "isManager")]
        public bool IsManager
        {
            get
            {
                return this.isManagerField;
            }
            set
            {
                if ((this.isManagerField != value))
                {
                    this.isManagerField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "isManagerDelegate")]
        public bool IsManagerDelegate
        {
            get
            {
                return this.isManagerDelegateField;
            }
            set
            {
                if ((this.isManagerDelegateField != value))
                {
                    this.isManagerDelegateField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "isServiceResponsible")]
        public bool IsServiceResponsible
        {
            get
            {
                return this.isServiceResponsibleField;
            }
            set
            {
                if ((this.isServiceResponsibleField != value))
                {
                    this.isServiceResponsibleField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "isServiceResponsibleDelegate")]
        public bool IsServiceResponsibleDelegate
        {
            get
            {
                return this.isServiceResponsibleDelegateField;
            }
            set
            {
                if ((this.isServiceResponsibleDelegateField != value))
                {
                    this.isServiceResponsibleDelegateField = value;
                }
            }
        }
    }
}
