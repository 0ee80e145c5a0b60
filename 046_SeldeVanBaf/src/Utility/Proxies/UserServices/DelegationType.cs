namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DelegationType
    {

        private System.Collections.Generic.List<string> appointedDelegatesField;

        private string issuerPersistenceRefernceIdField;

        private System.Collections.Generic.List<RoleEnum> delegatedRolesField;

        private string notificationMailAdressField;

        private string preferredLanguageField;

        private int provisioningTimeOutHoursField;

        private System.Collections.Generic.List<string> delegationCommentsField;

        public DelegationType()
        {
        }

        public DelegationType(System.Collections.Generic.List<string> appointedDelegates, string issuerPersistenceRefernceId, System.Collections.Generic.List<RoleEnum> delegatedRoles, string notificationMailAdress, string preferredLanguage, int provisioningTimeOutHours, System.Collections.Generic.List<string> delegationComments)
        {
            this.appointedDelegatesField = appointedDelegates;
            this.issuerPersistenceRefernceIdField = issuerPersistenceRefernceId;
            this.delegatedRolesField = delegatedRoles;
            this.notificationMailAdressField = notificationMailAdress;
            this.preferredLanguageField = preferredLanguage;
            this.provisioningTimeOutHoursField = provisioningTimeOutHours;
            this.delegationCommentsField = delegationComments;
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("persistenceReferenceId", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(ElementName="appointedDelegates")]
        public System.Collections.Generic.List<string> AppointedDelegates 
        {
            get {
                return this.appointedDelegatesField;
            }
            set {
                if ((object.ReferenceEquals(this.appointedDelegatesField, value) != true))
                 {
                    this.appointedDelegatesField = value;
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(ElementName="issuerPersistenceRefernceId")]
        public string IssuerPersistenceRefernceId 
        {
            get 
            {
                return this.issuerPersistenceRefernceIdField;
            }
            set 
            {
                if ((this.issuerPersistenceRefernceIdField != value)) 
                {
                    this.issuerPersistenceRefernceIdField = value;
                }
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("roles", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(ElementName="delegatedRoles")]
        public System.Collections.Generic.List<RoleEnum> DelegatedRoles 
        {
            get 
            {
                return this.delegatedRolesField;
            }
            set 
            {
                if ((object.ReferenceEquals(this.delegatedRolesField, value) != true)) 
                {
                    this.delegatedRolesField = value;
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(ElementName="notificationMailAdress")]
        public string NotificationMailAdress 
        {
            get 
            {
                return this.notificationMailAdressField;
            }
            set 
            {
                if ((this.notificationMailAdressField != value)) 
                {
                    this.notificationMailAdressField = value;
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(ElementName="preferredLanguage")]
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
        [System.Xml.Serialization.XmlElementAttribute(ElementName="provisioningTimeOutHours")]
        public int ProvisioningTimeOutHours 
        {
            get 
            {
                return this.provisioningTimeOutHoursField;
            }
            set 
            {
                if ((this.provisioningTimeOutHoursField != value)) 
                {
                    this.provisioningTimeOutHoursField = value;
                }
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("delegationComment", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(ElementName="delegationComments")]
        public System.Collections.Generic.List<string> DelegationComments 
        {
            get 
            {
                return this.delegationCommentsField;
            }
            set 
            {
                if ((object.ReferenceEquals(this.delegationCommentsField, value) != true)) 
                {
                    this.delegationCommentsField = value;
                }
            }
        }
    }
}
