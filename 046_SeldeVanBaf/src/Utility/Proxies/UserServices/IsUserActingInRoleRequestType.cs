namespace SeldeVan.Baf.Utility.Proxies.UserServices {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="IsUserActingInRoleRequestType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class IsUserActingInRoleRequestType : RequestType {
        
        private string uidField;
        
        private System.Collections.Generic.List<FulfillableRolesEnum> fulfillableRolesField;
        
        private bool checkDelegationsField;
        
        private System.Collections.Generic.List<string> contextObjectIdentifierListField;
        
        public IsUserActingInRoleRequestType() {
        }
        
        public IsUserActingInRoleRequestType(string uid, System.Collections.Generic.List<FulfillableRolesEnum> fulfillableRoles, bool checkDelegations, System.Collections.Generic.List<string> contextObjectIdentifierList) {
            this.uidField = uid;
            this.fulfillableRolesField = fulfillableRoles;
            this.checkDelegationsField = checkDelegations;
            this.contextObjectIdentifierListField = contextObjectIdentifierList;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="uid")]
        public string Uid {
            get {
                return this.uidField;
            }
            set {
                if ((object.ReferenceEquals(this.uidField, value) != true)) {
                    this.uidField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(ElementName="fulfillableRoles")]
        [System.Xml.Serialization.XmlArrayItemAttribute("fulfillableRole", IsNullable=false)]
        public System.Collections.Generic.List<FulfillableRolesEnum> FulfillableRoles {
            get {
                return this.fulfillableRolesField;
            }
            set {
                if ((object.ReferenceEquals(this.fulfillableRolesField, value) != true)) {
                    this.fulfillableRolesField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="checkDelegations")]
        public bool CheckDelegations {
            get {
                return this.checkDelegationsField;
            }
            set {
                if ((this.checkDelegationsField != value)) {
                    this.checkDelegationsField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(ElementName="contextObjectIdentifierList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("contextObjectIdentifier", IsNullable=false)]
        public System.Collections.Generic.List<string> ContextObjectIdentifierList {
            get {
                return this.contextObjectIdentifierListField;
            }
            set {
                if ((object.ReferenceEquals(this.contextObjectIdentifierListField, value) != true)) {
                    this.contextObjectIdentifierListField = value;
                }
            }
        }
    }
}
