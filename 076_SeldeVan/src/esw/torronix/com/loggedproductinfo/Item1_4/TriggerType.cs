/*
 * Wraps one trigger element of the loggedproductinfo 1_4 namespace: a TriggerIdentifier, then
 * exactly one of eight trigger children, then any number of extra elements. Simple children are
 * strings read by parsing the element text and written through SetElementWithValidation with the
 * matching facet validator, while the four complex children convert through their own types'
 * explicit operators. The static constructor first fills the name-to-type dictionary and then
 * builds the finite state machine that the runtime uses to validate child order, both returned
 * through the IXMetaData members.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Linq;using System.Xml.Schema;

using Xml.Schema.Linq;

namespace esw.torronix.com.loggedproductinfo.Item1_4
{
    [DebuggerNonUserCode]
	public class TriggerType : XTypedElement, IXMetaData
	{
		/// <summary>
		/// Turns an existing XElement into this typed view through the runtime, using the type
		/// manager of the value 1_0 namespace, matching TypeManager below.
		/// </summary>
		public static explicit operator TriggerType(XElement xe)
		{
			return XTypedServices.ToXTypedElement<TriggerType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		
		public TriggerType() { }
		
		/// <summary>
		/// Shared by all instances; filled once by BuildElementDictionary and exposed as
		/// LocalElementsDictionary so the runtime can map each child name to its CLR type.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static  Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
		
		public   string TriggerIdentifier 
		{
			
			get 
			{
				// Looks up the child by qualified name, then parses its text as an xs:string.
				XElement x = GetElement(XName.Get("TriggerIdentifier", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return XTypedServices.ParseValue<string>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set 
			{
				// The value is checked against TriggerIdentifierType's facets before being stored,
				// so it must be 1 to 20 characters long; for example 'T1' passes and an empty
				// string does not.
				SetElementWithValidation(XName.Get("TriggerIdentifier", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "TriggerIdentifier", TriggerIdentifierType.TypeDefinition);
			}
		}
		public   string EmergencyTrigger 
		{
			
			get 
			{
				XElement x = GetElement(XName.Get("EmergencyTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return XTypedServices.ParseValue<string>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set 
			{
				// Validated against EmergencyTriggerType, whose enumeration admits only Emergency;
				// the getter parses plain xs:string, so it does not re-check the value.
				SetElementWithValidation(XName.Get("EmergencyTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "EmergencyTrigger", EmergencyTriggerType.TypeDefinition);
			}
		}
		public   string ManualTrigger 
		{
			
			get 
			{
				XElement x = GetElement(XName.Get("ManualTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return XTypedServices.ParseValue<string>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set 
			{
				// ManualTriggerType limits this to the literal Manual.
				SetElementWithValidation(XName.Get("ManualTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "ManualTrigger", ManualTriggerType.TypeDefinition);
			}
		}
		public   ScheduledTriggerType ScheduledTrigger 
		{
			
			get 
			{
				XElement x = GetElement(XName.Get("ScheduledTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"));
				// Complex child: the element is converted by ScheduledTriggerType's explicit
				// operator rather than parsed as text.
				return (ScheduledTriggerType)x; 
			}
			set 
			{
				// No facet validator is passed here, unlike the string setters; the typed value's
				// element is stored as given.
				SetElement(XName.Get("ScheduledTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
			}
		}
		public   DistanceTriggerType DistanceTrigger 
		{
			
			get 
			{
				XElement x = GetElement(XName.Get("DistanceTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return (DistanceTriggerType)x; 
			}
			set 
			{
				SetElement(XName.Get("DistanceTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
			}
		}
		public   VehicleModeTriggerType VehicleModeTrigger 
		{
			
			get 
			{
				XElement x = GetElement(XName.Get("VehicleModeTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return (VehicleModeTriggerType)x; 
			}
			set 
			{
				SetElement(XName.Get("VehicleModeTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
			}
		}
		public   FaultNotificationTriggerType FaultNotificationTrigger 
		{
			
			get 
			{
				XElement x = GetElement(XName.Get("FaultNotificationTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return (FaultNotificationTriggerType)x; 
			}
			set 
			{
				SetElement(XName.Get("FaultNotificationTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
			}
		}
		public   string WarningTrigger 
		{
			
			get 
			{
				XElement x = GetElement(XName.Get("WarningTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return XTypedServices.ParseValue<string>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set 
			{
				// WarningTriggerType allows only Warning.
				SetElementWithValidation(XName.Get("WarningTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "WarningTrigger", WarningTriggerType.TypeDefinition);
			}
		}
		public   string PreWarningTrigger 
		{
			
			get 
			{
				XElement x = GetElement(XName.Get("PreWarningTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return XTypedServices.ParseValue<string>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set 
			{
				// Each trigger child, including this one, leads to its own accepting state in
				// InitFSM (18 here).
				SetElementWithValidation(XName.Get("PreWarningTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "PreWarningTrigger", PreWarningTriggerType.TypeDefinition);
			}
		}
		
		/// <summary>
		/// Returns the children matched by the library's default wildcard; in the FSM, such extra
		/// elements may only follow the chosen trigger.
		/// </summary>
		public IEnumerable <XElement> Any
		{
			get { return GetWildCards(WildCard.DefaultWildCard); }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
		{
		    get { return localElementDictionary; }
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
		    get { return XName.Get("TriggerType", "http://esw.torronix.com/loggedproductinfo/1_4"); }
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
		    get { return SchemaOrigin.Fragment; }
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
		    get { return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance; }
		}
		
		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement(this);
		}
		
		private static void BuildElementDictionary()
		{
								// Maps each child name to its type: string for the five simple
								// children, the complex types for the other four; Add throws on a
								// duplicate key, so this runs only from the static constructor.
								localElementDictionary.Add(XName.Get("TriggerIdentifier", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
			localElementDictionary.Add(XName.Get("EmergencyTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
			localElementDictionary.Add(XName.Get("ManualTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
			localElementDictionary.Add(XName.Get("ScheduledTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(ScheduledTriggerType));
			localElementDictionary.Add(XName.Get("DistanceTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(DistanceTriggerType));
			localElementDictionary.Add(XName.Get("VehicleModeTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(VehicleModeTriggerType));
			localElementDictionary.Add(XName.Get("FaultNotificationTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(FaultNotificationTriggerType));
			localElementDictionary.Add(XName.Get("WarningTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
			localElementDictionary.Add(XName.Get("PreWarningTrigger", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(string));
		}
		
		
		/// <summary>
		/// Hands the runtime the state machine built by InitFSM, which checks that children arrive
		/// in the allowed order.
		/// </summary>
		FSM IXMetaData.GetValidationStates() 
		{ 
			return validationStates; 
		}
		
		/// <summary>
		/// Null until the static constructor runs InitFSM.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static FSM validationStates;
		
		static TriggerType()
		{
			
			// Static field initializers run before this body, so localElementDictionary already
			// exists when BuildElementDictionary adds to it.
			BuildElementDictionary();

								InitFSM();
					}
		
		private static void InitFSM()
		{
			  
			// Keys are state numbers; each Transitions entry lists which element names lead from
			// that state to which next state.
			Dictionary<int, Transitions> transitionsTable = new Dictionary<int, Transitions>();

								// Start state 1 accepts only TriggerIdentifier, moving to 2; state
								// 2 offers the eight trigger names, each to its own even state 4
								// to 18, so exactly one trigger follows the identifier.
								transitionsTable.Add(1, new Transitions(
				new SingleTransition(XName.Get("TriggerIdentifier","http://esw.torronix.com/loggedproductinfo/1_4"), 2)
			)); 			transitionsTable.Add(2, new Transitions(
				new SingleTransition(XName.Get("EmergencyTrigger","http://esw.torronix.com/loggedproductinfo/1_4"), 4),
				new SingleTransition(XName.Get("ManualTrigger","http://esw.torronix.com/loggedproductinfo/1_4"), 6),
				new SingleTransition(XName.Get("ScheduledTrigger","http://esw.torronix.com/loggedproductinfo/1_4"), 8),
				new SingleTransition(XName.Get("DistanceTrigger","http://esw.torronix.com/loggedproductinfo/1_4"), 10),
				new SingleTransition(XName.Get("VehicleModeTrigger","http://esw.torronix.com/loggedproductinfo/1_4"), 12),
				new SingleTransition(XName.Get("FaultNotificationTrigger","http://esw.torronix.com/loggedproductinfo/1_4"), 14),
				new SingleTransition(XName.Get("WarningTrigger","http://esw.torronix.com/loggedproductinfo/1_4"), 16),
				new SingleTransition(XName.Get("PreWarningTrigger","http://esw.torronix.com/loggedproductinfo/1_4"), 18)
			)); 			transitionsTable.Add(4, new Transitions(
				new SingleTransition(new WildCard("##any", @"http://esw.torronix.com/loggedproductinfo/1_4"), 4)
			)); 			transitionsTable.Add(6, new Transitions(
				new SingleTransition(new WildCard("##any", @"http://esw.torronix.com/loggedproductinfo/1_4"), 6)
			)); 			transitionsTable.Add(8, new Transitions(
				new SingleTransition(new WildCard("##any", @"http://esw.torronix.com/loggedproductinfo/1_4"), 8)
			)); 			transitionsTable.Add(10, new Transitions(
				new SingleTransition(new WildCard("##any", @"http://esw.torronix.com/loggedproductinfo/1_4"), 10)
			)); 			transitionsTable.Add(12, new Transitions(
				new SingleTransition(new WildCard("##any", @"http://esw.torronix.com/loggedproductinfo/1_4"), 12)
			)); 			transitionsTable.Add(14, new Transitions(
				new SingleTransition(new WildCard("##any", @"http://esw.torronix.com/loggedproductinfo/1_4"), 14)
			)); 			transitionsTable.Add(16, new Transitions(
				new SingleTransition(new WildCard("##any", @"http://esw.torronix.com/loggedproductinfo/1_4"), 16)
			)); 			transitionsTable.Add(18, new Transitions(
				new SingleTransition(new WildCard("##any", @"http://esw.torronix.com/loggedproductinfo/1_4"), 18)
			)); 
			
			// Start state is 1 and the accepting states are 4 to 18, so state 2 is not final: an
			// identifier with no trigger is incomplete. Each accepting state loops on a ##any
			// wildcard, so extra elements may follow the trigger. Example: TriggerIdentifier,
			// ManualTrigger, then two extra elements walks 1, 2, 6, 6, 6 and ends in an accepting
			// state.
			validationStates = new FSM(1, new Set<int>(4, 6, 8, 10, 12, 14, 16, 18) , transitionsTable);

					}
	} 
}
