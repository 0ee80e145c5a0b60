/*
 * Typed wrappers over XML for logged product information: product identification, a list of log
 * times, and the interruptions recorded under each log time. Each class extends the LinqToXsd
 * XTypedElement, so its properties read and write child elements of an underlying XElement by
 * qualified name rather than keeping values in fields. Data nests from LogTimesType to LogTimeType
 * to LoggedInterruptionsType to LoggedInterruptionType; each level reaches the next either by
 * casting a child element or through a list wrapper bound to a child name. Every class fills a
 * static name-to-type dictionary once in its static constructor and hands it to the library
 * through IXMetaData. All conversions use the one shared LinqToXsdTypeManager instance from the
 * value Item1_0 namespace.
 */
namespace esw.torronix.com.loggedproductinfo.Item1_4 {
    /// <summary>
    /// Wraps an element with a ChassisID child and a repeated VIN child. Unlike the other four
    /// classes, it keeps no content model field and reports the library's default model. The
    /// attribute makes the debugger treat these members as non-user code and step over them.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ProductIDType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {

        /// <summary>
        /// Cached list wrapper for VIN. The getter creates it lazily and keeps it, so repeated
        /// reads return the same object until null is assigned. DebuggerBrowsable Never hides it
        /// from debugger views.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XSimpleList<string> VINField;

        /// <summary>
        /// Shared by every instance of this class. The static constructor fills it once, and
        /// afterwards it is only read, through the IXMetaData LocalElementsDictionary member.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;

        /// <summary>
        /// Turns an existing XElement into a ProductIDType by calling ToXTypedElement with the
        /// shared type manager. A cast such as (ProductIDType)element is how parsed XML is brought
        /// into this class, and the ChassisID-style getters elsewhere rely on the same kind of
        /// operator.
        /// </summary>
        public static explicit operator ProductIDType(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<ProductIDType>(xe, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The dictionary must be assigned before BuildElementDictionary runs, because that method
        /// calls Add on it. Swapping the two lines would make type initialization fail, with the
        /// NullReferenceException surfacing wrapped in a TypeInitializationException.
        /// </summary>
        static ProductIDType() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
        }

        /// <summary>
        /// Does nothing itself. Values arrive later through the properties or through the explicit
        /// conversion operator.
        /// </summary>
        public ProductIDType() {
        }

        /// <summary>
        /// The getter looks up the ChassisID child by qualified name and converts it with
        /// ChassisIDType's explicit operator. The setter hands the typed value to SetElement under
        /// the same name, with no simple-type validation step.
        /// </summary>
        public ChassisIDType ChassisID {
            get {
                global::System.Xml.Linq.XElement element = this.GetElement(global::System.Xml.Linq.XName.Get("ChassisID", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return ((ChassisIDType)(element));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("ChassisID", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
            }
        }

        /// <summary>
        /// Exposes every VIN child as a string item through a list wrapper bound to this element
        /// and the VIN name, using the built-in xs:string datatype for the items.
        /// </summary>
        public global::System.Collections.Generic.IList<string> VIN {
            get {
                // The first read creates the wrapper, and later reads reuse VINField, so a caller
                // can hold the returned list and keep using it.
                if ((this.VINField == null)) {
                    this.VINField = new global::Xml.Schema.Linq.XSimpleList<string>(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype, global::System.Xml.Linq.XName.Get("VIN", "http://esw.torronix.com/loggedproductinfo/1_4"));
                }
                return this.VINField;
            }
            set {
                // Null only drops the cached wrapper. This setter does not itself remove any child
                // elements, and the next read builds a new wrapper over whatever children are
                // present.
                if ((value == null)) {
                    this.VINField = null;
                }
                else {
                    // With no wrapper yet, Initialize builds one seeded from the given items.
                    // Otherwise SetList loads the items into the existing wrapper, so a list
                    // reference obtained earlier stays the one in use. For example, assigning two
                    // strings on a fresh instance takes the Initialize branch, and assigning again
                    // takes SetList.
                    if ((this.VINField == null)) {
                        this.VINField = global::Xml.Schema.Linq.XSimpleList<string>.Initialize(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype, value, global::System.Xml.Linq.XName.Get("VIN", "http://esw.torronix.com/loggedproductinfo/1_4"));
                    }
                    else {
                        global::Xml.Schema.Linq.XTypedServices.SetList<string>(this.VINField, value);
                    }
                }
            }
        }

        /// <summary>
        /// The explicit IXMetaData members supply the library with metadata. This one returns the
        /// static name-to-type map that BuildElementDictionary fills.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// Reports the schema type name ProductIDType, in the same namespace URI as the child
        /// elements.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("ProductIDType", "http://esw.torronix.com/loggedproductinfo/1_4");
            }
        }

        /// <summary>
        /// Fragment is the origin reported by all five classes here.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }

        /// <summary>
        /// Returns the same shared manager instance that the explicit operator passes to
        /// ToXTypedElement.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Copying is left to XTypedServices.CloneXTypedElement. The result is typed as the base
        /// XTypedElement, so callers cast it back to ProductIDType.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Maps ChassisID to ChassisIDType and VIN to string. Dictionary.Add throws on a repeated
        /// key, so each child name can be registered only once, and a second call of this method
        /// would fail.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ChassisID", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(ChassisIDType));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("VIN", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
        }

        /// <summary>
        /// Returns the library default rather than a sequence, so this type records no child order,
        /// unlike the other four classes.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return global::Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }

    /// <summary>
    /// Container whose only declared child is a repeated LogTime element, exposed as a typed list
    /// of LogTimeType items.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class LogTimesType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {

        /// <summary>
        /// Cached typed list over the LogTime children. It follows the same lazy-creation and
        /// null-reset rules as VINField in ProductIDType.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<LogTimeType> LogTimeField;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;

        /// <summary>
        /// Built once in the static constructor and returned by GetContentModel for every instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Casts an XElement to LogTimesType through the shared type manager, in the same way as
        /// the other classes' operators.
        /// </summary>
        public static explicit operator LogTimesType(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<LogTimesType>(xe, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The dictionary is created before it is filled. The content model, a one-entry sequence
        /// naming LogTime, does not read the dictionary and is built last.
        /// </summary>
        static LogTimesType() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("LogTime", "http://esw.torronix.com/loggedproductinfo/1_4"))});
        }

        public LogTimesType() {
        }

        /// <summary>
        /// The items are LogTimeType objects. The wrapper maps them to LogTime child elements
        /// through the shared type manager, and the getter creates the wrapper on first use.
        /// </summary>
        public global::System.Collections.Generic.IList<LogTimeType> LogTime {
            get {
                if ((this.LogTimeField == null)) {
                    this.LogTimeField = new global::Xml.Schema.Linq.XTypedList<LogTimeType>(this, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("LogTime", "http://esw.torronix.com/loggedproductinfo/1_4"));
                }
                return this.LogTimeField;
            }
            set {
                // Null resets only the cache. A non-null list either seeds a new wrapper through
                // Initialize or, when a wrapper already exists, has its items loaded in through
                // SetList, which keeps the same wrapper object.
                if ((value == null)) {
                    this.LogTimeField = null;
                }
                else {
                    if ((this.LogTimeField == null)) {
                        this.LogTimeField = global::Xml.Schema.Linq.XTypedList<LogTimeType>.Initialize(this, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("LogTime", "http://esw.torronix.com/loggedproductinfo/1_4"));
                    }
                    else {
                        global::Xml.Schema.Linq.XTypedServices.SetList<LogTimeType>(this.LogTimeField, value);
                    }
                }
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// Reports the schema type name LogTimesType in the shared namespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("LogTimesType", "http://esw.torronix.com/loggedproductinfo/1_4");
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }

        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Registers a single entry, LogTime mapped to LogTimeType, which matches the one name in
        /// the content model.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LogTime", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(LogTimeType));
        }

        /// <summary>
        /// Hands the library the one-entry sequence built in the static constructor.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }

    /// <summary>
    /// Describes one log time: a duration, a readout category string, a filter ID string, a nested
    /// interruptions block and a completion flag.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class LogTimeType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;

        public static explicit operator LogTimeType(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<LogTimeType>(xe, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The sequence lists five children in order: LogProdReadTime, ReadoutCategory,
        /// LPDFilterID, LogInterruptions, CompletelyReadout. BuildElementDictionary registers the
        /// same five names, so a child added to one list but not the other leaves the two pieces of
        /// metadata out of step.
        /// </summary>
        static LogTimeType() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("LogProdReadTime", "http://esw.torronix.com/loggedproductinfo/1_4")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ReadoutCategory", "http://esw.torronix.com/loggedproductinfo/1_4")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("LPDFilterID", "http://esw.torronix.com/loggedproductinfo/1_4")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("LogInterruptions", "http://esw.torronix.com/loggedproductinfo/1_4")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("CompletelyReadout", "http://esw.torronix.com/loggedproductinfo/1_4"))});
        }

        public LogTimeType() {
        }

        /// <summary>
        /// A missing child yields an empty nullable without any parsing, so HasValue is false when
        /// the element is absent. A present child is parsed as xs:duration, so text such as PT1H30M
        /// becomes a TimeSpan of one hour thirty minutes.
        /// </summary>
        public global::System.Nullable<global::System.TimeSpan> LogProdReadTime {
            get {
                global::System.Xml.Linq.XElement element = this.GetElement(global::System.Xml.Linq.XName.Get("LogProdReadTime", "http://esw.torronix.com/loggedproductinfo/1_4"));
                if ((element == null)) {
                    return new global::System.Nullable<System.TimeSpan>();
                }
                return new System.Nullable<System.TimeSpan>(global::Xml.Schema.Linq.XTypedServices.ParseValue<System.TimeSpan>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Duration).Datatype));
            }
            // Goes through SetElementWithValidation with TimeSpanType.TypeDefinition. This differs
            // from the complex-typed LogInterruptions property, which uses plain SetElement.
            set {
                this.SetElementWithValidation(global::System.Xml.Linq.XName.Get("LogProdReadTime", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "LogProdReadTime", TimeSpanType.TypeDefinition);
            }
        }

        /// <summary>
        /// Unlike the two nullable properties, this getter does not test for a missing element
        /// before calling ParseValue. It reads the text as xs:string, and the setter validates
        /// against ReadoutCategoryType.TypeDefinition.
        /// </summary>
        public string ReadoutCategory {
            get {
                global::System.Xml.Linq.XElement element = this.GetElement(global::System.Xml.Linq.XName.Get("ReadoutCategory", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElementWithValidation(global::System.Xml.Linq.XName.Get("ReadoutCategory", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "ReadoutCategory", ReadoutCategoryType.TypeDefinition);
            }
        }

        /// <summary>
        /// Follows the same pattern as ReadoutCategory: the getter reads xs:string, and the setter
        /// validates against LPDFilterIDType.TypeDefinition.
        /// </summary>
        public string LPDFilterID {
            get {
                global::System.Xml.Linq.XElement element = this.GetElement(global::System.Xml.Linq.XName.Get("LPDFilterID", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElementWithValidation(global::System.Xml.Linq.XName.Get("LPDFilterID", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "LPDFilterID", LPDFilterIDType.TypeDefinition);
            }
        }

        /// <summary>
        /// Nested complex child. The getter casts the element through LoggedInterruptionsType's
        /// explicit operator, and the setter stores the value with SetElement without a simple-type
        /// check.
        /// </summary>
        public LoggedInterruptionsType LogInterruptions {
            get {
                global::System.Xml.Linq.XElement element = this.GetElement(global::System.Xml.Linq.XName.Get("LogInterruptions", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return ((LoggedInterruptionsType)(element));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("LogInterruptions", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
            }
        }

        /// <summary>
        /// A missing element gives null. Otherwise the text is parsed as xs:boolean, whose lexical
        /// forms are true, false, 1 and 0, so the text 1 reads as true.
        /// </summary>
        public global::System.Nullable<bool> CompletelyReadout {
            get {
                global::System.Xml.Linq.XElement element = this.GetElement(global::System.Xml.Linq.XName.Get("CompletelyReadout", "http://esw.torronix.com/loggedproductinfo/1_4"));
                if ((element == null)) {
                    return new global::System.Nullable<bool>();
                }
                return new System.Nullable<bool>(global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
            }
            // Validates against CompletelyReadoutType.TypeDefinition before storing under the
            // CompletelyReadout name.
            set {
                this.SetElementWithValidation(global::System.Xml.Linq.XName.Get("CompletelyReadout", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "CompletelyReadout", CompletelyReadoutType.TypeDefinition);
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Reports the schema type name LogTimeType in the shared namespace.
                return global::System.Xml.Linq.XName.Get("LogTimeType", "http://esw.torronix.com/loggedproductinfo/1_4");
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Copies through CloneXTypedElement, exactly as the other classes do.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// The CLR types recorded here for LogProdReadTime and CompletelyReadout are TimeSpan and
        /// bool, even though the matching properties return Nullable wrappers around them. Each
        /// name must appear only once, because Add throws on duplicates.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LogProdReadTime", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(global::System.TimeSpan));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ReadoutCategory", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LPDFilterID", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LogInterruptions", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(LoggedInterruptionsType));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("CompletelyReadout", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(bool));
        }

        /// <summary>
        /// Returns the five-entry sequence built in the static constructor.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }

    /// <summary>
    /// Holds the repeated LoggedInterruption children of a LogInterruptions element. It is built
    /// like LogTimesType, with a different item type and child name.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class LoggedInterruptionsType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {

        /// <summary>
        /// Cached typed list over the LoggedInterruption children. It is created lazily by the
        /// getter and cleared only when null is assigned.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<LoggedInterruptionType> LoggedInterruptionField;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;

        public static explicit operator LoggedInterruptionsType(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<LoggedInterruptionsType>(xe, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Creates the dictionary before filling it, then builds a one-entry sequence naming
        /// LoggedInterruption.
        /// </summary>
        static LoggedInterruptionsType() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("LoggedInterruption", "http://esw.torronix.com/loggedproductinfo/1_4"))});
        }

        public LoggedInterruptionsType() {
        }

        /// <summary>
        /// Returns the cached wrapper, creating it on first read with the shared type manager and
        /// the LoggedInterruption name.
        /// </summary>
        public global::System.Collections.Generic.IList<LoggedInterruptionType> LoggedInterruption {
            get {
                if ((this.LoggedInterruptionField == null)) {
                    this.LoggedInterruptionField = new global::Xml.Schema.Linq.XTypedList<LoggedInterruptionType>(this, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("LoggedInterruption", "http://esw.torronix.com/loggedproductinfo/1_4"));
                }
                return this.LoggedInterruptionField;
            }
            set {
                // Null clears the cache only. Otherwise the list is handled like LogTime:
                // Initialize is used when no wrapper exists, and SetList is used when one does.
                if ((value == null)) {
                    this.LoggedInterruptionField = null;
                }
                else {
                    if ((this.LoggedInterruptionField == null)) {
                        this.LoggedInterruptionField = global::Xml.Schema.Linq.XTypedList<LoggedInterruptionType>.Initialize(this, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("LoggedInterruption", "http://esw.torronix.com/loggedproductinfo/1_4"));
                    }
                    else {
                        global::Xml.Schema.Linq.XTypedServices.SetList<LoggedInterruptionType>(this.LoggedInterruptionField, value);
                    }
                }
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("LoggedInterruptionsType", "http://esw.torronix.com/loggedproductinfo/1_4");
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }

        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// The single entry maps LoggedInterruption to LoggedInterruptionType, matching the content
        /// model.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LoggedInterruption", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(LoggedInterruptionType));
        }

        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }

    /// <summary>
    /// One interruption record: a category string followed by start and end timestamps, in that
    /// sequence order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class LoggedInterruptionType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;

        public static explicit operator LoggedInterruptionType(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<LoggedInterruptionType>(xe, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Fills the dictionary first, then records the three-child sequence InterruptionType,
        /// StartTime, EndTime. These are the same three names that BuildElementDictionary
        /// registers.
        /// </summary>
        static LoggedInterruptionType() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("InterruptionType", "http://esw.torronix.com/loggedproductinfo/1_4")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("StartTime", "http://esw.torronix.com/loggedproductinfo/1_4")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("EndTime", "http://esw.torronix.com/loggedproductinfo/1_4"))});
        }

        public LoggedInterruptionType() {
        }

        /// <summary>
        /// Reads the text as xs:string, and the setter validates against
        /// InterruptionTypeType.TypeDefinition.
        /// </summary>
        public string InterruptionType {
            get {
                global::System.Xml.Linq.XElement element = this.GetElement(global::System.Xml.Linq.XName.Get("InterruptionType", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElementWithValidation(global::System.Xml.Linq.XName.Get("InterruptionType", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "InterruptionType", InterruptionTypeType.TypeDefinition);
            }
        }

        /// <summary>
        /// Returns a plain DateTime, not a nullable, parsed as xs:dateTime. The setter validates
        /// against TimeStampType.TypeDefinition.
        /// </summary>
        public global::System.DateTime StartTime {
            get {
                global::System.Xml.Linq.XElement element = this.GetElement(global::System.Xml.Linq.XName.Get("StartTime", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<global::System.DateTime>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
            set {
                this.SetElementWithValidation(global::System.Xml.Linq.XName.Get("StartTime", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "StartTime", TimeStampType.TypeDefinition);
            }
        }

        /// <summary>
        /// Shares TimeStampType.TypeDefinition with StartTime. No code in this class compares the
        /// two values, so their relative order is not checked here.
        /// </summary>
        public global::System.DateTime EndTime {
            get {
                global::System.Xml.Linq.XElement element = this.GetElement(global::System.Xml.Linq.XName.Get("EndTime", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<global::System.DateTime>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
            set {
                this.SetElementWithValidation(global::System.Xml.Linq.XName.Get("EndTime", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "EndTime", TimeStampType.TypeDefinition);
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Reports the schema type name LoggedInterruptionType in the shared namespace.
                return global::System.Xml.Linq.XName.Get("LoggedInterruptionType", "http://esw.torronix.com/loggedproductinfo/1_4");
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Copies through CloneXTypedElement and returns the base type.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Registers InterruptionType as string and StartTime and EndTime as DateTime. Each name
        /// may appear only once, because Add throws on duplicates.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("InterruptionType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("StartTime", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(global::System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("EndTime", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(global::System.DateTime));
        }

        /// <summary>
        /// Returns the three-entry sequence built in the static constructor.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
