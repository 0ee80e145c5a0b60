using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using System.Linq;

namespace esw.torronix.com.loggedproductinfo.Item1_4
{
	/// <summary>
	/// A Basic building block UML element containing UML attributes and associations to other UML building blocks. 
	/// A Class is used to describe a vocabulary for producers and consumers of so called 'objects' (items of information relevant for a system). A Class describes all objects related to its 'top level' role or concept with which all these objects (directly or transitively) associate to, plus all 'terms' and 'role names' used to describe all the semantic relations with other parts of the UML model hold for these objects. 
	/// A Class consists of 'entities' (such as things, persons, abstract objects) that share the same characteristics, such as same product specifications, same material, same functionality and so on.  Entities are individuals that are bound to the Class they are instances of.   
	/// Entities of a Class may include entities that share the same or partially the same specification, but from different points of view. For example if we have a product Class, possible Class instances (or entities) may include a car regarded from the view of a  designer, a sales department, or an after sales department
	/// </summary>
	[DebuggerNonUserCode]
	public class ChassisIDType : XTypedElement, IXMetaData 
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private static Dictionary<XName, System.Type> localElementDictionary;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private static FSM validationStates;
	
		public static explicit operator ChassisIDType(XElement xe)
		{
			return XTypedServices.ToXTypedElement<ChassisIDType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		
		static ChassisIDType()
		{
			localElementDictionary = new Dictionary<XName, System.Type>();
			BuildElementDictionary();
			InitFSM();
		}
		
        /// <summary>
        /// Creates a new instance of the ChassisIDType class.
        /// </summary>
		public ChassisIDType() : base() 
		{
		}
	
    /// <summary>
    /// This attribute should be used to optionally specify the series in which the chassis number is manufactured.
    /// </summary>
		public string ChassisSeries
		{
			get 
			{
				var xe = GetElement(XName.Get("ChassisSeries", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return XTypedServices.ParseValue<string>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set 
			{
				SetElementWithValidation(XName.Get("ChassisSeries", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "ChassisSeries", ChassisSeriesType.TypeDefinition);
			}
		}
	
    /// <summary>
    /// This attribute specifies the chassis ID (for example, chassislabell 12345678).
    /// </summary>
		public string ChassisNo
		{
			get 
			{
				var xe = GetElement(XName.Get("ChassisNo", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return XTypedServices.ParseValue<string>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set 
			{
				SetElementWithValidation(XName.Get("ChassisNo", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "ChassisNo", ChassisNumberType.TypeDefinition);
			}
		}
	
		public IEnumerable<XElement> Any
		{
			get 
			{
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
				return XName.Get("ChassisIDType", "http://esw.torronix.com/loggedproductinfo/1_4");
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
				return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
			}
		}
		
        /// <summary>
        /// Returns a deep copy of this ChassisIDType instance.
        /// </summary>
		/// <returns>A deep copy of this ChassisIDType instance.</returns>
		public override XTypedElement Clone() 
		{
			return XTypedServices.CloneXTypedElement<ChassisIDType>(this);
		}
        private static void BuildElementDictionary() 
        {
            localElementDictionary.Add(XName.Get("ChassisSeries", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof (string));
            localElementDictionary.Add(XName.Get("ChassisNo", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof (string));
        }
        FSM IXMetaData.GetValidationStates()
        {
            return validationStates;
        }
        private static void InitFSM()
        {
			var transitions = new Dictionary<int, Transitions>();
                        
            transitions.Add(1, new Transitions( new SingleTransition ( XName.Get ( "ChassisSeries", "http://esw.torronix.com/loggedproductinfo/1_4"), 2 ) ));
            transitions.Add(2, new Transitions( new SingleTransition ( XName.Get ( "ChassisNo", "http://esw.torronix.com/loggedproductinfo/1_4"), 4 ) ));
            transitions.Add(4, new Transitions( new SingleTransition ( new WildCard ("##any", "http://esw.torronix.com/loggedproductinfo/1_4"), 4 ) ));
            validationStates = new FSM(1, new Set<System.Int32>(4), transitions);
        }
	}
}
