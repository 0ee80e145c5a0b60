using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Report.Schema
{
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://schemas.vendor.example/apcidbupdatereport/1_2")]
    public enum RequestXMLsTypeDatabaseType
    {
        /// <remarks/>
        DtR,

        /// <remarks/>
        OtD,

        /// <remarks/>
        IOp,
    }
}
