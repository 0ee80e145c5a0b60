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
    [XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="ValidatePasswordResponseType")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class ValidatePasswordResponseType : ResponseType {
        
        private bool valid;

        private bool validSpecified;

        public ValidatePasswordResponseType()
        {
        }

        public ValidatePasswordResponseType(bool valid, bool validSpecified)
        {
            this.valid = valid;
            this.validSpecified = validSpecified;
        }
    
        [XmlAttribute(AttributeName="valid")]
        public bool Valid {
            get {
                return this.valid;
            }
            set {
                if ((this.valid != value)) {
                    this.valid = value;
                    this.validSpecified = true;
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        public bool ValidSpecified {
            get {
                return this.validSpecified;
            }
            set {
                if ((this.validSpecified != value)) {
                    this.validSpecified = value;
                }
            }
        }
    }
}
