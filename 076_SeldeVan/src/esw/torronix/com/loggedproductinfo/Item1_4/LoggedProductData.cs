/*
 * Typed LINQ to XSD wrappers over XElement for the diagnostic trouble code part of the
 * loggedproductinfo 1_4 schema. LoggedDTCType pairs a DTCType with a Node, and DTCTypeType holds
 * one of two forms: TEA2, a DTCTEA2Type record of fourteen failure fields, or TEA2Plus, a
 * DTCValueType from the dtcvalue 1_2 namespace. Each class builds two pieces of static metadata in
 * its static constructor: a map from child element name to CLR type, and a content model of
 * sequence or choice. The library reads both through IXMetaData. Properties read and write child
 * elements of the wrapped XElement by namespaced name, so an instance is only a typed view over
 * the underlying XML tree.
 */
namespace esw.torronix.com.loggedproductinfo.Item1_4 {
    using System.Xml.Linq;
    using System.Collections.Generic;
    using System.Xml.Schema;
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    /// Typed view of one TEA2 trouble code record. All fourteen children are simple values read and
    /// written as text, except the two engine-hour fields, which are decimals.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    public class DTCTEA2Type : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Maps each child element name to the CLR type of its value. It is filled once, by
        /// BuildElementDictionary, and shared by every instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();
        
        /// <summary>
        /// Sequence describing the expected children of this type in schema order. It is assigned
        /// in the static constructor and returned unchanged by GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as a DTCTEA2Type through the shared type manager, so casting
        /// an element from a parsed document gives typed access to its children.
        /// </summary>
        public static explicit operator DTCTEA2Type(XElement xe) {
            return XTypedServices.ToXTypedElement<DTCTEA2Type>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        /// <summary>
        /// C# runs the field initializer that creates localElementDictionary before this body, so
        /// BuildElementDictionary can add to it here. A duplicate name passed to Dictionary.Add
        /// would throw, and the type would then fail to initialize.
        /// </summary>
        static DTCTEA2Type() {
            BuildElementDictionary();
            // The entries follow the order the schema lays down for the children: status code
            // first, OBD last. Keep this list, BuildElementDictionary and the properties in step
            // when adding or removing a child.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("DTCStatusCode", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new NamedContentModelEntity(XName.Get("DiagnosticProtocolStandard", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new NamedContentModelEntity(XName.Get("DTCReadoutTime", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new NamedContentModelEntity(XName.Get("DiaObjType", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new NamedContentModelEntity(XName.Get("FailureComponentName", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new NamedContentModelEntity(XName.Get("FailureComponent", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new NamedContentModelEntity(XName.Get("FailureModeName", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new NamedContentModelEntity(XName.Get("FailureType", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new NamedContentModelEntity(XName.Get("FailureCount", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new NamedContentModelEntity(XName.Get("FirstFailureTime", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new NamedContentModelEntity(XName.Get("LastFailureTime", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new NamedContentModelEntity(XName.Get("FirstFailureEngineHours", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new NamedContentModelEntity(XName.Get("LastFailureEngineHours", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new NamedContentModelEntity(XName.Get("OBD", "http://esw.torronix.com/loggedproductinfo/1_4"))});
        }

        /// <summary>
        /// The getter finds the child by its namespaced name and parses its text as a built-in
        /// xs:string. The setter checks the value against the narrower DTCStatusCodeType before
        /// storing it, so the setter can reject a value the getter would read back without
        /// complaint.
        /// </summary>
        public string DTCStatusCode {
            get {
                XElement temp = GetElement(XName.Get("DTCStatusCode", "http://esw.torronix.com/loggedproductinfo/1_4"));
                // Parsing uses the built-in string datatype rather than DTCStatusCodeType, so
                // reading never checks the schema's restrictions on this field.
                return XTypedServices.ParseValue<string>(temp, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
            set {
                // The property name is passed alongside the element name and the simple type
                // definition that the value is validated against.
                SetElementWithValidation(XName.Get("DTCStatusCode", "http://esw.torronix.com/loggedproductinfo/1_4"),
                            value, "DTCStatusCode", DTCStatusCodeType.TypeDefinition);
            }
        }
        
        public string DiagnosticProtocolStandard {
            get {
                XElement temp = GetElement(XName.Get("DiagnosticProtocolStandard", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return XTypedServices.ParseValue<string>(temp, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
            set {
                SetElementWithValidation(XName.Get("DiagnosticProtocolStandard", "http://esw.torronix.com/loggedproductinfo/1_4"),
                            value, "DiagnosticProtocolStandard", DiagnosticProtocolStandardType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// The readout time is kept as a string and validated against DTCReadoutTimeStampType. No
        /// date parsing happens here, so callers receive the raw lexical form.
        /// </summary>
        public string DTCReadoutTime {
            get {
                XElement temp = GetElement(XName.Get("DTCReadoutTime", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return XTypedServices.ParseValue<string>(temp, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
            set {
                SetElementWithValidation(XName.Get("DTCReadoutTime", "http://esw.torronix.com/loggedproductinfo/1_4"),
                            value, "DTCReadoutTime", DTCReadoutTimeStampType.TypeDefinition);
            }
        }
        
        public string DiaObjType {
            get {
                XElement temp = GetElement(XName.Get("DiaObjType", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return XTypedServices.ParseValue<string>(temp, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
            set {
                SetElementWithValidation(XName.Get("DiaObjType", "http://esw.torronix.com/loggedproductinfo/1_4"),
                            value, "DiaObjType", DiagnosticObjectTypeType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// This getter parses as xs:normalizedString, not xs:string. The setter validates against
        /// CaptionTextType from the commontypes 1_2 namespace, the same type FailureModeName uses.
        /// </summary>
        public string FailureComponentName {
            get {
                XElement temp = GetElement(XName.Get("FailureComponentName", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return XTypedServices.ParseValue<string>(temp, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NormalizedString))).Datatype);
            }
            set {
                SetElementWithValidation(XName.Get("FailureComponentName", "http://esw.torronix.com/loggedproductinfo/1_4"),
                            value, "FailureComponentName", esw.torronix.com.commontypes.Item1_2.CaptionTextType.TypeDefinition);
            }
        }

        /// <summary>
        /// Read as plain xs:string and validated on write against FailureComponentType.
        /// </summary>
        public string FailureComponent {
            get {
                XElement temp = GetElement(XName.Get("FailureComponent", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return XTypedServices.ParseValue<string>(temp, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
            set {
                SetElementWithValidation(XName.Get("FailureComponent", "http://esw.torronix.com/loggedproductinfo/1_4"),
                            value, "FailureComponent", FailureComponentType.TypeDefinition);
            }
        }
        /// <summary>
        /// Same normalizedString read and CaptionTextType validation as FailureComponentName.
        /// </summary>
        public string FailureModeName {
            get {
                XElement temp = GetElement(XName.Get("FailureModeName", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return XTypedServices.ParseValue<string>(temp, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NormalizedString))).Datatype);
            }
            set {
                SetElementWithValidation(XName.Get("FailureModeName", "http://esw.torronix.com/loggedproductinfo/1_4"),
                            value, "FailureModeName", esw.torronix.com.commontypes.Item1_2.CaptionTextType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Validated on write against FailureTypeType and read back as plain xs:string.
        /// </summary>
        public string FailureType {
            get {
                XElement temp = GetElement(XName.Get("FailureType", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return XTypedServices.ParseValue<string>(temp, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
            set {
                SetElementWithValidation(XName.Get("FailureType", "http://esw.torronix.com/loggedproductinfo/1_4"),
                            value, "FailureType", FailureTypeType.TypeDefinition);
            }
        }

        /// <summary>
        /// The count is exposed as a string and validated against FailureCountType, so any
        /// arithmetic on it needs explicit parsing by the caller.
        /// </summary>
        public string FailureCount {
            get {
                XElement temp = GetElement(XName.Get("FailureCount", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return XTypedServices.ParseValue<string>(temp, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
            set {
                SetElementWithValidation(XName.Get("FailureCount", "http://esw.torronix.com/loggedproductinfo/1_4"),
                            value, "FailureCount", FailureCountType.TypeDefinition);
            }
        }

        /// <summary>
        /// Kept as a string and checked on write against FirstFailureTimeStampType.
        /// </summary>
        public string FirstFailureTime {
            get {
                XElement temp = GetElement(XName.Get("FirstFailureTime", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return XTypedServices.ParseValue<string>(temp, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
            set {
                SetElementWithValidation(XName.Get("FirstFailureTime", "http://esw.torronix.com/loggedproductinfo/1_4"),
                            value, "FirstFailureTime", FirstFailureTimeStampType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Kept as a string and checked on write against LastFailureTimeStampType.
        /// </summary>
        public string LastFailureTime {
            get {
                XElement temp = GetElement(XName.Get("LastFailureTime", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return XTypedServices.ParseValue<string>(temp, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
            set {
                SetElementWithValidation(XName.Get("LastFailureTime", "http://esw.torronix.com/loggedproductinfo/1_4"),
                            value, "LastFailureTime", LastFailureTimeStampType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// The getter returns null when the element is absent and otherwise parses its text as
        /// xs:decimal. For example, an element with text 1234.5 yields 1234.5m.
        /// </summary>
        public decimal? FirstFailureEngineHours {
            get {
                XElement temp = GetElement(XName.Get("FirstFailureEngineHours", "http://esw.torronix.com/loggedproductinfo/1_4"));
                // Without this check, an absent element would reach ParseValue. Returning an empty
                // nullable lets callers tell "not logged" apart from zero hours.
                if ((temp == null)) {
                    return new decimal?();
                }
                return XTypedServices.ParseValue<decimal>(temp, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal))).Datatype);
            }
            set {
                // The nullable decimal is passed as is, to be validated against
                // FirstFailureEngineHoursType.
                SetElementWithValidation(XName.Get("FirstFailureEngineHours", "http://esw.torronix.com/loggedproductinfo/1_4"),
                            value, "FirstFailureEngineHours", FirstFailureEngineHoursType.TypeDefinition);
            }
        }

        /// <summary>
        /// Follows the same pattern as FirstFailureEngineHours: null when the element is missing,
        /// otherwise a decimal validated against LastFailureEngineHoursType on write.
        /// </summary>
        public decimal? LastFailureEngineHours {
            get {
                XElement temp = GetElement(XName.Get("LastFailureEngineHours", "http://esw.torronix.com/loggedproductinfo/1_4"));
                if ((temp == null)) {
                    return new decimal?();
                }
                return XTypedServices.ParseValue<decimal>(temp, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal))).Datatype);
            }
            set {
                SetElementWithValidation(XName.Get("LastFailureEngineHours", "http://esw.torronix.com/loggedproductinfo/1_4"),
                            value, "LastFailureEngineHours", LastFailureEngineHoursType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// This is the last child in the sequence. It is read as xs:string and validated on write
        /// against OBDType.
        /// </summary>
        public string OBD {
            get {
                XElement temp = GetElement(XName.Get("OBD", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return XTypedServices.ParseValue<string>(temp, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
            set {
                SetElementWithValidation(XName.Get("OBD", "http://esw.torronix.com/loggedproductinfo/1_4"),
                            value, "OBD", OBDType.TypeDefinition);
            }
        }

        /// <summary>
        /// Explicit IXMetaData members are hidden from ordinary callers and are meant for the
        /// library, which uses them to map child names to types.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// Qualified name of the schema type this class represents, in the loggedproductinfo 1_4
        /// namespace.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("DTCTEA2Type", "http://esw.torronix.com/loggedproductinfo/1_4");
            }
        }
        
        /// <summary>
        /// Fragment marks this class as a schema type rather than a global root element.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// Every class here returns the same type manager instance that the explicit casts use.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Produces a new DTCTEA2Type through the library's clone helper for this type.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<DTCTEA2Type>(this);
        }
        /// <summary>
        /// Called only from the static constructor. It registers the fourteen children, all as
        /// string except the two engine-hour fields, which map to decimal to match their nullable
        /// decimal properties.
        /// </summary>
        static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("DTCStatusCode", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
            localElementDictionary.Add(XName.Get("DiagnosticProtocolStandard", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
            localElementDictionary.Add(XName.Get("DTCReadoutTime", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
            localElementDictionary.Add(XName.Get("DiaObjType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
            localElementDictionary.Add(XName.Get("FailureComponentName", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
            localElementDictionary.Add(XName.Get("FailureComponent", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
            localElementDictionary.Add(XName.Get("FailureModeName", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
            localElementDictionary.Add(XName.Get("FailureType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
            localElementDictionary.Add(XName.Get("FailureCount", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
            localElementDictionary.Add(XName.Get("FirstFailureTime", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
            localElementDictionary.Add(XName.Get("LastFailureTime", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
            // These two decimal entries must agree with the decimal parsing in the
            // FirstFailureEngineHours and LastFailureEngineHours getters.
            localElementDictionary.Add(XName.Get("FirstFailureEngineHours", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(decimal));
            localElementDictionary.Add(XName.Get("LastFailureEngineHours", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(decimal));
            localElementDictionary.Add(XName.Get("OBD", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
        }
        /// <summary>
        /// Returns the sequence built in the static constructor, without copying it.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Typed view of one logged trouble code: a DTCType child, which holds the code in one of two
    /// forms, followed by a Node child.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    public class LoggedDTCType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Name-to-type map with two entries, both complex types, filled by BuildElementDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();
        
        /// <summary>
        /// Two-item sequence, DTCType then Node, assigned once in the static constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Casts an XElement to LoggedDTCType through the same shared type manager as the other
        /// classes.
        /// </summary>
        public static explicit operator LoggedDTCType(XElement xe) {
            return XTypedServices.ToXTypedElement<LoggedDTCType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        /// <summary>
        /// The dictionary field is already created by its initializer when this runs, so the two
        /// entries can be added before the content model is set.
        /// </summary>
        static LoggedDTCType() {
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("DTCType", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new NamedContentModelEntity(XName.Get("Node", "http://esw.torronix.com/loggedproductinfo/1_4"))});
        }

        /// <summary>
        /// The getter finds the child element and converts it with the DTCTypeType explicit
        /// operator.
        /// </summary>
        public DTCTypeType DTCType {
            get {
                XElement temp = GetElement(XName.Get("DTCType", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return ((DTCTypeType)(temp));
            }
            set {
                // Complex children are stored with SetElement, not SetElementWithValidation, so no
                // simple-type check runs here.
                SetElement(XName.Get("DTCType", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
            }
        }
        
        /// <summary>
        /// Same pattern as DTCType, but converting to NodeType.
        /// </summary>
        public NodeType Node {
            get {
                XElement temp = GetElement(XName.Get("Node", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return ((NodeType)(temp));
            }
            set {
                SetElement(XName.Get("Node", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// Schema type name returned to the library for this class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("LoggedDTCType", "http://esw.torronix.com/loggedproductinfo/1_4");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Returns a copy made by the library's clone helper, typed as LoggedDTCType.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<LoggedDTCType>(this);
        }
        /// <summary>
        /// Maps DTCType and Node to their wrapper classes. The keys match the names in the content
        /// model and the properties.
        /// </summary>
        static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("DTCType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(DTCTypeType));
            localElementDictionary.Add(XName.Get("Node", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(NodeType));
        }
        /// <summary>
        /// Returns the static two-item sequence.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Holder for a trouble code in one of two forms. Its content model is a choice, so valid
    /// content has either a TEA2 child or a TEA2Plus child.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    public class DTCTypeType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Two entries, one per branch of the choice.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Casts an XElement to DTCTypeType through the shared type manager. The TEA2 property on
        /// LoggedDTCType's child relies on this.
        /// </summary>
        public static explicit operator DTCTypeType(XElement xe) {
            return XTypedServices.ToXTypedElement<DTCTypeType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        /// <summary>
        /// The choice lists TEA2 before TEA2Plus. Only one of them is expected in the content.
        /// </summary>
        static DTCTypeType() {
            BuildElementDictionary();
            contentModel = new ChoiceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("TEA2", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new NamedContentModelEntity(XName.Get("TEA2Plus", "http://esw.torronix.com/loggedproductinfo/1_4"))});
        }
        /// <summary>
        /// Creates an empty holder with neither branch set. The caller then assigns TEA2 or
        /// TEA2Plus.
        /// </summary>
        public DTCTypeType() {
        }

        /// <summary>
        /// Starts the holder on the TEA2 branch by assigning through the property setter.
        /// </summary>
        public DTCTypeType(DTCTEA2Type TEA2) {
            this.TEA2 = TEA2;
        }
        
        /// <summary>
        /// Starts the holder on the TEA2Plus branch, whose value type comes from the dtcvalue 1_2
        /// namespace.
        /// </summary>
        public DTCTypeType(esw.torronix.com.dtcvalue.Item1_2.DTCValueType TEA2Plus) {
            this.TEA2Plus = TEA2Plus;
        }

        /// <summary>
        /// The getter converts the TEA2 child with the DTCTEA2Type explicit operator, and the
        /// setter stores it with SetElement.
        /// </summary>
        public DTCTEA2Type TEA2 {
            get {
                XElement temp = GetElement(XName.Get("TEA2", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return ((DTCTEA2Type)(temp));
            }
            set {
                SetElement(XName.Get("TEA2", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
            }
        }

        /// <summary>
        /// Same pattern as TEA2, converting to DTCValueType.
        /// </summary>
        public esw.torronix.com.dtcvalue.Item1_2.DTCValueType TEA2Plus {
            get {
                XElement temp = GetElement(XName.Get("TEA2Plus", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return ((esw.torronix.com.dtcvalue.Item1_2.DTCValueType)(temp));
            }
            set {
                SetElement(XName.Get("TEA2Plus", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// Schema type name reported for this class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("DTCTypeType", "http://esw.torronix.com/loggedproductinfo/1_4");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Copies the holder through the clone helper, typed as DTCTypeType.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<DTCTypeType>(this);
        }
        /// <summary>
        /// Registers the two branch element names with their wrapper types. These must match the
        /// choice built in the static constructor.
        /// </summary>
        static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("TEA2", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(DTCTEA2Type));
            localElementDictionary.Add(XName.Get("TEA2Plus", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.dtcvalue.Item1_2.DTCValueType));
        }
        /// <summary>
        /// Returns the choice model that the static constructor built.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
