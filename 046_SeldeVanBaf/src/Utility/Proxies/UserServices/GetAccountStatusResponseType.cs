namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:torronix:names:UserAdm:Services:Types:2:6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class GetAccountStatusResponseType : ResponseType
    {

        private System.Collections.Generic.List<AccountInfoType> accountField;

        public GetAccountStatusResponseType()
        {
        }

        public GetAccountStatusResponseType(System.Collections.Generic.List<AccountInfoType> account)
        {
            this.accountField = account;
        }

        [System.Xml.Serialization.XmlElementAttribute("account")]
        public System.Collections.Generic.List<AccountInfoType> Account
        {
            get
            {
                return this.accountField;
            }
            set
            {
                if ((object.ReferenceEquals(this.accountField, value) != true))
                {
                    this.accountField = value;
                }
            }
        }
    }
}
