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
    [XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="GetStateProvincesResponseType")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class GetStateProvincesResponseType : ResponseType {
        
        private List<StateProvinceType> stateProvinces;

        public GetStateProvincesResponseType()
        {
        }

        public GetStateProvincesResponseType(List<StateProvinceType> stateProvinces)
        {
            this.stateProvinces = stateProvinces;
        }
    
        [XmlArray(ElementName="stateProvinces")]
        [XmlArrayItemAttribute("stateProvince", IsNullable=false)]
        public List<StateProvinceType> StateProvinces {
            get {
                return this.stateProvinces;
            }
            set {
                if ((this.stateProvinces != value)) {
                    this.stateProvinces = value;
                }
            }
        }
    }
}
