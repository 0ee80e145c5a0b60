/*
 * A typed wrapper over one element of the loggedproductinfo 1_4 XML schema, built on the LINQ to
 * XSD XTypedElement base. Single-valued properties read and write child elements by qualified
 * name. Complex children are cast to their typed wrappers, and simple ones are parsed with
 * built-in XSD datatypes and validated against their restriction types on write. The two repeating
 * children, LoggedNode and LoggedDTC, are exposed as lazily created lists bound to this element.
 * The static constructor builds a name-to-type dictionary and a sequence content model once, and
 * the IXMetaData members hand these and the shared type manager to the library.
 */
namespace esw.torronix.com.loggedproductinfo.Item1_4 {
    
    
    [System.Diagnostics.DebuggerNonUserCode()]
    public class LoggedDTCInfoType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached list wrapper for the LoggedNode children; it stays null until the first get, and
        /// setting the property to null clears it again.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<LoggedNodeType> LoggedNodeField;
        
        /// <summary>
        /// Cached list wrapper for the LoggedDTC children, managed the same way as LoggedNodeField.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<LoggedDTCType> LoggedDTCField;
        
        /// <summary>
        /// Static map from each of the nine child element names to the CLR type used for it, shared
        /// by every instance and filled once in the static constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Static content model listing the child names in a fixed sequence, returned by
        /// GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as this type through XTypedServices, using the same type
        /// manager that the lists and TypeManager use.
        /// </summary>
        public static explicit operator LoggedDTCInfoType(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<LoggedDTCInfoType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must be created before BuildElementDictionary runs, because that method
        /// only adds to it and would otherwise hit a null field.
        /// </summary>
        static LoggedDTCInfoType() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The nine names appear in the same order as the dictionary entries: GmfHeader first,
            // LoggedDTC last.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("GmfHeader", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ProductID", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("BABUID", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("LoggedProductTime", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("LoggedPatternID", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("LoggedTrigger", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("FullReadout", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("LoggedNode", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("LoggedDTC", "http://esw.torronix.com/loggedproductinfo/1_4"))});
        }
        
        /// <summary>
        /// Creates an instance with no child elements; every property starts out absent.
        /// </summary>
        public LoggedDTCInfoType() {
        }
        
        /// <summary>
        /// Gets or sets the value of the GmfHeader element.
        /// This element is of type: GmfHeaderType.
        /// </summary>
        public GmfHeaderType GmfHeader {
            get {
                // GetElement finds the child by its name in the 1_4 namespace, and the cast goes
                // through GmfHeaderType's explicit conversion.
                System.Xml.Linq.XElement e = GetElement(System.Xml.Linq.XName.Get("GmfHeader", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return ((GmfHeaderType)(e));
            }
            set {
                // Complex-typed children are set without the restriction check that the
                // simple-typed setters below perform.
                SetElement(System.Xml.Linq.XName.Get("GmfHeader", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the ProductID element.
        /// This element is of type: ProductIDType.
        /// </summary>
        public ProductIDType ProductID {
            get {
                // Read the same way as GmfHeader, but cast to ProductIDType.
                System.Xml.Linq.XElement e = GetElement(System.Xml.Linq.XName.Get("ProductID", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return ((ProductIDType)(e));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("ProductID", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the BABUID element.
        /// This element is of type: BABUIDType.
        /// </summary>
        public string BABUID {
            get {
                System.Xml.Linq.XElement e = GetElement(System.Xml.Linq.XName.Get("BABUID", "http://esw.torronix.com/loggedproductinfo/1_4"));
                // Parsed as xs:string. Unlike LoggedProductTime and FullReadout, no null check
                // comes before the parse.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(e, ((global::System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String))).Datatype);
            }
            set {
                // Passes the element name and BABUIDType's definition so the string is checked
                // against that restriction before it is stored.
                SetElementWithValidation(System.Xml.Linq.XName.Get("BABUID", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "BABUID", BABUIDType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the LoggedProductTime element.
        /// This element is of type: TimeStampType.
        /// </summary>
        public System.Nullable<System.DateTime> LoggedProductTime {
            get {
                System.Xml.Linq.XElement e = GetElement(System.Xml.Linq.XName.Get("LoggedProductTime", "http://esw.torronix.com/loggedproductinfo/1_4"));
                // A missing element yields a null DateTime instead of a parse attempt.
                if ((e == null)) {
                    return default(System.Nullable<System.DateTime>);
                }
                // The element text is parsed with the xs:dateTime built-in datatype and wrapped
                // into a nullable value.
                return new System.Nullable<System.DateTime>(Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(e, ((global::System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime))).Datatype));
            }
            set {
                // The nullable value is checked against TimeStampType's definition before it is
                // written.
                SetElementWithValidation(System.Xml.Linq.XName.Get("LoggedProductTime", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "LoggedProductTime", TimeStampType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the LoggedPatternID element.
        /// This element is of type: LoggedPatternIDType.
        /// </summary>
        public string LoggedPatternID {
            get {
                System.Xml.Linq.XElement e = GetElement(System.Xml.Linq.XName.Get("LoggedPatternID", "http://esw.torronix.com/loggedproductinfo/1_4"));
                // Parsed as a plain xs:string; the LoggedPatternIDType restriction is applied only
                // on write.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(e, ((global::System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String))).Datatype);
            }
            set {
                // Validated against LoggedPatternIDType's definition, in the same way as BABUID.
                SetElementWithValidation(System.Xml.Linq.XName.Get("LoggedPatternID", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "LoggedPatternID", LoggedPatternIDType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the LoggedTrigger element.
        /// This element is of type: TriggerType.
        /// </summary>
        public TriggerType LoggedTrigger {
            get {
                System.Xml.Linq.XElement e = GetElement(System.Xml.Linq.XName.Get("LoggedTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"));
                // Cast through TriggerType's explicit conversion, in the same way as GmfHeader.
                return ((TriggerType)(e));
            }
            set {
                // Set without validation, like the other complex-typed children.
                SetElement(System.Xml.Linq.XName.Get("LoggedTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the FullReadout element.
        /// This element is of type: FullReadoutType.
        /// </summary>
        public System.Nullable<bool> FullReadout {
            get {
                System.Xml.Linq.XElement e = GetElement(System.Xml.Linq.XName.Get("FullReadout", "http://esw.torronix.com/loggedproductinfo/1_4"));
                // An absent FullReadout element reads as null, so callers can tell "not logged"
                // apart from false.
                if ((e == null)) {
                    return default(System.Nullable<bool>);
                }
                // Parsed with the xs:boolean datatype, so element text "true" or "1" gives true,
                // and "false" or "0" gives false.
                return new System.Nullable<bool>(Xml.Schema.Linq.XTypedServices.ParseValue<bool>(e, ((global::System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean))).Datatype));
            }
            set {
                // The nullable bool is checked against FullReadoutType's definition before it is
                // stored.
                SetElementWithValidation(System.Xml.Linq.XName.Get("FullReadout", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "FullReadout", FullReadoutType.TypeDefinition);
            }
        }

        /// <summary>
        /// Gets the list of LoggedNode element.
        /// This element is of type: LoggedNodeType.
        /// </summary>
        public System.Collections.Generic.IList<LoggedNodeType> LoggedNode {
            get {
                // Built on first access and bound to this element and the LoggedNode name, so the
                // same list object is returned on later gets.
                if ((this.LoggedNodeField == null)) {
                    this.LoggedNodeField = new Xml.Schema.Linq.XTypedList<LoggedNodeType>(this, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("LoggedNode", "http://esw.torronix.com/loggedproductinfo/1_4"));
                }
                return this.LoggedNodeField;
            }
            set {
                // Setting null only drops the cached wrapper. This setter does not touch the XML
                // children, and the next get builds a fresh list bound to the same name.
                if ((value == null)) {
                    this.LoggedNodeField = null;
                }
                else {
                    if ((this.LoggedNodeField == null)) {
                        // With no cached list, Initialize builds one from the supplied items and
                        // binds it to this element.
                        this.LoggedNodeField = Xml.Schema.Linq.XTypedList<LoggedNodeType>.Initialize(this, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("LoggedNode", "http://esw.torronix.com/loggedproductinfo/1_4"));
                    }
                    else {
                        // With a list already cached, SetList replaces its contents with the
                        // supplied items, and the wrapper object is kept.
                        Xml.Schema.Linq.XTypedServices.SetList(this.LoggedNodeField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets the list of LoggedDTC element.
        /// This element is of type: LoggedDTCType.
        /// </summary>
        public System.Collections.Generic.IList<LoggedDTCType> LoggedDTC {
            get {
                // Built lazily in the same way as LoggedNode, bound to the LoggedDTC name.
                if ((this.LoggedDTCField == null)) {
                    this.LoggedDTCField = new Xml.Schema.Linq.XTypedList<LoggedDTCType>(this, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("LoggedDTC", "http://esw.torronix.com/loggedproductinfo/1_4"));
                }
                return this.LoggedDTCField;
            }
            set {
                if ((value == null)) {
                    // Only clears the cache; the LoggedDTC elements themselves are not removed
                    // here.
                    this.LoggedDTCField = null;
                }
                else {
                    if ((this.LoggedDTCField == null)) {
                        // With no cached list, Initialize builds one from the supplied items and
                        // binds it to this element.
                        this.LoggedDTCField = Xml.Schema.Linq.XTypedList<LoggedDTCType>.Initialize(this, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("LoggedDTC", "http://esw.torronix.com/loggedproductinfo/1_4"));
                    }
                    else {
                        // With a list already cached, SetList replaces its contents with the
                        // supplied items.
                        Xml.Schema.Linq.XTypedServices.SetList(this.LoggedDTCField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns the shared static dictionary, the same object for every instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Reports the schema type name, LoggedDTCInfoType in the 1_4 namespace, independent of the
        /// element's own name.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("LoggedDTCInfoType", "http://esw.torronix.com/loggedproductinfo/1_4");
            }
        }
        
        /// <summary>
        /// Always reports the type as locally defined.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Local;
            }
        }
        
        /// <summary>
        /// Returns the same type manager instance that the conversion operator and both lists use.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Delegates the copy to XTypedServices and returns it as the base XTypedElement type.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this must run only once; it is called only
        /// from the static constructor. The simple-typed children map to their CLR types (string,
        /// DateTime, bool) rather than to their restriction types.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("GmfHeader", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(GmfHeaderType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ProductID", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(ProductIDType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("BABUID", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("LoggedProductTime", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("LoggedPatternID", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("LoggedTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(TriggerType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("FullReadout", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("LoggedNode", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(LoggedNodeType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("LoggedDTC", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(LoggedDTCType));
        }
        
        /// <summary>
        /// Returns the sequence built in the static constructor.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
