/*
 * Wraps an XML element named LinkApplicationSetting in a typed object built on the LinqToXsd
 * runtime, so callers read and write eight child elements as int or string properties while the
 * data stays in an underlying XElement. The static constructor builds two tables once for the
 * type: a map from child name to CLR type, and a sequence content model that fixes the child
 * order. Property getters and setters go through GetElement and SetElement with the matching XML
 * Schema datatype. The IXMetaData members hand those tables, the schema name and the type manager
 * to the runtime. Save, Load, Parse and Clone move the element to and from files, strings and
 * writers.
 */
namespace SeldeVan.Waf.InformationLinkService.Entities
{
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Diagnostics;
    using System;
    using System.Xml;
    using System.IO;
    using System.Collections.Generic;
    using Xml.Schema.Linq;


    /// <summary>
    /// Each instance holds one element and its properties have no backing fields, so every read
    /// parses the current child text and every write goes through SetElement.
    /// </summary>
    public class LinkApplicationSetting : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Filled once in the static constructor and shared by all instances. It maps each child
        /// name, all in the empty namespace, to the CLR type its property uses: four map to int and
        /// four to string.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        /// <summary>
        /// Holds the eight child names in order from Id to ConfigurationFilePath, and
        /// GetContentModel returns it so the runtime knows the order the children take.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Lets callers cast an existing XElement, as in (LinkApplicationSetting)element, to get a
        /// typed view through the shared type manager instead of building a new element.
        /// </summary>
        public static explicit operator LinkApplicationSetting(System.Xml.Linq.XElement xe)
        {
            return XTypedServices.ToXTypedElement<LinkApplicationSetting>(xe, LinqToXsdTypeManager.Instance);
        }

        static LinkApplicationSetting()
        {
            // This must run before BuildElementDictionary, which calls Add on this field; swapping
            // the two lines would fail type initialization with a NullReferenceException.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The order of the entries is the required child order. A new child needs an entry
            // here, one in BuildElementDictionary and a property, all using the same name string.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("Id", "")),
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("ConnectivityId", "")),
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("InformationCategoryId", "")),
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("InformationSourceSystemId", "")),
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("ApplicationId", "")),
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("ApplicationName", "")),
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("ApplicationPluginPath", "")),
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("ConfigurationFilePath", ""))});
        }

        public LinkApplicationSetting()
        {
        }

        /// <summary>
        /// The int properties use the xs:int datatype, so the stored text must be a 32-bit integer
        /// from -2147483648 to 2147483647; the next three ids follow the same pattern.
        /// </summary>
        public int Id
        {
            get
            {
                XElement c;
                // The name is looked up in the empty namespace, so a child written in any other
                // namespace does not match.
                c = this.GetElement(System.Xml.Linq.XName.Get("Id", ""));
                return XTypedServices.ParseValue<int>(c, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("Id", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }

        public int ConnectivityId
        {
            get
            {
                XElement c;
                c = this.GetElement(System.Xml.Linq.XName.Get("ConnectivityId", ""));
                return XTypedServices.ParseValue<int>(c, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("ConnectivityId", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }

        public int InformationCategoryId
        {
            get
            {
                XElement c;
                c = this.GetElement(System.Xml.Linq.XName.Get("InformationCategoryId", ""));
                return XTypedServices.ParseValue<int>(c, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("InformationCategoryId", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }

        public int InformationSourceSystemId
        {
            get
            {
                XElement c;
                c = this.GetElement(System.Xml.Linq.XName.Get("InformationSourceSystemId", ""));
                return XTypedServices.ParseValue<int>(c, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("InformationSourceSystemId", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }

        /// <summary>
        /// Unlike the four ids above, ApplicationId is text read and written with the xs:string
        /// datatype, as are the three properties after it.
        /// </summary>
        public string ApplicationId
        {
            get
            {
                XElement c;
                c = this.GetElement(System.Xml.Linq.XName.Get("ApplicationId", ""));
                return XTypedServices.ParseValue<string>(c, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("ApplicationId", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        public string ApplicationName
        {
            get
            {
                XElement c;
                c = this.GetElement(System.Xml.Linq.XName.Get("ApplicationName", ""));
                return XTypedServices.ParseValue<string>(c, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("ApplicationName", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        public string ApplicationPluginPath
        {
            get
            {
                XElement c;
                c = this.GetElement(System.Xml.Linq.XName.Get("ApplicationPluginPath", ""));
                return XTypedServices.ParseValue<string>(c, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("ApplicationPluginPath", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        public string ConfigurationFilePath
        {
            get
            {
                XElement c;
                c = this.GetElement(System.Xml.Linq.XName.Get("ConfigurationFilePath", ""));
                return XTypedServices.ParseValue<string>(c, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("ConfigurationFilePath", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Explicit interface members are reachable only through IXMetaData; they give the runtime
        /// the static tables built in the static constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName
        {
            get
            {
                // Returns the unqualified schema name of the wrapped element, which matches the
                // class name.
                return System.Xml.Linq.XName.Get("LinkApplicationSetting", "");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Element marks this class as standing for a schema element rather than a named
                // type.
                return SchemaOrigin.Element;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile)
        {
            // Each Save overload writes Untyped, the underlying XElement, so property changes made
            // through the setters are already in the output.
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        public static LinkApplicationSetting Load(string xmlFile)
        {
            // Load reads a file and Parse reads a string; both return a new typed wrapper around
            // the parsed element.
            return XTypedServices.Load<LinkApplicationSetting>(xmlFile);
        }

        public static LinkApplicationSetting Parse(string xml)
        {
            return XTypedServices.Parse<LinkApplicationSetting>(xml);
        }

        public override XTypedElement Clone()
        {
            // Returns a copy made by the runtime; the result is typed as XTypedElement, so callers
            // cast it back to LinkApplicationSetting.
            return XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a repeated key, so each child name may appear
        /// only once here.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", ""), typeof(int));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ConnectivityId", ""), typeof(int));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("InformationCategoryId", ""), typeof(int));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("InformationSourceSystemId", ""), typeof(int));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ApplicationId", ""), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ApplicationName", ""), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ApplicationPluginPath", ""), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ConfigurationFilePath", ""), typeof(string));
        }

        /// <summary>
        /// Returns the single static content model shared by every instance.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
