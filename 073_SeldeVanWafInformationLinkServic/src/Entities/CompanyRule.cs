/*
 * Wraps a CompanyRule XML element as a typed object whose properties read and write its
 * unqualified child elements: Id, Name, CompanyId and four integer Eval fields. Each getter finds
 * its child by name and parses the text with the built-in xs:int or xs:string datatype. Each
 * setter writes the value back through SetElement with that same datatype, so the XML tree is the
 * only store of the values. A static constructor fills a name-to-type dictionary and a sequence
 * content model once per type. The explicit IXMetaData members hand these, the schema name and the
 * shared type manager to the LINQ to XSD runtime, while Load, Parse, Save and Clone move the
 * element to and from files, strings and writers.
 */
namespace SeldeVan.Waf.InformationLinkService.Entities
{
    using System.Xml.Serialization;

    public class CompanyRule : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        static CompanyRule()
        {
            // Dictionary.Add throws on a repeated key, so each name may appear only once in
            // BuildElementDictionary; the static constructor runs once per type, which keeps this
            // true.
            BuildElementDictionary();
            // The order here defines the sequence: Id, Name, CompanyId, the two Online values,
            // then the two Offline values. The dictionary's insertion order plays no part in
            // lookups, and the order in which properties are declared plays no part in this
            // sequence.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(
                new Xml.Schema.Linq.ContentModelEntity[]
                {
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Id", @"")),
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Name", @"")),
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("CompanyId", @"")),
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("EvalTrueOnline", @"")),
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("EvalFalseOnline", @"")),
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("EvalTrueOffline", @"")),
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("EvalFalseOffline", @""))
                });
        }

        /// <summary>
        /// Lets callers cast an existing XElement, for example one found inside a larger document,
        /// to CompanyRule through the shared type manager.
        /// </summary>
        public static explicit operator CompanyRule(System.Xml.Linq.XElement xe)
        {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<CompanyRule>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Adds no child elements itself; values come from the setters or from a loaded or cast
        /// element.
        /// </summary>
        public CompanyRule()
        {
        }
        
        public int Id
        {
            get
            {
                // Looks the child up by unqualified name with an empty namespace, so an Id element
                // in some other namespace is not matched.
                System.Xml.Linq.XElement item = GetElement(System.Xml.Linq.XName.Get("Id", @""));
                // Parses the text as xs:int, so <Id>42</Id> gives 42; text that is not an integer
                // in the range -2147483648 to 2147483647 cannot be parsed as xs:int.
                return ((int)(Xml.Schema.Linq.XTypedServices.ParseValue<int>(item, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype)));
            }
			set
			{
                // Writes through the xs:int datatype, so a value of 42 is stored as the text 42 in
                // the Id child.
                SetElement(System.Xml.Linq.XName.Get("Id", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
			}
        }

        public string Name
        {
            get
            {
                System.Xml.Linq.XElement item = GetElement(System.Xml.Linq.XName.Get("Name", @""));
                // Read as xs:string, so the text comes back as written with no numeric check.
                return ((string)(Xml.Schema.Linq.XTypedServices.ParseValue<string>(item, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype)));
            }
			set
			{
                SetElement(System.Xml.Linq.XName.Get("Name", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
        }

        public int CompanyId
        {
            get
            {
                System.Xml.Linq.XElement item = GetElement(System.Xml.Linq.XName.Get("CompanyId", @""));
                // Same xs:int parsing as Id, applied to the CompanyId child.
                return ((int)(Xml.Schema.Linq.XTypedServices.ParseValue<int>(item, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype)));
            }
			set
			{
                SetElement(System.Xml.Linq.XName.Get("CompanyId", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
			}
        }

        /// <summary>
        /// The four Eval properties share one pattern and differ only in the child name they
        /// address; if the two name strings in one property differ, its getter and setter touch
        /// different elements.
        /// </summary>
        public int EvalTrueOnline
        {
            get
            {
                System.Xml.Linq.XElement item = GetElement(System.Xml.Linq.XName.Get("EvalTrueOnline", @""));
                return ((int)(Xml.Schema.Linq.XTypedServices.ParseValue<int>(item, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype)));
            }
			set
			{
                SetElement(System.Xml.Linq.XName.Get("EvalTrueOnline", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
			}
        }

        public int EvalFalseOnline
        {
            get
            {
                System.Xml.Linq.XElement item = GetElement(System.Xml.Linq.XName.Get("EvalFalseOnline", @""));
                return ((int)(Xml.Schema.Linq.XTypedServices.ParseValue<int>(item, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype)));
            }
			set
			{
                SetElement(System.Xml.Linq.XName.Get("EvalFalseOnline", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
			}
        }

        /// <summary>
        /// Declared before EvalTrueOffline, but the sequence in the static constructor places
        /// EvalTrueOffline first.
        /// </summary>
        public int EvalFalseOffline
        {
            get
            {
                System.Xml.Linq.XElement item = GetElement(System.Xml.Linq.XName.Get("EvalFalseOffline", @""));
                return ((int)(Xml.Schema.Linq.XTypedServices.ParseValue<int>(item, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype)));
            }
			set
			{
                SetElement(System.Xml.Linq.XName.Get("EvalFalseOffline", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
			}
        }

        public int EvalTrueOffline
        {
            get
            {
                System.Xml.Linq.XElement item = GetElement(System.Xml.Linq.XName.Get("EvalTrueOffline", @""));
                return ((int)(Xml.Schema.Linq.XTypedServices.ParseValue<int>(item, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype)));
            }
			set
			{
                SetElement(System.Xml.Linq.XName.Get("EvalTrueOffline", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
			}
        }

        /// <summary>
        /// Returns the same static dictionary to every caller, so any change to it would affect all
        /// CompanyRule objects.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                // The element's own name, CompanyRule, in no namespace.
                return System.Xml.Linq.XName.Get("CompanyRule", @"");
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                // Reports to the runtime that this type stands for a schema element.
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                // The same type manager the explicit cast uses, so both paths resolve types alike.
                return LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile)
        {
            // Each Save overload writes the underlying untyped XElement, which holds the children
            // the properties have set.
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw)
        {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }

        public static CompanyRule Load(string xmlFile)
        {
            // Load reads a file path and Parse reads XML text; both return the root typed as
            // CompanyRule.
            return Xml.Schema.Linq.XTypedServices.Load<CompanyRule>(xmlFile);
        }

        public static CompanyRule Parse(string xml)
        {
            return Xml.Schema.Linq.XTypedServices.Parse<CompanyRule>(xml);
        }

        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            // The result is typed as the base XTypedElement, so callers must cast it back to
            // CompanyRule.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<CompanyRule>(this);
        }

        static void BuildElementDictionary()
        {
            // Records Id, CompanyId and the four Eval names as int and Name as string, matching
            // the datatypes the properties use; if an entry here differed from its property, the
            // runtime would be given a different type from the one the getter returns.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", @""), typeof(int));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Name", @""), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("CompanyId", @""), typeof(int));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("EvalTrueOffline", @""), typeof(int));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("EvalFalseOffline", @""), typeof(int));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("EvalTrueOnline", @""), typeof(int));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("EvalFalseOnline", @""), typeof(int));
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            // Returns the sequence built in the static constructor, the same instance for every
            // object.
            return contentModel; 
        }
    }
}
