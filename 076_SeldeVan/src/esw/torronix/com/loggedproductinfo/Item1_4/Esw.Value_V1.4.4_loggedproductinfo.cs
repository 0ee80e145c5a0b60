/*
 * Strongly typed LINQ to XSD wrappers over XElement for three schema types and one string
 * enumeration in the loggedproductinfo 1_4 namespace. Each XTypedElement class builds, once in its
 * static constructor, a static map from child element name to CLR type, plus either a sequence
 * content model or a finite state machine that describes the allowed child order. Property getters
 * find the child by qualified name with GetElement and parse its text with an XSD built-in
 * datatype. Setters write it back through SetElement, or through SetElementWithValidation when a
 * restricted string type such as the EndTransitionVehicleModeType enumeration applies. The
 * explicit XElement casts, the Clone overrides and the TypeManager properties all resolve through
 * the LinqToXsdTypeManager instance from the value Item1_0 namespace.
 */
namespace esw.torronix.com.loggedproductinfo.Item1_4 {
    using System;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using Xml.Schema.Linq;
    using xs = Xml.Schema.Linq;

    /// <summary>
    /// Holds seven boolean flags as child elements in a fixed order; the order is checked through a
    /// sequence content model rather than a state machine as in the two trigger types below.
    /// </summary>
    [DebuggerNonUserCode()]
    public class StartTransitionVehicleModeType : XTypedElement, IXMetaData {
        /// <summary>
        /// Maps each child element's qualified name to its CLR type; it is static, so it is shared
        /// by every instance and filled once.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Sequence of the seven child names in schema order, returned by GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Wraps an existing XElement as this type through the shared type manager, so property
        /// reads and writes act on that element's tree.
        /// </summary>
        public static explicit operator StartTransitionVehicleModeType(XElement xe) { 

           return XTypedServices.ToXTypedElement<StartTransitionVehicleModeType>(xe,esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance); 

        } 
 
        /// <summary>
        /// The dictionary must be created before BuildElementDictionary adds to it, or the Add
        /// calls would hit a null field.
        /// </summary>
        static StartTransitionVehicleModeType() { 
            localElementDictionary = new Dictionary<XName, Type>();

            BuildElementDictionary();

            // Entry order is the required child order, Hibernate first and Living last, so
            // reordering these lines changes what counts as valid content.
            contentModel = new SequenceContentModelEntity(
				    new NamedContentModelEntity(XName.Get("Hibernate", "http://esw.torronix.com/loggedproductinfo/1_4")),
				    new NamedContentModelEntity(XName.Get("Parked", "http://esw.torronix.com/loggedproductinfo/1_4")),
				    new NamedContentModelEntity(XName.Get("Accessory", "http://esw.torronix.com/loggedproductinfo/1_4")),
				    new NamedContentModelEntity(XName.Get("PreRunning", "http://esw.torronix.com/loggedproductinfo/1_4")),
				    new NamedContentModelEntity(XName.Get("Cranking", "http://esw.torronix.com/loggedproductinfo/1_4")),
				    new NamedContentModelEntity(XName.Get("Running", "http://esw.torronix.com/loggedproductinfo/1_4")),
				    new NamedContentModelEntity(XName.Get("Living", "http://esw.torronix.com/loggedproductinfo/1_4")));
        }
        
        /// <summary>
        /// Creates an empty instance with no child elements yet.
        /// </summary>
        public StartTransitionVehicleModeType() { 
        } 
        
        
        /// <summary>
        /// Reads the Hibernate child and parses it as xs:boolean, whose lexical forms are true,
        /// false, 1 and 0, so text "1" reads back as true.
        /// </summary>
        public bool Hibernate {
            get {
                XElement e = GetElement(XName.Get("Hibernate", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return XTypedServices.ParseValue<bool>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            // Stores the flag as xs:boolean text with no facet check, because a plain boolean has
            // no further restriction.
            set {
                SetElement(XName.Get("Hibernate", "http://esw.torronix.com/loggedproductinfo/1_4"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Same pattern as Hibernate for the Parked child.
        /// </summary>
        public bool Parked {
            get {
                XElement e = GetElement(XName.Get("Parked", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return XTypedServices.ParseValue<bool>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set {
                SetElement(XName.Get("Parked", "http://esw.torronix.com/loggedproductinfo/1_4"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Same pattern as Hibernate for the Accessory child.
        /// </summary>
        public bool Accessory {
            get {
                XElement e = GetElement(XName.Get("Accessory", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return XTypedServices.ParseValue<bool>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set {
                SetElement(XName.Get("Accessory", "http://esw.torronix.com/loggedproductinfo/1_4"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Same pattern as Hibernate for the PreRunning child.
        /// </summary>
        public bool PreRunning {
            get {
                XElement e = GetElement(XName.Get("PreRunning", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return XTypedServices.ParseValue<bool>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set {
                SetElement(XName.Get("PreRunning", "http://esw.torronix.com/loggedproductinfo/1_4"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Same pattern as Hibernate for the Cranking child.
        /// </summary>
        public bool Cranking {
            get {
                XElement e = GetElement(XName.Get("Cranking", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return XTypedServices.ParseValue<bool>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set {
                SetElement(XName.Get("Cranking", "http://esw.torronix.com/loggedproductinfo/1_4"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Same pattern as Hibernate for the Running child.
        /// </summary>
        public bool Running {
            get {
                XElement e = GetElement(XName.Get("Running", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return XTypedServices.ParseValue<bool>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set {
                SetElement(XName.Get("Running", "http://esw.torronix.com/loggedproductinfo/1_4"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Same pattern as Hibernate for the Living child, the last element of the sequence.
        /// </summary>
        public bool Living {
            get {
                XElement e = GetElement(XName.Get("Living", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return XTypedServices.ParseValue<bool>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set {
                SetElement(XName.Get("Living", "http://esw.torronix.com/loggedproductinfo/1_4"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        #region IXMetaData Members
        /// <summary>
        /// Returns the static field itself rather than a copy, so any change to it affects every
        /// instance of this type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified schema type name under which this class is registered.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("StartTransitionVehicleModeType", "http://esw.torronix.com/loggedproductinfo/1_4");
            }
        }
        
        /// <summary>
        /// Marks the type as coming from a schema fragment rather than a full document.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// Uses the same manager instance as the explicit cast, so conversions and clones resolve
        /// types consistently.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }
        #endregion

        /// <summary>
        /// Clones through XTypedServices so the copy keeps this concrete type.
        /// </summary>
        public override XTypedElement Clone() { 
            return XTypedServices.CloneXTypedElement<StartTransitionVehicleModeType>(this);
        } 
        
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this must run only once; the static
        /// constructor guarantees that.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Hibernate", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(System.Boolean));
            localElementDictionary.Add(XName.Get("Parked", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(System.Boolean));
            localElementDictionary.Add(XName.Get("Accessory", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(System.Boolean));
            localElementDictionary.Add(XName.Get("PreRunning", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(System.Boolean));
            localElementDictionary.Add(XName.Get("Cranking", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(System.Boolean));
            localElementDictionary.Add(XName.Get("Running", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(System.Boolean));
            localElementDictionary.Add(XName.Get("Living", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(System.Boolean));
        }
        
        #region IXMetaData Members
        /// <summary>
        /// Hands the sequence model built in the static constructor to the validation code.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
        #endregion
    }

    /// <summary>
    /// Sealed with a private constructor, so it cannot be instantiated; it exists only to hold the
    /// static validator below.
    /// </summary>
    [DebuggerNonUserCode()]
    public sealed class EndTransitionVehicleModeType {
        private EndTransitionVehicleModeType() {
    }
        #region Type Definition for EndTransitionVehicleModeType
        /// <summary>
        /// Restricts xs:string to four enumerated values with whitespace preserved, so "Cranking"
        /// passes while " Cranking" or "Parked" fail; Hibernate, Parked and Living, which are flags
        /// on the start type, are not among the allowed end modes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]              
        
        public static SimpleTypeValidator TypeDefinition =  new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String),       
 		   new RestrictionFacets(RestrictionFlags.Enumeration, new object[] { "Accessory", "PreRunning", "Cranking", "Running"}, 0, 0, null, null, 0, null, null, 0, null, 0, XmlSchemaWhiteSpace.Preserve));

        #endregion
    }

    /// <summary>
    /// Holds a vehicle mode type, a start mode set, an end mode and any number of trailing
    /// extension elements, with their order enforced by the state machine built in InitFSM.
    /// </summary>
    [DebuggerNonUserCode()]
    public class VehicleModeTriggerType : XTypedElement, IXMetaData {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// State machine describing the allowed child element order, built once by InitFSM.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static FSM validationStates;

        public static explicit operator VehicleModeTriggerType(XElement xe) { 

           return XTypedServices.ToXTypedElement<VehicleModeTriggerType>(xe,esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance); 

        } 
 
        /// <summary>
        /// Same order as the other static constructor: allocate the dictionary, fill it, then build
        /// the state machine.
        /// </summary>
        static VehicleModeTriggerType() { 
            localElementDictionary = new Dictionary<XName, Type>();

            BuildElementDictionary();

            InitFSM();
        }
        
        public VehicleModeTriggerType() { 
        } 
        
        
        /// <summary>
        /// The getter parses plain string text, while only the setter checks the value against
        /// VehicleModeTriggerTypeType.TypeDefinition.
        /// </summary>
        public string VehicleModeType {
            get {
                XElement e = GetElement(XName.Get("VehicleModeType", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return XTypedServices.ParseValue<string>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElementWithValidation(XName.Get("VehicleModeType", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "VehicleModeType", VehicleModeTriggerTypeType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Converts the child element through the explicit cast operator of
        /// StartTransitionVehicleModeType, so the result wraps the live child element.
        /// </summary>
        public esw.torronix.com.loggedproductinfo.Item1_4.StartTransitionVehicleModeType StartTransitionVehicleMode {
            get { 
                XElement e = GetElement(XName.Get("StartTransitionVehicleMode", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return (esw.torronix.com.loggedproductinfo.Item1_4.StartTransitionVehicleModeType)e; 
            }
            set {
                SetElement(XName.Get("StartTransitionVehicleMode", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
            }
        }
        
        /// <summary>
        /// The setter validates against the four-value enumeration defined above, but the getter
        /// applies no facet, so text loaded from a document is returned without that check.
        /// </summary>
        public string EndTransitionVehicleMode {
            get {
                XElement e = GetElement(XName.Get("EndTransitionVehicleMode", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return XTypedServices.ParseValue<string>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElementWithValidation(XName.Get("EndTransitionVehicleMode", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "EndTransitionVehicleMode", EndTransitionVehicleModeType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Returns the child elements matched by the default wildcard, which are the trailing
        /// extension elements allowed by the looping state 6.
        /// </summary>
        public IEnumerable<XElement> Any { 
            get { return GetWildCards(xs.WildCard.DefaultWildCard); }
        }
        
        #region IXMetaData Members
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("VehicleModeTriggerType", "http://esw.torronix.com/loggedproductinfo/1_4");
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
                return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }
        #endregion

        public override XTypedElement Clone() { 
            return XTypedServices.CloneXTypedElement<VehicleModeTriggerType>(this);
        } 
        
        /// <summary>
        /// Wildcard extension elements get no entry here; only the three named children are typed.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("VehicleModeType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(System.String));
            localElementDictionary.Add(XName.Get("StartTransitionVehicleMode", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.StartTransitionVehicleModeType));
            localElementDictionary.Add(XName.Get("EndTransitionVehicleMode", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(System.String));
        }
        
        #region IXMetaData Members
        /// <summary>
        /// Returns the machine that InitFSM built for validation.
        /// </summary>
        FSM IXMetaData.GetValidationStates() {
            return validationStates;
        }
        /// <summary>
        /// Builds states 1 to 2 to 4 to 6, one named element per step; the numbers are only keys.
        /// Tracing VehicleModeType, StartTransitionVehicleMode, EndTransitionVehicleMode and two
        /// extra elements ends in state 6 and is accepted, while stopping after
        /// StartTransitionVehicleMode leaves state 4, which is not final.
        /// </summary>
        private static void InitFSM() {
            Dictionary<int, Transitions> transitions = new Dictionary<int, Transitions>();

            transitions.Add(1,
                new Transitions(
			        new SingleTransition(XName.Get("VehicleModeType", "http://esw.torronix.com/loggedproductinfo/1_4"), 2)));
            transitions.Add(2,
                new Transitions(
			        new SingleTransition(XName.Get("StartTransitionVehicleMode", "http://esw.torronix.com/loggedproductinfo/1_4"), 4)));
            transitions.Add(4,
                new Transitions(
			        new SingleTransition(XName.Get("EndTransitionVehicleMode", "http://esw.torronix.com/loggedproductinfo/1_4"), 6)));
            // State 6 loops to itself on any element, so zero or more extension elements may
            // follow the end mode.
            transitions.Add(6,
                new Transitions(
			        new SingleTransition(new WildCard("##any", "http://esw.torronix.com/loggedproductinfo/1_4"), 6)));
            
            // Start state is 1 and the only accepting state is 6, so all three named children are
            // required.
            validationStates = new FSM(1, new Set<int>(6), transitions);
        }
        #endregion
    }

    /// <summary>
    /// Holds a distance type string, a distance value and any number of trailing extension
    /// elements, with their order enforced by its own state machine.
    /// </summary>
    [DebuggerNonUserCode()]
    public class DistanceTriggerType : XTypedElement, IXMetaData {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// State machine describing the allowed child element order, built once by InitFSM.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static FSM validationStates;

        /// <summary>
        /// Wraps an existing XElement as this type through the shared type manager.
        /// </summary>
        public static explicit operator DistanceTriggerType(XElement xe) { 

           return XTypedServices.ToXTypedElement<DistanceTriggerType>(xe,esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance); 

        } 
 
        /// <summary>
        /// Same order as the other static constructors: allocate the dictionary, fill it, then
        /// build the state machine.
        /// </summary>
        static DistanceTriggerType() { 
            localElementDictionary = new Dictionary<XName, Type>();

            BuildElementDictionary();

            InitFSM();
        }
        
        public DistanceTriggerType() { 
        } 
        
        
        /// <summary>
        /// Only the setter validates, against DistanceTriggerTypeType.TypeDefinition; the getter
        /// returns the raw string.
        /// </summary>
        public string DistanceType {
            get {
                XElement e = GetElement(XName.Get("DistanceType", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return XTypedServices.ParseValue<string>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElementWithValidation(XName.Get("DistanceType", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "DistanceType", DistanceTriggerTypeType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Uses decimal because xs:integer is unbounded and can exceed long; the text is parsed
        /// with the integer datatype, so "1500" reads as 1500.
        /// </summary>
        public decimal Distance {
            get {
                XElement e = GetElement(XName.Get("Distance", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return XTypedServices.ParseValue<decimal>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
            }
            set {
                SetElement(XName.Get("Distance", "http://esw.torronix.com/loggedproductinfo/1_4"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
            }
        }
        
        /// <summary>
        /// Returns the elements matched by the default wildcard, which are the extensions allowed
        /// by the looping state 4.
        /// </summary>
        public IEnumerable<XElement> Any { 
            get { return GetWildCards(xs.WildCard.DefaultWildCard); }
        }
        
        #region IXMetaData Members
        /// <summary>
        /// Returns the static field itself, shared by every instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified schema type name under which this class is registered.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("DistanceTriggerType", "http://esw.torronix.com/loggedproductinfo/1_4");
            }
        }
        
        /// <summary>
        /// Marks the type as coming from a schema fragment.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// Uses the same manager instance as the explicit cast above.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }
        #endregion

        /// <summary>
        /// Clones through XTypedServices so the copy keeps this concrete type.
        /// </summary>
        public override XTypedElement Clone() { 
            return XTypedServices.CloneXTypedElement<DistanceTriggerType>(this);
        } 
        
        /// <summary>
        /// Called once from the static constructor, because a second Add of the same key would
        /// throw.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("DistanceType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(System.String));
            localElementDictionary.Add(XName.Get("Distance", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(System.Decimal));
        }
        
        #region IXMetaData Members
        /// <summary>
        /// Returns the machine that InitFSM built for validation.
        /// </summary>
        FSM IXMetaData.GetValidationStates() {
            return validationStates;
        }
        /// <summary>
        /// Builds states 1 to 2 to 4: DistanceType then Distance, then state 4 loops on any
        /// element. Tracing DistanceType, Distance and one extra element ends in state 4 and is
        /// accepted, while DistanceType alone stops in state 2 and is rejected.
        /// </summary>
        private static void InitFSM() {
            Dictionary<int, Transitions> transitions = new Dictionary<int, Transitions>();

            transitions.Add(1,
                new Transitions(
			        new SingleTransition(XName.Get("DistanceType", "http://esw.torronix.com/loggedproductinfo/1_4"), 2)));
            transitions.Add(2,
                new Transitions(
			        new SingleTransition(XName.Get("Distance", "http://esw.torronix.com/loggedproductinfo/1_4"), 4)));
            transitions.Add(4,
                new Transitions(
			        new SingleTransition(new WildCard("##any", "http://esw.torronix.com/loggedproductinfo/1_4"), 4)));
            
            // Start state is 1 and the only accepting state is 4, so both named children are
            // required and in that order.
            validationStates = new FSM(1, new Set<int>(4), transitions);
        }
        #endregion
    }

}
