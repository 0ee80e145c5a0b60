/*
 * Wraps a ConnectivitySetting XML element holding an integer Id and a string Connectivity child,
 * both unqualified. The getters find each child by name and parse it with the built-in xs:int or
 * xs:string datatype, and the setters write it back through SetElement, so the values live only in
 * the XML tree. The static constructor builds a shared name-to-type map and a two-entry sequence
 * model that the IXMetaData members pass to the LINQ to XSD runtime. ConnectivitySettings holds
 * these elements in its typed list.
 */
namespace SeldeVan.Waf.InformationLinkService.Entities
{
    using System.Xml.Serialization;

    public class ConnectivitySetting : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        static ConnectivitySetting()
        {
            // Runs once per type, which keeps Dictionary.Add from seeing the same name twice.
            BuildElementDictionary();
            // Id comes before Connectivity in this sequence.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(
                new Xml.Schema.Linq.ContentModelEntity[]
                {
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Id", @"")),
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Connectivity", @""))
                });
        }

        /// <summary>
        /// Casts an existing XElement, such as one child from a ConnectivitySettings list, to this
        /// type through the shared type manager.
        /// </summary>
        public static explicit operator ConnectivitySetting(System.Xml.Linq.XElement xe)
        {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<ConnectivitySetting>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public ConnectivitySetting()
        {
        }
        
        public int Id
        {
            get
            {
                System.Xml.Linq.XElement item = GetElement(System.Xml.Linq.XName.Get("Id", @""));
                // Text is parsed as xs:int, so <Id>7</Id> gives 7.
                return ((int)(Xml.Schema.Linq.XTypedServices.ParseValue<int>(item, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype)));
            }
			set
			{
                SetElement(System.Xml.Linq.XName.Get("Id", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
			}
        }

        public string Connectivity
        {
            get
            {
                System.Xml.Linq.XElement item = GetElement(System.Xml.Linq.XName.Get("Connectivity", @""));
                // There is no format check beyond xs:string, so any text is returned as written.
                return ((string)(Xml.Schema.Linq.XTypedServices.ParseValue<string>(item, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype)));
            }
			set
			{
                // Writes through the xs:string datatype into the Connectivity child.
                SetElement(System.Xml.Linq.XName.Get("Connectivity", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
        }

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
                // The same name that ConnectivitySettings uses for its list items.
                return System.Xml.Linq.XName.Get("ConnectivitySetting", @"");
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile)
        {
            // All three Save overloads write the untyped XElement that backs the properties.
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

        public static ConnectivitySetting Load(string xmlFile)
        {
            // Load reads a file path and Parse reads XML text; both return the root typed as
            // ConnectivitySetting.
            return Xml.Schema.Linq.XTypedServices.Load<ConnectivitySetting>(xmlFile);
        }

        public static ConnectivitySetting Parse(string xml)
        {
            return Xml.Schema.Linq.XTypedServices.Parse<ConnectivitySetting>(xml);
        }

        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            // The result comes back as the base XTypedElement and needs a cast.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<ConnectivitySetting>(this);
        }

        static void BuildElementDictionary()
        {
            // The types here mirror the property datatypes: int for Id and string for
            // Connectivity.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", @""), typeof(int));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Connectivity", @""), typeof(string));
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            // Returns the one sequence built at type initialization.
            return contentModel; 
        }
    }
}
