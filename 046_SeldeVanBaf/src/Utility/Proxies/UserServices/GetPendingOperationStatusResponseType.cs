namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class GetPendingOperationStatusResponseType : ResponseType {
        
        private ResponseType nestedResponseField;

        public GetPendingOperationStatusResponseType()
        {
        }

        public GetPendingOperationStatusResponseType(ResponseType nestedResponse)
        {
            this.nestedResponseField = nestedResponse;
        }
        [System.Xml.Serialization.XmlElementAttribute(ElementName="nestedResponse")]
        public ResponseType NestedResponse 
        {
            get 
            {
                return this.nestedResponseField;
            }
            set 
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("NestedResponse");
                }
                if ((object.ReferenceEquals(this.nestedResponseField, value) != true)) 
                {
                    this.nestedResponseField = value;
                }
            }
        }
    }
}
