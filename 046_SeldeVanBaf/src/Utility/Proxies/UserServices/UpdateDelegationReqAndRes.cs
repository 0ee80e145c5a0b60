namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class OptionalIntegerType
    {

        private int valueField;

        private bool valueSpecified1Field;

        public OptionalIntegerType()
        {
        }

        public OptionalIntegerType(int value, bool valueSpecified1)
        {
            this.valueField = value;
            this.valueSpecified1Field = valueSpecified1;
        }
        [System.Xml.Serialization.XmlElementAttribute(ElementName="value")]
        public int Value 
        {
            get 
            {
                return this.valueField;
            }
            set 
            {
                if ((this.valueField.Equals(value) != true)) 
                {
                    this.valueField = value;
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("valueSpecified")]
        public bool ValueSpecified1 
        {
            get 
            {
                return this.valueSpecified1Field;
            }
            set 
            {
                if ((this.valueSpecified1Field.Equals(value) != true))
                {
                    this.valueSpecified1Field = value;
                }
            }
        }
    }
}
namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class OptionalParamType
    {

        private string valueField;

        private bool valueSpecified1Field;

        public OptionalParamType()
        {
        }

        public OptionalParamType(string value, bool valueSpecified1)
        {
            this.valueField = value;
            this.valueSpecified1Field = valueSpecified1;
        }
        [System.Xml.Serialization.XmlElementAttribute(ElementName="value")]
        public string Value 
        {
            get 
            {
                return this.valueField;
            }
            set 
            {
                if ((this.valueField != value))
                {
                    this.valueField = value;
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("valueSpecified")]
        public bool ValueSpecified1 
        {
            get 
            {
                return this.valueSpecified1Field;
            }
            set 
            {
                if ((this.valueSpecified1Field.Equals(value) != true))
                {
                    this.valueSpecified1Field = value;
                }
            }
        }
    }
}
namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class OptionalRolesListType
    {
        
        private System.Collections.Generic.List<RoleEnum> roles;

        private bool valueSpecified1Field;

        public OptionalRolesListType()
        {
        }

        public OptionalRolesListType(System.Collections.Generic.List<RoleEnum> roles, bool valueSpecified1)
        {
            this.roles = roles;
            this.valueSpecified1Field = valueSpecified1;
        }
        [System.Xml.Serialization.XmlElementAttribute("roles")]
        public System.Collections.Generic.List<RoleEnum> Roles 
        {
            get 
            {
                return this.roles;
            }
            set 
            {
                if ((object.ReferenceEquals(this.roles, value) != true))
                {
                    this.roles = value;
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("valueSpecified")]
        public bool ValueSpecified1 
        {
            get 
            {
                return this.valueSpecified1Field;
            }
            set 
            {
                if ((this.valueSpecified1Field.Equals(value) != true)) 
                {
                    this.valueSpecified1Field = value;
                }
            }
        }
    }
}
namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class OptionalParamListType
    {

        private System.Collections.Generic.List<string> values;

        private bool valueSpecified1Field;

        public OptionalParamListType()
        {
        }

        public OptionalParamListType(System.Collections.Generic.List<string> values, bool valueSpecified1)
        {
            this.values = values;
            this.valueSpecified1Field = valueSpecified1;
        }
        [System.Xml.Serialization.XmlElementAttribute("values")]
        public System.Collections.Generic.List<string> Values 
        {
            get 
            {
                return this.values;
            }
            set 
            {
                if ((object.ReferenceEquals(this.values, value) != true)) 
                {
                    this.values = value;
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("valueSpecified")]
        public bool ValueSpecified1 
        {
            get 
            {
                return this.valueSpecified1Field;
            }
            set 
            {
                if ((this.valueSpecified1Field.Equals(value) != true))
                {
                    this.valueSpecified1Field = value;
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DelegationConfigurationUpdateType
    {
        private string persistenceReferenceIdField;

        private OptionalParamListType appointedDelegatesRefIdsField;

        private OptionalRolesListType delegatedRolesField;

        private OptionalParamType notificationMailAdressField;

        private OptionalParamType preferredLanguageField;

        private OptionalIntegerType provisioningTimeOutHoursField;

        private OptionalParamListType delegationCommentsField;

        public DelegationConfigurationUpdateType()
        {
        }

        public DelegationConfigurationUpdateType(string persistenceReferenceId, OptionalParamListType appointedDelegatesRefIds, OptionalRolesListType delegatedRoles, OptionalParamType notificationMailAdress, OptionalParamType preferredLanguage, OptionalIntegerType provisioningTimeOutHours, OptionalParamListType delegationComments)
        {
            this.persistenceReferenceIdField = persistenceReferenceId;
            this.appointedDelegatesRefIdsField = appointedDelegatesRefIds;
            this.delegatedRolesField = delegatedRoles;
            this.notificationMailAdressField = notificationMailAdress;
            this.preferredLanguageField = preferredLanguage;
            this.provisioningTimeOutHoursField = provisioningTimeOutHours;
            this.delegationCommentsField = delegationComments;
        }
        [System.Xml.Serialization.XmlElementAttribute(ElementName="persistenceReferenceId")]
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
        [System.Xml.Serialization.XmlElementAttribute(ElementName="appointedDelegatesRefIds")]
        public OptionalParamListType AppointedDelegatesRefIds 
        {
            get 
            {
                return this.appointedDelegatesRefIdsField;
            }
            set 
            {
                if ((value == null)) 
                {
                    throw new System.ArgumentNullException("AppointedDelegatesRefIds");
                }
                if ((object.ReferenceEquals(this.appointedDelegatesRefIdsField, value) != true))
                {
                    this.appointedDelegatesRefIdsField = value;
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(ElementName="delegatedRoles")]
        public OptionalRolesListType DelegatedRoles 
        {
            get 
            {
                return this.delegatedRolesField;
            }
            set 
            {
                if ((value == null)) 
                {
                    throw new System.ArgumentNullException("DelegatedRoles");
                }
                if ((object.ReferenceEquals(this.delegatedRolesField, value) != true)) 
                {
                    this.delegatedRolesField = value;
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(ElementName="notificationMailAdress")]
        public OptionalParamType NotificationMailAdress 
        {
            get 
            {
                return this.notificationMailAdressField;
            }
            set 
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("NotificationMailAdress");
                }
                if ((object.ReferenceEquals(this.notificationMailAdressField, value) != true))
                {
                    this.notificationMailAdressField = value;
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(ElementName="preferredLanguage")]
        public OptionalParamType PreferredLanguage 
        {
            get 
            {
                return this.preferredLanguageField;
            }
            set 
            {
                if ((value == null)) 
                {
                    throw new System.ArgumentNullException("PreferredLanguage");
                }
                if ((object.ReferenceEquals(this.preferredLanguageField, value) != true)) 
                {
                    this.preferredLanguageField = value;
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(ElementName="provisioningTimeOutHours")]
        public OptionalIntegerType ProvisioningTimeOutHours 
        {
            get 
            {
                return this.provisioningTimeOutHoursField;
            }
            set 
            {
                if ((value == null)) 
                {
                    throw new System.ArgumentNullException("ProvisioningTimeOutHours");
                }
                if ((object.ReferenceEquals(this.provisioningTimeOutHoursField, value) != true)) 
                {
                    this.provisioningTimeOutHoursField = value;
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(ElementName="delegationComments")]
        public OptionalParamListType DelegationComments 
        {
            get 
            {
                return this.delegationCommentsField;
            }
            set 
            {
                if ((value == null)) 
                {
                    throw new System.ArgumentNullException("DelegationComments");
                }
                if ((object.ReferenceEquals(this.delegationCommentsField, value) != true)) 
                {
                    this.delegationCommentsField = value;
                }
            }
        }
    }
}
