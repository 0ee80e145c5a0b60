using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;
using System;


namespace SeldeVan.Waf.Common.ErrorHandling
{
    [GeneratedCode("System.Xml", "4.0.30319.18408")]
    [Serializable]
    [XmlType(AnonymousType = true)]
    public enum ExceptionTypeButtons
    {
        Close,

        YesNo,

        OkCancel
    }
}
