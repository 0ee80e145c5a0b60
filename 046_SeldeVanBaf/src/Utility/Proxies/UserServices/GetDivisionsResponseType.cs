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
    [XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="GetDivisionsResponseType")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class GetDivisionsResponseType : ResponseType {
        
        private List<DivisionType> divisions;

        public GetDivisionsResponseType()
        {
        }

        public GetDivisionsResponseType(List<DivisionType> divisions)
        {
            this.divisions = divisions;
        }
    
        [XmlArray(ElementName="divisions")]
        [XmlArrayItemAttribute("division", IsNullable=false)]
        public List<DivisionType> Divisions {
            get {
                return this.divisions;
            }
            set {
                if ((this.divisions != value)) {
                    this.divisions = value;
                }
            }
        }
    }
}
