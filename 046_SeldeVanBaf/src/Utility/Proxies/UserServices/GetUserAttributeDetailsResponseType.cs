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
    [XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="GetUserAttributeDetailsResponseType")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class GetUserAttributeDetailsResponseType : ResponseType {
        
        private List<UserAttributeType> userAttributes;

        private UserAttributesReceiverType userAttributesReceiver;

        public GetUserAttributeDetailsResponseType()
        {
        }

        public GetUserAttributeDetailsResponseType(List<UserAttributeType> userAttributes, UserAttributesReceiverType userAttributesReceiver)
        {
            this.userAttributes = userAttributes;
            this.userAttributesReceiver = userAttributesReceiver;
        }
    
        [XmlArray(ElementName="userAttributes")]
        [XmlArrayItemAttribute("userAttribute", IsNullable=false)]
        public List<UserAttributeType> UserAttributes {
            get {
                return this.userAttributes;
            }
            set {
                if ((this.userAttributes != value)) {
                    this.userAttributes = value;
                }
            }
        }

        [XmlElement(ElementName="userAttributesReceiver")]
        public UserAttributesReceiverType UserAttributesReceiver {
            get {
                return this.userAttributesReceiver;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("UserAttributesReceiver");
                }
                if ((this.userAttributesReceiver != value)) {
                    this.userAttributesReceiver = value;
                }
            }
        }
    }
}
