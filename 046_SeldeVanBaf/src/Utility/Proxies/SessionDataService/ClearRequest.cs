namespace SeldeVan.Baf.Utility.Proxies.SessionDataService
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://SeldeVan/Baf/SessionDataService")]
    public class ClearRequest
    {
        
        private string cacheNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string CacheName
        {
            get
            {
                return this.cacheNameField;
            }
            set
            {
                this.cacheNameField = value;
            }
        }
    }
}
