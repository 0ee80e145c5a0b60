/*
 * Maps the XML names used by several related schema namespaces (value, tea2parametervalue,
 * parametervalue, dtcvalue, loggedproductinfo and commontypes) to their generated CLR classes, and
 * pairs a parsed XML document with a typed object for its root. A singleton type manager fills
 * three static lookup tables once, on first use: schema type names to classes, global element
 * names to classes, and element classes to type classes. XRootNamespace's Load and Parse methods
 * read an XDocument and pass its root to XTypedServices together with that singleton, so the
 * library can choose a class from those tables. They reject a root for which no class is returned,
 * and Save writes the held document back out. The schema set is shared static state: it is created
 * lazily and can be replaced through the interface setter.
 */
namespace esw.torronix.com.value.Item1_0 {
    using System.Diagnostics;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Xml;
    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using Xml.Schema.Linq;
    using esw.torronix.com.loggedproductinfo.Item1_4;
    using esw.torronix.com.dtcvalue.Item1_2;
    using esw.torronix.com.parametervalue.Item2_1;
    using esw.torronix.com.tea2parametervalue.Item1_0;
    
    
    /// <summary>
    /// The class is marked as non-user code, so a debugger steps over its members rather than into
    /// them.
    /// </summary>
    [DebuggerNonUserCode()]
    public class LinqToXsdTypeManager : ILinqToXsdTypeManager {
        
        /// <summary>
        /// Keyed by qualified XML name, meaning local name plus namespace, so one local name such
        /// as CaptionType can appear under four namespaces without a collision. The value is the
        /// class generated for that schema type.
        /// </summary>
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> typeDictionary;
        
        /// <summary>
        /// Maps the qualified names of global elements to their generated classes. It is handed out
        /// through GlobalElementDictionary, and GetRootType reads one fixed entry from it.
        /// </summary>
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> elementDictionary;
        
        /// <summary>
        /// Keyed by CLR element class rather than by XML name, and exposed as
        /// RootContentTypeMapping. The same value class may appear under more than one key.
        /// </summary>
        private static System.Collections.Generic.Dictionary<System.Type, System.Type> wrapperDictionary;
        
        /// <summary>
        /// Starts out null and is created only on the first read of the interface's Schemas
        /// property, or assigned through its setter.
        /// </summary>
        private static System.Xml.Schema.XmlSchemaSet schemaSet;
        
        /// <summary>
        /// Hidden from the debugger's variable windows; callers reach it through Instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static LinqToXsdTypeManager typeManagerSingleton;
        
        /// <summary>
        /// Runs once, before any static member or instance is first used, and the runtime makes
        /// other threads wait until it finishes, so no caller sees half-filled tables. The
        /// dictionaries must exist before the Build methods run, because those methods only add to
        /// the fields. A duplicate key passed to Add throws here, which surfaces as a
        /// TypeInitializationException and leaves the type unusable for the rest of the process.
        /// </summary>
        static LinqToXsdTypeManager() {
            typeDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            elementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            wrapperDictionary = new System.Collections.Generic.Dictionary<System.Type, System.Type>();
            // The singleton is created before the tables are filled. This order works because the
            // instance holds no fields of its own and only reads the static ones later.
            LinqToXsdTypeManager.typeManagerSingleton = new LinqToXsdTypeManager();
            BuildTypeDictionary();
            BuildElementDictionary();
            BuildWrapperDictionary();
        }
        
        XmlSchemaSet ILinqToXsdTypeManager.Schemas {
            get {
                // Lazy creation: when the field is null, a new empty set is built.
                if ((object.ReferenceEquals(schemaSet, null) == true)) {
                    XmlSchemaSet localSchemaSet = new XmlSchemaSet();
                    // CompareExchange stores the new set only if the field is still null. If two
                    // threads race, one set is kept and the other is discarded.
                    System.Threading.Interlocked.CompareExchange(ref schemaSet, localSchemaSet, null);
                }
                // Returns the field rather than the local, so every racing caller gets the same
                // set, the one that won.
                return schemaSet;
            }
            set {
                // Replaces the shared set for every user of the type manager without any check.
                // Assigning null makes the next read build a fresh empty set.
                schemaSet = value;
            }
        }
        
        /// <summary>
        /// Explicit interface members can be reached only through an ILinqToXsdTypeManager
        /// reference. Each one returns the static dictionary itself, so any change a caller makes
        /// is seen by all later lookups.
        /// </summary>
        Dictionary<XName, System.Type> ILinqToXsdTypeManager.GlobalTypeDictionary {
            get {
                return typeDictionary;
            }
        }
        
        Dictionary<XName, System.Type> ILinqToXsdTypeManager.GlobalElementDictionary {
            get {
                return elementDictionary;
            }
        }
        
        /// <summary>
        /// Exposes the element-class-to-type-class table under the interface's
        /// RootContentTypeMapping name.
        /// </summary>
        Dictionary<System.Type, System.Type> ILinqToXsdTypeManager.RootContentTypeMapping {
            get {
                return wrapperDictionary;
            }
        }
        
        /// <summary>
        /// Gets the singleton instance.
        /// </summary>
        /// <value>The instance.</value>
        public static LinqToXsdTypeManager Instance {
            get {
                // Returns the instance built in the static constructor. That constructor finishes
                // before this getter can run, so all three tables are already filled when a caller
                // receives the instance.
                return typeManagerSingleton;
            }
        }
        
        /// <summary>
        /// Builds the type dictionary.
        /// </summary>
        private static void BuildTypeDictionary() {
            // Registers each schema type by namespace and local name. Most classes are written
            // with their full namespace because several namespaces generate classes with the same
            // short name.
            typeDictionary.Add(XName.Get("LoggedProductInfoType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.LoggedProductInfoType));
            typeDictionary.Add(XName.Get("NodeNameType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.NodeNameType));
            typeDictionary.Add(XName.Get("LoggedParameterInfoType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.LoggedParameterInfoType));
            typeDictionary.Add(XName.Get("LoggedDTCInfoType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.LoggedDTCInfoType));
            typeDictionary.Add(XName.Get("DTCTEA2Type", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.DTCTEA2Type));
            typeDictionary.Add(XName.Get("LoggedDTCType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.LoggedDTCType));
            typeDictionary.Add(XName.Get("DTCTypeType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.DTCTypeType));
            typeDictionary.Add(XName.Get("ProductIDType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.ProductIDType));
            typeDictionary.Add(XName.Get("LogTimesType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.LogTimesType));
            typeDictionary.Add(XName.Get("LogTimeType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.LogTimeType));
            typeDictionary.Add(XName.Get("LoggedInterruptionsType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.LoggedInterruptionsType));
            typeDictionary.Add(XName.Get("LoggedInterruptionType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.LoggedInterruptionType));
            typeDictionary.Add(XName.Get("ChassisIDType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.ChassisIDType));
            typeDictionary.Add(XName.Get("DiagnosticObjectType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.DiagnosticObjectType));
            typeDictionary.Add(XName.Get("GmfHeaderType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.GmfHeaderType));
            typeDictionary.Add(XName.Get("LoggedDiagnosticObjectType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.LoggedDiagnosticObjectType));
            typeDictionary.Add(XName.Get("LoggedNodeType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.LoggedNodeType));
            typeDictionary.Add(XName.Get("TriggerType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.TriggerType));
            typeDictionary.Add(XName.Get("StartTransitionVehicleModeType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.StartTransitionVehicleModeType));
            typeDictionary.Add(XName.Get("VehicleModeTriggerType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.VehicleModeTriggerType));
            typeDictionary.Add(XName.Get("DistanceTriggerType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.DistanceTriggerType));
            typeDictionary.Add(XName.Get("ScheduledTriggerType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.ScheduledTriggerType));
            typeDictionary.Add(XName.Get("PeriodicTriggerType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.PeriodicTriggerType));
            typeDictionary.Add(XName.Get("DailyTriggerType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.DailyTriggerType));
            typeDictionary.Add(XName.Get("WeeklyTriggerType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.WeeklyTriggerType));
            typeDictionary.Add(XName.Get("MonthlyTriggerType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.MonthlyTriggerType));
            typeDictionary.Add(XName.Get("FaultNotificationType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.FaultNotificationType));
            typeDictionary.Add(XName.Get("FaultNotificationTriggerType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.FaultNotificationTriggerType));
            typeDictionary.Add(XName.Get("NodeTEA2Type", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.NodeTEA2Type));
            typeDictionary.Add(XName.Get("LoggedUserType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.LoggedUserType));
            typeDictionary.Add(XName.Get("NodeTEA2PlusType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.NodeTEA2PlusType));
            typeDictionary.Add(XName.Get("NodeSWType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.NodeSWType));
            typeDictionary.Add(XName.Get("NodeType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.NodeType));
            typeDictionary.Add(XName.Get("ParameterTEA2LegacyType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.ParameterTEA2LegacyType));
            // From here on, local names repeat under other namespaces. XName equality compares
            // both the local name and the namespace, so, for example, MetaDataIdentifierType under
            // dtcvalue/1_2 and under value/1_0 are distinct keys and Add does not throw.
            typeDictionary.Add(XName.Get("MetaDataIdentifierType", "http://esw.torronix.com/dtcvalue/1_2"), typeof(esw.torronix.com.dtcvalue.Item1_2.MetaDataIdentifierType));
            typeDictionary.Add(XName.Get("DataIdentifierType", "http://esw.torronix.com/dtcvalue/1_2"), typeof(esw.torronix.com.dtcvalue.Item1_2.DataIdentifierType));
            typeDictionary.Add(XName.Get("CaptionType", "http://esw.torronix.com/dtcvalue/1_2"), typeof(esw.torronix.com.dtcvalue.Item1_2.CaptionType));
            typeDictionary.Add(XName.Get("SSCPartNumberType", "http://esw.torronix.com/dtcvalue/1_2"), typeof(esw.torronix.com.dtcvalue.Item1_2.SSCPartNumberType));
            typeDictionary.Add(XName.Get("DTCValueType", "http://esw.torronix.com/dtcvalue/1_2"), typeof(esw.torronix.com.dtcvalue.Item1_2.DTCValueType));
            typeDictionary.Add(XName.Get("ParameterType", "http://esw.torronix.com/parametervalue/2_1"), typeof(esw.torronix.com.parametervalue.Item2_1.ParameterType));
            // Short names are looked up in this file's own namespace before the namespaces brought
            // in by using directives. Several of those imported namespaces also define
            // CaptionType, ValueType and similar names, so that lookup order is what binds these
            // entries to this namespace's classes.
            typeDictionary.Add(XName.Get("MetaDataIdentifierType", "http://esw.torronix.com/value/1_0"), typeof(MetaDataIdentifierType));
            typeDictionary.Add(XName.Get("DataIdentifierType", "http://esw.torronix.com/value/1_0"), typeof(DataIdentifierType));
            typeDictionary.Add(XName.Get("CaptionType", "http://esw.torronix.com/value/1_0"), typeof(CaptionType));
            typeDictionary.Add(XName.Get("SSCPartNumberType", "http://esw.torronix.com/value/1_0"), typeof(SSCPartNumberType));
            typeDictionary.Add(XName.Get("ArrayValueType", "http://esw.torronix.com/value/1_0"), typeof(ArrayValueType));
            typeDictionary.Add(XName.Get("BitFieldValueType", "http://esw.torronix.com/value/1_0"), typeof(BitFieldValueType));
            typeDictionary.Add(XName.Get("BlobValueType", "http://esw.torronix.com/value/1_0"), typeof(BlobValueType));
            typeDictionary.Add(XName.Get("BooleanValueType", "http://esw.torronix.com/value/1_0"), typeof(BooleanValueType));
            typeDictionary.Add(XName.Get("EnumValueType", "http://esw.torronix.com/value/1_0"), typeof(EnumValueType));
            typeDictionary.Add(XName.Get("ScalarValueType", "http://esw.torronix.com/value/1_0"), typeof(ScalarValueType));
            typeDictionary.Add(XName.Get("ValueType", "http://esw.torronix.com/value/1_0"), typeof(ValueType));
            typeDictionary.Add(XName.Get("StringValueType", "http://esw.torronix.com/value/1_0"), typeof(StringValueType));
            typeDictionary.Add(XName.Get("StructValueType", "http://esw.torronix.com/value/1_0"), typeof(StructValueType));
            typeDictionary.Add(XName.Get("StructureElementValueType", "http://esw.torronix.com/value/1_0"), typeof(StructureElementValueType));
            // The tea2parametervalue namespace is imported, but its classes are still written out
            // in full, because this file's namespace has classes with the same short names and
            // those would be chosen first.
            typeDictionary.Add(XName.Get("MetaDataIdentifierType", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.MetaDataIdentifierType));
            typeDictionary.Add(XName.Get("DataIdentifierType", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.DataIdentifierType));
            typeDictionary.Add(XName.Get("CaptionType", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.CaptionType));
            typeDictionary.Add(XName.Get("SSCPartNumberType", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.SSCPartNumberType));
            typeDictionary.Add(XName.Get("ParameterType", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.ParameterType));
            typeDictionary.Add(XName.Get("ArrayValueType", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.ArrayValueType));
            typeDictionary.Add(XName.Get("BitFieldValueType", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.BitFieldValueType));
            typeDictionary.Add(XName.Get("BlobValueType", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.BlobValueType));
            typeDictionary.Add(XName.Get("BooleanValueType", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.BooleanValueType));
            typeDictionary.Add(XName.Get("EnumValueType", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.EnumValueType));
            typeDictionary.Add(XName.Get("EnumValueIdentifierType", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.EnumValueIdentifierType));
            typeDictionary.Add(XName.Get("ScalarValueType", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.ScalarValueType));
            typeDictionary.Add(XName.Get("ScalarValueValueType", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.ScalarValueValueType));
            typeDictionary.Add(XName.Get("ValueType", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.ValueType));
            typeDictionary.Add(XName.Get("StringValueType", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.StringValueType));
            typeDictionary.Add(XName.Get("MatrixValueType", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.MatrixValueType));
            typeDictionary.Add(XName.Get("MatrixLeafValueType", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.MatrixLeafValueType));
            typeDictionary.Add(XName.Get("AxisValueType", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.AxisValueType));
            // The commontypes namespace has no using directive, so it can be reached only through
            // fully qualified names.
            typeDictionary.Add(XName.Get("MetaDataIdentifierType", "http://esw.torronix.com/commontypes/1_2"), typeof(esw.torronix.com.commontypes.Item1_2.MetaDataIdentifierType));
            typeDictionary.Add(XName.Get("DataIdentifierType", "http://esw.torronix.com/commontypes/1_2"), typeof(esw.torronix.com.commontypes.Item1_2.DataIdentifierType));
            typeDictionary.Add(XName.Get("CaptionType", "http://esw.torronix.com/commontypes/1_2"), typeof(esw.torronix.com.commontypes.Item1_2.CaptionType));
            typeDictionary.Add(XName.Get("SSCPartNumberType", "http://esw.torronix.com/commontypes/1_2"), typeof(esw.torronix.com.commontypes.Item1_2.SSCPartNumberType));

        }
        
        /// <summary>
        /// Builds the element dictionary.
        /// </summary>
        private static void BuildElementDictionary() {
            // This is the entry that GetRootType reads. If it is removed or its name changes, that
            // method throws KeyNotFoundException from the indexer.
            elementDictionary.Add(XName.Get("Value", "http://esw.torronix.com/value/1_0"), typeof(Value));
            elementDictionary.Add(XName.Get("Matrix", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.Matrix));
            elementDictionary.Add(XName.Get("Value", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.Value));
            // Several element names are registered besides Value, so a loaded document may have
            // any of these as its root and still get a typed object.
            elementDictionary.Add(XName.Get("LoggedProductInfo", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(esw.torronix.com.loggedproductinfo.Item1_4.LoggedProductInfo));
            elementDictionary.Add(XName.Get("DTCValue", "http://esw.torronix.com/dtcvalue/1_2"), typeof(esw.torronix.com.dtcvalue.Item1_2.DTCValue));
            elementDictionary.Add(XName.Get("Parameter", "http://esw.torronix.com/parametervalue/2_1"), typeof(esw.torronix.com.parametervalue.Item2_1.Parameter));
            elementDictionary.Add(XName.Get("Scalar", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.Scalar));
            // Full qualification keeps Array and String from being confused with System.Array and
            // System.String, which the using System directive also brings into scope.
            elementDictionary.Add(XName.Get("Array", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.Array));
            elementDictionary.Add(XName.Get("String", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.String));
            elementDictionary.Add(XName.Get("Enum", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.Enum));
            elementDictionary.Add(XName.Get("EnumValue", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.EnumValue));
            elementDictionary.Add(XName.Get("Axis", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.Axis));
            elementDictionary.Add(XName.Get("Parameter", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.Parameter));

        }
        
        /// <summary>
        /// Builds the wrapper dictionary.
        /// </summary>
        private static void BuildWrapperDictionary() {
            // Maps each element class to the type class recorded for it. The key is the CLR Type,
            // so these entries follow the classes and not their XML names.
            wrapperDictionary.Add(typeof(esw.torronix.com.loggedproductinfo.Item1_4.LoggedProductInfo), typeof(esw.torronix.com.loggedproductinfo.Item1_4.LoggedProductInfoType));
            wrapperDictionary.Add(typeof(esw.torronix.com.dtcvalue.Item1_2.DTCValue), typeof(esw.torronix.com.dtcvalue.Item1_2.DTCValueType));
            wrapperDictionary.Add(typeof(esw.torronix.com.parametervalue.Item2_1.Parameter), typeof(esw.torronix.com.parametervalue.Item2_1.ParameterType));
            wrapperDictionary.Add(typeof(esw.torronix.com.tea2parametervalue.Item1_0.Scalar), typeof(esw.torronix.com.tea2parametervalue.Item1_0.ScalarValueType));
            wrapperDictionary.Add(typeof(esw.torronix.com.tea2parametervalue.Item1_0.Array), typeof(esw.torronix.com.tea2parametervalue.Item1_0.ArrayValueType));
            wrapperDictionary.Add(typeof(esw.torronix.com.tea2parametervalue.Item1_0.String), typeof(esw.torronix.com.tea2parametervalue.Item1_0.StringValueType));
            // Enum and EnumValue both map to EnumValueType. A Dictionary allows this because only
            // the keys must be unique.
            wrapperDictionary.Add(typeof(esw.torronix.com.tea2parametervalue.Item1_0.Enum), typeof(esw.torronix.com.tea2parametervalue.Item1_0.EnumValueType));
            wrapperDictionary.Add(typeof(esw.torronix.com.tea2parametervalue.Item1_0.EnumValue), typeof(esw.torronix.com.tea2parametervalue.Item1_0.EnumValueType));
            wrapperDictionary.Add(typeof(esw.torronix.com.tea2parametervalue.Item1_0.Axis), typeof(esw.torronix.com.tea2parametervalue.Item1_0.AxisValueType));
            wrapperDictionary.Add(typeof(esw.torronix.com.tea2parametervalue.Item1_0.Parameter), typeof(esw.torronix.com.tea2parametervalue.Item1_0.ParameterType));
        }
        
        /// <summary>
        /// Adds the schemas.
        /// </summary>
        /// <param name="schemas">The schemas.</param>
        protected internal static void AddSchemas(System.Xml.Schema.XmlSchemaSet schemas) {
            // Merges the shared set into the caller's set. It reads the static field directly
            // rather than through the lazy Schemas getter, so it passes along whatever set that
            // getter has created or the setter has assigned.
            schemas.Add(schemaSet);
        }
        
        /// <summary>
        /// Gets the type of the root swapper.
        /// </summary>
        /// <returns>Type of the root swapper.</returns>
        public static System.Type GetRootType() {
            // Looks up the Value element of the value/1_0 namespace, so the result is the class
            // that BuildElementDictionary registered for it.
            return elementDictionary[XName.Get("Value", "http://esw.torronix.com/value/1_0")];
        }
    }
}
namespace esw.torronix.com.value.Item1_0 {
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Xml;
    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Diagnostics;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    /// Holds an XDocument together with the typed object for its root element. Every public way to
    /// obtain one sets both fields: the public constructor starts from an existing Value, and the
    /// Load and Parse factories start from XML input.
    /// </summary>
    [DebuggerNonUserCode()]
    public class XRootNamespace {
        
        /// <summary>
        /// The document that the Save overloads write. No member of this class reassigns it after
        /// construction or loading.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        
        /// <summary>
        /// Typed as the general XTypedElement because loading can produce any class registered in
        /// the element table, not only Value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedElement rootObject;
        
        /// <summary>
        /// Uses an as-cast, so it yields null instead of throwing when the root object is another
        /// registered class, such as LoggedProductInfo.
        /// </summary>
        public Value Value {
            get {
                return (this.rootObject as Value);
            }
        }
        
        /// <summary>
        /// Used only by the Load and Parse factories, which fill both fields before returning the
        /// object.
        /// </summary>
        private XRootNamespace() {
        }
        
        /// <summary>
        /// Builds a new document whose single root is the untyped element behind the given Value,
        /// and keeps the typed object so that the Value property returns it. A null argument throws
        /// when Untyped is read.
        /// </summary>
        public XRootNamespace(Value root) {
            this.doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        /// <summary>
        /// Gets the XDocument.
        /// </summary>
        /// <value>The document.</value>
        public System.Xml.Linq.XDocument XDocument {
            get {
                return this.doc;
            }
        }
        
        /// <summary>
        /// Every Load and Parse overload follows the same steps. It reads the XML with the matching
        /// XDocument method, then asks XTypedServices to turn the root into a generated class using
        /// the singleton's tables. It throws LinqToXsdException when the result is null, and
        /// returns the object only after both fields are set.
        /// </summary>
        public static XRootNamespace Load(string xmlFile) {
            XRootNamespace result = new XRootNamespace();
            result.doc = XDocument.Load(xmlFile);
            // Reading Instance runs the type manager's static constructor on first use, so the
            // tables are filled before XTypedServices looks anything up.
            XTypedElement temp = XTypedServices.ToXTypedElement(result.doc.Root, LinqToXsdTypeManager.Instance);
            // When no typed root comes back, the partly built result is discarded and the caller
            // gets an exception instead of an object whose Value would be unusable.
            if ((temp == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = temp;
            return result;
        }
        
        /// <summary>
        /// Same steps as the file-name overload, with LoadOptions passed through to XDocument.Load,
        /// for example to keep whitespace or record line information.
        /// </summary>
        public static XRootNamespace Load(string xmlFile, LoadOptions options) {
            XRootNamespace result = new XRootNamespace();
            result.doc = XDocument.Load(xmlFile, options);
            XTypedElement temp = XTypedServices.ToXTypedElement(result.doc.Root, LinqToXsdTypeManager.Instance);
            if ((temp == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = temp;
            return result;
        }
        
        /// <summary>
        /// Reads the XML from a TextReader supplied by the caller; otherwise it matches the
        /// file-name overload.
        /// </summary>
        public static XRootNamespace Load(System.IO.TextReader textReader) {
            XRootNamespace result = new XRootNamespace();
            result.doc = XDocument.Load(textReader);
            XTypedElement temp = XTypedServices.ToXTypedElement(result.doc.Root, LinqToXsdTypeManager.Instance);
            if ((temp == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = temp;
            return result;
        }
        
        /// <summary>
        /// TextReader input with LoadOptions passed through to XDocument.Load.
        /// </summary>
        public static XRootNamespace Load(System.IO.TextReader textReader, LoadOptions options) {
            XRootNamespace result = new XRootNamespace();
            result.doc = XDocument.Load(textReader, options);
            XTypedElement temp = XTypedServices.ToXTypedElement(result.doc.Root, LinqToXsdTypeManager.Instance);
            if ((temp == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = temp;
            return result;
        }
        
        /// <summary>
        /// Takes an XmlReader, so reader settings such as validation or DTD handling come from how
        /// the caller created it.
        /// </summary>
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
            XRootNamespace result = new XRootNamespace();
            result.doc = XDocument.Load(xmlReader);
            XTypedElement temp = XTypedServices.ToXTypedElement(result.doc.Root, LinqToXsdTypeManager.Instance);
            if ((temp == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = temp;
            return result;
        }
        
        /// <summary>
        /// Parses XML held in a string. Malformed text throws from XDocument.Parse before the root
        /// check runs.
        /// </summary>
        public static XRootNamespace Parse(string text) {
            XRootNamespace result = new XRootNamespace();
            result.doc = XDocument.Parse(text);
            XTypedElement temp = XTypedServices.ToXTypedElement(result.doc.Root, LinqToXsdTypeManager.Instance);
            if ((temp == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = temp;
            return result;
        }
        
        /// <summary>
        /// String input with LoadOptions passed through to XDocument.Parse.
        /// </summary>
        public static XRootNamespace Parse(string text, LoadOptions options) {
            XRootNamespace result = new XRootNamespace();
            result.doc = XDocument.Parse(text, options);
            XTypedElement temp = XTypedServices.ToXTypedElement(result.doc.Root, LinqToXsdTypeManager.Instance);
            if ((temp == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = temp;
            return result;
        }
        
        /// <summary>
        /// Each Save overload forwards to the matching XDocument.Save overload on the held
        /// document. Nothing here checks the content against a schema before writing.
        /// </summary>
        public virtual void Save(string fileName) {
            this.doc.Save(fileName);
        }
        
        public virtual void Save(System.IO.TextWriter textWriter) {
            this.doc.Save(textWriter);
        }
        
        public virtual void Save(System.Xml.XmlWriter writer) {
            this.doc.Save(writer);
        }
        
        /// <summary>
        /// SaveOptions controls the output format; for example, DisableFormatting writes the XML
        /// without added indentation.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter, SaveOptions options) {
            this.doc.Save(textWriter, options);
        }
        
        public virtual void Save(string fileName, SaveOptions options) {
            this.doc.Save(fileName, options);
        }
    }
}
