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
    [XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="GetPasswordHistoryResponseType")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class GetPasswordHistoryResponseType : ResponseType {
        
        private List<PasswordHistoryItemType> passwordHistoryItems;

        public GetPasswordHistoryResponseType()
        {
        }

        public GetPasswordHistoryResponseType(List<PasswordHistoryItemType> passwordHistoryItems)
        {
            this.passwordHistoryItems = passwordHistoryItems;
        }
    
 
        [XmlArray(ElementName="passwordHistoryItems")]
        [XmlArrayItemAttribute("passwordHistoryItem", IsNullable=false)]
        public List<PasswordHistoryItemType> PasswordHistoryItems {
            get {
                return this.passwordHistoryItems;
            }
            set {
                if ((this.passwordHistoryItems != value)) {
                    this.passwordHistoryItems = value;
                }
            }
        }
    }
}
