namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class CreateUserResponseType : ResponseType {
        
        private string uidField;
        
        private string initialPasswordField;

        public CreateUserResponseType() {
        }

        public CreateUserResponseType(string uid, string initialPassword)
        {
            this.uidField = uid;
            this.initialPasswordField = initialPassword;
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
        [System.Xml.Serialization.XmlElementAttribute(ElementName="initialPassword")]
        public string InitialPassword 
        {
            get 
            {
                return this.initialPasswordField;
            }
            set {
                if ((this.initialPasswordField != value)) 
                {
                    this.initialPasswordField = value;
                }
            }
        }
    }
}
