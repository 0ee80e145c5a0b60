namespace SeldeVan.Waf.InformationLinkService.Entities
{
    using System.Xml.Serialization;

    public class CompanyRule : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;

        static CompanyRule()
        {
            BuildElementDictionary();
            contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(
                new Microsoft.Xml.Schema.Linq.ContentModelEntity[]
                {
                    new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Id", @"")),
                    new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Name", @"")),
                    new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("CompanyId", @"")),
                    new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("EvalTrueOnline", @"")),
                    new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("EvalFalseOnline", @"")),
                    new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("EvalTrueOffline", @"")),
                    new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("EvalFalseOffline", @""))
                });
        }

        public static explicit operator CompanyRule(System.Xml.Linq.XElement xe)
        {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<CompanyRule>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public CompanyRule()
        {
        }
        
        public int Id
        {
            get
            {
                System.Xml.Linq.XElement item = GetElement(System.Xml.Linq.XName.Get("Id", @""));
                return ((int)(Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<int>(item, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype)));
            }
			set
			{
                SetElement(System.Xml.Linq.XName.Get("Id", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
			}
        }

        public string Name
        {
            get
            {
                System.Xml.Linq.XElement item = GetElement(System.Xml.Linq.XName.Get("Name", @""));
                return ((string)(Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(item, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype)));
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
                return ((int)(Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<int>(item, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype)));
            }
			set
			{
                SetElement(System.Xml.Linq.XName.Get("CompanyId", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
			}
        }

        public int EvalTrueOnline
        {
            get
            {
                System.Xml.Linq.XElement item = GetElement(System.Xml.Linq.XName.Get("EvalTrueOnline", @""));
                return ((int)(Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<int>(item, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype)));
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
                return ((int)(Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<int>(item, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype)));
            }
			set
			{
                SetElement(System.Xml.Linq.XName.Get("EvalFalseOnline", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
			}
        }

        public int EvalFalseOffline
        {
            get
            {
                System.Xml.Linq.XElement item = GetElement(System.Xml.Linq.XName.Get("EvalFalseOffline", @""));
                return ((int)(Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<int>(item, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype)));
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
                return ((int)(Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<int>(item, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype)));
            }
			set
			{
                SetElement(System.Xml.Linq.XName.Get("EvalTrueOffline", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
			}
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return System.Xml.Linq.XName.Get("CompanyRule", @"");
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return global::Microsoft.Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile)
        {
            Microsoft.Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw)
        {
            Microsoft.Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            Microsoft.Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }

        public static CompanyRule Load(string xmlFile)
        {
            return Microsoft.Xml.Schema.Linq.XTypedServices.Load<CompanyRule>(xmlFile);
        }

        public static CompanyRule Parse(string xml)
        {
            return Microsoft.Xml.Schema.Linq.XTypedServices.Parse<CompanyRule>(xml);
        }

        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone()
        {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<CompanyRule>(this);
        }

        static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", @""), typeof(int));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Name", @""), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("CompanyId", @""), typeof(int));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("EvalTrueOffline", @""), typeof(int));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("EvalFalseOffline", @""), typeof(int));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("EvalTrueOnline", @""), typeof(int));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("EvalFalseOnline", @""), typeof(int));
        }

        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel; 
        }
    }
}
