/*
 * Maps one Company XML element, made of Id, CompanyCode and CompanyName children, onto typed
 * properties through the LINQ to XSD runtime. Each getter reads its child from the wrapped
 * XElement, and each setter writes the value back with the matching schema datatype, so instances
 * keep no values of their own. The static constructor fills the shared element dictionary and
 * content model once, and the library reads them through the IXMetaData members. Company items
 * appear inside Companies, and a single company can also be loaded, parsed, saved or cloned on its
 * own.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using Xml.Schema.Linq;

namespace SeldeVan.Waf.InformationLinkService.Entities
{
    public class Company : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Shared map from child name to value type, filled once by BuildElementDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, Type> localElementDictionary;

        /// <summary>
        /// The Id, CompanyCode, CompanyName order, read by the runtime through GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        public static explicit operator Company(XElement xe)
        {
            // Wraps an existing element, for example one taken from a Companies list, as a
            // Company.
            return XTypedServices.ToXTypedElement<Company>(xe, LinqToXsdTypeManager.Instance);
        }

        static Company()
        {
            // The dictionary has to be created first, because BuildElementDictionary adds to it.
            localElementDictionary = new System.Collections.Generic.Dictionary<XName, Type>();
            BuildElementDictionary();
            // Fixes the child order Id, CompanyCode, CompanyName; changing the order of these
            // entries changes the order this type expects.
            contentModel = new SequenceContentModelEntity(
                    new NamedContentModelEntity(XName.Get("Id", "")),
                    new NamedContentModelEntity(XName.Get("CompanyCode", "")),
                    new NamedContentModelEntity(XName.Get("CompanyName", ""))
            );
        }

        public Company()
        {

        }

        public int Id
        {
            get
            {
                XElement x = GetElement(XName.Get("Id", ""));
                // Parsed as xs:int, which limits Id to the 32-bit signed range; for example
                // <Id>7</Id> yields 7.
                return XTypedServices.ParseValue<int>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
            set
            {
                // Written with the xs:int datatype so that Id's getter can parse the text back.
                SetElement(XName.Get("Id", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }

        public string CompanyCode
        {
            get
            {
                XElement x = GetElement(XName.Get("CompanyCode", ""));
                // CompanyCode is read as plain xs:string text, with no parsing beyond that.
                return XTypedServices.ParseValue<string>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(XName.Get("CompanyCode", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public string CompanyName
        {
            get
            {
                XElement x = GetElement(XName.Get("CompanyName", ""));
                return XTypedServices.ParseValue<string>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                // Stored as xs:string in the CompanyName child.
                SetElement(XName.Get("CompanyName", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                // All instances return this one static dictionary.
                return localElementDictionary;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // The empty namespace here matches the child names used by the properties.
                return XName.Get("Company", "");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Element;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile)
        {
            // Saves Untyped, so the output reflects the values most recently set.
            XTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(System.IO.TextWriter tw)
        {
            XTypedServices.Save(tw, Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, Untyped);
        }

        public static Company Load(string xmlFile)
        {
            return XTypedServices.Load<Company>(xmlFile);
        }

        public static Company Parse(string xml)
        {
            // Parses XML text; a file path given here would be treated as markup.
            return XTypedServices.Parse<Company>(xml);
        }

        public override XTypedElement Clone()
        {
            // The caller must cast the XTypedElement result back to Company.
            return XTypedServices.CloneXTypedElement<Company>(this);
        }

        private static void BuildElementDictionary()
        {
            // The types listed must match the property parsers: int for Id, string for CompanyCode
            // and CompanyName; a duplicate key would make Add throw.
            localElementDictionary.Add(XName.Get("Id", ""), typeof(int));
            localElementDictionary.Add(XName.Get("CompanyCode", ""), typeof(string));
            localElementDictionary.Add(XName.Get("CompanyName", ""), typeof(string));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
