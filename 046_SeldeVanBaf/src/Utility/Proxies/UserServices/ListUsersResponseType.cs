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
    [XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="ListUsersResponseType")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class ListUsersResponseType : ResponseType {
        
        private List<ReducedPersonType> person;

        public ListUsersResponseType()
        {
        }

        public ListUsersResponseType(List<ReducedPersonType> person)
        {
            this.person = person;
        }

        [XmlElement("person")]
        public List<ReducedPersonType> Person {
            get {
                return this.person;
            }
            set {
                if ((this.person != value)) {
                    this.person = value;
                }
            }
        }
    }
}
