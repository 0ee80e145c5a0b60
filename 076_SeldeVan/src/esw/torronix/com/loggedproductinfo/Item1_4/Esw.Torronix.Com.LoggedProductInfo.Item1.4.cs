/*
 * Typed wrappers over XML elements in the loggedproductinfo 1_4 namespace, built on the
 * Xml.Schema.Linq runtime. Each class inherits XTypedElement and reads and writes its child
 * elements by qualified name through GetElement, SetElement or SetElementWithValidation.
 * Single-valued properties look up and convert the matching child on every get, while repeating
 * children are exposed as XTypedList views that are created lazily and cached in instance fields.
 * Each class fills a static name-to-CLR-type map and a static content description in its static
 * constructor and hands them to the runtime through explicit IXMetaData members. The content
 * description is a sequence for NodeTEA2PlusType, a choice for NodeType and a finite-state machine
 * for NodeSWType.
 */
using esw.torronix.com.value.Item1_0;
using esw.torronix.com.commontypes.Item1_2;
using SSCPartNumberType = esw.torronix.com.commontypes.Item1_2.SSCPartNumberType;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;

namespace esw.torronix.com.loggedproductinfo.Item1_4 {
    /// <remarks>
    /// Target Namespace: http://esw.torronix.com/loggedproductinfo/1_4
    /// </remarks>
    /// <SchemaSource>
    ///   <SchemaName>NodeTEA2PlusType</SchemaName>
    ///   <SchemaNamespace>http://esw.torronix.com/loggedproductinfo/1_4</SchemaNamespace>
    /// </SchemaSource>
    [DebuggerNonUserCode]
    public class NodeTEA2PlusType : XTypedElement, IXMetaData {
        /// <summary>
        /// Cached list wrappers for the four repeating children. Each stays null until its property
        /// is first read or assigned, and each is bound to this element and to one child name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<SSCPartNumberType> ECUSubHardwareField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<SSCPartNumberType> ComplementarySoftwareField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<SSCPartNumberType> DataField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<SSCPartNumberType> DataPatchField;
        /// <summary>
        /// Shared by every instance; maps each child element name to the CLR type used for it. Its
        /// initializer runs before the static constructor body, so BuildElementDictionary can add
        /// to it there.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        /// <summary>
        /// Ordered sequence of the nine child names, assigned once in the static constructor and
        /// returned by GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Wraps an existing XElement as this type by way of the shared type manager; use it
        /// instead of the constructor when the XML already exists.
        /// </summary>
        public static explicit operator NodeTEA2PlusType(XElement xe) {
            return XTypedServices.ToXTypedElement<NodeTEA2PlusType>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Builds a node from scratch; the empty body sets none of the children that the remarks
        /// mark minOccurs = 1.
        /// </summary>
        public NodeTEA2PlusType() {
        }

        /// <remarks>
        /// minOccurs = 1
        ///
        /// maxOccurs = 1
        ///
        /// Target Namespace: http://esw.torronix.com/loggedproductinfo/1_4
        /// </remarks>
        public NodeNameType NodeName {
            // Looks up the NodeName child by qualified name on each call and converts it through
            // NodeNameType's explicit XElement operator; nothing is cached.
            get {
                XElement item = GetElement(XName.Get("NodeName", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return (NodeNameType)item;
            }
            // Writes the NodeName child with plain SetElement, passing no validation type, unlike
            // the string setters in NodeSWType and NodeType.
            set {
                SetElement(XName.Get("NodeName", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
            }
        }

        /// <remarks>
        /// minOccurs = 1
        ///
        /// maxOccurs = 1
        ///
        /// Target Namespace: http://esw.torronix.com/loggedproductinfo/1_4
        /// </remarks>
        public string NodeTypeDescription {
            // Reads the child's text and parses it with the built-in xs:string datatype, so the
            // value comes back as plain text.
            get {
                XElement item = GetElement(XName.Get("NodeTypeDescription", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return XTypedServices.ParseValue<string>(item, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            // Stores the text under the same xs:string datatype with SetElement, so this setter
            // checks nothing beyond xs:string.
            set {
                SetElement(XName.Get("NodeTypeDescription", "http://esw.torronix.com/loggedproductinfo/1_4"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <remarks>
        /// minOccurs = 1
        ///
        /// maxOccurs = 1
        ///
        /// Target Namespace: http://esw.torronix.com/loggedproductinfo/1_4
        /// </remarks>
        public string ECUSerialNumber {
            // Same xs:string read path as NodeTypeDescription, applied to the ECUSerialNumber
            // child.
            get {
                XElement item = GetElement(XName.Get("ECUSerialNumber", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return XTypedServices.ParseValue<string>(item, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("ECUSerialNumber", "http://esw.torronix.com/loggedproductinfo/1_4"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <remarks>
        /// minOccurs = 1
        ///
        /// maxOccurs = 1
        ///
        /// Target Namespace: http://esw.torronix.com/loggedproductinfo/1_4
        /// </remarks>
        public SSCPartNumberType ECUHardware {
            // Same conversion path as NodeName, here into SSCPartNumberType from commontypes 1_2,
            // which the using alias selects.
            get {
                XElement item = GetElement(XName.Get("ECUHardware", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return (SSCPartNumberType)item;
            }
            set {
                SetElement(XName.Get("ECUHardware", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
            }
        }

        /// <remarks>
        /// minOccurs = 0
        ///
        /// maxOccurs = unbounded
        ///
        /// Target Namespace: http://esw.torronix.com/loggedproductinfo/1_4
        /// </remarks>
        public IList<SSCPartNumberType> ECUSubHardware {
            // The first read creates an XTypedList bound to this element and the ECUSubHardware
            // name and keeps it in ECUSubHardwareField. Later reads return that same list object,
            // so a caller may hold on to it and add to it.
            get {
                if ((ECUSubHardwareField == null)) {
                    ECUSubHardwareField = new XTypedList<SSCPartNumberType>(((XTypedElement)(this)), LinqToXsdTypeManager.Instance, XName.Get("ECUSubHardware", "http://esw.torronix.com/loggedproductinfo/1_4"));
                }
                return ECUSubHardwareField;
            }
            // There are three cases. Null only clears the cached field, so the next get builds a
            // new list for the same name. A first non-null assignment builds the list from value
            // with Initialize. Otherwise SetList puts value's items into the existing list.
            set {
                if ((value == null)) {
                    ECUSubHardwareField = null;
                }
                else {
                    if ((ECUSubHardwareField == null)) {
                        ECUSubHardwareField = XTypedList<SSCPartNumberType>.Initialize(((XTypedElement)(this)), LinqToXsdTypeManager.Instance, value, XName.Get("ECUSubHardware", "http://esw.torronix.com/loggedproductinfo/1_4"));
                    }
                    else {
                        XTypedServices.SetList(ECUSubHardwareField, value);
                    }
                }
            }
        }

        /// <remarks>
        /// minOccurs = 1
        ///
        /// maxOccurs = 1
        ///
        /// Target Namespace: http://esw.torronix.com/loggedproductinfo/1_4
        /// </remarks>
        public SSCPartNumberType MainSoftware {
            // In the content sequence, MainSoftware follows any ECUSubHardware entries and
            // precedes ComplementarySoftware.
            get {
                XElement item = GetElement(XName.Get("MainSoftware", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return (SSCPartNumberType)item;
            }
            set {
                SetElement(XName.Get("MainSoftware", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
            }
        }

        /// <remarks>
        /// minOccurs = 0
        ///
        /// maxOccurs = unbounded
        ///
        /// Target Namespace: http://esw.torronix.com/loggedproductinfo/1_4
        /// </remarks>
        public IList<SSCPartNumberType> ComplementarySoftware {
            // Same lazy list creation and three-way setter as ECUSubHardware, for the
            // ComplementarySoftware children.
            get {
                if ((ComplementarySoftwareField == null)) {
                    ComplementarySoftwareField = new XTypedList<SSCPartNumberType>(((XTypedElement)(this)), LinqToXsdTypeManager.Instance, XName.Get("ComplementarySoftware", "http://esw.torronix.com/loggedproductinfo/1_4"));
                }
                return ComplementarySoftwareField;
            }
            set {
                if ((value == null)) {
                    ComplementarySoftwareField = null;
                }
                else {
                    if ((ComplementarySoftwareField == null)) {
                        ComplementarySoftwareField = XTypedList<SSCPartNumberType>.Initialize(((XTypedElement)(this)), LinqToXsdTypeManager.Instance, value, XName.Get("ComplementarySoftware", "http://esw.torronix.com/loggedproductinfo/1_4"));
                    }
                    else {
                        XTypedServices.SetList(ComplementarySoftwareField, value);
                    }
                }
            }
        }

        /// <remarks>
        /// minOccurs = 0
        ///
        /// maxOccurs = unbounded
        ///
        /// Target Namespace: http://esw.torronix.com/loggedproductinfo/1_4
        /// </remarks>
        public IList<SSCPartNumberType> Data {
            // Same pattern again, for the Data children.
            get {
                if ((DataField == null)) {
                    DataField = new XTypedList<SSCPartNumberType>(((XTypedElement)(this)), LinqToXsdTypeManager.Instance, XName.Get("Data", "http://esw.torronix.com/loggedproductinfo/1_4"));
                }
                return DataField;
            }
            set {
                if ((value == null)) {
                    DataField = null;
                }
                else {
                    if ((DataField == null)) {
                        DataField = XTypedList<SSCPartNumberType>.Initialize(((XTypedElement)(this)), LinqToXsdTypeManager.Instance, value, XName.Get("Data", "http://esw.torronix.com/loggedproductinfo/1_4"));
                    }
                    else {
                        XTypedServices.SetList(DataField, value);
                    }
                }
            }
        }

        /// <remarks>
        /// minOccurs = 0
        ///
        /// maxOccurs = unbounded
        ///
        /// Target Namespace: http://esw.torronix.com/loggedproductinfo/1_4
        /// </remarks>
        public IList<SSCPartNumberType> DataPatch {
            // Same pattern again, for the DataPatch children, the last entry in the sequence.
            get {
                if ((DataPatchField == null)) {
                    DataPatchField = new XTypedList<SSCPartNumberType>(((XTypedElement)(this)), LinqToXsdTypeManager.Instance, XName.Get("DataPatch", "http://esw.torronix.com/loggedproductinfo/1_4"));
                }
                return DataPatchField;
            }
            set {
                if ((value == null)) {
                    DataPatchField = null;
                }
                else {
                    if ((DataPatchField == null)) {
                        DataPatchField = XTypedList<SSCPartNumberType>.Initialize(((XTypedElement)(this)), LinqToXsdTypeManager.Instance, value, XName.Get("DataPatch", "http://esw.torronix.com/loggedproductinfo/1_4"));
                    }
                    else {
                        XTypedServices.SetList(DataPatchField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Explicit IXMetaData members stay off the public surface of the class. They let the
        /// runtime fetch the static type map, schema name, origin and manager for this type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// Qualified XSD type name for this class, in the same namespace as every child name it
        /// declares.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("NodeTEA2PlusType", "http://esw.torronix.com/loggedproductinfo/1_4");
            }
        }

        /// <summary>
        /// Reports SchemaOrigin.Type: the class maps a named XSD type, as its SchemaSource remarks
        /// state.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Type;
            }
        }

        /// <summary>
        /// The same singleton manager used by the explicit cast and by every list wrapper in this
        /// class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Copying is left to XTypedServices.CloneXTypedElement. The return type is the base
        /// XTypedElement, so callers cast the result back to NodeTEA2PlusType.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Registers each of the nine child names once. Dictionary.Add throws on a repeated key, so
        /// a duplicate entry here would make the static constructor fail and leave the type
        /// unusable through a TypeInitializationException.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("NodeName", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(NodeNameType));
            localElementDictionary.Add(XName.Get("NodeTypeDescription", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(System.String));
            localElementDictionary.Add(XName.Get("ECUSerialNumber", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(System.String));
            localElementDictionary.Add(XName.Get("ECUHardware", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(SSCPartNumberType));
            localElementDictionary.Add(XName.Get("ECUSubHardware", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(SSCPartNumberType));
            localElementDictionary.Add(XName.Get("MainSoftware", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(SSCPartNumberType));
            localElementDictionary.Add(XName.Get("ComplementarySoftware", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(SSCPartNumberType));
            localElementDictionary.Add(XName.Get("Data", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(SSCPartNumberType));
            localElementDictionary.Add(XName.Get("DataPatch", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(SSCPartNumberType));
        }

        /// <summary>
        /// Runs once, before the type is first used. It fills the type map first, then fixes the
        /// child order as NodeName, NodeTypeDescription, ECUSerialNumber, ECUHardware,
        /// ECUSubHardware, MainSoftware, ComplementarySoftware, Data, DataPatch, which
        /// GetContentModel hands to the runtime.
        /// </summary>
        static NodeTEA2PlusType() {
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("NodeName", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new NamedContentModelEntity(XName.Get("NodeTypeDescription", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new NamedContentModelEntity(XName.Get("ECUSerialNumber", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new NamedContentModelEntity(XName.Get("ECUHardware", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new NamedContentModelEntity(XName.Get("ECUSubHardware", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new NamedContentModelEntity(XName.Get("MainSoftware", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new NamedContentModelEntity(XName.Get("ComplementarySoftware", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new NamedContentModelEntity(XName.Get("Data", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new NamedContentModelEntity(XName.Get("DataPatch", "http://esw.torronix.com/loggedproductinfo/1_4"))});
        }

        /// <summary>
        /// Returns the one sequence object shared by all instances.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}

namespace esw.torronix.com.loggedproductinfo.Item1_4 {
    /// <remarks>
    /// Target Namespace: http://esw.torronix.com/loggedproductinfo/1_4
    /// </remarks>
    /// <SchemaSource>
    ///   <SchemaName>NodeSWType</SchemaName>
    ///   <SchemaNamespace>http://esw.torronix.com/loggedproductinfo/1_4</SchemaNamespace>
    /// </SchemaSource>
    [DebuggerNonUserCode]
    public class NodeSWType : XTypedElement, IXMetaData {
        /// <summary>
        /// Type map for the two named children only; elements matched by the wildcard get no entry.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        /// <summary>
        /// Automaton built by InitFSM. This class describes its content with it, where the other
        /// two classes use a content model.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static FSM validationStates;

        /// <summary>
        /// Wraps an existing XElement as NodeSWType through the shared type manager.
        /// </summary>
        public static explicit operator NodeSWType(XElement xe) {
            return XTypedServices.ToXTypedElement<NodeSWType>(xe, LinqToXsdTypeManager.Instance);
        }

        public NodeSWType() {
        }

        /// <remarks>
        /// minOccurs = 1
        ///
        /// maxOccurs = 1
        ///
        /// Target Namespace: http://esw.torronix.com/loggedproductinfo/1_4
        /// </remarks>
        public string NodeSWType1 {
            // The property carries the suffix 1 because C# forbids a member named like its
            // enclosing class; the XML child it reads is still named NodeSWType.
            get {
                XElement item = GetElement(XName.Get("NodeSWType", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return XTypedServices.ParseValue<string>(item, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            // Checks value against NodeSoftwareTypeType.TypeDefinition while writing. The string
            // "NodeSWType1" passed along is the property name, not the element name.
            set {
                SetElementWithValidation(XName.Get("NodeSWType", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "NodeSWType1", NodeSoftwareTypeType.TypeDefinition);
            }
        }

        /// <remarks>
        /// minOccurs = 1
        ///
        /// maxOccurs = 1
        ///
        /// Target Namespace: http://esw.torronix.com/loggedproductinfo/1_4
        /// </remarks>
        public string NodeSWNo {
            get {
                XElement item = GetElement(XName.Get("NodeSWNo", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return XTypedServices.ParseValue<string>(item, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            // Checked against NodeSoftwareNumberType.TypeDefinition in the same way that
            // NodeSWType1 is checked.
            set {
                SetElementWithValidation(XName.Get("NodeSWNo", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "NodeSWNo", NodeSoftwareNumberType.TypeDefinition);
            }
        }

        /// <remarks>
        /// minOccurs = 0
        ///
        /// maxOccurs = unbounded
        ///
        /// Target Namespace: ##any
        /// </remarks>
        public IEnumerable<XElement> Any {
            // Read-only view of the children matched by the default wildcard, which the automaton
            // allows after NodeSWNo in any number. With no setter here, such children are added on
            // the XML itself.
            get {
                return GetWildCards(WildCard.DefaultWildCard);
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
                return XName.Get("NodeSWType", "http://esw.torronix.com/loggedproductinfo/1_4");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Type;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Only the two named children get entries; a duplicate key would make Add throw inside the
        /// static constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("NodeSWType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(System.String));
            localElementDictionary.Add(XName.Get("NodeSWNo", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(System.String));
        }

        /// <summary>
        /// Both static tables are filled here, before any instance can reach them through
        /// IXMetaData.
        /// </summary>
        static NodeSWType() {
            BuildElementDictionary();
            InitFSM();
        }

        /// <summary>
        /// State 1 is the start. NodeSWType moves 1 to 2, NodeSWNo moves 2 to 4, and at 4 any
        /// element loops back to 4; 4 is the only accepting state. Trace: NodeSWType, NodeSWNo, X,
        /// Y runs 1, 2, 4, 4, 4 and is accepted. NodeSWType alone stops at 2 and is not accepted,
        /// and NodeSWNo first has no transition from 1.
        /// </summary>
        private static void InitFSM() {
            Dictionary<int, Transitions> transitions = new Dictionary<int, Transitions>();
            transitions.Add(1, new Transitions(new SingleTransition[] {
                            new SingleTransition(XName.Get("NodeSWType", "http://esw.torronix.com/loggedproductinfo/1_4"), 2)}));
            transitions.Add(2, new Transitions(new SingleTransition[] {
                            new SingleTransition(XName.Get("NodeSWNo", "http://esw.torronix.com/loggedproductinfo/1_4"), 4)}));
            // The wildcard is built from "##any" with this schema's namespace as its target
            // namespace. It accepts any element while staying in state 4.
            transitions.Add(4, new Transitions(new SingleTransition[] {
                            new SingleTransition(new WildCard("##any", "http://esw.torronix.com/loggedproductinfo/1_4"), 4)}));
            validationStates = new FSM(1, new Set<int>(4), transitions);
        }

        /// <summary>
        /// Returns the shared automaton; this class supplies validation states rather than a
        /// content model.
        /// </summary>
        FSM IXMetaData.GetValidationStates() {
            return validationStates;
        }
    }
}

namespace esw.torronix.com.loggedproductinfo.Item1_4 {
    /// <remarks>
    /// Target Namespace: http://esw.torronix.com/loggedproductinfo/1_4
    /// </remarks>
    /// <SchemaSource>
    ///   <SchemaName>NodeType</SchemaName>
    ///   <SchemaNamespace>http://esw.torronix.com/loggedproductinfo/1_4</SchemaNamespace>
    /// </SchemaSource>
    [DebuggerNonUserCode]
    public class NodeType : XTypedElement, IXMetaData {
        /// <summary>
        /// Maps both alternative children, MID and NodeName, to their CLR types.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        /// <summary>
        /// Choice between MID and NodeName, assigned in the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        public static explicit operator NodeType(XElement xe) {
            return XTypedServices.ToXTypedElement<NodeType>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Empty node; neither alternative is set.
        /// </summary>
        public NodeType() {
        }

        /// <summary>
        /// Starts the node on the MID alternative. The argument goes through the MID setter, so it
        /// is checked against MIDType.TypeDefinition.
        /// </summary>
        public NodeType(System.String MID) {
            this.MID = MID;
        }

        /// <summary>
        /// Starts the node on the NodeName alternative through the plain NodeName setter.
        /// </summary>
        public NodeType(NodeNameType NodeName) {
            this.NodeName = NodeName;
        }

        /// <remarks>
        /// minOccurs = 1
        ///
        /// maxOccurs = 1
        ///
        /// Target Namespace: http://esw.torronix.com/loggedproductinfo/1_4
        /// </remarks>
        public string MID {
            // Parses the MID child as xs:string. The MIDType check happens only on set, not on
            // read.
            get {
                XElement item = GetElement(XName.Get("MID", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return XTypedServices.ParseValue<string>(item, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElementWithValidation(XName.Get("MID", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "MID", MIDType.TypeDefinition);
            }
        }

        /// <remarks>
        /// minOccurs = 1
        ///
        /// maxOccurs = 1
        ///
        /// Target Namespace: http://esw.torronix.com/loggedproductinfo/1_4
        /// </remarks>
        public NodeNameType NodeName {
            // Reads and writes the same way as NodeTEA2PlusType.NodeName, by qualified name with
            // conversion through NodeNameType.
            get {
                XElement item = GetElement(XName.Get("NodeName", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return (NodeNameType)item;
            }
            set {
                SetElement(XName.Get("NodeName", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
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
                return XName.Get("NodeType", "http://esw.torronix.com/loggedproductinfo/1_4");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Type;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Uses the same cloning helper as the other two classes, again returning the base type.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }

        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("MID", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(System.String));
            localElementDictionary.Add(XName.Get("NodeName", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(NodeNameType));
        }

        /// <summary>
        /// ChoiceContentModelEntity means the content is one of the two named children.
        /// NodeTEA2PlusType uses a sequence instead. Each constructor that takes an argument sets
        /// exactly one alternative.
        /// </summary>
        static NodeType() {
            BuildElementDictionary();
            contentModel = new ChoiceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("MID", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new NamedContentModelEntity(XName.Get("NodeName", "http://esw.torronix.com/loggedproductinfo/1_4"))});
        }

        /// <summary>
        /// Returns the choice model shared by all instances.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
