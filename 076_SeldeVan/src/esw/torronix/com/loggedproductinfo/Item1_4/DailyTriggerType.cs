/*
 * Wraps an XML element of the DailyTriggerType schema type in the loggedproductinfo 1_4 namespace
 * as a typed object whose properties read and write its TimeOfDay and IntervalInDays child
 * elements. The static constructor builds a name-to-type map and a sequence content model once,
 * before any instance is used. The IXMetaData members hand that map, the model, the schema name
 * and the shared type manager to the Xml.Schema.Linq runtime. Instances come from the public
 * constructor or from the explicit XElement conversion, which ScheduledTriggerType uses for its
 * DailyTrigger child.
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
	public class DailyTriggerType : XTypedElement, IXMetaData {
		
		/// <summary>
		/// Shared by all instances, this maps each child element name to the CLR type its value is
		/// read as, and is handed out through IXMetaData.LocalElementsDictionary.
		/// </summary>
		[DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Dictionary<XName, System.Type> localElementDictionary;
		
		/// <summary>
		/// Binds an existing element to this typed wrapper through the same type manager instance
		/// that IXMetaData.TypeManager returns.
		/// </summary>
		public static explicit operator DailyTriggerType(XElement xe) {
			return XTypedServices.ToXTypedElement<DailyTriggerType>(xe, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		
		static DailyTriggerType() {
			// The map must exist before BuildElementDictionary runs, because that method only adds
			// entries to it.
			localElementDictionary = new Dictionary<XName, System.Type>();
			BuildElementDictionary();
			// Declares the expected child order: TimeOfDay first, then IntervalInDays.
			contentModel = new SequenceContentModelEntity(
				new ContentModelEntity[] {
						new NamedContentModelEntity(XName.Get("TimeOfDay", "http://esw.torronix.com/loggedproductinfo/1_4")),
						new NamedContentModelEntity(XName.Get("IntervalInDays", "http://esw.torronix.com/loggedproductinfo/1_4"))
				}
			);
		}
		
		/// <summary>
		/// Initializes a new instance of DailyTriggerType
		/// </summary>
		public DailyTriggerType() {
		}
		
		public System.DateTime TimeOfDay {
			get {
				XElement xe = GetElement(XName.Get("TimeOfDay", "http://esw.torronix.com/loggedproductinfo/1_4"));
				// The element text is parsed with the built-in xs:time datatype and handed back as
				// a DateTime.
				return (XTypedServices.ParseValue<System.DateTime>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Time).Datatype));
			}
			set {
				SetElement(XName.Get("TimeOfDay", "http://esw.torronix.com/loggedproductinfo/1_4"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Time).Datatype);
			}
		}
		
		public decimal? IntervalInDays {
			get {
				XElement xe = GetElement(XName.Get("IntervalInDays", "http://esw.torronix.com/loggedproductinfo/1_4"));
				// An absent IntervalInDays element yields null rather than zero, so callers can
				// tell an interval that was not given from an interval of 0.
				if (xe == null) {
					return default(decimal?);
				}
				// The xs:integer text is read into a decimal; for example, the text "7" becomes
				// 7m.
				return (XTypedServices.ParseValue<decimal>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype));
			}
			set {
				SetElement(XName.Get("IntervalInDays", "http://esw.torronix.com/loggedproductinfo/1_4"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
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
				return XName.Get("DailyTriggerType", "http://esw.torronix.com/loggedproductinfo/1_4");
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
		
		public override XTypedElement Clone() {
			return XTypedServices.CloneXTypedElement(this);
		}
		
		/// <summary>
		/// Dictionary.Add throws on a repeated key, so each child name may appear only once here;
		/// the static constructor calls this method a single time.
		/// </summary>
		private static void BuildElementDictionary() {
			localElementDictionary.Add(XName.Get("TimeOfDay", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(System.DateTime));
			localElementDictionary.Add(XName.Get("IntervalInDays", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(decimal));
		}
		
		ContentModelEntity IXMetaData.GetContentModel()
		{
			return contentModel;
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		static ContentModelEntity contentModel;
	}
}
#pragma warning restore 1591
