/*
 * Typed wrappers bind the elements and simple types of the loggedproductinfo 1_4 XML namespace to
 * C# properties. Each complex type keeps its data in the underlying XElement tree: getters look up
 * a named child and parse its text, and setters write it back through the base class. Per-type
 * static tables (an element-name map and either a sequence content model or a validation state
 * machine) are built once in each static constructor and exposed through IXMetaData. The
 * simple-type classes only hold static validators, which the FaultNotificationType setters use to
 * check range on write.
 */
namespace esw.torronix.com.loggedproductinfo.Item1_4 {
	using System;
	using System.Xml;
	using System.Xml.Schema;
	using System.Xml.Linq;
	using System.Diagnostics;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using Xml.Schema.Linq;
	
	
	/// <summary>
	/// Wraps an element with TimeOfDay, an optional IntervalInWeeks and a Weekdays list, all read
	/// and written directly on the element tree.
	/// </summary>
	[DebuggerNonUserCode()]
	public class WeeklyTriggerType : XTypedElement, IXMetaData {
		
		/// <summary>
		/// Cached list view over the Weekdays children; it is created on first access and then
		/// reused, so every caller sees the same list.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XSimpleList<string> WeekdaysField;
		
		/// <summary>
		/// Converts an XElement into this wrapper using the shared type manager from the
		/// value.Item1_0 namespace, which all wrappers in this namespace also report through
		/// IXMetaData.TypeManager.
		/// </summary>
		public static explicit operator WeeklyTriggerType(XElement xe) {
			return XTypedServices.ToXTypedElement<WeeklyTriggerType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static Dictionary<XName, Type> localElementDictionary;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		
		/// <summary>
		/// The dictionary must exist before BuildElementDictionary adds to it; swapping these two
		/// lines gives a null reference when the type is first touched.
		/// </summary>
		static WeeklyTriggerType() {
			localElementDictionary = new Dictionary<XName, Type>();
			BuildElementDictionary();
			// Lists the child names in sequence order TimeOfDay, IntervalInWeeks, Weekdays;
			// GetContentModel hands this to the library as the expected child layout.
			contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
						new NamedContentModelEntity(XName.Get("TimeOfDay", "http://esw.torronix.com/loggedproductinfo/1_4")),
						new NamedContentModelEntity(XName.Get("IntervalInWeeks", "http://esw.torronix.com/loggedproductinfo/1_4")),
						new NamedContentModelEntity(XName.Get("Weekdays", "http://esw.torronix.com/loggedproductinfo/1_4"))});
		}
		
		public WeeklyTriggerType() {
		}
		
		public System.DateTime TimeOfDay {
			get {
				XElement e = GetElement(XName.Get("TimeOfDay", "http://esw.torronix.com/loggedproductinfo/1_4"));
				// Text is converted through the built-in xs:time datatype, so a value such as
				// "08:30:00" becomes a DateTime whose time of day is 08:30.
				return XTypedServices.ParseValue<System.DateTime>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType( XmlTypeCode.Time ).Datatype);
			}
			set {
				this.SetElement(XName.Get("TimeOfDay", "http://esw.torronix.com/loggedproductinfo/1_4"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType( XmlTypeCode.Time ).Datatype);
			}
		}
		
		/// <summary>
		/// Optional element: an absent IntervalInWeeks element reads as null instead of being
		/// parsed.
		/// </summary>
		public System.Nullable<decimal> IntervalInWeeks {
			get {
				XElement e = GetElement(XName.Get("IntervalInWeeks", "http://esw.torronix.com/loggedproductinfo/1_4"));
				if ((e == null)) {
					return null;
				}
				// xs:integer values surface as decimal, so "2" reads as 2m; nothing here limits
				// the value to whole-number ranges of int.
				return XTypedServices.ParseValue<decimal>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType( XmlTypeCode.Integer ).Datatype);
			}
			set {
				this.SetElement(XName.Get("IntervalInWeeks", "http://esw.torronix.com/loggedproductinfo/1_4"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType( XmlTypeCode.Integer ).Datatype);
			}
		}
		
		/// <summary>
		/// Entries are typed as plain xs:string here, so this list does not itself apply the
		/// WeekdayType enumeration.
		/// </summary>
		public IList<string> Weekdays {
			get {
				if ((this.WeekdaysField == null)) {
					this.WeekdaysField = new XSimpleList<string>(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType( XmlTypeCode.String ).Datatype, XName.Get("Weekdays", "http://esw.torronix.com/loggedproductinfo/1_4"));
				}
				return this.WeekdaysField;
			}
			set {
				// Assigning null only drops the cached list object; the next get builds a fresh
				// list over whatever Weekdays children the element still holds.
				if ((value == null)) {
					this.WeekdaysField = null;
				}
				else {
					if ((this.WeekdaysField == null)) {
						this.WeekdaysField = XSimpleList<string>.Initialize(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType( XmlTypeCode.String ).Datatype, value, XName.Get("Weekdays", "http://esw.torronix.com/loggedproductinfo/1_4"));
					}
					else {
						// An existing list is reused and refilled from the given values instead of
						// being replaced.
						XTypedServices.SetList(this.WeekdaysField, value);
					}
				}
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
				return XName.Get("WeeklyTriggerType", "http://esw.torronix.com/loggedproductinfo/1_4");
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin {
			get {
				return SchemaOrigin.UserDefinedComplexType;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager {
			get {
				return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
			}
		}
		
		public override XTypedElement Clone() {
			return XTypedServices.CloneXTypedElement(this); ;
		}
		
		/// <summary>
		/// Each name may be added once; a repeated key makes Dictionary.Add throw, which would fail
		/// the static constructor.
		/// </summary>
		private static void BuildElementDictionary() {
			localElementDictionary.Add(XName.Get("TimeOfDay", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(System.DateTime));
			localElementDictionary.Add(XName.Get("IntervalInWeeks", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(decimal));
			localElementDictionary.Add(XName.Get("Weekdays", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
		}
		
		ContentModelEntity IXMetaData.GetContentModel() {
			return contentModel;
		}
	}
	
	/// <summary>
	/// Holds the validator for the weekday enumeration: a string is accepted only if it equals one
	/// of the seven names exactly, case included.
	/// </summary>
	[DebuggerNonUserCode()]
	public sealed class WeekdayType {
		
		private WeekdayType() {
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType( XmlTypeCode.String ), new RestrictionFacets(RestrictionFlags.Enumeration, new object[] {
								"Monday",
								"Tuesday",
								"Wednesday",
								"Thursday",
								"Friday",
								"Saturday",
								"Sunday"}, 0, 0, null, null, 0, null, null, 0, null, 0, 0));
	}
	
	/// <summary>
	/// Wraps an element with TimeOfDay, a required DayInMonth and an optional IntervalInMonths,
	/// following the same pattern as WeeklyTriggerType.
	/// </summary>
	[DebuggerNonUserCode()]
	public class MonthlyTriggerType : XTypedElement, IXMetaData {
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static Dictionary<XName, Type> localElementDictionary;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		
		public static explicit operator MonthlyTriggerType(XElement xe) {
			return XTypedServices.ToXTypedElement<MonthlyTriggerType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		
		/// <summary>
		/// Same ordering rule as the weekly type: the dictionary is created before
		/// BuildElementDictionary fills it, then the sequence TimeOfDay, DayInMonth,
		/// IntervalInMonths is recorded.
		/// </summary>
		static MonthlyTriggerType() {
			localElementDictionary = new Dictionary<XName, Type>();
			BuildElementDictionary();
			contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
						new NamedContentModelEntity(XName.Get("TimeOfDay", "http://esw.torronix.com/loggedproductinfo/1_4")),
						new NamedContentModelEntity(XName.Get("DayInMonth", "http://esw.torronix.com/loggedproductinfo/1_4")),
						new NamedContentModelEntity(XName.Get("IntervalInMonths", "http://esw.torronix.com/loggedproductinfo/1_4"))});
		}
		
		public MonthlyTriggerType() {
		}
		
		public System.DateTime TimeOfDay {
			get {
				XElement e = GetElement(XName.Get("TimeOfDay", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return XTypedServices.ParseValue<System.DateTime>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType( XmlTypeCode.Time ).Datatype);
			}
			set {
				this.SetElement(XName.Get("TimeOfDay", "http://esw.torronix.com/loggedproductinfo/1_4"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType( XmlTypeCode.Time ).Datatype);
			}
		}
		
		/// <summary>
		/// Unlike IntervalInMonths, this getter has no null check, so the value is always parsed
		/// from the element found.
		/// </summary>
		public decimal DayInMonth {
			get {
				XElement e = GetElement(XName.Get("DayInMonth", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return XTypedServices.ParseValue<decimal>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType( XmlTypeCode.Integer ).Datatype);
			}
			// The setter only converts through xs:integer; no day range is checked here, so a
			// value like 40m is written as given.
			set {
				this.SetElement(XName.Get("DayInMonth", "http://esw.torronix.com/loggedproductinfo/1_4"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType( XmlTypeCode.Integer ).Datatype);
			}
		}
		
		public System.Nullable<decimal> IntervalInMonths {
			get {
				// A missing IntervalInMonths element yields null; a present one is parsed as
				// xs:integer into decimal.
				XElement e = GetElement(XName.Get("IntervalInMonths", "http://esw.torronix.com/loggedproductinfo/1_4"));
				if ((e == null)) {
					return null;
				}
				return XTypedServices.ParseValue<decimal>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType( XmlTypeCode.Integer ).Datatype);
			}
			set {
				this.SetElement(XName.Get("IntervalInMonths", "http://esw.torronix.com/loggedproductinfo/1_4"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType( XmlTypeCode.Integer ).Datatype);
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
				return XName.Get("MonthlyTriggerType", "http://esw.torronix.com/loggedproductinfo/1_4");
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin {
			get {
				return SchemaOrigin.UserDefinedComplexType;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager {
			get {
				return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
			}
		}
		
		public override XTypedElement Clone() {
			return XTypedServices.CloneXTypedElement(this); ;
		}
		
		private static void BuildElementDictionary() {
			localElementDictionary.Add(XName.Get("TimeOfDay", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(System.DateTime));
			localElementDictionary.Add(XName.Get("DayInMonth", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(decimal));
			localElementDictionary.Add(XName.Get("IntervalInMonths", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(decimal));
		}
		
		ContentModelEntity IXMetaData.GetContentModel() {
			return contentModel;
		}
	}
	
	/// <summary>
	/// Validator for an xs:integer restricted to 0 through 255 inclusive, with whitespace collapsed
	/// before checking, so " 12 " is read as 12.
	/// </summary>
	[DebuggerNonUserCode()]
	public sealed class EcuAddress {
		
		private EcuAddress() {
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType( XmlTypeCode.Integer ), new RestrictionFacets(RestrictionFlags.MaxInclusive | RestrictionFlags.MinInclusive, null, 0, 0, null, 255m, 0, null, 0m, 0, null, 0, XmlSchemaWhiteSpace.Collapse));
	}
	
	/// <summary>
	/// Validator for an xs:integer restricted to 0 through 65535 inclusive, with whitespace
	/// collapsed; for example 65535 passes and 65536 fails the MaxInclusive facet.
	/// </summary>
	[DebuggerNonUserCode()]
	public sealed class DtcId {
		
		private DtcId() {
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType( XmlTypeCode.Integer ), new RestrictionFacets(RestrictionFlags.MaxInclusive | RestrictionFlags.MinInclusive, null, 0, 0, null, 65535m, 0, null, 0m, 0, null, 0, XmlSchemaWhiteSpace.Collapse));
	}
	
	/// <summary>
	/// Wraps a fault notification: an EcuAddress, then a DtcId, then any number of extra elements,
	/// with the order checked by a state machine rather than a content model.
	/// </summary>
	[DebuggerNonUserCode()]
	public class FaultNotificationType : XTypedElement, IXMetaData {
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static Dictionary<XName, Type> localElementDictionary;
		
		/// <summary>
		/// State machine built once by InitFSM and returned from GetValidationStates.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static FSM validationStates;
		
		public static explicit operator FaultNotificationType(XElement xe) {
			return XTypedServices.ToXTypedElement<FaultNotificationType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		
		/// <summary>
		/// InitFSM runs after the dictionary is filled and sets validationStates; until the static
		/// constructor finishes, GetValidationStates has nothing to return.
		/// </summary>
		static FaultNotificationType() {
			localElementDictionary = new Dictionary<XName, Type>();
			BuildElementDictionary();
			InitFSM();
		}
		
		public FaultNotificationType() {
		}
		
		/// <summary>
		/// Reads parse the text without range checking; only writes go through the EcuAddress
		/// validator.
		/// </summary>
		public decimal EcuAddress {
			get {
				XElement e = GetElement(XName.Get("EcuAddress", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return XTypedServices.ParseValue<decimal>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType( XmlTypeCode.Integer ).Datatype);
			}
			set {
				// The class name is fully qualified because this property, also named EcuAddress,
				// hides the validator class inside this type. A value of 256m fails the 255
				// maximum, while 0m and 255m pass.
				this.SetElementWithValidation(XName.Get("EcuAddress", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "EcuAddress", esw.torronix.com.loggedproductinfo.Item1_4.EcuAddress.TypeDefinition);
			}
		}
		
		public decimal DtcId {
			get {
				XElement e = GetElement(XName.Get("DtcId", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return XTypedServices.ParseValue<decimal>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType( XmlTypeCode.Integer ).Datatype);
			}
			set {
				// Same pattern as EcuAddress: the DtcId validator class is named in full to get
				// past the property of the same name, and values outside 0 to 65535 are rejected.
				this.SetElementWithValidation(XName.Get("DtcId", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "DtcId", esw.torronix.com.loggedproductinfo.Item1_4.DtcId.TypeDefinition);
			}
		}
		
		/// <summary>
		/// Returns the child elements matched by the default wildcard, that is the extras allowed
		/// after DtcId.
		/// </summary>
		public IEnumerable<XElement> Any {
			get {
				return base.GetWildCards(WildCard.DefaultWildCard);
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
				return XName.Get("FaultNotificationType", "http://esw.torronix.com/loggedproductinfo/1_4");
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin {
			get {
				return SchemaOrigin.UserDefinedComplexType;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager {
			get {
				return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
			}
		}
		
		public override XTypedElement Clone() {
			return XTypedServices.CloneXTypedElement(this); ;
		}
		
		/// <summary>
		/// Only the two named children are mapped; the wildcard extras have no entry and are
		/// reached through Any.
		/// </summary>
		private static void BuildElementDictionary() {
			localElementDictionary.Add(XName.Get("EcuAddress", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(decimal));
			localElementDictionary.Add(XName.Get("DtcId", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(decimal));
		}
		
		FSM IXMetaData.GetValidationStates() {
			return validationStates;
		}
		
		/// <summary>
		/// States run 1 to 2 on EcuAddress, 2 to 4 on DtcId, and 4 loops on any element. Since 4 is
		/// the only final state, a valid element needs EcuAddress then DtcId; for example
		/// EcuAddress, DtcId, X, Y ends in state 4 and is accepted, but DtcId alone stops at state
		/// 1.
		/// </summary>
		private static void InitFSM() {
			Dictionary<int, Transitions> stateTrans = new Dictionary<int, Transitions>();
			stateTrans.Add(1, new Transitions(new SingleTransition[] {
							new SingleTransition(XName.Get("EcuAddress", "http://esw.torronix.com/loggedproductinfo/1_4"), 2)}));
			stateTrans.Add(2, new Transitions(new SingleTransition[] {
							new SingleTransition(XName.Get("DtcId", "http://esw.torronix.com/loggedproductinfo/1_4"), 4)}));
			// The self-loop on state 4 lets any number of further elements, including none, follow
			// DtcId.
			stateTrans.Add(4, new Transitions(new SingleTransition[] {
							new SingleTransition(new WildCard("##any", "http://esw.torronix.com/loggedproductinfo/1_4"), 4)}));
			validationStates = new FSM(1, new Set<int>(new int[] {
							4}), stateTrans);
			return;
		}
	}
	
	/// <summary>
	/// Wraps a container whose children are repeated FaultNotificationType elements, exposed as a
	/// typed list.
	/// </summary>
	[DebuggerNonUserCode()]
	public class FaultNotificationTriggerType : XTypedElement, IXMetaData {
		
		/// <summary>
		/// Lazily created typed list over the FaultNotificationType children, shared by all later
		/// reads until the setter clears it.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XTypedList<FaultNotificationType> FaultNotificationTypeField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static Dictionary<XName, Type> localElementDictionary;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		
		public static explicit operator FaultNotificationTriggerType(XElement xe) {
			return XTypedServices.ToXTypedElement<FaultNotificationTriggerType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		
		static FaultNotificationTriggerType() {
			localElementDictionary = new Dictionary<XName, Type>();
			BuildElementDictionary();
			// The content model names a single child element; repetition is carried by the list
			// property, not by this model.
			contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
						new NamedContentModelEntity(XName.Get("FaultNotificationType", "http://esw.torronix.com/loggedproductinfo/1_4"))});
		}
		
		public FaultNotificationTriggerType() {
		}
		
		/// <summary>
		/// The property carries the same name as its element type; each list item is a
		/// FaultNotificationType wrapper bound to one child element, built through the shared type
		/// manager.
		/// </summary>
		public IList<FaultNotificationType> FaultNotificationType {
			get {
				if ((this.FaultNotificationTypeField == null)) {
					this.FaultNotificationTypeField = new XTypedList<FaultNotificationType>(this, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance, XName.Get("FaultNotificationType", "http://esw.torronix.com/loggedproductinfo/1_4"));
				}
				return this.FaultNotificationTypeField;
			}
			set {
				// Assigning null discards the cached list object only; the following get rebuilds
				// it from the current children.
				if ((value == null)) {
					this.FaultNotificationTypeField = null;
				}
				else {
					if ((this.FaultNotificationTypeField == null)) {
						// The first non-null assignment builds the list from the given items;
						// later assignments reuse it and refill it through SetList.
						this.FaultNotificationTypeField = XTypedList<FaultNotificationType>.Initialize(this, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance, value, XName.Get("FaultNotificationType", "http://esw.torronix.com/loggedproductinfo/1_4"));
					}
					else {
						XTypedServices.SetList(this.FaultNotificationTypeField, value);
					}
				}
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
				return XName.Get("FaultNotificationTriggerType", "http://esw.torronix.com/loggedproductinfo/1_4");
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin {
			get {
				return SchemaOrigin.UserDefinedComplexType;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager {
			get {
				return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
			}
		}
		
		public override XTypedElement Clone() {
			return XTypedServices.CloneXTypedElement(this); ;
		}
		
		private static void BuildElementDictionary() {
			localElementDictionary.Add(XName.Get("FaultNotificationType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(FaultNotificationType));
		}
		
		ContentModelEntity IXMetaData.GetContentModel() {
			return contentModel;
		}
	}
	
	/// <summary>
	/// Holds a validator for an xs:string with no restriction facets, so any string value passes.
	/// </summary>
	[DebuggerNonUserCode()]
	public sealed class LPDFilterIDType {
		
		private LPDFilterIDType() {
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType( XmlTypeCode.String ), null);
	}
}
