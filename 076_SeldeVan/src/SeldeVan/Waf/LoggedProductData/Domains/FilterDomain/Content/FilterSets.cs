/*
 * Wraps a filter-set XML document in typed objects, so callers read and edit it through properties
 * instead of navigating raw XElements. The root FilterSets holds a repeatable FilterSet element.
 * Each FilterSet has Prioritized, Include, Exclude and Mandatory children. Prioritized holds a
 * list of Priority elements, and each Priority, Include, Exclude and Mandatory holds a list of
 * Filter elements. Every wrapper reads and writes straight through to its underlying XElement.
 * Each class fills its static name-to-type dictionary and content model in its static constructor
 * before the class is first used, and all of them resolve wrappers through
 * LinqToXsdTypeManager.Instance.
 */
namespace SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content
{
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Xml;
	using System.Xml.Linq;
	using System.Xml.Schema;
	using Xml.Schema.Linq;

	/// <summary>
	/// Typed view of the root FilterSets element; DebuggerNonUserCode makes the debugger step over
	/// these members by default.
	/// </summary>
	[DebuggerNonUserCode]
	public class FilterSets : XTypedElement, IXMetaData
	{
		/// <summary>
		/// Namespace for every child element name in this file, while attributes such as
		/// versionNumber use the empty namespace. For example, XName.Get("FilterSet",
		/// ContentNamespace) is
		/// {SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content}FilterSet, which is a
		/// different name from a bare FilterSet, so unqualified children would not be matched.
		/// </summary>
		private const string ContentNamespace = "SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content";

		/// <summary>
		/// Cached list wrapper over the FilterSet children; it is null until the getter first runs,
		/// and again after the setter receives null.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XTypedList<FilterSetLocalType> FilterSetField;

		/// <summary>
		/// Shared by all FilterSets instances: it maps each child element name to its wrapper
		/// class, here only FilterSet to FilterSetLocalType, and is handed out through
		/// IXMetaData.LocalElementsDictionary.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static Dictionary<XName, System.Type> localElementDictionary;

		/// <summary>
		/// Static description of the allowed children, a one-entry sequence naming FilterSet,
		/// returned from IXMetaData.GetContentModel.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;

		/// <summary>
		/// Explicit, so that turning an untyped element into this typed view is always a visible
		/// cast; the conversion is delegated to XTypedServices with the shared type manager.
		/// </summary>
		public static explicit operator FilterSets(XElement xe)
		{
			return XTypedServices.ToXTypedElement<FilterSets>(xe, LinqToXsdTypeManager.Instance);
		}

		static FilterSets()
		{
			// The dictionary has to exist before BuildElementDictionary runs, because that method
			// only adds to it; swapping these two lines would make the static constructor fail
			// with a null reference and leave the type unusable.
			localElementDictionary = new Dictionary<XName, System.Type>();
			BuildElementDictionary();
			// Built last; a sequence with the single named child FilterSet.
			contentModel = new SequenceContentModelEntity(new ContentModelEntity[] { new NamedContentModelEntity(XName.Get("FilterSet", ContentNamespace)) });
		}

		public FilterSets()
		{
		}

		/// <summary>
		/// Live list of FilterSet children. The getter creates the XTypedList on first access,
		/// bound to this element and the qualified FilterSet name, and returns the same object on
		/// later calls.
		/// </summary>
		public IList<FilterSetLocalType> FilterSet
		{
			get
			{
				if (FilterSetField == null)
				{
					FilterSetField = new XTypedList<FilterSetLocalType>(this, LinqToXsdTypeManager.Instance, XName.Get("FilterSet", ContentNamespace));
				}
				return FilterSetField;
			}
			set
			{
				// Null only clears the cached list field; nothing here removes child elements, so
				// a later get builds a fresh list over whatever FilterSet children the element
				// still has.
				if (value == null)
				{
					FilterSetField = null;
				}
				else if (FilterSetField == null)
				{
					// First assignment: Initialize builds a list bound to this element and fills
					// it from the given items.
					FilterSetField = XTypedList<FilterSetLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("FilterSet", ContentNamespace));
				}
				else
				{
					// An existing list is kept and its contents are replaced through SetList, so a
					// reference obtained earlier from the getter stays the current list.
					XTypedServices.SetList<FilterSetLocalType>(FilterSetField, value);
				}
			}
		}

		/// <summary>
		/// Unqualified versionNumber attribute, read and written with the xs:string built-in
		/// datatype.
		/// </summary>
		public string versionNumber
		{
			get
			{
				XAttribute attribute = this.Attribute(XName.Get("versionNumber", ""));
				return XTypedServices.ParseValue<string>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("versionNumber", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}

		/// <summary>
		/// versionDate is parsed with the xs:dateTime built-in datatype and returned as a
		/// non-nullable DateTime; the setter writes the value in that same datatype's form.
		/// </summary>
		public System.DateTime versionDate
		{
			get
			{
				XAttribute attribute = this.Attribute(XName.Get("versionDate", ""));
				return XTypedServices.ParseValue<System.DateTime>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("versionDate", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
			}
		}

		/// <summary>
		/// The IXMetaData members are explicit interface implementations, reachable only through
		/// the interface; they give the library the static dictionary, schema name, origin, type
		/// manager and content model of this class.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
		{
			get { return localElementDictionary; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			// Qualified name of the root element, {ContentNamespace}FilterSets.
			get { return XName.Get("FilterSets", ContentNamespace); }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			// Element marks FilterSets as a top-level schema element, unlike every nested class
			// below, which reports LocalElement.
			get { return SchemaOrigin.Element; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get { return LinqToXsdTypeManager.Instance; }
		}

		/// <summary>
		/// Each Save overload writes Untyped, the underlying XElement, so the output contains every
		/// edit made through the typed properties.
		/// </summary>
		public void Save(string xmlFile)
		{
			XTypedServices.Save(xmlFile, Untyped);
		}

		public void Save(TextWriter tw)
		{
			XTypedServices.Save(tw, Untyped);
		}

		public void Save(XmlWriter xmlWriter)
		{
			XTypedServices.Save(xmlWriter, Untyped);
		}

		/// <summary>
		/// Load reads from a file path or a TextReader, while Parse takes the XML markup itself
		/// rather than a path; all three return a FilterSets built by XTypedServices.
		/// </summary>
		public static FilterSets Load(string xmlFile)
		{
			return XTypedServices.Load<FilterSets>(xmlFile);
		}

		public static FilterSets Load(TextReader xmlFile)
		{
			return XTypedServices.Load<FilterSets>(xmlFile);
		}

		public static FilterSets Parse(string xml)
		{
			return XTypedServices.Parse<FilterSets>(xml);
		}

		/// <summary>
		/// Passes this exact type to CloneXTypedElement, so the copy is again a FilterSets.
		/// </summary>
		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement<FilterSets>(this);
		}

		/// <summary>
		/// Runs once, from the static constructor; Dictionary.Add throws on a name that is already
		/// present, so a second call would fail.
		/// </summary>
		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(XName.Get("FilterSet", ContentNamespace), typeof(FilterSetLocalType));
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			// Returns the one shared content model built in the static constructor.
			return contentModel;
		}

		/// <summary>
		/// Typed view of one FilterSet element, reached through FilterSets.FilterSet; it carries a
		/// businessAreaId attribute and single Prioritized, Include, Exclude and Mandatory
		/// children.
		/// </summary>
		public class FilterSetLocalType : XTypedElement, IXMetaData
		{
			/// <summary>
			/// Separate from the root's dictionary of the same name; each nested class has its own
			/// static copy.
			/// </summary>
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private static Dictionary<XName, System.Type> localElementDictionary;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private static ContentModelEntity contentModel;

			public static explicit operator FilterSetLocalType(XElement xe)
			{
				return XTypedServices.ToXTypedElement<FilterSetLocalType>(xe, LinqToXsdTypeManager.Instance);
			}

			static FilterSetLocalType()
			{
				localElementDictionary = new Dictionary<XName, System.Type>();
				BuildElementDictionary();
				// The declared child order of a FilterSet is Prioritized, Include, Exclude,
				// Mandatory; a new child needs an entry both here and in BuildElementDictionary.
				contentModel = new SequenceContentModelEntity(new ContentModelEntity[]
				{
					new NamedContentModelEntity(XName.Get("Prioritized", ContentNamespace)),
					new NamedContentModelEntity(XName.Get("Include", ContentNamespace)),
					new NamedContentModelEntity(XName.Get("Exclude", ContentNamespace)),
					new NamedContentModelEntity(XName.Get("Mandatory", ContentNamespace))
				});
			}

			public FilterSetLocalType()
			{
			}

			/// <summary>
			/// The getter fetches the child named Prioritized in ContentNamespace and wraps it with
			/// the explicit operator of PrioritizedLocalType; the setter passes the typed value to
			/// SetElement under the same name.
			/// </summary>
			public PrioritizedLocalType Prioritized
			{
				get
				{
					XElement element = this.GetElement(XName.Get("Prioritized", ContentNamespace));
					return (PrioritizedLocalType)element;
				}
				set
				{
					this.SetElement(XName.Get("Prioritized", ContentNamespace), value);
				}
			}

			/// <summary>
			/// Same get/set pattern as Prioritized, under the Include name.
			/// </summary>
			public IncludeLocalType Include
			{
				get
				{
					XElement element = this.GetElement(XName.Get("Include", ContentNamespace));
					return (IncludeLocalType)element;
				}
				set
				{
					this.SetElement(XName.Get("Include", ContentNamespace), value);
				}
			}

			/// <summary>
			/// Same get/set pattern, under the Exclude name.
			/// </summary>
			public ExcludeLocalType Exclude
			{
				get
				{
					XElement element = this.GetElement(XName.Get("Exclude", ContentNamespace));
					return (ExcludeLocalType)element;
				}
				set
				{
					this.SetElement(XName.Get("Exclude", ContentNamespace), value);
				}
			}

			/// <summary>
			/// Same get/set pattern, under the Mandatory name.
			/// </summary>
			public MandatoryLocalType Mandatory
			{
				get
				{
					XElement element = this.GetElement(XName.Get("Mandatory", ContentNamespace));
					return (MandatoryLocalType)element;
				}
				set
				{
					this.SetElement(XName.Get("Mandatory", ContentNamespace), value);
				}
			}

			/// <summary>
			/// Unqualified xs:string attribute on each FilterSet, handled the same way as
			/// versionNumber on the root.
			/// </summary>
			public string businessAreaId
			{
				get
				{
					XAttribute attribute = this.Attribute(XName.Get("businessAreaId", ""));
					return XTypedServices.ParseValue<string>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
				}
				set
				{
					this.SetAttribute(XName.Get("businessAreaId", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
				}
			}

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
			{
				get { return localElementDictionary; }
			}

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			XName IXMetaData.SchemaName
			{
				// Matches the name under which FilterSets registers this class in its dictionary
				// and content model.
				get { return XName.Get("FilterSet", ContentNamespace); }
			}

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			SchemaOrigin IXMetaData.TypeOrigin
			{
				// LocalElement: this type is declared only as a child inside FilterSets, not as a
				// top-level schema element.
				get { return SchemaOrigin.LocalElement; }
			}

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			ILinqToXsdTypeManager IXMetaData.TypeManager
			{
				get { return LinqToXsdTypeManager.Instance; }
			}

			public override XTypedElement Clone()
			{
				return XTypedServices.CloneXTypedElement<FilterSetLocalType>(this);
			}

			/// <summary>
			/// Four entries, one for each member of the content model sequence; a repeated name
			/// would make Add throw during static initialization.
			/// </summary>
			private static void BuildElementDictionary()
			{
				localElementDictionary.Add(XName.Get("Prioritized", ContentNamespace), typeof(PrioritizedLocalType));
				localElementDictionary.Add(XName.Get("Include", ContentNamespace), typeof(IncludeLocalType));
				localElementDictionary.Add(XName.Get("Exclude", ContentNamespace), typeof(ExcludeLocalType));
				localElementDictionary.Add(XName.Get("Mandatory", ContentNamespace), typeof(MandatoryLocalType));
			}

			ContentModelEntity IXMetaData.GetContentModel()
			{
				return contentModel;
			}

			/// <summary>
			/// Prioritized holds a list of Priority groups, and each group carries its own integer
			/// priority and its own Filter list.
			/// </summary>
			public class PrioritizedLocalType : XTypedElement, IXMetaData
			{
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private XTypedList<PriorityLocalType> PriorityField;

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private static Dictionary<XName, System.Type> localElementDictionary;

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private static ContentModelEntity contentModel;

				public static explicit operator PrioritizedLocalType(XElement xe)
				{
					return XTypedServices.ToXTypedElement<PrioritizedLocalType>(xe, LinqToXsdTypeManager.Instance);
				}

				static PrioritizedLocalType()
				{
					localElementDictionary = new Dictionary<XName, System.Type>();
					BuildElementDictionary();
					// One-entry sequence naming Priority.
					contentModel = new SequenceContentModelEntity(new ContentModelEntity[] { new NamedContentModelEntity(XName.Get("Priority", ContentNamespace)) });
				}

				public PrioritizedLocalType()
				{
				}

				/// <summary>
				/// Same lazy list pattern as FilterSets.FilterSet, here over the Priority children
				/// of this Prioritized element.
				/// </summary>
				public IList<PriorityLocalType> Priority
				{
					get
					{
						if (PriorityField == null)
						{
							PriorityField = new XTypedList<PriorityLocalType>(this, LinqToXsdTypeManager.Instance, XName.Get("Priority", ContentNamespace));
						}
						return PriorityField;
					}
					set
					{
						// A null value drops only the cached wrapper, not the Priority elements
						// themselves.
						if (value == null)
						{
							PriorityField = null;
						}
						else if (PriorityField == null)
						{
							PriorityField = XTypedList<PriorityLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Priority", ContentNamespace));
						}
						else
						{
							XTypedServices.SetList<PriorityLocalType>(PriorityField, value);
						}
					}
				}

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
				{
					get { return localElementDictionary; }
				}

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				XName IXMetaData.SchemaName
				{
					get { return XName.Get("Prioritized", ContentNamespace); }
				}

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				SchemaOrigin IXMetaData.TypeOrigin
				{
					get { return SchemaOrigin.LocalElement; }
				}

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				ILinqToXsdTypeManager IXMetaData.TypeManager
				{
					get { return LinqToXsdTypeManager.Instance; }
				}

				public override XTypedElement Clone()
				{
					return XTypedServices.CloneXTypedElement<PrioritizedLocalType>(this);
				}

				private static void BuildElementDictionary()
				{
					localElementDictionary.Add(XName.Get("Priority", ContentNamespace), typeof(PriorityLocalType));
				}

				ContentModelEntity IXMetaData.GetContentModel()
				{
					return contentModel;
				}

				/// <summary>
				/// One Priority group: an int priority attribute plus the Filter elements listed
				/// under it.
				/// </summary>
				public class PriorityLocalType : XTypedElement, IXMetaData
				{
					[DebuggerBrowsable(DebuggerBrowsableState.Never)]
					private XTypedList<Filter> FilterField;

					/// <summary>
					/// Holds one entry, Filter, filled by this class's own BuildElementDictionary.
					/// </summary>
					[DebuggerBrowsable(DebuggerBrowsableState.Never)]
					private static Dictionary<XName, System.Type> localElementDictionary;

					[DebuggerBrowsable(DebuggerBrowsableState.Never)]
					private static ContentModelEntity contentModel;

					public static explicit operator PriorityLocalType(XElement xe)
					{
						return XTypedServices.ToXTypedElement<PriorityLocalType>(xe, LinqToXsdTypeManager.Instance);
					}

					static PriorityLocalType()
					{
						localElementDictionary = new Dictionary<XName, System.Type>();
						BuildElementDictionary();
						// A Priority allows a sequence naming Filter.
						contentModel = new SequenceContentModelEntity(new ContentModelEntity[] { new NamedContentModelEntity(XName.Get("Filter", ContentNamespace)) });
					}

					public PriorityLocalType()
					{
					}

					/// <summary>
					/// Filter list of this group, created on first get and bound to this Priority
					/// element under the Filter name.
					/// </summary>
					public IList<Filter> Filter
					{
						get
						{
							if (FilterField == null)
							{
								FilterField = new XTypedList<Filter>(this, LinqToXsdTypeManager.Instance, XName.Get("Filter", ContentNamespace));
							}
							return FilterField;
						}
						set
						{
							if (value == null)
							{
								FilterField = null;
							}
							else if (FilterField == null)
							{
								FilterField = XTypedList<Filter>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Filter", ContentNamespace));
							}
							else
							{
								XTypedServices.SetList<Filter>(FilterField, value);
							}
						}
					}

					/// <summary>
					/// Parsed and written with the xs:int built-in datatype, so valid values are
					/// 32-bit signed integers from -2147483648 to 2147483647; a text such as "1.5"
					/// is not an xs:int.
					/// </summary>
					public int priority
					{
						get
						{
							XAttribute attribute = this.Attribute(XName.Get("priority", ""));
							return XTypedServices.ParseValue<int>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
						}
						set
						{
							this.SetAttribute(XName.Get("priority", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
						}
					}

					[DebuggerBrowsable(DebuggerBrowsableState.Never)]
					Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
					{
						get { return localElementDictionary; }
					}

					[DebuggerBrowsable(DebuggerBrowsableState.Never)]
					XName IXMetaData.SchemaName
					{
						// Local schema name Priority, which matches the key in the dictionary of
						// PrioritizedLocalType.
						get { return XName.Get("Priority", ContentNamespace); }
					}

					[DebuggerBrowsable(DebuggerBrowsableState.Never)]
					SchemaOrigin IXMetaData.TypeOrigin
					{
						get { return SchemaOrigin.LocalElement; }
					}

					[DebuggerBrowsable(DebuggerBrowsableState.Never)]
					ILinqToXsdTypeManager IXMetaData.TypeManager
					{
						get { return LinqToXsdTypeManager.Instance; }
					}

					public override XTypedElement Clone()
					{
						return XTypedServices.CloneXTypedElement<PriorityLocalType>(this);
					}

					private static void BuildElementDictionary()
					{
						localElementDictionary.Add(XName.Get("Filter", ContentNamespace), typeof(Filter));
					}

					ContentModelEntity IXMetaData.GetContentModel()
					{
						return contentModel;
					}
				}
			}

			/// <summary>
			/// Include has the same shape as Priority, a Filter list, but no attribute.
			/// </summary>
			public class IncludeLocalType : XTypedElement, IXMetaData
			{
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private XTypedList<Filter> FilterField;

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private static Dictionary<XName, System.Type> localElementDictionary;

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private static ContentModelEntity contentModel;

				public static explicit operator IncludeLocalType(XElement xe)
				{
					return XTypedServices.ToXTypedElement<IncludeLocalType>(xe, LinqToXsdTypeManager.Instance);
				}

				static IncludeLocalType()
				{
					localElementDictionary = new Dictionary<XName, System.Type>();
					BuildElementDictionary();
					// One-entry sequence naming Filter.
					contentModel = new SequenceContentModelEntity(new ContentModelEntity[] { new NamedContentModelEntity(XName.Get("Filter", ContentNamespace)) });
				}

				public IncludeLocalType()
				{
				}

				/// <summary>
				/// Lazily created Filter list bound to this Include element.
				/// </summary>
				public IList<Filter> Filter
				{
					get
					{
						if (FilterField == null)
						{
							FilterField = new XTypedList<Filter>(this, LinqToXsdTypeManager.Instance, XName.Get("Filter", ContentNamespace));
						}
						return FilterField;
					}
					set
					{
						if (value == null)
						{
							FilterField = null;
						}
						else if (FilterField == null)
						{
							// On first assignment, Initialize binds a new list to this Include
							// element and fills it from the given items.
							FilterField = XTypedList<Filter>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Filter", ContentNamespace));
						}
						else
						{
							XTypedServices.SetList<Filter>(FilterField, value);
						}
					}
				}

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
				{
					get { return localElementDictionary; }
				}

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				XName IXMetaData.SchemaName
				{
					get { return XName.Get("Include", ContentNamespace); }
				}

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				SchemaOrigin IXMetaData.TypeOrigin
				{
					get { return SchemaOrigin.LocalElement; }
				}

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				ILinqToXsdTypeManager IXMetaData.TypeManager
				{
					get { return LinqToXsdTypeManager.Instance; }
				}

				public override XTypedElement Clone()
				{
					return XTypedServices.CloneXTypedElement<IncludeLocalType>(this);
				}

				private static void BuildElementDictionary()
				{
					localElementDictionary.Add(XName.Get("Filter", ContentNamespace), typeof(Filter));
				}

				ContentModelEntity IXMetaData.GetContentModel()
				{
					return contentModel;
				}
			}

			/// <summary>
			/// Exclude has the same structure as Include and differs only in its element name.
			/// </summary>
			public class ExcludeLocalType : XTypedElement, IXMetaData
			{
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private XTypedList<Filter> FilterField;

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private static Dictionary<XName, System.Type> localElementDictionary;

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private static ContentModelEntity contentModel;

				public static explicit operator ExcludeLocalType(XElement xe)
				{
					return XTypedServices.ToXTypedElement<ExcludeLocalType>(xe, LinqToXsdTypeManager.Instance);
				}

				static ExcludeLocalType()
				{
					localElementDictionary = new Dictionary<XName, System.Type>();
					BuildElementDictionary();
					contentModel = new SequenceContentModelEntity(new ContentModelEntity[] { new NamedContentModelEntity(XName.Get("Filter", ContentNamespace)) });
				}

				public ExcludeLocalType()
				{
				}

				/// <summary>
				/// Lazily created Filter list bound to this Exclude element.
				/// </summary>
				public IList<Filter> Filter
				{
					get
					{
						if (FilterField == null)
						{
							FilterField = new XTypedList<Filter>(this, LinqToXsdTypeManager.Instance, XName.Get("Filter", ContentNamespace));
						}
						return FilterField;
					}
					set
					{
						if (value == null)
						{
							FilterField = null;
						}
						else if (FilterField == null)
						{
							FilterField = XTypedList<Filter>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Filter", ContentNamespace));
						}
						else
						{
							// When a list already exists, SetList replaces its contents and keeps
							// the list object.
							XTypedServices.SetList<Filter>(FilterField, value);
						}
					}
				}

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
				{
					get { return localElementDictionary; }
				}

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				XName IXMetaData.SchemaName
				{
					get { return XName.Get("Exclude", ContentNamespace); }
				}

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				SchemaOrigin IXMetaData.TypeOrigin
				{
					get { return SchemaOrigin.LocalElement; }
				}

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				ILinqToXsdTypeManager IXMetaData.TypeManager
				{
					get { return LinqToXsdTypeManager.Instance; }
				}

				public override XTypedElement Clone()
				{
					return XTypedServices.CloneXTypedElement<ExcludeLocalType>(this);
				}

				private static void BuildElementDictionary()
				{
					localElementDictionary.Add(XName.Get("Filter", ContentNamespace), typeof(Filter));
				}

				ContentModelEntity IXMetaData.GetContentModel()
				{
					return contentModel;
				}
			}

			/// <summary>
			/// Mandatory has the same structure as Include and Exclude, under the element name
			/// Mandatory.
			/// </summary>
			public class MandatoryLocalType : XTypedElement, IXMetaData
			{
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private XTypedList<Filter> FilterField;

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private static Dictionary<XName, System.Type> localElementDictionary;

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private static ContentModelEntity contentModel;

				public static explicit operator MandatoryLocalType(XElement xe)
				{
					return XTypedServices.ToXTypedElement<MandatoryLocalType>(xe, LinqToXsdTypeManager.Instance);
				}

				static MandatoryLocalType()
				{
					localElementDictionary = new Dictionary<XName, System.Type>();
					BuildElementDictionary();
					contentModel = new SequenceContentModelEntity(new ContentModelEntity[] { new NamedContentModelEntity(XName.Get("Filter", ContentNamespace)) });
				}

				public MandatoryLocalType()
				{
				}

				/// <summary>
				/// Lazily created Filter list bound to this Mandatory element.
				/// </summary>
				public IList<Filter> Filter
				{
					get
					{
						if (FilterField == null)
						{
							FilterField = new XTypedList<Filter>(this, LinqToXsdTypeManager.Instance, XName.Get("Filter", ContentNamespace));
						}
						return FilterField;
					}
					set
					{
						if (value == null)
						{
							// Null clears only the cached list field.
							FilterField = null;
						}
						else if (FilterField == null)
						{
							FilterField = XTypedList<Filter>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Filter", ContentNamespace));
						}
						else
						{
							XTypedServices.SetList<Filter>(FilterField, value);
						}
					}
				}

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
				{
					get { return localElementDictionary; }
				}

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				XName IXMetaData.SchemaName
				{
					get { return XName.Get("Mandatory", ContentNamespace); }
				}

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				SchemaOrigin IXMetaData.TypeOrigin
				{
					get { return SchemaOrigin.LocalElement; }
				}

				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				ILinqToXsdTypeManager IXMetaData.TypeManager
				{
					get { return LinqToXsdTypeManager.Instance; }
				}

				public override XTypedElement Clone()
				{
					return XTypedServices.CloneXTypedElement<MandatoryLocalType>(this);
				}

				private static void BuildElementDictionary()
				{
					// This is a separate static dictionary from those in IncludeLocalType,
					// ExcludeLocalType and PriorityLocalType, so the identical Filter key does not
					// clash with theirs.
					localElementDictionary.Add(XName.Get("Filter", ContentNamespace), typeof(Filter));
				}

				ContentModelEntity IXMetaData.GetContentModel()
				{
					return contentModel;
				}
			}
		}
	}
}
