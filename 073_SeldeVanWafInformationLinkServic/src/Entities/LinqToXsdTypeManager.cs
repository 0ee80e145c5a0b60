namespace SeldeVan.Waf.InformationLinkService.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;

    /// <summary>
    /// The type manager of the information link data schemas: the root element of each data file and the
    /// generated class that reads it (the schemas have no named types).
    /// </summary>
    public class LinqToXsdTypeManager : ILinqToXsdTypeManager
    {
        private static readonly Dictionary<XName, Type> typeDictionary = new Dictionary<XName, Type>();

        private static readonly Dictionary<XName, Type> elementDictionary = new Dictionary<XName, Type>();

        private static readonly Dictionary<Type, Type> wrapperDictionary = new Dictionary<Type, Type>();

        private static XmlSchemaSet schemaSet;

        private static readonly LinqToXsdTypeManager typeManagerSingleton = new LinqToXsdTypeManager();

        static LinqToXsdTypeManager()
        {
            BuildElementDictionary();
        }

        XmlSchemaSet ILinqToXsdTypeManager.Schemas
        {
            get
            {
                if (schemaSet == null)
                {
                    System.Threading.Interlocked.CompareExchange(ref schemaSet, new XmlSchemaSet(), null);
                }
                return schemaSet;
            }
            set
            {
                schemaSet = value;
            }
        }

        Dictionary<XName, Type> ILinqToXsdTypeManager.GlobalTypeDictionary
        {
            get { return typeDictionary; }
        }

        Dictionary<XName, Type> ILinqToXsdTypeManager.GlobalElementDictionary
        {
            get { return elementDictionary; }
        }

        Dictionary<Type, Type> ILinqToXsdTypeManager.RootContentTypeMapping
        {
            get { return wrapperDictionary; }
        }

        public static LinqToXsdTypeManager Instance
        {
            get { return typeManagerSingleton; }
        }

        private static void BuildElementDictionary()
        {
            elementDictionary.Add(XName.Get("BALinkAppSettings", ""), typeof(BALinkAppSettings));
            elementDictionary.Add(XName.Get("Companies", ""), typeof(Companies));
            elementDictionary.Add(XName.Get("Company_BALinkApplications", ""), typeof(Company_BALinkApplications));
            elementDictionary.Add(XName.Get("Company_LinkApplications", ""), typeof(Company_LinkApplications));
            elementDictionary.Add(XName.Get("ConnectivitySettings", ""), typeof(ConnectivitySettings));
            elementDictionary.Add(XName.Get("DefaultUserConnectivitySettings", ""), typeof(DefaultUserConnectivitySettings));
            elementDictionary.Add(XName.Get("InformationCategories", ""), typeof(InformationCategories));
            elementDictionary.Add(XName.Get("InformationSourceSystemSettings", ""), typeof(InformationSourceSystemSettings));
            elementDictionary.Add(XName.Get("LinkApplicationSettings", ""), typeof(LinkApplicationSettings));
            elementDictionary.Add(XName.Get("UserConnectivitySettings", ""), typeof(UserConnectivitySettings));
            elementDictionary.Add(XName.Get("CompanyRules", ""), typeof(CompanyRules));
        }
    }
}
