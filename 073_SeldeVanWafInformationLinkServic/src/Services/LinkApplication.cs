using System;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SeldeVan.Waf.InformationLinkService.Services
{
    /// <summary>
    /// LinkApplication which holds all the properties of an Application connectivity settings
    /// </summary>
    public class LinkApplication
    {


        /// <summary>
        /// Application Id value
        /// </summary>
        /// <value>Application Id</value>
        /// <returns>Application Id</returns>
        private string applicationId;

        /// <summary>
        /// View action property value
        /// </summary>
        /// <value>View action value</value>
        /// <returns>View action value</returns>
        private XmlNode viewActionData;
		  

        /// <summary>
        /// Get/Set Application Id
        /// Application Id property for Parameter from driver
        /// </summary>
        /// <value>Application ID property for Parameter from driver</value>
        /// <returns>Application ID property for Parameter from driver</returns>
        public string ApplicationId
        {
            get
            {
                return applicationId;
            }
            set
            {
                applicationId = value;
            }
        }

        /// <summary>
        /// Get/Set ViewAction
        /// Xml node - View action property for Parameter to driver
        /// </summary>
        /// <value>Xml node - View action property</value>
        /// <returns>Xml node - View action property</returns>
        public XmlNode ViewActionData
        {
            get
            {
                return viewActionData;
            }
            set
            {
                viewActionData = value;
            }
        }

    }
}
