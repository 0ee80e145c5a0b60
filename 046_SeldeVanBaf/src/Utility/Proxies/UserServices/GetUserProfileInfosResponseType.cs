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
    [XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="GetUserProfileInfosResponseType")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class GetUserProfileInfosResponseType : ResponseType {
        
        private List<ProfileInfoType> profileInfoTypes;

        public GetUserProfileInfosResponseType()
        {
        }

        public GetUserProfileInfosResponseType(List<ProfileInfoType> profileInfoTypes)
        {
            this.profileInfoTypes = profileInfoTypes;
        }
    
        [XmlArray(ElementName="profileInfoTypes")]
        [XmlArrayItemAttribute("profileInfo", IsNullable=false)]
        public List<ProfileInfoType> ProfileInfoTypes {
            get {
                return this.profileInfoTypes;
            }
            set {
                if ((this.profileInfoTypes != value)) {
                    this.profileInfoTypes = value;
                }
            }
        }
    }
}
