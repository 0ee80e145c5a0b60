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
    [XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="GetCountriesResponseType")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class GetCountriesResponseType : ResponseType {
        
        private List<CountryType> countries;

        public GetCountriesResponseType()
        {
        }

        public GetCountriesResponseType(List<CountryType> countries)
        {
            this.countries = countries;
        }
    
        [XmlArray(ElementName="countries")]
        [XmlArrayItemAttribute("country", IsNullable=false)]
        public List<CountryType> Countries {
            get {
                return this.countries;
            }
            set {
                if ((this.countries != value)) {
                    this.countries = value;
                }
            }
        }
    }
}
