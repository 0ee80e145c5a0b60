#pragma warning disable 1591

namespace esw.torronix.com.tea2parametervalue.Item1_0 {
    using System.Xml.Serialization;
    using System;
    using System.Collections.Generic;
    using System.Xml.Schema;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Linq;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    /// There are no comments for BlobValueType in the schema.
    /// </summary>
    [DebuggerNonUserCode()]
    public class BlobValueType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Shared by every BlobValueType instance: maps each allowed child element name to the CLR
        /// type of its content. It is filled once by the static constructor and exposed to the
        /// library only through IXMetaData.LocalElementsDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Sequence model listing the allowed children in order; here only Value. GetContentModel
        /// returns this one shared instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as a BlobValueType, for example one taken from a loaded
        /// document. Type lookup goes through the type manager of the value.Item1_0 namespace,
        /// which is the same manager IXMetaData.TypeManager reports.
        /// </summary>
        public static explicit operator BlobValueType(XElement xe) {
            return XTypedServices.ToXTypedElement<BlobValueType>(xe, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The dictionary must be created before BuildElementDictionary runs, because that method
        /// adds to the field directly and would fail on a null dictionary. The runtime runs this
        /// constructor once, before the type is first used.
        /// </summary>
        static BlobValueType() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = 
                new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(
                                XName.Get("Value", "http://esw.torronix.com/tea2parametervalue/1_0"))});
        }
        
        public BlobValueType() {
        }
        
        /// <summary>
        /// There are no comments for Value in the schema.
        /// </summary>
        public System.Byte[] Value {
            // Finds the Value child and decodes its base64 text into bytes. For example, the text
            // "AQID" gives the three bytes 1, 2 and 3.
            get {
                XElement xe = (XElement)GetElement(XName.Get("Value", "http://esw.torronix.com/tea2parametervalue/1_0"));
                return XTypedServices.ParseValue<System.Byte[]>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
            // Encodes the byte array as base64 text and stores it as the Value child. The content
            // model above decides where that child goes among its siblings.
            set {
                SetElement(XName.Get("Value", "http://esw.torronix.com/tea2parametervalue/1_0"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
        }
        
        /// <summary>
        /// Returns the one static dictionary, so a change made through this property is seen by all
        /// instances.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The schema type name this class stands for. It sits in the same namespace as the child
        /// elements.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("BlobValueType", "http://esw.torronix.com/tea2parametervalue/1_0");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// Must name the same manager that the explicit conversion uses, so that wrapping and
        /// metadata lookups resolve types the same way.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Overrides XTypedElement.Clone by passing this instance to
        /// XTypedServices.CloneXTypedElement, so the result comes from that library call.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this method may run only once; the static
        /// constructor is its only caller.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Value", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(System.Byte[]));
        }
        
        /// <summary>
        /// Gives the library the sequence built in the static constructor, which fixes the order of
        /// the Value child.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// There are no comments for BooleanValueType in the schema.
    /// </summary>
    [DebuggerNonUserCode()]
    public class BooleanValueType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Per-type dictionary for BooleanValueType, separate from the one in BlobValueType even
        /// though it holds the same single key.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator BooleanValueType(XElement xe) {
            return XTypedServices.ToXTypedElement<BooleanValueType>(xe, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Same setup order as BlobValueType: create the dictionary, fill it, then build the
        /// one-element sequence.
        /// </summary>
        static BooleanValueType() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = 
                new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(
                                XName.Get("Value", "http://esw.torronix.com/tea2parametervalue/1_0"))});
        }
        
        public BooleanValueType() {
        }
        
        /// <summary>
        /// There are no comments for Value in the schema.
        /// </summary>
        public System.Boolean Value {
            get {
                XElement xe = (XElement)GetElement(XName.Get("Value", "http://esw.torronix.com/tea2parametervalue/1_0"));
                // Parses the Value child as xs:boolean, whose lexical forms are "true", "false",
                // "1" and "0". For example, "1" reads as true.
                return XTypedServices.ParseValue<System.Boolean>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                // Writes the boolean through the xs:boolean datatype, so the stored text follows
                // that type's rules.
                SetElement(XName.Get("Value", "http://esw.torronix.com/tea2parametervalue/1_0"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("BooleanValueType", "http://esw.torronix.com/tea2parametervalue/1_0");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }

        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary() {
            // The only key the getter and setter use; its type entry is Boolean to match the
            // property.
            localElementDictionary.Add(XName.Get("Value", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(System.Boolean));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// There are no comments for EnumValueType in the schema.
    /// </summary>
    [DebuggerNonUserCode()]
    public class EnumValueType : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator EnumValueType(XElement xe) {
            return XTypedServices.ToXTypedElement<EnumValueType>(xe, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Here the sequence holds two children, Value first and Name second. A Name set before
        /// Value is still placed after Value.
        /// </summary>
        static EnumValueType() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = 
                new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(
                                XName.Get("Value", "http://esw.torronix.com/tea2parametervalue/1_0")), 
                            new NamedContentModelEntity(
                                XName.Get("Name", "http://esw.torronix.com/tea2parametervalue/1_0"))});
        }
        
        public EnumValueType() {
        }
        
        /// <summary>
        /// There are no comments for Value in the schema.
        /// </summary>
        public System.Decimal Value {
            // Reads Value as xs:nonNegativeInteger into a decimal rather than an int, because that
            // schema type has no upper bound. For example, the text "42" gives 42m.
            get {
                XElement xe = (XElement)GetElement(XName.Get("Value", "http://esw.torronix.com/tea2parametervalue/1_0"));
                return XTypedServices.ParseValue<System.Decimal>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
            set {
                // Writes the decimal using the nonNegativeInteger datatype. Negative numbers and
                // fractions lie outside that type's range.
                SetElement(XName.Get("Value", "http://esw.torronix.com/tea2parametervalue/1_0"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
        }
        
        /// <summary>
        /// There are no comments for Name in the schema.
        /// </summary>
        public EnumValueIdentifierType Name {
            // Finds the Name child and wraps it with the explicit conversion that
            // EnumValueIdentifierType declares, so the result reads Caption and EnumValueCode from
            // the same XElement.
            get {
                XElement xe = (XElement)GetElement(XName.Get("Name", "http://esw.torronix.com/tea2parametervalue/1_0"));
                return ((EnumValueIdentifierType)(xe));
            }
            set {
                // Stores a typed element, not a simple value, so this overload takes no datatype
                // argument.
                this.SetElement(XName.Get("Name", "http://esw.torronix.com/tea2parametervalue/1_0"), value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("EnumValueType", "http://esw.torronix.com/tea2parametervalue/1_0");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }

        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary() {
            // Value is registered as Decimal to match the nonNegativeInteger conversion used in
            // the property.
            localElementDictionary.Add(XName.Get("Value", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(System.Decimal));
            // Name maps to a complex type, which lets the library wrap that child as an
            // EnumValueIdentifierType.
            localElementDictionary.Add(XName.Get("Name", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(EnumValueIdentifierType));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// There are no comments for EnumValueIdentifierType in the schema.
    /// </summary>
    [DebuggerNonUserCode()]
    public class EnumValueIdentifierType : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator EnumValueIdentifierType(XElement xe) {
            return XTypedServices.ToXTypedElement<EnumValueIdentifierType>(xe, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Builds a sequence of Caption then EnumValueCode. Setting either property keeps the
        /// children in that order.
        /// </summary>
        static EnumValueIdentifierType() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = 
                new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(
                                XName.Get("Caption", "http://esw.torronix.com/tea2parametervalue/1_0")), 
                            new NamedContentModelEntity(
                                XName.Get("EnumValueCode", "http://esw.torronix.com/tea2parametervalue/1_0"))});
        }
        
        public EnumValueIdentifierType() {
        }
        
        /// <summary>
        /// There are no comments for Caption in the schema.
        /// </summary>
        public System.String Caption {
            get {
                XElement xe = (XElement)GetElement(XName.Get("Caption", "http://esw.torronix.com/tea2parametervalue/1_0"));
                // Reads Caption as xs:string, so its text comes back as a String with its
                // whitespace kept.
                return XTypedServices.ParseValue<System.String>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Caption", "http://esw.torronix.com/tea2parametervalue/1_0"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// There are no comments for EnumValueCode in the schema.
        /// </summary>
        public System.Decimal EnumValueCode {
            get {
                XElement xe = (XElement)GetElement(XName.Get("EnumValueCode", "http://esw.torronix.com/tea2parametervalue/1_0"));
                // EnumValueCode uses the same decimal and nonNegativeInteger pairing as
                // EnumValueType.Value. For example, the text "3" reads as 3m.
                return XTypedServices.ParseValue<System.Decimal>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
            set {
                SetElement(XName.Get("EnumValueCode", "http://esw.torronix.com/tea2parametervalue/1_0"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("EnumValueIdentifierType", "http://esw.torronix.com/tea2parametervalue/1_0");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }

        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary() {
            // Caption and EnumValueCode are the only child names recorded for this type, matching
            // its two properties.
            localElementDictionary.Add(XName.Get("Caption", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(System.String));
            localElementDictionary.Add(XName.Get("EnumValueCode", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(System.Decimal));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// There are no comments for ScalarValueType in the schema.
    /// </summary>
    [DebuggerNonUserCode()]
    public class ScalarValueType : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator ScalarValueType(XElement xe) {
            return XTypedServices.ToXTypedElement<ScalarValueType>(xe, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// One child again, Value, but here its content is the complex ScalarValueValueType rather
        /// than a simple type.
        /// </summary>
        static ScalarValueType() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = 
                new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(
                                XName.Get("Value", "http://esw.torronix.com/tea2parametervalue/1_0"))});
        }
        
        public ScalarValueType() {
        }
        
        /// <summary>
        /// There are no comments for Value in the schema.
        /// </summary>
        public ScalarValueValueType Value {
            // Wraps the Value child as a ScalarValueValueType, so its text and attributes are read
            // through that class.
            get {
                XElement xe = (XElement)GetElement(XName.Get("Value", "http://esw.torronix.com/tea2parametervalue/1_0"));
                return ((ScalarValueValueType)(xe));
            }
            set {
                // Stores the typed Value element. Its unit attributes travel with it because they
                // belong to that element.
                this.SetElement(XName.Get("Value", "http://esw.torronix.com/tea2parametervalue/1_0"), value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("ScalarValueType", "http://esw.torronix.com/tea2parametervalue/1_0");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }

        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary() {
            // Records the complex type for Value, so the library can wrap that child when it walks
            // the content.
            localElementDictionary.Add(XName.Get("Value", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(ScalarValueValueType));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// There are no comments for ScalarValueValueType in the schema.
    /// </summary>
    [DebuggerNonUserCode()]
    public class ScalarValueValueType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// ScalarValueValueType has no static dictionary or sequence field, since its content is
        /// text plus attributes rather than child elements.
        /// </summary>
        public static explicit operator ScalarValueValueType(XElement xe) {
            return XTypedServices.ToXTypedElement<ScalarValueValueType>(xe, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        public ScalarValueValueType() {
        }
        
        /// <summary>
        /// There are no comments for ScalarValueValueType's simple value in the schema.
        /// </summary>
        public System.String TypedValue {
            // Reads the element's own text, not a child, by taking Untyped, the XElement this
            // wrapper holds, and parsing it as xs:normalizedString.
            get {
                XElement xe = Untyped;
                return XTypedServices.ParseValue<System.String>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NormalizedString).Datatype);
            }
            set {
                // Sets the element's own text content through the base SetValue, using the
                // normalizedString datatype.
                base.SetValue(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NormalizedString).Datatype);
            }
        }
        
        /// <summary>
        /// There are no comments for unit in the schema.
        /// </summary>
        public System.String unit {
            // Reads the unit attribute of this element as a normalizedString.
            get {
                XAttribute xa = Attribute(XName.Get("unit", ""));
                return XTypedServices.ParseValue<System.String>(xa, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NormalizedString).Datatype);
            }
            set {
                SetAttribute(XName.Get("unit", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NormalizedString).Datatype);
            }
        }
        
        /// <summary>
        /// There are no comments for unitGlobalDataRef in the schema.
        /// </summary>
        public System.Decimal unitGlobalDataRef {
            // Reads unitGlobalDataRef as a nonNegativeInteger into a decimal. For example, the
            // text "7" gives 7m.
            get {
                XAttribute xa = Attribute(XName.Get("unitGlobalDataRef", ""));
                return XTypedServices.ParseValue<System.Decimal>(xa, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
            set {
                SetAttribute(XName.Get("unitGlobalDataRef", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
        }
        
        /// <summary>
        /// There are no comments for physicalDimensionDataRef in the schema.
        /// </summary>
        public System.Decimal physicalDimensionDataRef {
            // Reads physicalDimensionDataRef the same way as unitGlobalDataRef: a
            // nonNegativeInteger held as a decimal.
            get {
                XAttribute xa = Attribute(XName.Get("physicalDimensionDataRef", ""));
                return XTypedServices.ParseValue<System.Decimal>(xa, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
            set {
                // Writes the attribute through the nonNegativeInteger datatype, matching the
                // getter.
                SetAttribute(XName.Get("physicalDimensionDataRef", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("ScalarValueValueType", "http://esw.torronix.com/tea2parametervalue/1_0");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }

        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Returns the library's shared ContentModelEntity.Default instead of a sequence, because
        /// no child element names are declared for this type.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
    }
}

#pragma warning restore 1591
