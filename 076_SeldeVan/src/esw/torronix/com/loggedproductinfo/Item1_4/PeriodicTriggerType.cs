/*
 * Wraps an element of the PeriodicTriggerType schema type, whose only child is Interval, as a
 * typed object with one read-write Interval property. The static constructor builds a one-entry
 * name-to-type map and a single-element sequence content model before any instance is used. The
 * IXMetaData members expose the map and the model together with the schema name and the shared
 * type manager. ScheduledTriggerType reaches this class through the explicit XElement conversion
 * when it reads its PeriodicTrigger child.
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
	public class PeriodicTriggerType : XTypedElement, IXMetaData {
		
		[DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Dictionary<XName, System.Type> localElementDictionary;
		
		/// <summary>
		/// Uses the same shared type manager instance that IXMetaData.TypeManager reports, so casts
		/// and metadata agree on type lookup.
		/// </summary>
		public static explicit operator PeriodicTriggerType(XElement xe) {
			return XTypedServices.ToXTypedElement<PeriodicTriggerType>(xe, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		
		static PeriodicTriggerType() {
			// Created before BuildElementDictionary runs, since that method only adds entries to
			// it.
			localElementDictionary = new Dictionary<XName, System.Type>();
			BuildElementDictionary();
			contentModel = new SequenceContentModelEntity(
				new ContentModelEntity[] {
						new NamedContentModelEntity(XName.Get("Interval", "http://esw.torronix.com/loggedproductinfo/1_4"))
				}
			);
		}
		
		/// <summary>
		/// Initializes a new instance of PeriodicTriggerType
		/// </summary>
		public PeriodicTriggerType() {
		}
		
		public decimal Interval {
			get {
				XElement xe = GetElement(XName.Get("Interval", "http://esw.torronix.com/loggedproductinfo/1_4"));
				// Interval is non-nullable and is read as xs:integer into a decimal; for example,
				// the text "15" gives 15m.
				return (XTypedServices.ParseValue<decimal>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype));
			}
			set {
				// The value is written back as xs:integer text, using the same datatype the getter
				// parses with.
				SetElement(XName.Get("Interval", "http://esw.torronix.com/loggedproductinfo/1_4"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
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
				return XName.Get("PeriodicTriggerType", "http://esw.torronix.com/loggedproductinfo/1_4");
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
		/// The single entry must match the Interval name used in the content model and the
		/// property.
		/// </summary>
		private static void BuildElementDictionary() {
			localElementDictionary.Add(XName.Get("Interval", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(decimal));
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
