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
    [XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="SearchUsersResponseType")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class SearchUsersResponseType : ResponseType {
        
        private List<UserInformationType> userInformationList;

        public SearchUsersResponseType()
        {
        }

        public SearchUsersResponseType(List<UserInformationType> userInformationList)
        {
            this.userInformationList = userInformationList;
        }
    
        [XmlArray(ElementName="userInformationList")]
        [XmlArrayItemAttribute("userInformation", IsNullable=false)]
        public List<UserInformationType> UserInformationList {
            get {
                return this.userInformationList;
            }
            set {
                if ((this.userInformationList != value)) {
                    this.userInformationList = value;
                }
            }
        }
    }
}
