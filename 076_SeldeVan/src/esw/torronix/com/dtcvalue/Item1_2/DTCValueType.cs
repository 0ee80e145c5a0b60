/*
 * Maps one DTC value XML element onto typed .NET properties with the Xml.Schema.Linq library. Each
 * class wraps an XElement, finds its children and attributes by qualified name, and converts their
 * text through built-in XML Schema datatypes. DTCValueType is the root. Its nested classes mirror
 * the nested elements: display value, failure type, a status choice, extended data records, and
 * snapshot records that hold parameter lists. Each class that has children fills its own static
 * name-to-type dictionary and content model once, in its static constructor, and exposes them
 * through IXMetaData so the library can type child elements. Every cast from XElement and every
 * clone passes the same shared type manager instance.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Collections.Generic;
using System.Xml.Linq;
using Xml.Schema.Linq;
namespace esw.torronix.com.dtcvalue.Item1_2 {
/// <summary>
/// Root record type. Its eight children are DiagnosticObjectID, DtcDisplayValue,
/// FailureComponentName, FailureTypeName, DtcStatus, EmissionsRelatedOBD, ExtendedData and
/// Snapshot. Instances keep no per-instance fields: every property reads or writes the wrapped
/// element directly, so two wrappers over the same XElement see the same data.
/// </summary>
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class DTCValueType : Xml.Schema.Linq.XTypedElement, IXMetaData {
		
		 /// <summary>
		 /// Wraps an existing XElement as this type through XTypedServices.ToXTypedElement and the
		 /// shared type manager. Every nested getter that returns a wrapper uses the matching cast,
		 /// so all of them resolve types through that one manager.
		 /// </summary>
		 public static explicit operator DTCValueType(XElement xe) { return XTypedServices.ToXTypedElement<DTCValueType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);}
		/// <summary>
		/// Order matters here. The dictionary is allocated before BuildElementDictionary runs,
		/// because that method calls Add on it. Dictionary.Add throws on a duplicate key, so a
		/// repeated child name fails type initialization, and every later use of DTCValueType then
		/// throws TypeInitializationException. The content model lists the eight children as a
		/// sequence in the order shown; a new child must be added here, in BuildElementDictionary
		/// and as a property, all together.
		/// </summary>
		static DTCValueType() {
			localElementDictionary = new Dictionary<XName, System.Type>();
			BuildElementDictionary();
			contentModel =  new Xml.Schema.Linq.SequenceContentModelEntity( new Xml.Schema.Linq.ContentModelEntity[] {new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("DiagnosticObjectID", "http://esw.torronix.com/dtcvalue/1_2")), new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("DtcDisplayValue", "http://esw.torronix.com/dtcvalue/1_2")), new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("FailureComponentName", "http://esw.torronix.com/dtcvalue/1_2")), new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("FailureTypeName", "http://esw.torronix.com/dtcvalue/1_2")), new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("DtcStatus", "http://esw.torronix.com/dtcvalue/1_2")), new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("EmissionsRelatedOBD", "http://esw.torronix.com/dtcvalue/1_2")), new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("ExtendedData", "http://esw.torronix.com/dtcvalue/1_2")), new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Snapshot", "http://esw.torronix.com/dtcvalue/1_2"))});
		}
		
		/// <summary>
		/// Creates an empty element; children appear only once their setters are called.
		/// </summary>
		public DTCValueType() {}
		
		/// <summary>
		/// Leaf element whose text is the display value, with an optional dtcId attribute. It has
		/// no child elements, so it keeps no dictionary and returns the Default content model.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public class DtcDisplayValueLocalType : Xml.Schema.Linq.XTypedElement, IXMetaData {
			
			 public static explicit operator DtcDisplayValueLocalType(XElement xe) { return XTypedServices.ToXTypedElement<DtcDisplayValueLocalType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);}
			public DtcDisplayValueLocalType() {}
			/// <summary>
			/// Reads the element's own text as xs:string. The setter writes through the same
			/// datatype and, unlike FailureTypeNameLocalType.TypedValue, checks it against no extra
			/// type definition.
			/// </summary>
			public string TypedValue {
				get {
					XElement e = Untyped;
					return XTypedServices.ParseValue<string>(e, XmlSchemaType.GetBuiltInSimpleType( XmlTypeCode.String).Datatype);
				}
				set {
					SetValue( value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
				}
			}
			/// <summary>
			/// The attribute is looked up with an empty namespace, so only an unprefixed dtcId
			/// matches. An absent attribute yields null rather than 0, which keeps "no id" apart
			/// from id 0. Present text is parsed as xs:unsignedInt, range 0 to 4294967295: "42"
			/// gives 42, while "-1" is outside the type and does not parse.
			/// </summary>
			public System.Nullable<uint> dtcId {
				get {
					XAttribute a = Attribute(XName.Get("dtcId", ""));
					if (a==null) return default(System.Nullable<uint>);
					return XTypedServices.ParseValue<uint>(a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedInt).Datatype);
				}
				set {
					SetAttribute(XName.Get("dtcId", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedInt).Datatype);
				}
			}

			/// <summary>
			/// Reports the element name this type wraps. It equals the key under which DTCValueType
			/// registers the type in its dictionary, and TypeManager points at the same shared
			/// instance the casts use.
			/// </summary>
			XName IXMetaData.SchemaName { [System.Diagnostics.DebuggerStepThrough()] get { return XName.Get("DtcDisplayValue", "http://esw.torronix.com/dtcvalue/1_2");}}
			Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin { [System.Diagnostics.DebuggerStepThrough()] get { return Xml.Schema.Linq.SchemaOrigin.Fragment;}}
			Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager { [System.Diagnostics.DebuggerStepThrough()] get { return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;}}
					/// <summary>
					/// Copies through XTypedServices.CloneXTypedElement and returns a new wrapper
					/// of the same nested type.
					/// </summary>
					public override Xml.Schema.Linq.XTypedElement Clone() { return XTypedServices.CloneXTypedElement<DtcDisplayValueLocalType>(this);}
				/// <summary>
				/// Default content model, because this element carries only text and an attribute.
				/// </summary>
				Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {return Xml.Schema.Linq.ContentModelEntity.Default;}
			
		}

		/// <summary>
		/// Text element naming the failure type, with an optional numeric failureTypeValue
		/// attribute beside the text.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public class FailureTypeNameLocalType : Xml.Schema.Linq.XTypedElement, IXMetaData {
			
			 public static explicit operator FailureTypeNameLocalType(XElement xe) { return XTypedServices.ToXTypedElement<FailureTypeNameLocalType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);}
			public FailureTypeNameLocalType() {}
			/// <summary>
			/// The getter parses the text as xs:normalizedString. The setter goes through
			/// SetValueWithValidation against CaptionTextType.TypeDefinition, the same definition
			/// the root uses for FailureComponentName, so both texts follow one rule.
			/// </summary>
			public string TypedValue {
				get {
					XElement e = Untyped;
					return XTypedServices.ParseValue<string>(e, XmlSchemaType.GetBuiltInSimpleType( XmlTypeCode.NormalizedString).Datatype);
				}
				set {
					SetValueWithValidation( value, "TypedValue", CaptionTextType.TypeDefinition);
				}
			}
			/// <summary>
			/// An absent attribute gives null. Present text is parsed as xs:unsignedByte, range 0
			/// to 255: "255" gives 255, while "256" or "-1" is outside the type and does not parse.
			/// </summary>
			public System.Nullable<byte> failureTypeValue {
				get {
					XAttribute a = Attribute(XName.Get("failureTypeValue", ""));
					if (a==null) return default(System.Nullable<byte>);
					return XTypedServices.ParseValue<byte>(a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedByte).Datatype);
				}
				set {
					SetAttribute(XName.Get("failureTypeValue", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedByte).Datatype);
				}
			}

			/// <summary>
			/// The name matches the FailureTypeName key in the root dictionary and content model.
			/// </summary>
			XName IXMetaData.SchemaName { [System.Diagnostics.DebuggerStepThrough()] get { return XName.Get("FailureTypeName", "http://esw.torronix.com/dtcvalue/1_2");}}
			Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin { [System.Diagnostics.DebuggerStepThrough()] get { return Xml.Schema.Linq.SchemaOrigin.Fragment;}}
			Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager { [System.Diagnostics.DebuggerStepThrough()] get { return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;}}
					public override Xml.Schema.Linq.XTypedElement Clone() { return XTypedServices.CloneXTypedElement<FailureTypeNameLocalType>(this);}
				Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {return Xml.Schema.Linq.ContentModelEntity.Default;}
			
		}

		/// <summary>
		/// Status element. Its children are alternatives (Active, Inactive, Unidentified,
		/// VerifiedOK, Undefined), each an empty marker element, and a statusValue attribute is
		/// carried next to whichever marker is present.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public class DtcStatusLocalType : Xml.Schema.Linq.XTypedElement, IXMetaData {
			
			 public static explicit operator DtcStatusLocalType(XElement xe) { return XTypedServices.ToXTypedElement<DtcStatusLocalType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);}
			/// <summary>
			/// Same allocation-then-fill order as the root. Here the content model is a
			/// ChoiceContentModelEntity, so the five names are alternatives rather than a required
			/// sequence.
			/// </summary>
			static DtcStatusLocalType() {
				localElementDictionary = new Dictionary<XName, System.Type>();
				BuildElementDictionary();
				contentModel =  new Xml.Schema.Linq.ChoiceContentModelEntity( new Xml.Schema.Linq.ContentModelEntity[] {new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Active", "http://esw.torronix.com/dtcvalue/1_2")), new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Inactive", "http://esw.torronix.com/dtcvalue/1_2")), new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Unidentified", "http://esw.torronix.com/dtcvalue/1_2")), new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("VerifiedOK", "http://esw.torronix.com/dtcvalue/1_2")), new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Undefined", "http://esw.torronix.com/dtcvalue/1_2"))});
			}
			
			public DtcStatusLocalType() {}
			/// <summary>
			/// Each of these five constructors sets exactly one alternative, in line with the
			/// choice model. For example, new DtcStatusLocalType(new ActiveLocalType()) produces a
			/// status holding only an Active child.
			/// </summary>
			public DtcStatusLocalType(DTCValueType.DtcStatusLocalType.ActiveLocalType Active) {
				this.Active = Active;
			}
			public DtcStatusLocalType(DTCValueType.DtcStatusLocalType.InactiveLocalType Inactive) {
				this.Inactive = Inactive;
			}
			public DtcStatusLocalType(DTCValueType.DtcStatusLocalType.UnidentifiedLocalType Unidentified) {
				this.Unidentified = Unidentified;
			}
			public DtcStatusLocalType(DTCValueType.DtcStatusLocalType.VerifiedOKLocalType VerifiedOK) {
				this.VerifiedOK = VerifiedOK;
			}
			public DtcStatusLocalType(DTCValueType.DtcStatusLocalType.UndefinedLocalType Undefined) {
				this.Undefined = Undefined;
			}
			/// <summary>
			/// GetElement fetches the child by qualified name, and the explicit cast wraps it
			/// through ActiveLocalType's operator. Inactive, Unidentified, VerifiedOK and Undefined
			/// follow the same pattern under their own names.
			/// </summary>
			public DTCValueType.DtcStatusLocalType.ActiveLocalType Active {
				get {
					XElement e = GetElement(XName.Get("Active", "http://esw.torronix.com/dtcvalue/1_2"));
					return (DTCValueType.DtcStatusLocalType.ActiveLocalType)e;
				}
				set {
					// Hands the marker wrapper to SetElement under the Active name.
					SetElement(XName.Get("Active", "http://esw.torronix.com/dtcvalue/1_2"), value);
				}
			}
			public DTCValueType.DtcStatusLocalType.InactiveLocalType Inactive {
				get {
					XElement e = GetElement(XName.Get("Inactive", "http://esw.torronix.com/dtcvalue/1_2"));
					return (DTCValueType.DtcStatusLocalType.InactiveLocalType)e;
				}
				set {
					SetElement(XName.Get("Inactive", "http://esw.torronix.com/dtcvalue/1_2"), value);
				}
			}
			public DTCValueType.DtcStatusLocalType.UnidentifiedLocalType Unidentified {
				get {
					XElement e = GetElement(XName.Get("Unidentified", "http://esw.torronix.com/dtcvalue/1_2"));
					return (DTCValueType.DtcStatusLocalType.UnidentifiedLocalType)e;
				}
				set {
					SetElement(XName.Get("Unidentified", "http://esw.torronix.com/dtcvalue/1_2"), value);
				}
			}
			public DTCValueType.DtcStatusLocalType.VerifiedOKLocalType VerifiedOK {
				get {
					XElement e = GetElement(XName.Get("VerifiedOK", "http://esw.torronix.com/dtcvalue/1_2"));
					return (DTCValueType.DtcStatusLocalType.VerifiedOKLocalType)e;
				}
				set {
					SetElement(XName.Get("VerifiedOK", "http://esw.torronix.com/dtcvalue/1_2"), value);
				}
			}
			public DTCValueType.DtcStatusLocalType.UndefinedLocalType Undefined {
				get {
					XElement e = GetElement(XName.Get("Undefined", "http://esw.torronix.com/dtcvalue/1_2"));
					return (DTCValueType.DtcStatusLocalType.UndefinedLocalType)e;
				}
				set {
					SetElement(XName.Get("Undefined", "http://esw.torronix.com/dtcvalue/1_2"), value);
				}
			}
			
			/// <summary>
			/// Empty marker element with no text or attributes; its presence alone selects the
			/// Active alternative.
			/// </summary>
			[System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public class ActiveLocalType : Xml.Schema.Linq.XTypedElement, IXMetaData {
				
				 public static explicit operator ActiveLocalType(XElement xe) { return XTypedServices.ToXTypedElement<ActiveLocalType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);}
				public ActiveLocalType() {}

				XName IXMetaData.SchemaName { [System.Diagnostics.DebuggerStepThrough()] get { return XName.Get("Active", "http://esw.torronix.com/dtcvalue/1_2");}}
				Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin { [System.Diagnostics.DebuggerStepThrough()] get { return Xml.Schema.Linq.SchemaOrigin.Fragment;}}
				Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager { [System.Diagnostics.DebuggerStepThrough()] get { return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;}}
					public override Xml.Schema.Linq.XTypedElement Clone() { return XTypedServices.CloneXTypedElement<ActiveLocalType>(this);}
				Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {return Xml.Schema.Linq.ContentModelEntity.Default;}
				
			}

			/// <summary>
			/// Empty marker for the Inactive alternative, structured like ActiveLocalType.
			/// </summary>
			[System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public class InactiveLocalType : Xml.Schema.Linq.XTypedElement, IXMetaData {
				
				 public static explicit operator InactiveLocalType(XElement xe) { return XTypedServices.ToXTypedElement<InactiveLocalType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);}
				public InactiveLocalType() {}

				XName IXMetaData.SchemaName { [System.Diagnostics.DebuggerStepThrough()] get { return XName.Get("Inactive", "http://esw.torronix.com/dtcvalue/1_2");}}
				Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin { [System.Diagnostics.DebuggerStepThrough()] get { return Xml.Schema.Linq.SchemaOrigin.Fragment;}}
				Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager { [System.Diagnostics.DebuggerStepThrough()] get { return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;}}
					public override Xml.Schema.Linq.XTypedElement Clone() { return XTypedServices.CloneXTypedElement<InactiveLocalType>(this);}
				Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {return Xml.Schema.Linq.ContentModelEntity.Default;}
				
			}

			/// <summary>
			/// Empty marker for the Unidentified alternative.
			/// </summary>
			[System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public class UnidentifiedLocalType : Xml.Schema.Linq.XTypedElement, IXMetaData {
				
				 public static explicit operator UnidentifiedLocalType(XElement xe) { return XTypedServices.ToXTypedElement<UnidentifiedLocalType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);}
				public UnidentifiedLocalType() {}

				XName IXMetaData.SchemaName { [System.Diagnostics.DebuggerStepThrough()] get { return XName.Get("Unidentified", "http://esw.torronix.com/dtcvalue/1_2");}}
				Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin { [System.Diagnostics.DebuggerStepThrough()] get { return Xml.Schema.Linq.SchemaOrigin.Fragment;}}
				Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager { [System.Diagnostics.DebuggerStepThrough()] get { return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;}}
					public override Xml.Schema.Linq.XTypedElement Clone() { return XTypedServices.CloneXTypedElement<UnidentifiedLocalType>(this);}
				Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {return Xml.Schema.Linq.ContentModelEntity.Default;}
				
			}

			/// <summary>
			/// Empty marker for the VerifiedOK alternative.
			/// </summary>
			[System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public class VerifiedOKLocalType : Xml.Schema.Linq.XTypedElement, IXMetaData {
				
				 public static explicit operator VerifiedOKLocalType(XElement xe) { return XTypedServices.ToXTypedElement<VerifiedOKLocalType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);}
				public VerifiedOKLocalType() {}

				XName IXMetaData.SchemaName { [System.Diagnostics.DebuggerStepThrough()] get { return XName.Get("VerifiedOK", "http://esw.torronix.com/dtcvalue/1_2");}}
				Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin { [System.Diagnostics.DebuggerStepThrough()] get { return Xml.Schema.Linq.SchemaOrigin.Fragment;}}
				Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager { [System.Diagnostics.DebuggerStepThrough()] get { return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;}}
					public override Xml.Schema.Linq.XTypedElement Clone() { return XTypedServices.CloneXTypedElement<VerifiedOKLocalType>(this);}
				Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {return Xml.Schema.Linq.ContentModelEntity.Default;}
				
			}

			/// <summary>
			/// Empty marker for the Undefined alternative.
			/// </summary>
			[System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public class UndefinedLocalType : Xml.Schema.Linq.XTypedElement, IXMetaData {
				
				 public static explicit operator UndefinedLocalType(XElement xe) { return XTypedServices.ToXTypedElement<UndefinedLocalType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);}
				public UndefinedLocalType() {}

				XName IXMetaData.SchemaName { [System.Diagnostics.DebuggerStepThrough()] get { return XName.Get("Undefined", "http://esw.torronix.com/dtcvalue/1_2");}}
				Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin { [System.Diagnostics.DebuggerStepThrough()] get { return Xml.Schema.Linq.SchemaOrigin.Fragment;}}
				Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager { [System.Diagnostics.DebuggerStepThrough()] get { return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;}}
					public override Xml.Schema.Linq.XTypedElement Clone() { return XTypedServices.CloneXTypedElement<UndefinedLocalType>(this);}
				Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {return Xml.Schema.Linq.ContentModelEntity.Default;}
				
			}

		/// <summary>
		/// This static pair belongs to DtcStatusLocalType. Each class in this file with children
		/// declares its own localElementDictionary and contentModel, and a name resolves to the
		/// innermost declaration. Each static constructor therefore fills only its own class's
		/// pair.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Dictionary<XName, System.Type> localElementDictionary;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Xml.Schema.Linq.ContentModelEntity contentModel;

		/// <summary>
		/// Gives the library this class's dictionary. It is static, so all instances share it, and
		/// it is filled once.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary { [System.Diagnostics.DebuggerStepThrough()] get { return localElementDictionary;}}
			
			/// <summary>
			/// Unqualified statusValue attribute on the status element, read whichever alternative
			/// child is present. An absent attribute gives null; otherwise the text is
			/// xs:unsignedByte, range 0 to 255, so "3" gives 3.
			/// </summary>
			public System.Nullable<byte> statusValue {
				get {
					XAttribute a = Attribute(XName.Get("statusValue", ""));
					if (a==null) return default(System.Nullable<byte>);
					return XTypedServices.ParseValue<byte>(a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedByte).Datatype);
				}
				set {
					SetAttribute(XName.Get("statusValue", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedByte).Datatype);
				}
			}

			/// <summary>
			/// Matches the DtcStatus key in the root dictionary.
			/// </summary>
			XName IXMetaData.SchemaName { [System.Diagnostics.DebuggerStepThrough()] get { return XName.Get("DtcStatus", "http://esw.torronix.com/dtcvalue/1_2");}}
			Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin { [System.Diagnostics.DebuggerStepThrough()] get { return Xml.Schema.Linq.SchemaOrigin.Fragment;}}
			Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager { [System.Diagnostics.DebuggerStepThrough()] get { return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;}}
					public override Xml.Schema.Linq.XTypedElement Clone() { return XTypedServices.CloneXTypedElement<DtcStatusLocalType>(this);}
				/// <summary>
				/// Maps each choice name to its marker type. It is called only from the static
				/// constructor, after the dictionary exists; adding a name twice throws from Add.
				/// </summary>
				private static void BuildElementDictionary() {
localElementDictionary.Add(XName.Get("Active", "http://esw.torronix.com/dtcvalue/1_2"), typeof(DTCValueType.DtcStatusLocalType.ActiveLocalType));
localElementDictionary.Add(XName.Get("Inactive", "http://esw.torronix.com/dtcvalue/1_2"), typeof(DTCValueType.DtcStatusLocalType.InactiveLocalType));
localElementDictionary.Add(XName.Get("Unidentified", "http://esw.torronix.com/dtcvalue/1_2"), typeof(DTCValueType.DtcStatusLocalType.UnidentifiedLocalType));
localElementDictionary.Add(XName.Get("VerifiedOK", "http://esw.torronix.com/dtcvalue/1_2"), typeof(DTCValueType.DtcStatusLocalType.VerifiedOKLocalType));
localElementDictionary.Add(XName.Get("Undefined", "http://esw.torronix.com/dtcvalue/1_2"), typeof(DTCValueType.DtcStatusLocalType.UndefinedLocalType));
}
/// <summary>
/// Returns the choice model built once in the static constructor.
/// </summary>
Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {return contentModel;}
			
		}

		/// <summary>
		/// Container for repeated ExtendedDataRecord children. The content model names the child
		/// once, and repetition is handled by the list property.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public class ExtendedDataLocalType : Xml.Schema.Linq.XTypedElement, IXMetaData {
			
			 public static explicit operator ExtendedDataLocalType(XElement xe) { return XTypedServices.ToXTypedElement<ExtendedDataLocalType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);}
			static ExtendedDataLocalType() {
				localElementDictionary = new Dictionary<XName, System.Type>();
				BuildElementDictionary();
				contentModel =  new Xml.Schema.Linq.SequenceContentModelEntity( new Xml.Schema.Linq.ContentModelEntity[] {new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("ExtendedDataRecord", "http://esw.torronix.com/dtcvalue/1_2"))});
			}
			/// <summary>
			/// Per-instance cache of the list wrapper. It stays null until first read or write.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			private Xml.Schema.Linq.XTypedList<DTCValueType.ExtendedDataLocalType.ExtendedDataRecordLocalType> ExtendedDataRecordField;

			
			public ExtendedDataLocalType() {}
			/// <summary>
			/// On first access the getter creates an XTypedList bound to this element and the
			/// ExtendedDataRecord name, so reading or adding items works directly on the element's
			/// children. Later calls return the same list. The cast to object forces a plain
			/// reference test.
			/// </summary>
			public IList<DTCValueType.ExtendedDataLocalType.ExtendedDataRecordLocalType> ExtendedDataRecord {
				get  { 
					if ((object)ExtendedDataRecordField == null) ExtendedDataRecordField = new Xml.Schema.Linq.XTypedList<DTCValueType.ExtendedDataLocalType.ExtendedDataRecordLocalType>(this, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance, XName.Get("ExtendedDataRecord", "http://esw.torronix.com/dtcvalue/1_2"));
					return ExtendedDataRecordField; 
				}
				// Assigning null clears only the cached wrapper, and the next get builds a fresh
				// list over the same element. A non-null value either seeds a new list through
				// Initialize or, if a list already exists, replaces its contents through SetList.
				set {
					if (value == null)
						ExtendedDataRecordField = null;
					else {
						if ((object)ExtendedDataRecordField == null)
							ExtendedDataRecordField = Xml.Schema.Linq.XTypedList<DTCValueType.ExtendedDataLocalType.ExtendedDataRecordLocalType>.Initialize(this, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance, value, XName.Get("ExtendedDataRecord", "http://esw.torronix.com/dtcvalue/1_2"));
						else
							XTypedServices.SetList<DTCValueType.ExtendedDataLocalType.ExtendedDataRecordLocalType>(ExtendedDataRecordField, value);
					}
				}
			}
			
			/// <summary>
			/// One extended data record: raw Data, a DataInterpreted choice, and an optional
			/// recordNumber attribute.
			/// </summary>
			[System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public class ExtendedDataRecordLocalType : Xml.Schema.Linq.XTypedElement, IXMetaData {
				
				 public static explicit operator ExtendedDataRecordLocalType(XElement xe) { return XTypedServices.ToXTypedElement<ExtendedDataRecordLocalType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);}
				/// <summary>
				/// The sequence places Data before DataInterpreted, the same order
				/// BuildElementDictionary registers them.
				/// </summary>
				static ExtendedDataRecordLocalType() {
					localElementDictionary = new Dictionary<XName, System.Type>();
					BuildElementDictionary();
					contentModel =  new Xml.Schema.Linq.SequenceContentModelEntity( new Xml.Schema.Linq.ContentModelEntity[] {new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Data", "http://esw.torronix.com/dtcvalue/1_2")), new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("DataInterpreted", "http://esw.torronix.com/dtcvalue/1_2"))});
				}
				
				public ExtendedDataRecordLocalType() {}
				/// <summary>
				/// Reads the child's text as xs:hexBinary, two hex digits per byte: "0A1F" gives
				/// the bytes 0x0A and 0x1F. An odd digit count such as "0A1" is not valid
				/// hexBinary. The setter writes the bytes back as hex text. No presence check comes
				/// before parsing here, unlike the nullable getters.
				/// </summary>
				public byte[] Data {
					get {
						XElement e = GetElement(XName.Get("Data", "http://esw.torronix.com/dtcvalue/1_2"));
						return XTypedServices.ParseValue<byte[]>(e, XmlSchemaType.GetBuiltInSimpleType( XmlTypeCode.HexBinary).Datatype);
					}
					set {
						SetElement(XName.Get("Data", "http://esw.torronix.com/dtcvalue/1_2"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.HexBinary).Datatype);
					}
				}
				/// <summary>
				/// Wraps the DataInterpreted child through its own explicit cast.
				/// </summary>
				public DTCValueType.ExtendedDataLocalType.ExtendedDataRecordLocalType.DataInterpretedLocalType DataInterpreted {
					get {
						XElement e = GetElement(XName.Get("DataInterpreted", "http://esw.torronix.com/dtcvalue/1_2"));
						return (DTCValueType.ExtendedDataLocalType.ExtendedDataRecordLocalType.DataInterpretedLocalType)e;
					}
					set {
						SetElement(XName.Get("DataInterpreted", "http://esw.torronix.com/dtcvalue/1_2"), value);
					}
				}
				
				/// <summary>
				/// Interpretation of a record. It is a choice among two time texts
				/// (FirstFailureTime, LastFailureTime) and three counters (OccurenceCounter,
				/// FaultDetectionCounter, HighestFaultDetectionCounter).
				/// </summary>
				[System.Diagnostics.DebuggerNonUserCodeAttribute()]
				public class DataInterpretedLocalType : Xml.Schema.Linq.XTypedElement, IXMetaData {
					
					 public static explicit operator DataInterpretedLocalType(XElement xe) { return XTypedServices.ToXTypedElement<DataInterpretedLocalType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);}
					/// <summary>
					/// Builds the five-way choice model after the dictionary is filled.
					/// </summary>
					static DataInterpretedLocalType() {
						localElementDictionary = new Dictionary<XName, System.Type>();
						BuildElementDictionary();
						contentModel =  new Xml.Schema.Linq.ChoiceContentModelEntity( new Xml.Schema.Linq.ContentModelEntity[] {new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("FirstFailureTime", "http://esw.torronix.com/dtcvalue/1_2")), new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("LastFailureTime", "http://esw.torronix.com/dtcvalue/1_2")), new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("OccurenceCounter", "http://esw.torronix.com/dtcvalue/1_2")), new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("FaultDetectionCounter", "http://esw.torronix.com/dtcvalue/1_2")), new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("HighestFaultDetectionCounter", "http://esw.torronix.com/dtcvalue/1_2"))});
					}
					
					public DataInterpretedLocalType() {}
					/// <summary>
					/// Read as plain xs:string, so no date or time conversion happens here and the
					/// text comes back as written. LastFailureTime below works the same way.
					/// </summary>
					public string FirstFailureTime {
						get {
							XElement e = GetElement(XName.Get("FirstFailureTime", "http://esw.torronix.com/dtcvalue/1_2"));
							return XTypedServices.ParseValue<string>(e, XmlSchemaType.GetBuiltInSimpleType( XmlTypeCode.String).Datatype);
						}
						set {
							SetElement(XName.Get("FirstFailureTime", "http://esw.torronix.com/dtcvalue/1_2"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
						}
					}
					public string LastFailureTime {
						get {
							XElement e = GetElement(XName.Get("LastFailureTime", "http://esw.torronix.com/dtcvalue/1_2"));
							return XTypedServices.ParseValue<string>(e, XmlSchemaType.GetBuiltInSimpleType( XmlTypeCode.String).Datatype);
						}
						set {
							SetElement(XName.Get("LastFailureTime", "http://esw.torronix.com/dtcvalue/1_2"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
						}
					}
					/// <summary>
					/// Returns null when the element is absent. Otherwise the text is
					/// xs:unsignedInt, so "7" gives 7. Lookup uses the exact element name
					/// OccurenceCounter as spelled, so documents must use that spelling.
					/// </summary>
					public System.Nullable<uint> OccurenceCounter {
						get {
							XElement e = GetElement(XName.Get("OccurenceCounter", "http://esw.torronix.com/dtcvalue/1_2"));
							if (e == null) return default(System.Nullable<uint>);
							return XTypedServices.ParseValue<uint>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedInt).Datatype);
						}
						set {
							SetElement(XName.Get("OccurenceCounter", "http://esw.torronix.com/dtcvalue/1_2"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedInt).Datatype);
						}
					}
					/// <summary>
					/// xs:integer has no fixed bounds, so the value is carried as decimal rather
					/// than int, and negative text is allowed: "-128" gives -128m. An absent
					/// element gives null.
					/// </summary>
					public System.Nullable<decimal> FaultDetectionCounter {
						get {
							XElement e = GetElement(XName.Get("FaultDetectionCounter", "http://esw.torronix.com/dtcvalue/1_2"));
							if (e == null) return default(System.Nullable<decimal>);
							return XTypedServices.ParseValue<decimal>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
						}
						set {
							SetElement(XName.Get("FaultDetectionCounter", "http://esw.torronix.com/dtcvalue/1_2"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
						}
					}
					/// <summary>
					/// Same absence check and xs:integer-to-decimal conversion as
					/// FaultDetectionCounter.
					/// </summary>
					public System.Nullable<decimal> HighestFaultDetectionCounter {
						get {
							XElement e = GetElement(XName.Get("HighestFaultDetectionCounter", "http://esw.torronix.com/dtcvalue/1_2"));
							if (e == null) return default(System.Nullable<decimal>);
							return XTypedServices.ParseValue<decimal>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
						}
						set {
							SetElement(XName.Get("HighestFaultDetectionCounter", "http://esw.torronix.com/dtcvalue/1_2"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
						}
					}

		/// <summary>
		/// Static pair owned by DataInterpretedLocalType, filled by that class's static
		/// constructor.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Dictionary<XName, System.Type> localElementDictionary;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Xml.Schema.Linq.ContentModelEntity contentModel;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary { [System.Diagnostics.DebuggerStepThrough()] get { return localElementDictionary;}}

					XName IXMetaData.SchemaName { [System.Diagnostics.DebuggerStepThrough()] get { return XName.Get("DataInterpreted", "http://esw.torronix.com/dtcvalue/1_2");}}
					Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin { [System.Diagnostics.DebuggerStepThrough()] get { return Xml.Schema.Linq.SchemaOrigin.Fragment;}}
					Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager { [System.Diagnostics.DebuggerStepThrough()] get { return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;}}
							public override Xml.Schema.Linq.XTypedElement Clone() { return XTypedServices.CloneXTypedElement<DataInterpretedLocalType>(this);}
						/// <summary>
						/// Maps the simple-typed alternatives to string, uint and decimal, the same
						/// CLR types the properties above convert to.
						/// </summary>
						private static void BuildElementDictionary() {
localElementDictionary.Add(XName.Get("FirstFailureTime", "http://esw.torronix.com/dtcvalue/1_2"), typeof(string));
localElementDictionary.Add(XName.Get("LastFailureTime", "http://esw.torronix.com/dtcvalue/1_2"), typeof(string));
localElementDictionary.Add(XName.Get("OccurenceCounter", "http://esw.torronix.com/dtcvalue/1_2"), typeof(uint));
localElementDictionary.Add(XName.Get("FaultDetectionCounter", "http://esw.torronix.com/dtcvalue/1_2"), typeof(decimal));
localElementDictionary.Add(XName.Get("HighestFaultDetectionCounter", "http://esw.torronix.com/dtcvalue/1_2"), typeof(decimal));
}
Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {return contentModel;}
					
				}

				/// <summary>
				/// Static pair owned by ExtendedDataRecordLocalType.
				/// </summary>
				[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
				private static Dictionary<XName, System.Type> localElementDictionary;

				[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
				private static Xml.Schema.Linq.ContentModelEntity contentModel;

				Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary { [System.Diagnostics.DebuggerStepThrough()] get { return localElementDictionary;}}
				
				/// <summary>
				/// Optional unqualified recordNumber. It is null when absent, otherwise
				/// xs:unsignedByte in the range 0 to 255.
				/// </summary>
				public System.Nullable<byte> recordNumber {
					get {
						XAttribute a = Attribute(XName.Get("recordNumber", ""));
						if (a==null) return default(System.Nullable<byte>);
						return XTypedServices.ParseValue<byte>(a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedByte).Datatype);
					}
					set {
						SetAttribute(XName.Get("recordNumber", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedByte).Datatype);
					}
				}

				XName IXMetaData.SchemaName { [System.Diagnostics.DebuggerStepThrough()] get { return XName.Get("ExtendedDataRecord", "http://esw.torronix.com/dtcvalue/1_2");}}
				Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin { [System.Diagnostics.DebuggerStepThrough()] get { return Xml.Schema.Linq.SchemaOrigin.Fragment;}}
				Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager { [System.Diagnostics.DebuggerStepThrough()] get { return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;}}
						public override Xml.Schema.Linq.XTypedElement Clone() { return XTypedServices.CloneXTypedElement<ExtendedDataRecordLocalType>(this);}
					/// <summary>
					/// Registers Data as byte[] and DataInterpreted as its nested wrapper type.
					/// </summary>
					private static void BuildElementDictionary() {
localElementDictionary.Add(XName.Get("Data", "http://esw.torronix.com/dtcvalue/1_2"), typeof(byte[]));
localElementDictionary.Add(XName.Get("DataInterpreted", "http://esw.torronix.com/dtcvalue/1_2"), typeof(DTCValueType.ExtendedDataLocalType.ExtendedDataRecordLocalType.DataInterpretedLocalType));
}
Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {return contentModel;}
				
			}

		/// <summary>
		/// Static pair owned by ExtendedDataLocalType.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Dictionary<XName, System.Type> localElementDictionary;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Xml.Schema.Linq.ContentModelEntity contentModel;

		Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary { [System.Diagnostics.DebuggerStepThrough()] get { return localElementDictionary;}}
			
			XName IXMetaData.SchemaName { [System.Diagnostics.DebuggerStepThrough()] get { return XName.Get("ExtendedData", "http://esw.torronix.com/dtcvalue/1_2");}}
			Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin { [System.Diagnostics.DebuggerStepThrough()] get { return Xml.Schema.Linq.SchemaOrigin.Fragment;}}
			Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager { [System.Diagnostics.DebuggerStepThrough()] get { return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;}}
					public override Xml.Schema.Linq.XTypedElement Clone() { return XTypedServices.CloneXTypedElement<ExtendedDataLocalType>(this);}
				/// <summary>
				/// Registers the single repeated child type that the list property wraps.
				/// </summary>
				private static void BuildElementDictionary() {
localElementDictionary.Add(XName.Get("ExtendedDataRecord", "http://esw.torronix.com/dtcvalue/1_2"), typeof(DTCValueType.ExtendedDataLocalType.ExtendedDataRecordLocalType));
}
Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {return contentModel;}
			
		}

		/// <summary>
		/// Container for repeated SnapshotRecord children, structured like ExtendedDataLocalType.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public class SnapshotLocalType : Xml.Schema.Linq.XTypedElement, IXMetaData {
			
			 public static explicit operator SnapshotLocalType(XElement xe) { return XTypedServices.ToXTypedElement<SnapshotLocalType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);}
			static SnapshotLocalType() {
				localElementDictionary = new Dictionary<XName, System.Type>();
				BuildElementDictionary();
				contentModel =  new Xml.Schema.Linq.SequenceContentModelEntity( new Xml.Schema.Linq.ContentModelEntity[] {new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("SnapshotRecord", "http://esw.torronix.com/dtcvalue/1_2"))});
			}
			/// <summary>
			/// Lazily created per-instance list wrapper, null until first use.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			private Xml.Schema.Linq.XTypedList<DTCValueType.SnapshotLocalType.SnapshotRecordLocalType> SnapshotRecordField;

			
			public SnapshotLocalType() {}
			/// <summary>
			/// Same lazy creation and replace-on-set rules as ExtendedDataRecord: null drops only
			/// the cache, an existing list is refilled through SetList, and a missing one is made
			/// through Initialize.
			/// </summary>
			public IList<DTCValueType.SnapshotLocalType.SnapshotRecordLocalType> SnapshotRecord {
				get  { 
					if ((object)SnapshotRecordField == null) SnapshotRecordField = new Xml.Schema.Linq.XTypedList<DTCValueType.SnapshotLocalType.SnapshotRecordLocalType>(this, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance, XName.Get("SnapshotRecord", "http://esw.torronix.com/dtcvalue/1_2"));
					return SnapshotRecordField; 
				}
				set {
					if (value == null)
						SnapshotRecordField = null;
					else {
						if ((object)SnapshotRecordField == null)
							SnapshotRecordField = Xml.Schema.Linq.XTypedList<DTCValueType.SnapshotLocalType.SnapshotRecordLocalType>.Initialize(this, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance, value, XName.Get("SnapshotRecord", "http://esw.torronix.com/dtcvalue/1_2"));
						else
							XTypedServices.SetList<DTCValueType.SnapshotLocalType.SnapshotRecordLocalType>(SnapshotRecordField, value);
					}
				}
			}

		/// <summary>
		/// Static pair owned by SnapshotLocalType.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Dictionary<XName, System.Type> localElementDictionary;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Xml.Schema.Linq.ContentModelEntity contentModel;

		Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary { [System.Diagnostics.DebuggerStepThrough()] get { return localElementDictionary;}}
			
			/// <summary>
			/// One snapshot record: a Parameters child plus an optional recordNumber attribute.
			/// </summary>
			[System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public class SnapshotRecordLocalType : Xml.Schema.Linq.XTypedElement, IXMetaData {
				
				 public static explicit operator SnapshotRecordLocalType(XElement xe) { return XTypedServices.ToXTypedElement<SnapshotRecordLocalType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);}
				static SnapshotRecordLocalType() {
					localElementDictionary = new Dictionary<XName, System.Type>();
					BuildElementDictionary();
					contentModel =  new Xml.Schema.Linq.SequenceContentModelEntity( new Xml.Schema.Linq.ContentModelEntity[] {new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Parameters", "http://esw.torronix.com/dtcvalue/1_2"))});
				}
				
				public SnapshotRecordLocalType() {}
				/// <summary>
				/// Wraps the Parameters child through ParametersLocalType's cast.
				/// </summary>
				public DTCValueType.SnapshotLocalType.SnapshotRecordLocalType.ParametersLocalType Parameters {
					get {
						XElement e = GetElement(XName.Get("Parameters", "http://esw.torronix.com/dtcvalue/1_2"));
						return (DTCValueType.SnapshotLocalType.SnapshotRecordLocalType.ParametersLocalType)e;
					}
					set {
						SetElement(XName.Get("Parameters", "http://esw.torronix.com/dtcvalue/1_2"), value);
					}
				}
				
				/// <summary>
				/// Holds repeated ParameterValue children. The element name is in this file's
				/// namespace, but items are typed as ParameterType from the parametervalue
				/// namespace.
				/// </summary>
				[System.Diagnostics.DebuggerNonUserCodeAttribute()]
				public class ParametersLocalType : Xml.Schema.Linq.XTypedElement, IXMetaData {
					
					 public static explicit operator ParametersLocalType(XElement xe) { return XTypedServices.ToXTypedElement<ParametersLocalType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);}
					static ParametersLocalType() {
						localElementDictionary = new Dictionary<XName, System.Type>();
						BuildElementDictionary();
						contentModel =  new Xml.Schema.Linq.SequenceContentModelEntity( new Xml.Schema.Linq.ContentModelEntity[] {new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("ParameterValue", "http://esw.torronix.com/dtcvalue/1_2"))});
					}
					/// <summary>
					/// Per-instance cache of the ParameterValue list.
					/// </summary>
					[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
					private Xml.Schema.Linq.XTypedList<esw.torronix.com.parametervalue.Item2_1.ParameterType> ParameterValueField;

					
					public ParametersLocalType() {}
					/// <summary>
					/// Getter and setter follow the same lazy-list pattern as the other lists.
					/// Items are wrapped as ParameterType because the dictionary registers that
					/// type for the ParameterValue name.
					/// </summary>
					public IList<esw.torronix.com.parametervalue.Item2_1.ParameterType> ParameterValue {
						get  { 
							if ((object)ParameterValueField == null) ParameterValueField = new Xml.Schema.Linq.XTypedList<esw.torronix.com.parametervalue.Item2_1.ParameterType>(this, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance, XName.Get("ParameterValue", "http://esw.torronix.com/dtcvalue/1_2"));
							return ParameterValueField; 
						}
						set {
							if (value == null)
								ParameterValueField = null;
							else {
								if ((object)ParameterValueField == null)
									ParameterValueField = Xml.Schema.Linq.XTypedList<esw.torronix.com.parametervalue.Item2_1.ParameterType>.Initialize(this, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance, value, XName.Get("ParameterValue", "http://esw.torronix.com/dtcvalue/1_2"));
								else
									XTypedServices.SetList<esw.torronix.com.parametervalue.Item2_1.ParameterType>(ParameterValueField, value);
							}
						}
					}

		/// <summary>
		/// Static pair owned by ParametersLocalType.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Dictionary<XName, System.Type> localElementDictionary;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Xml.Schema.Linq.ContentModelEntity contentModel;

		Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary { [System.Diagnostics.DebuggerStepThrough()] get { return localElementDictionary;}}

					XName IXMetaData.SchemaName { [System.Diagnostics.DebuggerStepThrough()] get { return XName.Get("Parameters", "http://esw.torronix.com/dtcvalue/1_2");}}
					Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin { [System.Diagnostics.DebuggerStepThrough()] get { return Xml.Schema.Linq.SchemaOrigin.Fragment;}}
					Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager { [System.Diagnostics.DebuggerStepThrough()] get { return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;}}
							public override Xml.Schema.Linq.XTypedElement Clone() { return XTypedServices.CloneXTypedElement<ParametersLocalType>(this);}
						private static void BuildElementDictionary() {
// The registration that lets the library produce ParameterType wrappers for ParameterValue
// children.
localElementDictionary.Add(XName.Get("ParameterValue", "http://esw.torronix.com/dtcvalue/1_2"), typeof(esw.torronix.com.parametervalue.Item2_1.ParameterType));
}
Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {return contentModel;}
					
				}

				/// <summary>
				/// Static pair owned by SnapshotRecordLocalType.
				/// </summary>
				[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
				private static Dictionary<XName, System.Type> localElementDictionary;

				[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
				private static Xml.Schema.Linq.ContentModelEntity contentModel;

				Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary { [System.Diagnostics.DebuggerStepThrough()] get { return localElementDictionary;}}
				
				/// <summary>
				/// Optional recordNumber on a snapshot record. It is null when absent, otherwise
				/// xs:unsignedByte in the range 0 to 255.
				/// </summary>
				public System.Nullable<byte> recordNumber {
					get {
						XAttribute a = Attribute(XName.Get("recordNumber", ""));
						if (a==null) return default(System.Nullable<byte>);
						return XTypedServices.ParseValue<byte>(a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedByte).Datatype);
					}
					set {
						SetAttribute(XName.Get("recordNumber", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedByte).Datatype);
					}
				}

				XName IXMetaData.SchemaName { [System.Diagnostics.DebuggerStepThrough()] get { return XName.Get("SnapshotRecord", "http://esw.torronix.com/dtcvalue/1_2");}}
				Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin { [System.Diagnostics.DebuggerStepThrough()] get { return Xml.Schema.Linq.SchemaOrigin.Fragment;}}
				Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager { [System.Diagnostics.DebuggerStepThrough()] get { return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;}}
						public override Xml.Schema.Linq.XTypedElement Clone() { return XTypedServices.CloneXTypedElement<SnapshotRecordLocalType>(this);}
					private static void BuildElementDictionary() {
// Registers the only child, Parameters, with its wrapper type.
localElementDictionary.Add(XName.Get("Parameters", "http://esw.torronix.com/dtcvalue/1_2"), typeof(DTCValueType.SnapshotLocalType.SnapshotRecordLocalType.ParametersLocalType));
}
Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {return contentModel;}
				
			}

			/// <summary>
			/// Matches the Snapshot key in the root dictionary.
			/// </summary>
			XName IXMetaData.SchemaName { [System.Diagnostics.DebuggerStepThrough()] get { return XName.Get("Snapshot", "http://esw.torronix.com/dtcvalue/1_2");}}
			Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin { [System.Diagnostics.DebuggerStepThrough()] get { return Xml.Schema.Linq.SchemaOrigin.Fragment;}}
			Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager { [System.Diagnostics.DebuggerStepThrough()] get { return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;}}
					public override Xml.Schema.Linq.XTypedElement Clone() { return XTypedServices.CloneXTypedElement<SnapshotLocalType>(this);}
				private static void BuildElementDictionary() {
localElementDictionary.Add(XName.Get("SnapshotRecord", "http://esw.torronix.com/dtcvalue/1_2"), typeof(DTCValueType.SnapshotLocalType.SnapshotRecordLocalType));
}
Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {return contentModel;}
			
		}

			/// <summary>
			/// The getter parses the text with the xs:token datatype. The setter uses
			/// SetElementWithValidation against DiagnosticObjectIdType.TypeDefinition, so the value
			/// is checked against that type instead of being written unchecked.
			/// </summary>
			public string DiagnosticObjectID {
				get {
					XElement e = GetElement(XName.Get("DiagnosticObjectID", "http://esw.torronix.com/dtcvalue/1_2"));
					return XTypedServices.ParseValue<string>(e, XmlSchemaType.GetBuiltInSimpleType( XmlTypeCode.Token).Datatype);
				}
				set {
					SetElementWithValidation(XName.Get("DiagnosticObjectID", "http://esw.torronix.com/dtcvalue/1_2"), value, "DiagnosticObjectID", DiagnosticObjectIdType.TypeDefinition);
				}
			}
			/// <summary>
			/// The display value has an attribute as well as text, so this returns the wrapper type
			/// rather than a string.
			/// </summary>
			public DTCValueType.DtcDisplayValueLocalType DtcDisplayValue {
				get {
					XElement e = GetElement(XName.Get("DtcDisplayValue", "http://esw.torronix.com/dtcvalue/1_2"));
					return (DTCValueType.DtcDisplayValueLocalType)e;
				}
				set {
					SetElement(XName.Get("DtcDisplayValue", "http://esw.torronix.com/dtcvalue/1_2"), value);
				}
			}
			/// <summary>
			/// The getter parses as xs:normalizedString. The setter validates against
			/// CaptionTextType.TypeDefinition, the same definition used for FailureTypeName's text.
			/// </summary>
			public string FailureComponentName {
				get {
					XElement e = GetElement(XName.Get("FailureComponentName", "http://esw.torronix.com/dtcvalue/1_2"));
					return XTypedServices.ParseValue<string>(e, XmlSchemaType.GetBuiltInSimpleType( XmlTypeCode.NormalizedString).Datatype);
				}
				set {
					SetElementWithValidation(XName.Get("FailureComponentName", "http://esw.torronix.com/dtcvalue/1_2"), value, "FailureComponentName", CaptionTextType.TypeDefinition);
				}
			}
			/// <summary>
			/// Returns the wrapper, so callers reach both the text and the failureTypeValue
			/// attribute.
			/// </summary>
			public DTCValueType.FailureTypeNameLocalType FailureTypeName {
				get {
					XElement e = GetElement(XName.Get("FailureTypeName", "http://esw.torronix.com/dtcvalue/1_2"));
					return (DTCValueType.FailureTypeNameLocalType)e;
				}
				set {
					SetElement(XName.Get("FailureTypeName", "http://esw.torronix.com/dtcvalue/1_2"), value);
				}
			}
			/// <summary>
			/// Returns the status wrapper. Callers inspect its alternative properties and
			/// statusValue.
			/// </summary>
			public DTCValueType.DtcStatusLocalType DtcStatus {
				get {
					XElement e = GetElement(XName.Get("DtcStatus", "http://esw.torronix.com/dtcvalue/1_2"));
					return (DTCValueType.DtcStatusLocalType)e;
				}
				set {
					SetElement(XName.Get("DtcStatus", "http://esw.torronix.com/dtcvalue/1_2"), value);
				}
			}
			/// <summary>
			/// An absent element gives null, which is distinct from false. Present text follows
			/// xs:boolean, which accepts "true", "false", "1" and "0", so "1" gives true.
			/// </summary>
			public System.Nullable<bool> EmissionsRelatedOBD {
				get {
					XElement e = GetElement(XName.Get("EmissionsRelatedOBD", "http://esw.torronix.com/dtcvalue/1_2"));
					if (e == null) return default(System.Nullable<bool>);
					return XTypedServices.ParseValue<bool>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
				}
				set {
					SetElement(XName.Get("EmissionsRelatedOBD", "http://esw.torronix.com/dtcvalue/1_2"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
				}
			}
			/// <summary>
			/// Wraps the ExtendedData container. Its records are reached through
			/// ExtendedDataRecord.
			/// </summary>
			public DTCValueType.ExtendedDataLocalType ExtendedData {
				get {
					XElement e = GetElement(XName.Get("ExtendedData", "http://esw.torronix.com/dtcvalue/1_2"));
					return (DTCValueType.ExtendedDataLocalType)e;
				}
				set {
					SetElement(XName.Get("ExtendedData", "http://esw.torronix.com/dtcvalue/1_2"), value);
				}
			}
			/// <summary>
			/// Wraps the Snapshot container. Its records are reached through SnapshotRecord.
			/// </summary>
			public DTCValueType.SnapshotLocalType Snapshot {
				get {
					XElement e = GetElement(XName.Get("Snapshot", "http://esw.torronix.com/dtcvalue/1_2"));
					return (DTCValueType.SnapshotLocalType)e;
				}
				set {
					SetElement(XName.Get("Snapshot", "http://esw.torronix.com/dtcvalue/1_2"), value);
				}
			}
		/// <summary>
		/// The root's own static pair, filled by the static constructor at the top of the class.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Dictionary<XName, System.Type> localElementDictionary;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Xml.Schema.Linq.ContentModelEntity contentModel;

		Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary { [System.Diagnostics.DebuggerStepThrough()] get { return localElementDictionary;}}

		/// <summary>
		/// Reports the type name DTCValueType, whereas the nested types each report the element
		/// name they wrap.
		/// </summary>
		XName IXMetaData.SchemaName { [System.Diagnostics.DebuggerStepThrough()] get { return XName.Get("DTCValueType", "http://esw.torronix.com/dtcvalue/1_2");}}
		Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin { [System.Diagnostics.DebuggerStepThrough()] get { return Xml.Schema.Linq.SchemaOrigin.Fragment;}}
		Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager { [System.Diagnostics.DebuggerStepThrough()] get { return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;}}

		public override Xml.Schema.Linq.XTypedElement Clone() { return XTypedServices.CloneXTypedElement<DTCValueType>(this);}
		/// <summary>
		/// Eight entries in content-model order. Simple children map to string or bool, and complex
		/// children map to their nested wrapper types.
		/// </summary>
		private static void BuildElementDictionary() {
localElementDictionary.Add(XName.Get("DiagnosticObjectID", "http://esw.torronix.com/dtcvalue/1_2"), typeof(string));
localElementDictionary.Add(XName.Get("DtcDisplayValue", "http://esw.torronix.com/dtcvalue/1_2"), typeof(DTCValueType.DtcDisplayValueLocalType));
localElementDictionary.Add(XName.Get("FailureComponentName", "http://esw.torronix.com/dtcvalue/1_2"), typeof(string));
localElementDictionary.Add(XName.Get("FailureTypeName", "http://esw.torronix.com/dtcvalue/1_2"), typeof(DTCValueType.FailureTypeNameLocalType));
localElementDictionary.Add(XName.Get("DtcStatus", "http://esw.torronix.com/dtcvalue/1_2"), typeof(DTCValueType.DtcStatusLocalType));
localElementDictionary.Add(XName.Get("EmissionsRelatedOBD", "http://esw.torronix.com/dtcvalue/1_2"), typeof(bool));
localElementDictionary.Add(XName.Get("ExtendedData", "http://esw.torronix.com/dtcvalue/1_2"), typeof(DTCValueType.ExtendedDataLocalType));
localElementDictionary.Add(XName.Get("Snapshot", "http://esw.torronix.com/dtcvalue/1_2"), typeof(DTCValueType.SnapshotLocalType));
}
		/// <summary>
		/// Returns the eight-child sequence built once in the static constructor.
		/// </summary>
		Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {return contentModel;}
	}
}
#pragma warning restore 1591
