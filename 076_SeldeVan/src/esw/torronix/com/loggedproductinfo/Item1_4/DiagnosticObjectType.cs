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
	/// A DiagnosticObject is defined as any readable information available on a vehicle. This can include values regarding any specified parameters within an ECU, calculated or activated by an ECU. This also includes values from sensors connected to an ECU.
	/// </summary>
	[DebuggerNonUserCode]
	public class DiagnosticObjectType : XTypedElement, IXMetaData 
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private static Dictionary<XName, System.Type> localElementDictionary;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private static ContentModelEntity contentModel;
	
		public static explicit operator DiagnosticObjectType(XElement xe)
		{
			return XTypedServices.ToXTypedElement<DiagnosticObjectType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		
		static DiagnosticObjectType()
		{
			localElementDictionary = new Dictionary<XName, System.Type>();
			BuildElementDictionary();
			contentModel = new ChoiceContentModelEntity(
				new NamedContentModelEntity(XName.Get("TEA2Legacy", "http://esw.torronix.com/loggedproductinfo/1_4")),
				new NamedContentModelEntity(XName.Get("TEA2", "http://esw.torronix.com/loggedproductinfo/1_4")),
				new NamedContentModelEntity(XName.Get("TEA2Plus", "http://esw.torronix.com/loggedproductinfo/1_4")));
		}
		
        /// <summary>
        /// Creates a new instance of the DiagnosticObjectType class.
        /// </summary>
		public DiagnosticObjectType() : base() 
		{
		}
	
        /// <summary>
        /// Creates a new instance of the DiagnosticObjectType class.
        /// </summary>
		/// <param name="TEA2Legacy">Initializing value for the TEA2Legacy element.</param>
		public DiagnosticObjectType(ParameterTEA2LegacyType TEA2Legacy) : 
				base()
		{
			this.TEA2Legacy = TEA2Legacy;
		}
	
        /// <summary>
        /// Creates a new instance of the DiagnosticObjectType class.
        /// </summary>
		/// <param name="TEA2">Initializing value for the TEA2 element.</param>
		public DiagnosticObjectType(esw.torronix.com.tea2parametervalue.Item1_0.ParameterType TEA2) : 
				base()
		{
			this.TEA2 = TEA2;
		}
	
        /// <summary>
        /// Creates a new instance of the DiagnosticObjectType class.
        /// </summary>
		/// <param name="TEA2Plus">Initializing value for the TEA2Plus element.</param>
		public DiagnosticObjectType(esw.torronix.com.parametervalue.Item2_1.ParameterType TEA2Plus) : 
				base()
		{
			this.TEA2Plus = TEA2Plus;
		}
	
    /// <summary>
    /// TEA2Legacy parameter ontology. Note that the Parameter object is used to map TEA2, TEA2p, OSA and Vida parameters to the ontology. So there shouldn't be any other ontologies from these systems in use, such as the TEA2 Legacy.
    /// </summary>
		public ParameterTEA2LegacyType TEA2Legacy
		{
			get 
			{
				var xe = GetElement(XName.Get("TEA2Legacy", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return (ParameterTEA2LegacyType)xe;
			}
			set 
			{
				SetElement(XName.Get("TEA2Legacy", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
			}
		}
	
    /// <summary>
    /// This element shall be used to populate the diagnostic object using the TEA2 parameter ontology. Note that the Parameter object is used to map TEA2, TEA2p, OSA and Vida parameters to the ontology. So there shouldn't be any other ontologies from these systems in use, such as the TEA2 Legacy.
    /// </summary>
		public esw.torronix.com.tea2parametervalue.Item1_0.ParameterType TEA2
		{
			get 
			{
				var xe = GetElement(XName.Get("TEA2", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return (esw.torronix.com.tea2parametervalue.Item1_0.ParameterType)xe;
			}
			set 
			{
				SetElement(XName.Get("TEA2", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
			}
		}
	
    /// <summary>
    /// This element shall be used to populate the diagnostic object using the Parameter ontology(TEA2+). Note that the Parameter object is used to map TEA2, TEA2p, OSA and Vida parameters to the ontology. 
    /// </summary>
		public esw.torronix.com.parametervalue.Item2_1.ParameterType TEA2Plus
		{
			get 
			{
				var xe = GetElement(XName.Get("TEA2Plus", "http://esw.torronix.com/loggedproductinfo/1_4"));
				return (esw.torronix.com.parametervalue.Item2_1.ParameterType)xe;
			}
			set 
			{
				SetElement(XName.Get("TEA2Plus", "http://esw.torronix.com/loggedproductinfo/1_4"), value);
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
				return XName.Get("DiagnosticObjectType", "http://esw.torronix.com/loggedproductinfo/1_4");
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
        /// Returns a deep copy of this DiagnosticObjectType instance.
        /// </summary>
		/// <returns>A deep copy of this DiagnosticObjectType instance.</returns>
		public override XTypedElement Clone() 
		{
			return XTypedServices.CloneXTypedElement<DiagnosticObjectType>(this);
		}
        private static void BuildElementDictionary() 
        {
            localElementDictionary.Add(XName.Get("TEA2Legacy", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof (ParameterTEA2LegacyType));
            localElementDictionary.Add(XName.Get("TEA2", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof (esw.torronix.com.tea2parametervalue.Item1_0.ParameterType));
            localElementDictionary.Add(XName.Get("TEA2Plus", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof (esw.torronix.com.parametervalue.Item2_1.ParameterType));
        }
		ContentModelEntity IXMetaData.GetContentModel() 
		{
			return contentModel;
		}
	
	}
}
