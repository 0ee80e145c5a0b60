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
	public class GmfHeaderType : XTypedElement, IXMetaData 
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private static Dictionary<XName, System.Type> localElementDictionary;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private static FSM validationStates;
	
		public static explicit operator GmfHeaderType(XElement xe)
		{
			return XTypedServices.ToXTypedElement<GmfHeaderType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		
		static GmfHeaderType()
		{
			localElementDictionary = new Dictionary<XName, System.Type>();
			BuildElementDictionary();
			InitFSM();
		}
		
        /// <summary>
        /// Creates a new instance of the GmfHeaderType class.
        /// </summary>
		public GmfHeaderType() : base() 
		{
		}
	
    /// <summary>
    /// Versioning of the message according to the interface document version.
    /// </summary>
		public string MsgVersion
		{
			get 
			{
				var xe = GetElement(XName.Get("MsgVersion", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return XTypedServices.ParseValue<string>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set 
			{
				SetElementWithValidation(XName.Get("MsgVersion", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "MsgVersion", MsgVersionType.TypeDefinition);
			}
		}
	
    /// <summary>
    /// Name of the message where applicable.
    /// </summary>
		public string SenderID
		{
			get 
			{
				var xe = GetElement(XName.Get("SenderID", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return XTypedServices.ParseValue<string>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set 
			{
				SetElementWithValidation(XName.Get("SenderID", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "SenderID", VPIOCommonInterface_SenderIDType.TypeDefinition);
			}
		}
	
    /// <summary>
    /// Version number of the sender.
    /// </summary>
		public string SenderVersion
		{
			get 
			{
				var xe = GetElement(XName.Get("SenderVersion", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return XTypedServices.ParseValue<string>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set 
			{
				SetElementWithValidation(XName.Get("SenderVersion", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "SenderVersion", VPIOCommonInterface_SenderVersionType.TypeDefinition);
			}
		}
	
    /// <summary>
    /// Time of sending as a timestamp ( "YYYY-MM-DDTHH:MM:SS.sss+fH:fM", where + fH:fM is UTC adjust). The nb of digit of the milliseconds is variable from zero to three.
    /// </summary>
		public System.DateTime SendTime
		{
			get 
			{
				var xe = GetElement(XName.Get("SendTime", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return XTypedServices.ParseValue<System.DateTime>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
			}
			set 
			{
				SetElementWithValidation(XName.Get("SendTime", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "SendTime", TimeStampType.TypeDefinition);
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
				return XName.Get("GmfHeaderType", "http://esw.torronix.com/loggedproductinfo/1_4");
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
        /// Returns a deep copy of this GmfHeaderType instance.
        /// </summary>
		/// <returns>A deep copy of this GmfHeaderType instance.</returns>
		public override XTypedElement Clone() 
		{
			return XTypedServices.CloneXTypedElement<GmfHeaderType>(this);
		}
        private static void BuildElementDictionary() 
        {
            localElementDictionary.Add(XName.Get("MsgVersion", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof (string));
            localElementDictionary.Add(XName.Get("SenderID", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof (string));
            localElementDictionary.Add(XName.Get("SenderVersion", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof (string));
            localElementDictionary.Add(XName.Get("SendTime", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof (System.DateTime));
        }
        FSM IXMetaData.GetValidationStates()
        {
            return validationStates;
        }
        private static void InitFSM()
        {
			var transitions = new Dictionary<int, Transitions>();
                        
            transitions.Add(1, new Transitions( new SingleTransition ( XName.Get ( "MsgVersion", "http://esw.torronix.com/loggedproductinfo/1_4"), 2 ) ));
            transitions.Add(2, new Transitions( new SingleTransition ( XName.Get ( "SenderID", "http://esw.torronix.com/loggedproductinfo/1_4"), 4 ) ));
            transitions.Add(4, new Transitions( new SingleTransition ( XName.Get ( "SenderVersion", "http://esw.torronix.com/loggedproductinfo/1_4"), 6 ) ));
            transitions.Add(6, new Transitions( new SingleTransition ( XName.Get ( "SendTime", "http://esw.torronix.com/loggedproductinfo/1_4"), 8 ) ));
            transitions.Add(8, new Transitions( new SingleTransition ( new WildCard ("##any", "http://esw.torronix.com/loggedproductinfo/1_4"), 8 ) ));
            validationStates = new FSM(1, new Set<System.Int32>(8), transitions);
        }
	}
}
