/*
 * Maps one BALinkAppSetting XML element onto typed properties through the LINQ to XSD runtime; its
 * Id, ApplicationName, OnlineApplicationId and OfflineApplicationId children each become a
 * property. The class keeps no instance fields, so every getter reads its child element from the
 * wrapped XElement and every setter writes back into it. The static constructor fills the shared
 * element dictionary and sequence content model once, and the library reads both through the
 * IXMetaData members. Load and Parse create instances from a file or XML text, Save writes the
 * underlying element out, and the explicit cast wraps an element that already exists.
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
    public class BALinkAppSetting : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Shared by all instances; maps each allowed child name to the CLR type of its value and
        /// is filled only by BuildElementDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, Type> localElementDictionary;

        /// <summary>
        /// Holds the schema sequence of the four children; GetContentModel hands it to the runtime.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Wraps an existing XElement as this type through the shared type manager, for example
        /// (BALinkAppSetting)xe, instead of parsing text.
        /// </summary>
        public static explicit operator BALinkAppSetting(XElement xe)
        {
            return XTypedServices.ToXTypedElement<BALinkAppSetting>(xe, LinqToXsdTypeManager.Instance);
        }

        static BALinkAppSetting()
        {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // calls Add on it and would throw a NullReferenceException otherwise.
            localElementDictionary = new System.Collections.Generic.Dictionary<XName, Type>();
            BuildElementDictionary();
            // Sequence order is Id, ApplicationName, OnlineApplicationId, OfflineApplicationId;
            // changing the order of these entries changes the child order this type expects.
            contentModel = new SequenceContentModelEntity(
                    new NamedContentModelEntity(XName.Get("Id", "")),
                    new NamedContentModelEntity(XName.Get("ApplicationName", "")),
                    new NamedContentModelEntity(XName.Get("OnlineApplicationId", "")),
                    new NamedContentModelEntity(XName.Get("OfflineApplicationId", ""))
            );
        }

        public BALinkAppSetting()
        {
        }

        public int Id
        {
            get
            {
                XElement x = GetElement(XName.Get("Id", ""));
                // Parsed as xs:int, so the text must fit a 32-bit signed integer; for example
                // <Id>42</Id> yields 42.
                return XTypedServices.ParseValue<int>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
            set
            {
                // Stores the number as xs:int text in the Id child, which Id's getter then parses
                // back.
                SetElement(XName.Get("Id", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }

        public string ApplicationName
        {
            get
            {
                XElement x = GetElement(XName.Get("ApplicationName", ""));
                // Read as xs:string, so the child's text comes back as it is stored.
                return XTypedServices.ParseValue<string>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(XName.Get("ApplicationName", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public string OnlineApplicationId
        {
            get
            {
                XElement x = GetElement(XName.Get("OnlineApplicationId", ""));
                return XTypedServices.ParseValue<string>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(XName.Get("OnlineApplicationId", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public string OfflineApplicationId
        {
            get
            {
                XElement x = GetElement(XName.Get("OfflineApplicationId", ""));
                return XTypedServices.ParseValue<string>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(XName.Get("OfflineApplicationId", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                // Returns the static dictionary itself, so all instances share one map.
                return localElementDictionary;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // Both the element name and its children use the empty namespace, and they must
                // agree for lookups to match.
                return XName.Get("BALinkAppSetting", "");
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
            // Untyped is the wrapped element, so the file receives whatever values the setters
            // last wrote.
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

        public static BALinkAppSetting Load(string xmlFile)
        {
            return XTypedServices.Load<BALinkAppSetting>(xmlFile);
        }

        /// <summary>
        /// Takes the XML markup itself, not a path; for a file path use Load.
        /// </summary>
        public static BALinkAppSetting Parse(string xml)
        {
            return XTypedServices.Parse<BALinkAppSetting>(xml);
        }

        public override XTypedElement Clone()
        {
            // The result is typed as XTypedElement, so callers cast it back to BALinkAppSetting.
            return XTypedServices.CloneXTypedElement<BALinkAppSetting>(this);
        }

        private static void BuildElementDictionary()
        {
            // Dictionary.Add throws on a duplicate key, so each name is added once; the types
            // match the property parsers, int for Id and string for the other three.
            localElementDictionary.Add(XName.Get("Id", ""), typeof(int));
            localElementDictionary.Add(XName.Get("ApplicationName", ""), typeof(string));
            localElementDictionary.Add(XName.Get("OnlineApplicationId", ""), typeof(string));
            localElementDictionary.Add(XName.Get("OfflineApplicationId", ""), typeof(string));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
