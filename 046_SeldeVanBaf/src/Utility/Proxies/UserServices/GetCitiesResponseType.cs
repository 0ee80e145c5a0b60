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
    [XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="GetCitiesResponseType")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class GetCitiesResponseType : ResponseType {
        
        private List<CityType> cities;

        public GetCitiesResponseType()
        {
        }

        public GetCitiesResponseType(List<CityType> cities)
        {
            this.cities = cities;
        }
    
        [XmlArray(ElementName="cities")]
        [XmlArrayItemAttribute("city", IsNullable=false)]
        public List<CityType> Cities {
            get {
                return this.cities;
            }
            set {
                if ((this.cities != value)) {
                    this.cities = value;
                }
            }
        }
    }
}
