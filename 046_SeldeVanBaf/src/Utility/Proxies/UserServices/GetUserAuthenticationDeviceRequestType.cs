namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class GetUserAuthenticationDeviceRequestType : RequestType
    {

        private UserIdentifierType userField;

        public GetUserAuthenticationDeviceRequestType()
        {
        }

        public GetUserAuthenticationDeviceRequestType(UserIdentifierType user)
        {
            this.userField = user;
        }
        [System.Xml.Serialization.XmlElementAttribute(ElementName="user")]
        public UserIdentifierType User 
        {
            get 
            {
                return this.userField;
            }
            set 
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("User");
                }
                if ((object.ReferenceEquals(this.userField, value) != true))
                {
                    this.userField = value;
                }
            }
        }
    }
}
