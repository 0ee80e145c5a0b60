namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ProfileSettingType
    {

        private string applicationReferenceIdField;

        private System.Collections.Generic.List<string> parameterNamesField;

        public ProfileSettingType()
        {
        }

        public ProfileSettingType(string applicationReferenceId, System.Collections.Generic.List<string> parameterNames)
        {
            this.applicationReferenceIdField = applicationReferenceId;
            this.parameterNamesField = parameterNames;
        }
        [System.Xml.Serialization.XmlElementAttribute(ElementName="applicationReferenceId")]
        public string ApplicationReferenceId 
        {
            get {
                return this.applicationReferenceIdField;
            }
            set 
            {
                if ((this.applicationReferenceIdField != value))
                {
                    this.applicationReferenceIdField = value;
                }
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("parameterName", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(ElementName="parameterNames")]
        public System.Collections.Generic.List<string> ParameterNames 
        {
            get 
            {
                return this.parameterNamesField;
            }
            set 
            {
                if ((object.ReferenceEquals(this.parameterNamesField, value) != true)) 
                {
                    this.parameterNamesField = value;
                }
            }
        }
    }
}
