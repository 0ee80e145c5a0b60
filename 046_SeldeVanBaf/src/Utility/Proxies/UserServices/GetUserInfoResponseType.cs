using System;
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
    [XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="GetUserInfoResponseType")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class GetUserInfoResponseType : ResponseType {
        
        private PersonType person;

        public GetUserInfoResponseType()
        {
        }
        public GetUserInfoResponseType(PersonType person)
        {
            this.person = person;
        }
    
        [XmlElement(ElementName="person")]
        public PersonType Person {
            get {
                return this.person;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Person");
                }
                if ((this.person != value)) {
                    this.person = value;
                }
            }
        }
    }
}
