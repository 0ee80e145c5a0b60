namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class GetUserResponseType : ResponseType {
        
        private PersonType personField;

        public GetUserResponseType() {
        }

        public GetUserResponseType(PersonType person)
        {
            this.personField = person;
        }
        [System.Xml.Serialization.XmlElementAttribute("person")]
        public PersonType Person 
        {
            get {
                return this.personField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Person");
                }
                if ((object.ReferenceEquals(this.personField, value) != true)) {
                    this.personField = value;
                }
            }
        }
    }
}
