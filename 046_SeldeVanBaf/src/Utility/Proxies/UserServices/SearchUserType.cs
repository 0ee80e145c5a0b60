namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SearchUserType
    {

        private string uidField;

        private string firstNameField;

        private string lastNameField;

        private string companyIdField;

        private string departmentField;

        private PartnerIdType partnerIdField;

        private string telephoneNumberField;

        private string emailIdField;

        private string countryCodeField;

        private string cityField;

        private string stateOrProvinceField;

        private string organisationIdField;

        public SearchUserType()
        {
        }

        public SearchUserType(string uid, string firstName, string lastName, string companyId, string department, PartnerIdType partnerId, string telephoneNumber, string emailId, string countryCode, string city, string stateOrProvince, string organisationId)
        {
            this.uidField = uid;
            this.firstNameField = firstName;
            this.lastNameField = lastName;
            this.companyIdField = companyId;
            this.departmentField = department;
            this.partnerIdField = partnerId;
            this.telephoneNumberField = telephoneNumber;
            this.emailIdField = emailId;
            this.countryCodeField = countryCode;
            this.cityField = city;
            this.stateOrProvinceField = stateOrProvince;
            this.organisationIdField = organisationId;
        }
        [System.Xml.Serialization.XmlElementAttribute(ElementName="uid")]
        public string Uid 
        {
            get 
            {
                return this.uidField;
            }
            set 
            {
                if ((this.uidField != value)) 
                {
                    this.uidField = value;
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(ElementName="firstName")]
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
        [System.Xml.Serialization.XmlElementAttribute(ElementName="lastName")]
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
        [System.Xml.Serialization.XmlElementAttribute(ElementName="companyId")]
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
        [System.Xml.Serialization.XmlElementAttribute(ElementName="department")]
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
        [System.Xml.Serialization.XmlElementAttribute(ElementName="partnerId")]
        public PartnerIdType PartnerId
        {
            get 
            {
                return this.partnerIdField;
            }
            set 
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("PartnerId");
                }
                if ((object.ReferenceEquals(this.partnerIdField, value) != true))
                {
                    this.partnerIdField = value;
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(ElementName="telephoneNumber")]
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
        [System.Xml.Serialization.XmlElementAttribute(ElementName="emailId")]
        public string EmailId
        {
            get 
            {
                return this.emailIdField;
            }
            set 
            {
                if ((this.emailIdField != value))
                {
                    this.emailIdField = value;
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(ElementName="countryCode")]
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
        [System.Xml.Serialization.XmlElementAttribute(ElementName="city")]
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
        [System.Xml.Serialization.XmlElementAttribute(ElementName="stateOrProvince")]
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
        [System.Xml.Serialization.XmlElementAttribute(ElementName="organisationId")]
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
    }
}
