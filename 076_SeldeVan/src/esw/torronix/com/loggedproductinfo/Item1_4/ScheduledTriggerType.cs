/*
 * Wraps an element of the ScheduledTriggerType schema type as a typed object. Scalar properties
 * read and write the two type strings, the name, the protocol version, the wakeup flag and the
 * start and end dates. Four further properties return the child trigger element converted to
 * PeriodicTriggerType, DailyTriggerType, WeeklyTriggerType or MonthlyTriggerType. The static
 * constructor fills the child name-to-type map and builds a finite-state machine, which the
 * Xml.Schema.Linq runtime obtains through IXMetaData.GetValidationStates to check child order. Two
 * setters validate their strings before storing them, and the Any property exposes the wildcard
 * elements that may follow the chosen trigger.
 */
namespace esw.torronix.com.loggedproductinfo.Item1_4 {
	using System = global::System;
	using System.Xml.Linq;
	using System.Diagnostics;
	using System.Collections.Generic;
	using System.Xml;
	using System.Xml.Schema;
	using Xml.Schema.Linq;
	
	
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class ScheduledTriggerType : XTypedElement, IXMetaData {
		
		/// <summary>
		/// Shared by every instance and filled once by BuildElementDictionary; it lists eleven
		/// named children and none of the wildcard elements.
		/// </summary>
		[DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Dictionary<XName, System.Type> localElementDictionary;
		
		/// <summary>
		/// Lets casts view a plain XElement as this type, through the same type manager that
		/// IXMetaData.TypeManager returns.
		/// </summary>
		public static explicit operator ScheduledTriggerType(XElement xe) {
			return XTypedServices.ToXTypedElement<ScheduledTriggerType>(xe, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		
		static ScheduledTriggerType() {
			// The map must be created before BuildElementDictionary adds to it; initFSM then sets
			// validationStates, which GetValidationStates returns.
			localElementDictionary = new Dictionary<XName, System.Type>();
			BuildElementDictionary();
			initFSM();
		}
		
		/// <summary>
		/// Initializes a new instance of ScheduledTriggerType
		/// </summary>
		public ScheduledTriggerType() {
		}
		
		public string ScheduledType {
			get {
				XElement xe = GetElement(XName.Get("ScheduledType", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return (XTypedServices.ParseValue<string>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype));
			}
			set {
				// The value is checked against ScheduledTriggerTypeType.TypeDefinition before the
				// element is written; "ScheduledType" is the name passed along for that check.
				SetElementWithValidation(XName.Get("ScheduledType", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "ScheduledType", ScheduledTriggerTypeType.TypeDefinition);
			}
		}
		
		public string ScheduleType {
			get {
				XElement xe = GetElement(XName.Get("ScheduleType", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return (XTypedServices.ParseValue<string>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype));
			}
			set {
				// Only the four values in ScheduleTypeType.TypeDefinition pass, for example
				// "Weekly". ScheduledType and ScheduleType are distinct elements despite their
				// similar names.
				SetElementWithValidation(XName.Get("ScheduleType", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "ScheduleType", ScheduleTypeType.TypeDefinition);
			}
		}
		
		public string ScheduleName {
			get {
				XElement xe = GetElement(XName.Get("ScheduleName", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return (XTypedServices.ParseValue<string>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype));
			}
			set {
				// Unlike the two type setters above, the name is written with no enumeration
				// check, so any string is stored.
				SetElement(XName.Get("ScheduleName", "http://esw.torronix.com/loggedproductinfo/1_4"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		public decimal ScheduleProtocolVersion {
			get {
				XElement xe = GetElement(XName.Get("ScheduleProtocolVersion", "http://esw.torronix.com/loggedproductinfo/1_4"));
				// The xs:integer text is returned as a decimal; for example, "2" gives 2m.
				return (XTypedServices.ParseValue<decimal>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype));
			}
			set {
				SetElement(XName.Get("ScheduleProtocolVersion", "http://esw.torronix.com/loggedproductinfo/1_4"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
			}
		}
		
		public bool Wakeup {
			get {
				XElement xe = GetElement(XName.Get("Wakeup", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return (XTypedServices.ParseValue<bool>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype));
			}
			set {
				SetElement(XName.Get("Wakeup", "http://esw.torronix.com/loggedproductinfo/1_4"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
			}
		}
		
		public System.DateTime startTime {
			get {
				XElement xe = GetElement(XName.Get("startTime", "http://esw.torronix.com/loggedproductinfo/1_4"));
				// startTime and endTime use the xs:date datatype, not xs:dateTime, so the element
				// text is a calendar date held in a DateTime.
				return (XTypedServices.ParseValue<System.DateTime>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype));
			}
			set {
				SetElement(XName.Get("startTime", "http://esw.torronix.com/loggedproductinfo/1_4"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
			}
		}
		
		public System.DateTime endTime {
			get {
				XElement xe = GetElement(XName.Get("endTime", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return (XTypedServices.ParseValue<System.DateTime>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype));
			}
			set {
				SetElement(XName.Get("endTime", "http://esw.torronix.com/loggedproductinfo/1_4"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
			}
		}
		
		public PeriodicTriggerType PeriodicTrigger {
			get {
				XElement xe = GetElement(XName.Get("PeriodicTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"));
				// The child is converted with PeriodicTriggerType's explicit operator; the other
				// three trigger getters follow the same pattern with their own types.
				return (PeriodicTriggerType)xe;
			}
			set {
				// The typed object is stored under the PeriodicTrigger name with no datatype
				// argument, because the value is an element rather than simple text.
				SetElement(XName.Get("PeriodicTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
			}
		}
		
		public DailyTriggerType DailyTrigger {
			get {
				XElement xe = GetElement(XName.Get("DailyTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return (DailyTriggerType)xe;
			}
			set {
				SetElement(XName.Get("DailyTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
			}
		}
		
		public WeeklyTriggerType WeeklyTrigger {
			get {
				XElement xe = GetElement(XName.Get("WeeklyTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return (WeeklyTriggerType)xe;
			}
			set {
				SetElement(XName.Get("WeeklyTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
			}
		}
		
		public MonthlyTriggerType MonthlyTrigger {
			get {
				XElement xe = GetElement(XName.Get("MonthlyTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return (MonthlyTriggerType)xe;
			}
			set {
				SetElement(XName.Get("MonthlyTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
			}
		}
		
		public IEnumerable<XElement> Any {
			get {
				// Returns the children matched by the default wildcard, which are the elements the
				// state machine allows after a trigger.
				return GetWildCards(WildCard.DefaultWildCard);
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				return localElementDictionary;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("ScheduledTriggerType", "http://esw.torronix.com/loggedproductinfo/1_4");
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.Fragment;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
			}
		}
		
		/// <summary>
		/// Copies the element through XTypedServices.CloneXTypedElement rather than member by
		/// member.
		/// </summary>
		public override XTypedElement Clone() {
			return XTypedServices.CloneXTypedElement(this);
		}
		
		/// <summary>
		/// Dictionary.Add throws on a repeated name, so each child is listed once. The trigger
		/// children map to their wrapper classes and the rest map to the CLR types their getters
		/// return.
		/// </summary>
		private static void BuildElementDictionary() {
			localElementDictionary.Add(XName.Get("ScheduledType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
			localElementDictionary.Add(XName.Get("ScheduleType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
			localElementDictionary.Add(XName.Get("ScheduleName", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
			localElementDictionary.Add(XName.Get("ScheduleProtocolVersion", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(decimal));
			localElementDictionary.Add(XName.Get("Wakeup", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(bool));
			localElementDictionary.Add(XName.Get("startTime", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(System.DateTime));
			localElementDictionary.Add(XName.Get("endTime", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(System.DateTime));
			localElementDictionary.Add(XName.Get("PeriodicTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(PeriodicTriggerType));
			localElementDictionary.Add(XName.Get("DailyTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(DailyTriggerType));
			localElementDictionary.Add(XName.Get("WeeklyTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(WeeklyTriggerType));
			localElementDictionary.Add(XName.Get("MonthlyTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(MonthlyTriggerType));
		}
		
		/// <summary>
		/// Built by initFSM in the static constructor and shared by all instances.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		static FSM validationStates;
		
		FSM IXMetaData.GetValidationStates()
		{
			return validationStates;
		}
		
		/// <summary>
		/// Each state advances on one named child only, so the elements from ScheduledType through
		/// endTime must appear in that order and each exactly once. State 14 branches to one of the
		/// four triggers, and its target (16, 18, 20 or 22) then loops to itself on any wildcard
		/// element. For example, the sequence ScheduledType, ScheduleType, ScheduleName,
		/// ScheduleProtocolVersion, Wakeup, startTime, endTime, DailyTrigger runs through states 1,
		/// 2, 4, 6, 8, 10, 12, 14 and 18, and ends in an accepting state.
		/// </summary>
		private static void initFSM() {
			Dictionary<int, Transitions> transitions = new Dictionary<int, Transitions>();
			transitions.Add(1, new Transitions(
						new SingleTransition(XName.Get("ScheduledType", "http://esw.torronix.com/loggedproductinfo/1_4"), 2)
			));
			transitions.Add(2, new Transitions(
						new SingleTransition(XName.Get("ScheduleType", "http://esw.torronix.com/loggedproductinfo/1_4"), 4)
			));
			transitions.Add(4, new Transitions(
						new SingleTransition(XName.Get("ScheduleName", "http://esw.torronix.com/loggedproductinfo/1_4"), 6)
			));
			transitions.Add(6, new Transitions(
						new SingleTransition(XName.Get("ScheduleProtocolVersion", "http://esw.torronix.com/loggedproductinfo/1_4"), 8)
			));
			transitions.Add(8, new Transitions(
						new SingleTransition(XName.Get("Wakeup", "http://esw.torronix.com/loggedproductinfo/1_4"), 10)
			));
			transitions.Add(10, new Transitions(
						new SingleTransition(XName.Get("startTime", "http://esw.torronix.com/loggedproductinfo/1_4"), 12)
			));
			transitions.Add(12, new Transitions(
						new SingleTransition(XName.Get("endTime", "http://esw.torronix.com/loggedproductinfo/1_4"), 14)
			));
			// This is the trigger choice: whichever of the four children appears here picks the
			// accepting branch.
			transitions.Add(14, new Transitions(
						new SingleTransition(XName.Get("PeriodicTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), 16),
						new SingleTransition(XName.Get("DailyTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), 18),
						new SingleTransition(XName.Get("WeeklyTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), 20),
						new SingleTransition(XName.Get("MonthlyTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), 22)
			));
			transitions.Add(16, new Transitions(
						new SingleTransition(new WildCard("##any", "http://esw.torronix.com/loggedproductinfo/1_4"), 16)
			));
			transitions.Add(18, new Transitions(
						new SingleTransition(new WildCard("##any", "http://esw.torronix.com/loggedproductinfo/1_4"), 18)
			));
			transitions.Add(20, new Transitions(
						new SingleTransition(new WildCard("##any", "http://esw.torronix.com/loggedproductinfo/1_4"), 20)
			));
			transitions.Add(22, new Transitions(
						new SingleTransition(new WildCard("##any", "http://esw.torronix.com/loggedproductinfo/1_4"), 22)
			));
			// The start state is 1, and only the four post-trigger states accept, so a sequence
			// that stops after endTime (state 14) is incomplete.
			validationStates = new FSM(1, new Set<int>(new int[] {
							16,
							18,
							20,
							22}), transitions);
		}
	}
}
#pragma warning restore 1591
