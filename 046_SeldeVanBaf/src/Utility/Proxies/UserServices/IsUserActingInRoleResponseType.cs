namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class IsUserActingInRoleResponseType : ResponseType {
        
        private bool isUseActingInRoleField;

        public IsUserActingInRoleResponseType()
        {
        }

        public IsUserActingInRoleResponseType(bool isUseActingInRole)
        {
            this.isUseActingInRoleField = isUseActingInRole;
        }
        [System.Xml.Serialization.XmlElementAttribute(ElementName="isUseActingInRole")]
        public bool IsUseActingInRole 
        {
            get 
            {
                return this.isUseActingInRoleField;
            }
            set 
            {
                if ((this.isUseActingInRoleField != value))
                {
                    this.isUseActingInRoleField = value;
                }
            }
        }
    }
}
