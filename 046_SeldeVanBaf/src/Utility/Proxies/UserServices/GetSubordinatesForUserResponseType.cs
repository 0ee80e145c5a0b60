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
    [XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="GetSubordinatesForUserResponseType")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class GetSubordinatesForUserResponseType : ResponseType {
        
        private List<PersonType> persons;

        public GetSubordinatesForUserResponseType()
        {
        }

        public GetSubordinatesForUserResponseType(List<PersonType> persons)
        {
            this.persons = persons;
        }
    
        [XmlElement("persons")]
        public List<PersonType> Persons {
            get {
                return this.persons;
            }
            set {
                if ((this.persons != value)) {
                    this.persons = value;
                }
            }
        }
    }
}
