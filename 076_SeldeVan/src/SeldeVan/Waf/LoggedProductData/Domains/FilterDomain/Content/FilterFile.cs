/*
 * Typed wrapper for the root Filter element of a filter document, built on an XElement through the
 * LINQ to XSD runtime. Callers get one by Load from a path or reader, Parse from a string, or an
 * explicit cast from XElement. They then read or set the filterId, description and architecture
 * attributes and the single Rules child, and write the result back with one of the Save overloads.
 * The static constructor fills the child-type map and content model that the runtime reads through
 * IXMetaData. The Rules child type is declared in the other part of this partial class.
 */
#pragma warning disable 1591

namespace SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content {
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.Xml;
    using System.Xml.Linq;
    using System.Collections.Generic;
    using System;
    using System.IO;
    using Xml.Schema.Linq;

    [DebuggerNonUserCode]
    public partial class Filter : XTypedElement, IXMetaData
	{
        /// <summary>
        /// Wraps an existing XElement as a Filter through the shared type manager, without loading
        /// or parsing anything.
        /// </summary>
        public static explicit operator Filter(XElement xe)
        {
            return XTypedServices.ToXTypedElement<Filter>(xe, LinqToXsdTypeManager.Instance);
        }

        #region ElementInformationInternals
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;
        #endregion

        #region Cache
        [DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        #endregion

        #region Constructors
        /// <summary>
        /// The dictionary is created before BuildElementDictionary fills it, and the content model
        /// is a sequence holding one named Rules entity.
        /// </summary>
        static Filter()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
            BuildElementDictionary();

            contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[]{
                            new NamedContentModelEntity(XName.Get("Rules", "SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content")), 
                        });
        }

        // Default constructor
        public Filter() {}
        #endregion
        #region ChildProperties
        public RulesLocalType Rules
		{
			get {
                // GetElement looks up the Rules child by its full name, and the explicit cast then
                // wraps it with the RulesLocalType operator from the Rules part.
                XElement xe = GetElement(XName.Get("Rules", "SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content"));
                return (RulesLocalType) xe;
            }
			set {
                // Passes the value to SetElement under the Rules name in the content namespace.
                SetElement(XName.Get("Rules", "SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content"), value);
            }
		}

        #endregion

        #region Attribute Properties
        /// <summary>
        /// filterId, description and architecture are all unqualified string attributes handled the
        /// same way: Attribute finds the XAttribute, ParseValue reads it with the built-in string
        /// datatype, and SetAttribute writes it with that datatype.
        /// </summary>
        public string filterId
        {
            get {
                XAttribute xa = Attribute(XName.Get("filterId", ""));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(xa, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("filterId", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public string description
        {
            get {
                XAttribute xa = Attribute(XName.Get("description", ""));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(xa, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("description", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public string architecture
        {
            get {
                XAttribute xa = Attribute(XName.Get("architecture", ""));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(xa, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("architecture", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        #endregion

        #region Untyped
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Filter", "SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content");
            }
        }

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Element marks Filter as a top-level schema element, unlike the nested Rules and
                // Rule types, which report LocalElement.
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        #endregion

        #region Methods
        public void Save(string xmlFile)
        {
            // Each Save overload writes Untyped, the XElement this wrapper stands for, to a path,
            // a TextWriter or an XmlWriter.
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        public static Filter Load(string xmlFile)
        {
            // Load and Parse return a typed Filter built from the root element read from the path,
            // the reader or the string.
            return XTypedServices.Load<Filter>(xmlFile);
        }

        public static Filter Load(TextReader xmlFile)
        {
            return XTypedServices.Load<Filter>(xmlFile);
        }

        public static Filter Parse(string xml)
        {
            return XTypedServices.Parse<Filter>(xml);
        }

        public override XTypedElement Clone()
        {
            // The copy is typed as Filter, so callers can cast the returned XTypedElement back to
            // Filter.
            return XTypedServices.CloneXTypedElement<Filter>(this);
        }
        #endregion
    
        #region Helper methods
        private static void BuildElementDictionary() {
            // Rules is the only child name registered, and it maps to the nested RulesLocalType.
            localElementDictionary.Add(XName.Get("Rules", "SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content"), typeof(RulesLocalType));
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
        #endregion


    }
}
#pragma warning restore 1591
