using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Diagnostics;

namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="GetPreferredLanguagesResponseType")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class GetPreferredLanguagesResponseType : ResponseType {
        
        private List<LanguageType> preferredLanguages;

        public GetPreferredLanguagesResponseType()
        {
        }

        public GetPreferredLanguagesResponseType(List<LanguageType> preferredLanguages)
        {
            this.preferredLanguages = preferredLanguages;
        }
    
        [XmlArray(ElementName="preferredLanguages")]
        [XmlArrayItemAttribute("preferredLanguage", IsNullable=false)]
        public List<LanguageType> PreferredLanguages {
            get {
                return this.preferredLanguages;
            }
            set {
                if ((this.preferredLanguages != value)) {
                    this.preferredLanguages = value;
                }
            }
        }
    }
}
