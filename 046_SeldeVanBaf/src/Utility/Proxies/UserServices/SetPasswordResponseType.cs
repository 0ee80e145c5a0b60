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
    [XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="SetPasswordResponseType")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class SetPasswordResponseType : ResponseType {
        
        private string password;

        public SetPasswordResponseType()
        {
        }

        public SetPasswordResponseType(string password)
        {
            this.password = password;
        }
    
        [XmlElement(ElementName="password")]
        public string Password {
            get {
                return this.password;
            }
            set {
                if ((this.password != value)) {
                    this.password = value;
                }
            }
        }
    }
}
