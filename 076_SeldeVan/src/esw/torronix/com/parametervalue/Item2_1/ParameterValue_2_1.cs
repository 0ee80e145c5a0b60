/*
 * Gives typed access to Parameter documents in the parametervalue 2_1 namespace through LinqToXsd.
 * ParameterType holds the content: a Value child converted to the ValueType of the value Item1_0
 * namespace, a parameterCode token attribute, and a schemaVersion attribute fixed at "2.1".
 * Parameter is the element wrapper; it keeps a ParameterType in ContentField, forwards every
 * property to it, and adds Load, Parse and Save. XRootNamespace pairs an XDocument with the typed
 * object found for its root element. All these types resolve through the LinqToXsdTypeManager
 * instance of the value Item1_0 namespace.
 */
namespace esw.torronix.com.parametervalue.Item2_1
{
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Collections.Generic;
    using Xml.Schema.Linq;

    /// <summary>
    /// The content type for the Parameter element: one Value child in sequence, plus parameterCode
    /// and schemaVersion attributes in no namespace.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ParameterType : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Holds "2.1", the only value that schemaVersion returns or accepts.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static string schemaVersionFixedValue;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator ParameterType(XElement xe)
        {
            return XTypedServices.ToXTypedElement<ParameterType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The order matters here. The dictionary must exist before BuildElementDictionary fills
        /// it, and the content model lists Value as the single child.
        /// </summary>
        static ParameterType()
        {
            schemaVersionFixedValue = "2.1";
            localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Value", "http://esw.torronix.com/parametervalue/2_1"))});
        }
        
        public ParameterType()
        {
        }
        
        public esw.torronix.com.value.Item1_0.ValueType Value
        {
            get
            {
                XElement xe = GetElement(XName.Get("Value", "http://esw.torronix.com/parametervalue/2_1"));
        		// Converts the found element through the explicit XElement conversion that
        		// ValueType provides.
        		return (esw.torronix.com.value.Item1_0.ValueType)xe;
            }
            set
            {
                // Written with plain SetElement, so no facet check runs, unlike the validated
                // setters of DataIdentifierType.
                SetElement(XName.Get("Value", "http://esw.torronix.com/parametervalue/2_1"), value);
            }
        }
        
        public string schemaVersion
        {
            get
            {
                // Returns the constant rather than the attribute text, so a document that carries
                // another version still reads as "2.1".
                return schemaVersionFixedValue;
            }
            set
            {
                // Any value other than "2.1" throws LinqToXsdFixedValueException before the
                // attribute is touched. Only "2.1" is ever written, stored as a token.
                if (!value.Equals(schemaVersionFixedValue))
        		    {
        			    throw new LinqToXsdFixedValueException(value, schemaVersionFixedValue);
                }
                SetAttribute(XName.Get("schemaVersion", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token).Datatype);
            }
        }
        
        public string parameterCode
        {
            get
            {
                // The attribute name has an empty namespace, so only an unqualified parameterCode
                // attribute matches.
                XAttribute xa = Attribute(XName.Get("parameterCode", ""));
                return XTypedServices.ParseValue<string>(xa, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("parameterCode", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token).Datatype);
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("ParameterType", "http://esw.torronix.com/parametervalue/2_1");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Fragment;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }

        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<ParameterType>(this);
        }

        private static void BuildElementDictionary()
        {
            // Registers the single child element, mapping the name Value to the ValueType of the
            // value Item1_0 namespace.
            localElementDictionary.Add(XName.Get("Value", "http://esw.torronix.com/parametervalue/2_1"), typeof(esw.torronix.com.value.Item1_0.ValueType));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
    
    /// <summary>
    /// The element wrapper: this object's XElement and the ParameterType in ContentField stand for
    /// the same node, and every schema property is forwarded to the content.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Parameter : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Assigned only through SetInnerType; the forwarding properties, Content and Clone all
        /// read it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ParameterType ContentField;
        
        public static explicit operator Parameter(XElement xe)
        {
            // The two-type form builds a Parameter whose content is a ParameterType from an
            // existing element, using the shared type manager.
            return XTypedServices.ToXTypedElement<Parameter, ParameterType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }

        public Parameter() : 
                base()
        {
            // Starts with a fresh, empty ParameterType, so the forwarding properties have content
            // to act on.
            SetInnerType(new ParameterType());
        }
        
        public Parameter(ParameterType content)
        {
            // Supplied content goes through the same SetInnerType path as the default constructor.
            SetInnerType(content);
        }
        
        public override XElement Untyped
        {
            get
            {
                return base.Untyped;
            }
			set
			{
				// Both assignments are needed. Setting only the base would leave ContentField
				// reading the previous element, and the wrapper and its content would drift apart.
				base.Untyped = value;
				ContentField.Untyped = value;
			}
        }
        
        public ParameterType Content
        {
            get
            {
                return ContentField;
            }
        }
        
        
        public esw.torronix.com.value.Item1_0.ValueType Value
        {
            get
            {
                return ContentField.Value;
            }
            set
            {
                ContentField.Value = value;
            }
        }
        
        /// <summary>
        /// Forwards to the content, so ParameterType's fixed-value check for "2.1" applies here as
        /// well.
        /// </summary>
        public string schemaVersion
        {
            get
            {
                return ContentField.schemaVersion;
            }
            set
            {
                ContentField.schemaVersion = value;
            }
        }
        
        public string parameterCode
        {
            get
            {
                return ContentField.parameterCode;
            }
            set
            {
                ContentField.parameterCode = value;
            }
        }

        System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                // Hands back the content's dictionary, so lookups for the Value child use
                // ParameterType's mapping.
                IXMetaData xm = (IXMetaData)Content;
                return xm.LocalElementsDictionary;
            }
        }

        XTypedElement IXMetaData.Content
        {
            get
            {
                return Content;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("Parameter", "http://esw.torronix.com/parametervalue/2_1");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Reports Element origin, while ParameterType reports Fragment.
                return SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile)
        {
            // Each Save overload writes this wrapper's underlying XElement through XTypedServices.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(global::System.IO.TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(global::System.Xml.XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static Parameter Load(string xmlFile)
        {
            // Reads the file and builds a Parameter with ParameterType content through the shared
            // type manager; the TextReader overload and Parse follow the same path from other
            // sources.
            return XTypedServices.Load<Parameter, ParameterType>(xmlFile,  esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        public static Parameter Load(global::System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<Parameter, ParameterType>(xmlFile,  esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        
        public static Parameter Parse(string xml)
        {
            return XTypedServices.Parse<Parameter, ParameterType>(xml,  esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }

        public override XTypedElement Clone()
        {
            // Clones the content and wraps it in a new Parameter, which sends the copy through
            // SetInnerType again.
            return new Parameter((ParameterType)Content.Clone());
        }

        private void SetInnerType(ParameterType ContentField)
        {
            // The parameter name shadows the field, hence the this. qualifier. The field keeps the
            // object that XTypedServices.GetCloneIfRooted returns for the supplied content, and
            // the next line reads that stored object.
            this.ContentField = (ParameterType)XTypedServices.GetCloneIfRooted(ContentField);
            XTypedServices.SetName(this, this.ContentField); //set the element name based on the xml schema
        }
        
        /// <summary>
        /// Gets the content model for the current type.
        /// </summary>
        /// <returns>Returns the content model for the current type.</returns>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Returns the default model for the wrapper; the Value sequence lives in
            // ParameterType's content model.
            return ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// A document holder: doc is the loaded or built XDocument, and rootObject is the typed object
    /// mapped from its root element.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class XRootNamespace 
    {

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private XDocument doc;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedElement rootObject;
        
        /// <summary>
        /// Uses an as cast, so this yields null when the root maps to a typed class other than
        /// Parameter.
        /// </summary>
        public Parameter Parameter
        {
            get
            {
                return this.rootObject as Parameter;
            }
        }

        /// <summary>
        /// Used only by the Load and Parse factories, which set doc and rootObject before
        /// returning.
        /// </summary>
        private XRootNamespace()
        {
            
        }
        
        public XRootNamespace(Parameter root)
        {
            // Builds the document from the root's untyped element and keeps the typed root
            // alongside it.
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XDocument XDocument
        {
            get
            {
                return this.doc;
            }
        }
        
        public static XRootNamespace Load(string xmlFile)
        {
            XRootNamespace root = new XRootNamespace();
            root.doc = XDocument.Load(xmlFile);
            // Maps the document root through the shared type manager. A null result means no typed
            // class matches, which is reported as an invalid root element.
            XTypedElement xRoot = XTypedServices.ToXTypedElement(root.doc.Root, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
            if (xRoot == null)
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = xRoot;
            return root;
        }
        
        public static XRootNamespace Load(string xmlFile, LoadOptions options)
        {
            XRootNamespace root = new XRootNamespace();
            // Follows the same steps as Load(string), passing LoadOptions such as
            // PreserveWhitespace or SetLineInfo to XDocument.Load.
            root.doc = XDocument.Load(xmlFile, options);
            XTypedElement xRoot = XTypedServices.ToXTypedElement(root.doc.Root, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
            if (xRoot == null)
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = xRoot;
            return root;
        }

        public static XRootNamespace Load(global::System.IO.TextReader textReader)
        {
            XRootNamespace root = new XRootNamespace();
            // Reads from a TextReader; the root mapping and null check match the file overloads.
            root.doc = XDocument.Load(textReader);
            XTypedElement xRoot = XTypedServices.ToXTypedElement(root.doc.Root, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
            if (xRoot == null)
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = xRoot;
            return root;
        }
        
        public static XRootNamespace Load(global::System.IO.TextReader textReader, LoadOptions options)
        {
            XRootNamespace root = new XRootNamespace();
            // Uses the TextReader source with LoadOptions; the root must still map to a typed
            // class.
            root.doc = XDocument.Load(textReader, options);
            XTypedElement xRoot = XTypedServices.ToXTypedElement(root.doc.Root, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
            if (xRoot == null)
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = xRoot;
            return root;
        }
        
        public static XRootNamespace Load(global::System.Xml.XmlReader xmlReader)
        {
            XRootNamespace root = new XRootNamespace();
            // Reads from an XmlReader, with the same root mapping and the same exception when no
            // class matches.
            root.doc = XDocument.Load(xmlReader);
            XTypedElement xRoot = XTypedServices.ToXTypedElement(root.doc.Root, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
            if (xRoot == null)
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = xRoot;
            return root;
        }
        
        public static XRootNamespace Parse(string text)
        {
            XRootNamespace root = new XRootNamespace();
            // Parses XML text instead of reading a source, then applies the same root check.
            root.doc = XDocument.Parse(text);
            XTypedElement xRoot = XTypedServices.ToXTypedElement(root.doc.Root, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
            if (xRoot == null)
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = xRoot;
            return root;
        }
        
        public static XRootNamespace Parse(string text, LoadOptions options)
        {
            XRootNamespace root = new XRootNamespace();
            // Parses text with LoadOptions; an unmapped root still throws LinqToXsdException.
            root.doc = XDocument.Parse(text, options);
            XTypedElement xRoot = XTypedServices.ToXTypedElement(root.doc.Root, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
            if (xRoot == null)
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = xRoot;
            return root;
        }
        
        public virtual void Save(string fileName)
        {
            // Each Save overload writes the whole held XDocument, so content outside the root
            // element is written too.
            this.doc.Save(fileName);
        }
        
        public virtual void Save(global::System.IO.TextWriter textWriter)
        {
            this.doc.Save(textWriter);
        }
        
        public virtual void Save(global::System.Xml.XmlWriter writer)
        {
            this.doc.Save(writer);
        }

        /// <summary>
        /// SaveOptions controls formatting; for example, DisableFormatting writes whitespace as it
        /// is held.
        /// </summary>
        public virtual void Save(global::System.IO.TextWriter textWriter, SaveOptions options)
        {
            this.doc.Save(textWriter, options);
        }
        
        public virtual void Save(string fileName, SaveOptions options)
        {
            this.doc.Save(fileName, options);
        }

    }
}
