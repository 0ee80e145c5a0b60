/*
 * Wraps an XML element from the loggedproductinfo 1_4 namespace and exposes its sixteen child
 * elements as typed properties. The static constructor builds two shared descriptions that the
 * LINQ to XSD runtime reads through IXMetaData: a map from each child name to its CLR type, and a
 * sequence content model listing the children in schema order. Simple-valued properties parse the
 * child's text with a built-in XSD datatype on read, and validate against a schema type definition
 * on write. Complex children are converted from XElement by cast, while the two repeating children
 * are exposed through lazily created XTypedList views bound to this element. Every conversion goes
 * through the single LinqToXsdTypeManager instance from the value 1_0 namespace.
 */
namespace esw.torronix.com.loggedproductinfo.Item1_4 {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    /// Typed view over one logged parameter record; the data lives in the underlying XElement, and
    /// the properties read or write its children on each access rather than caching values, except
    /// for the two list views.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class LoggedParameterInfoType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Cached list view over the LoggedNode children; it stays null until the property is first
        /// read or assigned, and assigning null clears it again.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<LoggedNodeType> LoggedNodeField;
        
        /// <summary>
        /// Cached list view over the LoggedDiagnosticObject children, with the same lazy life cycle
        /// as LoggedNodeField.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<LoggedDiagnosticObjectType> LoggedDiagnosticObjectField;
        
        /// <summary>
        /// Shared by all instances and filled once in the static constructor; it records the CLR
        /// type that each child element name maps to.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Shared description of the allowed children and their order, built once in the static
        /// constructor and returned by GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Turns a raw XElement into this wrapper through the shared type manager; the getters of
        /// other types use casts like this one to present a child element as a
        /// LoggedParameterInfoType.
        /// </summary>
        public static explicit operator LoggedParameterInfoType(XElement xe) {
            return XTypedServices.ToXTypedElement<LoggedParameterInfoType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Order matters here: the dictionary must exist before BuildElementDictionary adds to it,
        /// or the first Add would throw a NullReferenceException while the type initializes.
        /// </summary>
        static LoggedParameterInfoType() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The entries follow the schema sequence, from GmfHeader through
            // LoggedDiagnosticObject. When adding or moving a child element, keep this list, the
            // dictionary and the properties in step.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                                new NamedContentModelEntity(XName.Get("GmfHeader", "http://esw.torronix.com/loggedproductinfo/1_4")),
                                new NamedContentModelEntity(XName.Get("ProductID", "http://esw.torronix.com/loggedproductinfo/1_4")),
                                new NamedContentModelEntity(XName.Get("BABUID", "http://esw.torronix.com/loggedproductinfo/1_4")),
                                new NamedContentModelEntity(XName.Get("LoggedProductTime", "http://esw.torronix.com/loggedproductinfo/1_4")),
                                new NamedContentModelEntity(XName.Get("LoggedClientTime", "http://esw.torronix.com/loggedproductinfo/1_4")),
                                new NamedContentModelEntity(XName.Get("LoggedProductReadoutTimeSpan", "http://esw.torronix.com/loggedproductinfo/1_4")),
                                new NamedContentModelEntity(XName.Get("LoggedProductReadoutTimeSpanUOM", "http://esw.torronix.com/loggedproductinfo/1_4")),
                                new NamedContentModelEntity(XName.Get("LogTimes", "http://esw.torronix.com/loggedproductinfo/1_4")),
                                new NamedContentModelEntity(XName.Get("LoggedProductDumpType", "http://esw.torronix.com/loggedproductinfo/1_4")),
                                new NamedContentModelEntity(XName.Get("LoggedUser", "http://esw.torronix.com/loggedproductinfo/1_4")),
                                new NamedContentModelEntity(XName.Get("LoggedEnvironmentFactor", "http://esw.torronix.com/loggedproductinfo/1_4")),
                                new NamedContentModelEntity(XName.Get("LoggedClientID", "http://esw.torronix.com/loggedproductinfo/1_4")),
                                new NamedContentModelEntity(XName.Get("LoggedPatternID", "http://esw.torronix.com/loggedproductinfo/1_4")),
                                new NamedContentModelEntity(XName.Get("LoggedTrigger", "http://esw.torronix.com/loggedproductinfo/1_4")),
                                new NamedContentModelEntity(XName.Get("LoggedNode", "http://esw.torronix.com/loggedproductinfo/1_4")),
                                new NamedContentModelEntity(XName.Get("LoggedDiagnosticObject", "http://esw.torronix.com/loggedproductinfo/1_4"))});
        }
        
        /// <summary>
        /// Creates an empty wrapper; the static maps are already set up by the time any instance
        /// exists.
        /// </summary>
        public LoggedParameterInfoType() {
        }
        
        /// <summary>
        /// Logged GMF header
        /// </summary>
        public GmfHeaderType GmfHeader {
            // GetElement looks up the child by its qualified name, and the explicit conversion
            // defined on GmfHeaderType turns the found element into its typed wrapper.
            get {
                XElement xe = GetElement(XName.Get("GmfHeader", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return ((GmfHeaderType)(xe));
            }
            set {
                // Complex children are stored with SetElement without a validation step, unlike
                // the simple-valued properties below.
                SetElement(XName.Get("GmfHeader", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
            }
        }
        
        /// <summary>
        /// Logged product id from DTC for example: ECU=GM-R180102050;
        /// </summary>
        public ProductIDType ProductID {
            get {
                XElement xe = GetElement(XName.Get("ProductID", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return ((ProductIDType)(xe));
            }
            set {
                SetElement(XName.Get("ProductID", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
            }
        }
        
        /// <summary>
        /// This is a string on a specific format,
        ///	containing information about the Diagnostic Tool, 
        ///	the diagnostic Application and Application version
        /// </summary>
        public string BABUID {
            get {
                XElement xe = GetElement(XName.Get("BABUID", "http://esw.torronix.com/loggedproductinfo/1_4"));
                // The read parses with the built-in xs:string datatype, while the setter validates
                // against BABUIDType, so the write rules can be stricter than the read.
                return XTypedServices.ParseValue<string>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                // Passes the element name as a string for use in validation, together with the
                // restricting type definition.
                SetElementWithValidation(XName.Get("BABUID", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "BABUID", global::esw.torronix.com.loggedproductinfo.Item1_4.BABUIDType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// This is the time stamp of when the diagnostic tool "sampled" the parameter value
        /// </summary>
        public System.DateTime LoggedProductTime {
            get {
                XElement xe = GetElement(XName.Get("LoggedProductTime", "http://esw.torronix.com/loggedproductinfo/1_4"));
                // Non-nullable and with no null check, unlike LoggedClientTime, so this getter
                // assumes the element is present.
                return XTypedServices.ParseValue<System.DateTime>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
            set {
                // LoggedProductTime and LoggedClientTime both validate against TimeStampType on
                // write, while both are read as plain xs:dateTime.
                SetElementWithValidation(XName.Get("LoggedProductTime", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "LoggedProductTime", global::esw.torronix.com.loggedproductinfo.Item1_4.TimeStampType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// The logged time of the client that logged the data.
        /// </summary>
        public Nullable<System.DateTime> LoggedClientTime {
            get {
                XElement xe = GetElement(XName.Get("LoggedClientTime", "http://esw.torronix.com/loggedproductinfo/1_4"));
                // A missing element yields a Nullable with HasValue false, so an absent client
                // time reads as null instead of failing to parse.
                if ((xe == null)) {
                    return new Nullable<System.DateTime>();
                }
                // A present element is parsed as xs:dateTime and wrapped so that callers always
                // get a Nullable.
                return new Nullable<System.DateTime>(XTypedServices.ParseValue<System.DateTime>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype));
            }
            set {
                // The Nullable value is handed on as is, together with the TimeStampType
                // definition used for validation.
                SetElementWithValidation(XName.Get("LoggedClientTime", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "LoggedClientTime", global::esw.torronix.com.loggedproductinfo.Item1_4.TimeStampType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// The time span from the last readout of all parameters until the current readout of all
        /// 
        /// if not specified it is assumed that all parameters are read all the time
        ///
        ///  OBS! this elements is now deprectaed, since the LogTimes element should be used instead which also handles time from request
        /// </summary>
        public Nullable<decimal> LoggedProductReadoutTimeSpan {
            get {
                XElement xe = GetElement(XName.Get("LoggedProductReadoutTimeSpan", "http://esw.torronix.com/loggedproductinfo/1_4"));
                // An absent element reads as null, in the same way as LoggedClientTime.
                if ((xe == null)) {
                    return new Nullable<decimal>();
                }
                // Parsed with the xs:integer datatype but returned as decimal, because xs:integer
                // has no fixed range; a text of "250" gives 250m. A text such as "2.5" is not a
                // valid xs:integer form.
                return new Nullable<decimal>(XTypedServices.ParseValue<decimal>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype));
            }
            set {
                // Write validation uses LoggedProductReadoutTimeSpanType rather than the built-in
                // integer used on read.
                SetElementWithValidation(XName.Get("LoggedProductReadoutTimeSpan", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "LoggedProductReadoutTimeSpan", global::esw.torronix.com.loggedproductinfo.Item1_4.LoggedProductReadoutTimeSpanType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Unit of measureement for LoggedproductReadoutTimeSpan
        /// 
        /// OBS! this elements is now deprectaed, since the LogTimes element should be used instead which is handles time from request
        /// </summary>
        public string LoggedProductReadoutTimeSpanUOM {
            get {
                XElement xe = GetElement(XName.Get("LoggedProductReadoutTimeSpanUOM", "http://esw.torronix.com/loggedproductinfo/1_4"));
                // Read as plain xs:string; the setter applies
                // LoggedProductReadoutUnitOfMeasureIDType when a value is written.
                return XTypedServices.ParseValue<string>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElementWithValidation(XName.Get("LoggedProductReadoutTimeSpanUOM", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "LoggedProductReadoutTimeSpanUOM", global::esw.torronix.com.loggedproductinfo.Item1_4.LoggedProductReadoutUnitOfMeasureIDType.TypeDefinition);
            }
        }

        /// <summary>
        /// Logged time from request and time span from last readout until the logged time for all parameters.
        ///
        /// if not specified it is assumed that all parameters are read all the time
        /// </summary>
        public LogTimesType LogTimes {
            get {
                XElement xe = GetElement(XName.Get("LogTimes", "http://esw.torronix.com/loggedproductinfo/1_4"));
                // Converted from XElement by cast, in the same way as GmfHeader.
                return ((LogTimesType)(xe));
            }
            set {
                SetElement(XName.Get("LogTimes", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
            }
        }
        
        /// <summary>
        /// The product dump type
        /// 
        /// prel. readoutProduct, readoutApplication, readoutGroup
        /// </summary>
        public string LoggedProductDumpType {
            get {
                XElement xe = GetElement(XName.Get("LoggedProductDumpType", "http://esw.torronix.com/loggedproductinfo/1_4"));
                // Read as xs:string; the allowed values are enforced only on write, through
                // LoggedProductDumpTypeType.
                return XTypedServices.ParseValue<string>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElementWithValidation(XName.Get("LoggedProductDumpType", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "LoggedProductDumpType", global::esw.torronix.com.loggedproductinfo.Item1_4.LoggedProductDumpTypeType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// The loggged user
        /// </summary>
        public LoggedUserType LoggedUser {
            get {
                XElement xe = GetElement(XName.Get("LoggedUser", "http://esw.torronix.com/loggedproductinfo/1_4"));
                // Complex child, read through the explicit conversion on LoggedUserType.
                return ((LoggedUserType)(xe));
            }
            set {
                SetElement(XName.Get("LoggedUser", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
            }
        }
        
        /// <summary>
        /// The logged environment factor for the productreadout
        /// </summary>
        public string LoggedEnvironmentFactor {
            get {
                XElement xe = GetElement(XName.Get("LoggedEnvironmentFactor", "http://esw.torronix.com/loggedproductinfo/1_4"));
                // Read as xs:string; writes are validated against LoggedEnvironmentFactorType.
                return XTypedServices.ParseValue<string>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElementWithValidation(XName.Get("LoggedEnvironmentFactor", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "LoggedEnvironmentFactor", global::esw.torronix.com.loggedproductinfo.Item1_4.LoggedEnvironmentFactorType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// The logged clientId for the product readout
        /// </summary>
        public string LoggedClientID {
            get {
                XElement xe = GetElement(XName.Get("LoggedClientID", "http://esw.torronix.com/loggedproductinfo/1_4"));
                // Read as xs:string; writes are validated against LoggedClientIDType.
                return XTypedServices.ParseValue<string>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElementWithValidation(XName.Get("LoggedClientID", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "LoggedClientID", global::esw.torronix.com.loggedproductinfo.Item1_4.LoggedClientIDType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// The logged patternId for the product readout
        /// </summary>
        public string LoggedPatternID {
            get {
                XElement xe = GetElement(XName.Get("LoggedPatternID", "http://esw.torronix.com/loggedproductinfo/1_4"));
                // Read as xs:string; writes are validated against LoggedPatternIDType.
                return XTypedServices.ParseValue<string>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElementWithValidation(XName.Get("LoggedPatternID", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "LoggedPatternID", global::esw.torronix.com.loggedproductinfo.Item1_4.LoggedPatternIDType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// The logged trigger for the product readout
        /// </summary>
        public TriggerType LoggedTrigger {
            get {
                XElement xe = GetElement(XName.Get("LoggedTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"));
                // Complex child, read through the explicit conversion on TriggerType.
                return ((TriggerType)(xe));
            }
            set {
                SetElement(XName.Get("LoggedTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
            }
        }
        
        /// <summary>
        /// Defines the result for all nodes and their applications
        /// </summary>
        public IList<LoggedNodeType> LoggedNode {
            get {
                // The first read creates a list bound to this element and the LoggedNode name, so
                // items added to or removed from the returned list act on this element's children.
                // Later reads return the same list object.
                if ((this.LoggedNodeField == null)) {
                    this.LoggedNodeField = new XTypedList<LoggedNodeType>(this, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance, XName.Get("LoggedNode", "http://esw.torronix.com/loggedproductinfo/1_4"));
                }
                return this.LoggedNodeField;
            }
            set {
                // Only the cached view is cleared here; this line removes no child element, and
                // the next read builds a new view over whatever LoggedNode children remain.
                if ((value == null)) {
                    this.LoggedNodeField = null;
                }
                else {
                    if ((this.LoggedNodeField == null)) {
                        // With no view yet, Initialize builds one bound to this element from the
                        // given items.
                        this.LoggedNodeField = XTypedList<LoggedNodeType>.Initialize(this, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance, value, XName.Get("LoggedNode", "http://esw.torronix.com/loggedproductinfo/1_4"));
                    }
                    else {
                        // With an existing view, SetList replaces its contents with the given
                        // items, so callers holding the old list object still see the current
                        // children.
                        XTypedServices.SetList(this.LoggedNodeField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// For special objects that cant be included in a LoggedNode object
        /// </summary>
        public IList<LoggedDiagnosticObjectType> LoggedDiagnosticObject {
            get {
                // Lazily created in the same way as LoggedNode, bound to the
                // LoggedDiagnosticObject name.
                if ((this.LoggedDiagnosticObjectField == null)) {
                    this.LoggedDiagnosticObjectField = new XTypedList<LoggedDiagnosticObjectType>(this, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance, XName.Get("LoggedDiagnosticObject", "http://esw.torronix.com/loggedproductinfo/1_4"));
                }
                return this.LoggedDiagnosticObjectField;
            }
            set {
                // Clears only the cached view, as in the LoggedNode setter.
                if ((value == null)) {
                    this.LoggedDiagnosticObjectField = null;
                }
                else {
                    if ((this.LoggedDiagnosticObjectField == null)) {
                        // Builds a new bound view from the given items when none is cached yet.
                        this.LoggedDiagnosticObjectField = XTypedList<LoggedDiagnosticObjectType>.Initialize(this, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance, value, XName.Get("LoggedDiagnosticObject", "http://esw.torronix.com/loggedproductinfo/1_4"));
                    }
                    else {
                        // Replaces the contents of the existing view in place.
                        XTypedServices.SetList(this.LoggedDiagnosticObjectField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gives the runtime the shared static name-to-type map, so every instance returns the same
        /// dictionary object.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified schema name of this complex type, in the same namespace as its children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("LoggedParameterInfoType", "http://esw.torronix.com/loggedproductinfo/1_4");
            }
        }
        
        /// <summary>
        /// Marks the type as coming from a schema fragment rather than a global element
        /// declaration.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// The same type manager instance used by the explicit operator and the list views, which
        /// keeps conversions consistent across this type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// XTypedServices does the copy and returns it typed as LoggedParameterInfoType, which is
        /// then handed back as the base XTypedElement.
        /// </summary>
        public override XTypedElement Clone() {
            LoggedParameterInfoType clone = XTypedServices.CloneXTypedElement<LoggedParameterInfoType>(this);
            return clone;
        }
        
        /// <summary>
        /// Dictionary.Add throws on a repeated key, so a duplicate name here would make the static
        /// constructor fail and the type unusable. Each of the sixteen names appears exactly once.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("GmfHeader", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(GmfHeaderType));
            localElementDictionary.Add(XName.Get("ProductID", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(ProductIDType));
            // Records string, the CLR type of the property, even though the setter validates
            // against BABUIDType.
            localElementDictionary.Add(XName.Get("BABUID", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
            localElementDictionary.Add(XName.Get("LoggedProductTime", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(System.DateTime));
            // Mapped to DateTime and not Nullable, although the property itself is nullable.
            localElementDictionary.Add(XName.Get("LoggedClientTime", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(System.DateTime));
            // decimal matches the CLR type returned for the xs:integer content.
            localElementDictionary.Add(XName.Get("LoggedProductReadoutTimeSpan", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(decimal));
            localElementDictionary.Add(XName.Get("LoggedProductReadoutTimeSpanUOM", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
            localElementDictionary.Add(XName.Get("LogTimes", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(LogTimesType));
            localElementDictionary.Add(XName.Get("LoggedProductDumpType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
            localElementDictionary.Add(XName.Get("LoggedUser", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(LoggedUserType));
            localElementDictionary.Add(XName.Get("LoggedEnvironmentFactor", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
            localElementDictionary.Add(XName.Get("LoggedClientID", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
            localElementDictionary.Add(XName.Get("LoggedPatternID", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
            localElementDictionary.Add(XName.Get("LoggedTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(TriggerType));
            // The repeating children map to their item type, not to the list type.
            localElementDictionary.Add(XName.Get("LoggedNode", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(LoggedNodeType));
            localElementDictionary.Add(XName.Get("LoggedDiagnosticObject", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(LoggedDiagnosticObjectType));
        }
        
        /// <summary>
        /// Hands the runtime the sequence built once in the static constructor; every call returns
        /// the same object.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
#pragma warning restore 1591
