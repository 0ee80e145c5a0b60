/*
 * Wraps an XML element of the loggedproductinfo 1_4 schema type that holds a LoggedParameterInfo
 * child followed by a LoggedDTCInfo child, plus a schemaVersion attribute pinned to "1.4". A
 * static constructor builds, once per type, a name-to-type dictionary and a sequence content
 * model. The IXMetaData members hand these to the shared type manager from the value 1_0
 * namespace. The child properties read and write straight through the underlying XElement with
 * GetElement and SetElement, so the typed object keeps no separate copy of the data, and the
 * explicit cast turns a raw XElement into this wrapper.
 */
#pragma warning disable 1591

namespace esw.torronix.com.loggedproductinfo.Item1_4 {
    
    
    [System.Diagnostics.DebuggerNonUserCode()]
    public class LoggedProductInfoType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static string schemaVersionFixedValue = "1.4";

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        ///Cast operator from <see cref="System.Xml.Linq.XElement"/> to type LoggedProductInfoType.
        ///Underlying xml element is not rooted.
        ///</summary>
        public static explicit operator LoggedProductInfoType( System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<LoggedProductInfoType>(xe, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Runs once, before the type is first used. The dictionary must be created before
        /// BuildElementDictionary runs, or its Add calls would hit a null field.
        /// </summary>
        static LoggedProductInfoType() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The sequence order is LoggedParameterInfo, then LoggedDTCInfo. A new child element
            // needs an entry both here and in BuildElementDictionary.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("LoggedParameterInfo", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("LoggedDTCInfo", "http://esw.torronix.com/loggedproductinfo/1_4"))});
        }

        /// <summary>
        ///Creates an instance of the class (global::esw.torronix.com.loggedproductinfo.Item1_4.LoggedProductInfoType).
        ///</summary>
        public LoggedProductInfoType() {
        }
        
        /// <summary>
        ///Local element declaration.
        ///Element name: LoggedParameterInfo
        ///</summary>
        public LoggedParameterInfoType LoggedParameterInfo {
            get {
                // Looks up the child by its namespace-qualified name; the XElement found is then
                // passed through the explicit cast of LoggedParameterInfoType.
                System.Xml.Linq.XElement xe = base.GetElement(global::System.Xml.Linq.XName.Get("LoggedParameterInfo", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return ((LoggedParameterInfoType)(xe));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("LoggedParameterInfo", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
            }
        }
        
        /// <summary>
        ///Local element declaration.
        ///Element name: LoggedDTCInfo
        ///</summary>
        public LoggedDTCInfoType LoggedDTCInfo {
            get {
                System.Xml.Linq.XElement xe = base.GetElement(global::System.Xml.Linq.XName.Get("LoggedDTCInfo", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return ((LoggedDTCInfoType)(xe));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("LoggedDTCInfo", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
            }
        }
        
        /// <summary>
        ///Declared attribute wrapper for attribute schemaVersion
        ///</summary>
        public string schemaVersion {
            get {
                // The attribute itself is never read, so this reports 1.4 even when the loaded XML
                // carries another value or none.
                return LoggedProductInfoType.schemaVersionFixedValue;
            }
            set {
                // Any other string, for example "1.3", throws LinqToXsdFixedValueException before
                // the attribute is touched. A null value throws NullReferenceException from the
                // Equals call.
                if ((value.Equals(LoggedProductInfoType.schemaVersionFixedValue) == false)) {
                    throw new global::Xml.Schema.Linq.LinqToXsdFixedValueException(value, LoggedProductInfoType.schemaVersionFixedValue);
                }
                // The attribute has no namespace and is written as an xs:string.
                this.SetAttribute(global::System.Xml.Linq.XName.Get("schemaVersion", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        /// <summary>
        ///The name of defining xml schema type.
        ///Element name: LoggedProductInfoType
        ///</summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("LoggedProductInfoType", "http://esw.torronix.com/loggedproductinfo/1_4");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Fragment marks this as a schema type, unlike the DTCValue wrapper, whose origin
                // is Element.
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }

        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }

        private static void BuildElementDictionary() {
            // Dictionary.Add throws on a duplicate key, so each child name may be registered only
            // once.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LoggedParameterInfo", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(LoggedParameterInfoType));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LoggedDTCInfo", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(LoggedDTCInfoType));
        }

        global::Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the shared sequence model built in the static constructor, so every instance
            // reports the same child order.
            return contentModel;
        }
    }
}
#pragma warning restore 1591
