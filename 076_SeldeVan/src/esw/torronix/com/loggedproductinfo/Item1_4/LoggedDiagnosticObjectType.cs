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
	/// A Logged DiagnosticObject is defined as any readable information available on a vehicle. This can include values regarding any specified parameters within an ECU, calculated or activated by an ECU. This also includes values from sensors connected to an ECU. This is a Logged DiagnosticObject and allow to log several DiagnosticObject at a same time. The diagnostic object may be of different type (UOM). in that case the Logged DO will appear several times with different parameter ID
	/// </summary>
	[DebuggerNonUserCode]
	public class LoggedDiagnosticObjectType : XTypedElement, IXMetaData 
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private static Dictionary<XName, System.Type> localElementDictionary;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private static ContentModelEntity contentModel;
	
		public static explicit operator LoggedDiagnosticObjectType(XElement xe)
		{
			return XTypedServices.ToXTypedElement<LoggedDiagnosticObjectType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		
		static LoggedDiagnosticObjectType()
		{
			localElementDictionary = new Dictionary<XName, System.Type>();
			BuildElementDictionary();
			contentModel = new SequenceContentModelEntity(
				new NamedContentModelEntity(XName.Get("DiagnosticObject", "http://esw.torronix.com/loggedproductinfo/1_4")),
				new NamedContentModelEntity(XName.Get("DiagnosticProtocolStandard", "http://esw.torronix.com/loggedproductinfo/1_4")),
				new NamedContentModelEntity(XName.Get("DiagnosticObjectQualityUncertainty", "http://esw.torronix.com/loggedproductinfo/1_4")),
				new NamedContentModelEntity(XName.Get("DiagnosticObjectQualityUOM", "http://esw.torronix.com/loggedproductinfo/1_4")),
				new NamedContentModelEntity(XName.Get("Node", "http://esw.torronix.com/loggedproductinfo/1_4")),
				new NamedContentModelEntity(XName.Get("LoggedParameterTime", "http://esw.torronix.com/loggedproductinfo/1_4")));
		}
		
        /// <summary>
        /// Creates a new instance of the LoggedDiagnosticObjectType class.
        /// </summary>
		public LoggedDiagnosticObjectType() : base() 
		{
		}
	
    /// <summary>
    /// Diagnostic object that will be traced
    /// </summary>
		public DiagnosticObjectType DiagnosticObject
		{
			get 
			{
				var xe = GetElement(XName.Get("DiagnosticObject", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return (DiagnosticObjectType)xe;
			}
			set 
			{
				SetElement(XName.Get("DiagnosticObject", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
			}
		}
	
    /// <summary>
    /// This element shall be used to indicate which diagnostic protocol standards was used when retrieving information regarding diagnostic object status. The information about the protocol standard is collected using E3 as mapping function. If no diagnostic protocol standard is available (no support in E3 for given parameter/ECU combination), there is a default protocol standard set to "UNKNOW". This attribute is mandatory.
    /// </summary>
		public string DiagnosticProtocolStandard
		{
			get 
			{
				var xe = GetElement(XName.Get("DiagnosticProtocolStandard", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return XTypedServices.ParseValue<string>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set 
			{
				SetElementWithValidation(XName.Get("DiagnosticProtocolStandard", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "DiagnosticProtocolStandard", DiagnosticProtocolStandardType.TypeDefinition);
			}
		}
	
    /// <summary>
    /// This element shall be used to indicate an uncertainty of the diagnostic object quality for specific unit of measure.
    /// </summary>
		public string DiagnosticObjectQualityUncertainty
		{
			get 
			{
				var xe = GetElement(XName.Get("DiagnosticObjectQualityUncertainty", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return XTypedServices.ParseValue<string>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set 
			{
				SetElementWithValidation(XName.Get("DiagnosticObjectQualityUncertainty", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "DiagnosticObjectQualityUncertainty", DiagnosticObjectQualityUncertaintyType.TypeDefinition);
			}
		}
	
    /// <summary>
    /// This attribute is mandatory for diagnostic objects with defined UOM in the Ontology. The element shall be used to indicate the physical UOM of the diagnostic object value. The allowed values are found in DictionaryUoM type.
    /// </summary>
		public string DiagnosticObjectQualityUOM
		{
			get 
			{
				var xe = GetElement(XName.Get("DiagnosticObjectQualityUOM", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return XTypedServices.ParseValue<string>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set 
			{
				SetElementWithValidation(XName.Get("DiagnosticObjectQualityUOM", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "DiagnosticObjectQualityUOM", DiagnosticObjectQualityUnitOfMeasureIDType.TypeDefinition);
			}
		}
	
    /// <summary>
    /// This element shall be used to detail from which node in the car the diagnostic object was retrieved from.
    /// </summary>
		public NodeType Node
		{
			get 
			{
				var xe = GetElement(XName.Get("Node", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return (NodeType)xe;
			}
			set 
			{
				SetElement(XName.Get("Node", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
			}
		}
	
    /// <summary>
    /// This element shall be used to indicate what was the logged time for this given diagnostic object.
    /// </summary>
		public System.Nullable<System.DateTime> LoggedParameterTime
		{
			get 
			{
				var xe = GetElement(XName.Get("LoggedParameterTime", "http://esw.torronix.com/loggedproductinfo/1_4"));
				if (xe == null) return default(System.Nullable<System.DateTime>); 
				return new System.Nullable<System.DateTime>(XTypedServices.ParseValue<System.DateTime>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype));
			}
			set 
			{
				SetElementWithValidation(XName.Get("LoggedParameterTime", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "LoggedParameterTime", TimeStampType.TypeDefinition);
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
				return XName.Get("LoggedDiagnosticObjectType", "http://esw.torronix.com/loggedproductinfo/1_4");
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
        /// Returns a deep copy of this LoggedDiagnosticObjectType instance.
        /// </summary>
		/// <returns>A deep copy of this LoggedDiagnosticObjectType instance.</returns>
		public override XTypedElement Clone() 
		{
			return XTypedServices.CloneXTypedElement<LoggedDiagnosticObjectType>(this);
		}
        private static void BuildElementDictionary() 
        {
            localElementDictionary.Add(XName.Get("DiagnosticObject", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof (DiagnosticObjectType));
            localElementDictionary.Add(XName.Get("DiagnosticProtocolStandard", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof (string));
            localElementDictionary.Add(XName.Get("DiagnosticObjectQualityUncertainty", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof (string));
            localElementDictionary.Add(XName.Get("DiagnosticObjectQualityUOM", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof (string));
            localElementDictionary.Add(XName.Get("Node", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof (NodeType));
            localElementDictionary.Add(XName.Get("LoggedParameterTime", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof (System.DateTime));
        }
		ContentModelEntity IXMetaData.GetContentModel() 
		{
			return contentModel;
		}
	
	}
}
