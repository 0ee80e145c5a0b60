namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="PersonInfoType")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class PersonInfoType {
        public PersonInfoType()
        {
        }
        
        public PersonInfoType(string persistenceReferenceId, string displayName, string lastName, string firstName, string userId, string adminDomain)
        {
            this.persistenceReferenceId = persistenceReferenceId;
            this.displayName = displayName;
            this.lastName = lastName;
            this.firstName = firstName;
            this.userId = userId;
            this.adminDomain = adminDomain;
        }
        
        private string persistenceReferenceId;
        
        private string displayName;
        
        private string lastName;
        
        private string firstName;
        
        private string userId;
        
        private string adminDomain;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="persistenceReferenceId")]
        public string PersistenceReferenceId {
            get {
                return this.persistenceReferenceId;
            }
            set {
                if ((this.persistenceReferenceId != value)) {
                    this.persistenceReferenceId = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="displayName")]
        public string DisplayName {
            get {
                return this.displayName;
            }
            set {
                if ((this.displayName != value)) {
                    this.displayName = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="lastName")]
        public string LastName {
            get {
                return this.lastName;
            }
            set {
                if ((this.lastName != value)) {
                    this.lastName = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="firstName")]
        public string FirstName {
            get {
                return this.firstName;
            }
            set {
                if ((this.firstName != value)) {
                    this.firstName = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="userId")]
        public string UserId {
            get {
                return this.userId;
            }
            set {
                if ((this.userId != value)) {
                    this.userId = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="adminDomain")]
        public string AdminDomain {
            get {
                return this.adminDomain;
            }
            set {
                if ((this.adminDomain != value)) {
                    this.adminDomain = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="DelegationConfigurationType")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DelegationConfigurationType {
        public DelegationConfigurationType()
        {
        }
        
        public DelegationConfigurationType(string persistenceReferenceId, System.Collections.Generic.List<PersonInfoType> appointedDelegates, PersonInfoType issuer, System.Collections.Generic.List<RoleEnum> delegatedRoles, string notificationMailAdress, string preferredLanguage, int provisioningTimeOutHours, System.Collections.Generic.List<string> delegationComments)
        {
            this.persistenceReferenceId = persistenceReferenceId;
            this.appointedDelegates = appointedDelegates;
            this.issuer = issuer;
            this.delegatedRoles = delegatedRoles;
            this.notificationMailAdress = notificationMailAdress;
            this.preferredLanguage = preferredLanguage;
            this.provisioningTimeOutHours = provisioningTimeOutHours;
            this.delegationComments = delegationComments;
        }
        
        private string persistenceReferenceId;
        
        private System.Collections.Generic.List<PersonInfoType> appointedDelegates;
        
        private PersonInfoType issuer;
        
        private System.Collections.Generic.List<RoleEnum> delegatedRoles;
        
        private string notificationMailAdress;
        
        private string preferredLanguage;
        
        private int provisioningTimeOutHours;
        
        private System.Collections.Generic.List<string> delegationComments;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="persistenceReferenceId")]
        public string PersistenceReferenceId {
            get {
                return this.persistenceReferenceId;
            }
            set {
                if ((this.persistenceReferenceId != value)) {
                    this.persistenceReferenceId = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("person", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(ElementName="appointedDelegates")]
        public System.Collections.Generic.List<PersonInfoType> AppointedDelegates {
            get {
                return this.appointedDelegates;
            }
            set {
                if ((this.appointedDelegates != value)) {
                    this.appointedDelegates = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="issuer")]
        public PersonInfoType Issuer {
            get {
                return this.issuer;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Issuer");
                }
                if ((this.issuer != value)) {
                    this.issuer = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("roles", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(ElementName="delegatedRoles")]
        public System.Collections.Generic.List<RoleEnum> DelegatedRoles {
            get {
                return this.delegatedRoles;
            }
            set {
                if ((this.delegatedRoles != value)) {
                    this.delegatedRoles = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="notificationMailAdress")]
        public string NotificationMailAdress {
            get {
                return this.notificationMailAdress;
            }
            set {
                if ((this.notificationMailAdress != value)) {
                    this.notificationMailAdress = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="preferredLanguage")]
        public string PreferredLanguage {
            get {
                return this.preferredLanguage;
            }
            set {
                if ((this.preferredLanguage != value)) {
                    this.preferredLanguage = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="provisioningTimeOutHours")]
        public int ProvisioningTimeOutHours {
            get {
                return this.provisioningTimeOutHours;
            }
            set {
                if ((this.provisioningTimeOutHours != value)) {
                    this.provisioningTimeOutHours = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("delegationComment", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(ElementName="delegationComments")]
        public System.Collections.Generic.List<string> DelegationComments {
            get {
                return this.delegationComments;
            }
            set {
                if ((this.delegationComments != value)) {
                    this.delegationComments = value;
                }
            }
        }
    }
}
