namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class UserSearchCriteriaType
    {

        private string userIdField;

        private string lastNameField;

        private string firstNameField;

        private string departmentField;

        private string emailAddressField;

        private string companyField;

        private string phoneField;

        public UserSearchCriteriaType()
        {
        }

        public UserSearchCriteriaType(string userId, string lastName, string firstName, string department, string emailAddress, string company, string phone)
        {
            this.userIdField = userId;
            this.lastNameField = lastName;
            this.firstNameField = firstName;
            this.departmentField = department;
            this.emailAddressField = emailAddress;
            this.companyField = company;
            this.phoneField = phone;
        }
        [System.Xml.Serialization.XmlElementAttribute(ElementName="userId")]
        public string UserId 
        {
            get 
            {
                return this.userIdField;
            }
            set 
            {
                if ((this.userIdField != value))
                {
                    this.userIdField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(ElementName="emailAddress")]
        public string EmailAddress 
        {
            get 
            {
                return this.emailAddressField;
            }
            set 
            {
                if ((this.emailAddressField != value)) 
                {
                    this.emailAddressField = value;
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(ElementName="company")]
        public string Company 
        {
            get {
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
        [System.Xml.Serialization.XmlElementAttribute(ElementName="phone")]
        public string Phone
        {
            get
            {
                return this.phoneField;
            }
            set 
            {
                if ((this.phoneField != value)) 
                {
                    this.phoneField = value;
                }
            }
        }
    }
}
