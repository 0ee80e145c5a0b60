namespace esw.torronix.com.loggedproductinfo.Item1_4
{
    #pragma warning disable 1591

    /// <summary>
    /// Typed view of an element holding a logged user's ID and type as two child elements,
    /// LoggedUserID then LoggedUserType.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    public class LoggedUserType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public LoggedUserType()
        {
        }
        
        public string LoggedUserID
        {
            get
            {
                // Looks up the child by its qualified name in the 1_4 namespace, so an element
                // with the same local name in another namespace is not matched.
                System.Xml.Linq.XElement xTypedTempElement = this.GetElement(System.Xml.Linq.XName.Get("LoggedUserID", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(xTypedTempElement, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                // Unlike a plain SetElement, the value is checked against the LoggedUserIDType
                // definition before the child is written.
                this.SetElementWithValidation(System.Xml.Linq.XName.Get("LoggedUserID", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "LoggedUserID", LoggedUserIDType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// The suffix 1 is needed because C# forbids a member named the same as its enclosing type;
        /// the property still reads and writes the child element named LoggedUserType.
        /// </summary>
        public string LoggedUserType1
        {
            get
            {
                System.Xml.Linq.XElement xTypedTempElement = this.GetElement(System.Xml.Linq.XName.Get("LoggedUserType", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(xTypedTempElement, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                // The property name "LoggedUserType1" is passed to the validating setter, while
                // the XML name stays LoggedUserType.
                this.SetElementWithValidation(System.Xml.Linq.XName.Get("LoggedUserType", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "LoggedUserType1", LoggedUserTypeType.TypeDefinition);
            }
        }

        /// <summary>
        /// Explicit interface implementation, so this map is reachable only through an IXMetaData
        /// reference and not as a public member of the class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                // Qualified schema type name for this wrapper; it equals the child name
                // LoggedUserType but identifies the type, not that child.
                return System.Xml.Linq.XName.Get("LoggedUserType", "http://esw.torronix.com/loggedproductinfo/1_4");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                // The same shared type manager instance is used by the explicit cast below, so
                // casting and metadata lookups resolve types through one registry.
                return value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            // Returns a new typed wrapper of the same class through the library's clone helper.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<LoggedUserType>(this);
        }
        
        public static explicit operator LoggedUserType(System.Xml.Linq.XElement xe)
        {
            // Wraps the given XElement as a LoggedUserType via the shared type manager; the
            // resulting object reads and writes that element's children.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<LoggedUserType>(xe, value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Must run only after localElementDictionary is assigned; Dictionary.Add throws
        /// ArgumentException on a duplicate key, so a second call would fail, and it is called from
        /// the static constructor only.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("LoggedUserID", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("LoggedUserType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
        }
        
        static LoggedUserType()
        {
            // The dictionary has to be created before BuildElementDictionary runs, since that
            // method adds to it and would otherwise hit a null reference.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Order here is the required child order: LoggedUserID first, then LoggedUserType.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("LoggedUserID", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("LoggedUserType", "http://esw.torronix.com/loggedproductinfo/1_4"))});
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }

    /// <summary>
    /// Typed view of a logged node: its MID, a description of the MID type, the time it was logged,
    /// its hardware number, and a repeating list of NodeSW software entries.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    public class NodeTEA2Type : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<NodeSWType> NodeSWField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public NodeTEA2Type()
        {
        }
        
        public string MID
        {
            get
            {
                System.Xml.Linq.XElement xTypedTempElement = this.GetElement(System.Xml.Linq.XName.Get("MID", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(xTypedTempElement, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                // Validated against MIDType.TypeDefinition before being written as the MID child.
                this.SetElementWithValidation(System.Xml.Linq.XName.Get("MID", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "MID", MIDType.TypeDefinition);
            }
        }
        
        public string MIDTypeDescription
        {
            get
            {
                System.Xml.Linq.XElement xTypedTempElement = this.GetElement(System.Xml.Linq.XName.Get("MIDTypeDescription", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(xTypedTempElement, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                // Uses plain SetElement with the built-in xs:string datatype, so unlike MID there
                // is no custom type definition to check the value against.
                this.SetElement(System.Xml.Linq.XName.Get("MIDTypeDescription", "http://esw.torronix.com/loggedproductinfo/1_4"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public System.Nullable<System.DateTime> LoggedNodeTime
        {
            get
            {
                System.Xml.Linq.XElement xTypedTempElement = this.GetElement(System.Xml.Linq.XName.Get("LoggedNodeTime", "http://esw.torronix.com/loggedproductinfo/1_4"));
                // A missing LoggedNodeTime child yields an empty Nullable, HasValue false, instead
                // of being parsed; a present child is parsed as xs:dateTime.
                if ((xTypedTempElement == null))
                {
                    return new System.Nullable<System.DateTime>();
                }
                return new System.Nullable<System.DateTime>(Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(xTypedTempElement, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype));
            }
            set
            {
                // The Nullable value is handed to the validating setter together with
                // TimeStampType.TypeDefinition.
                this.SetElementWithValidation(System.Xml.Linq.XName.Get("LoggedNodeTime", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "LoggedNodeTime", TimeStampType.TypeDefinition);
            }
        }
        
        public string NodeHWNo
        {
            get
            {
                System.Xml.Linq.XElement xTypedTempElement = this.GetElement(System.Xml.Linq.XName.Get("NodeHWNo", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(xTypedTempElement, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                // Checked against NodeHardwareNumberType.TypeDefinition before the NodeHWNo child
                // is written.
                this.SetElementWithValidation(System.Xml.Linq.XName.Get("NodeHWNo", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "NodeHWNo", NodeHardwareNumberType.TypeDefinition);
            }
        }
        
        public System.Collections.Generic.IList<NodeSWType> NodeSW
        {
            get
            {
                // Lazy creation: the first get builds an XTypedList bound to this element and the
                // NodeSW name, and later gets return that same cached list.
                if ((this.NodeSWField == null))
                {
                    this.NodeSWField = new Xml.Schema.Linq.XTypedList<NodeSWType>(this, value.Item1_0.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("NodeSW", "http://esw.torronix.com/loggedproductinfo/1_4"));
                }
                return this.NodeSWField;
            }
            set
            {
                // Null only sets the cached field to null and returns, so the next get builds a
                // new list bound to the NodeSW children.
                if ((value == null))
                {
                    this.NodeSWField = null;
                    return;
                }
                if ((this.NodeSWField == null))
                {
                    // With no cached list yet, Initialize builds one bound to this element from
                    // the supplied items and caches it.
                    this.NodeSWField = Xml.Schema.Linq.XTypedList<NodeSWType>.Initialize(this, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("NodeSW", "http://esw.torronix.com/loggedproductinfo/1_4"));
                    return;
                }
                // With a list already cached, SetList replaces its contents with the supplied
                // items instead of creating a new wrapper.
                Xml.Schema.Linq.XTypedServices.SetList<NodeSWType>(this.NodeSWField, value);
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                // Schema type name used for metadata lookups; it differs from the names of the
                // child elements.
                return System.Xml.Linq.XName.Get("NodeTEA2Type", "http://esw.torronix.com/loggedproductinfo/1_4");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                // Shared with the NodeSW list and the explicit cast, so all three resolve types
                // through the same manager.
                return value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            // Returns a new typed wrapper of the same class through the library's clone helper.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<NodeTEA2Type>(this);
        }
        
        public static explicit operator NodeTEA2Type(System.Xml.Linq.XElement xe)
        {
            // Wraps an existing XElement as a NodeTEA2Type; its NodeSW list is created lazily from
            // that element's children on first access.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<NodeTEA2Type>(xe, value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("MID", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("MIDTypeDescription", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
            // Mapped to System.DateTime rather than a Nullable; the Nullable form appears only in
            // the LoggedNodeTime property.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("LoggedNodeTime", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("NodeHWNo", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
            // The repeating child maps to the NodeSWType wrapper class instead of a simple value
            // type.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("NodeSW", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(NodeSWType));
        }
        
        /// <summary>
        /// Runs once before first use of the type; the dictionary is assigned before it is filled,
        /// then the content model is built.
        /// </summary>
        static NodeTEA2Type()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Sequence order here is MID, MIDTypeDescription, LoggedNodeTime, NodeHWNo, then
            // NodeSW.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("MID", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("MIDTypeDescription", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("LoggedNodeTime", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("NodeHWNo", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("NodeSW", "http://esw.torronix.com/loggedproductinfo/1_4"))});
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
    #pragma warning restore 1591
}
