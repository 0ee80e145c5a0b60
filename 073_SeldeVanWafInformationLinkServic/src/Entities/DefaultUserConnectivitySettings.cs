namespace SeldeVan.Waf.InformationLinkService.Entities
{
    using System.Xml.Serialization;

    public class DefaultUserConnectivitySettings : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedList<DefaultUserConnectivitySetting> DefaultUserConnectivitySettingField;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;

        static DefaultUserConnectivitySettings()
        {
            BuildElementDictionary();
            contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(
                new Microsoft.Xml.Schema.Linq.ContentModelEntity[]
                {
                    new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("DefaultUserConnectivitySetting", @""))
                });
        }

        public static explicit operator DefaultUserConnectivitySettings(System.Xml.Linq.XElement xe)
        {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<DefaultUserConnectivitySettings>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public DefaultUserConnectivitySettings()
        {
        }

        public System.Collections.Generic.IList<DefaultUserConnectivitySetting> DefaultUserConnectivitySetting
        {
            get
            {
                if ((DefaultUserConnectivitySettingField==null))
                {
                    DefaultUserConnectivitySettingField = new Microsoft.Xml.Schema.Linq.XTypedList<DefaultUserConnectivitySetting>(
                        this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("DefaultUserConnectivitySetting", @""));
                }
                return DefaultUserConnectivitySettingField;
            }
			set
			{
                if ((value == null))
                {
                    DefaultUserConnectivitySettingField = null;
                }
                else
                {
                    if ((DefaultUserConnectivitySettingField == null))
                    {
                        DefaultUserConnectivitySettingField = Microsoft.Xml.Schema.Linq.XTypedList<DefaultUserConnectivitySetting>.Initialize(
                            this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("DefaultUserConnectivitySetting", @""));
                    }
                    else
                    {
                        Microsoft.Xml.Schema.Linq.XTypedServices.SetList(DefaultUserConnectivitySettingField, value);
                    }
                }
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
                return System.Xml.Linq.XName.Get("DefaultUserConnectivitySettings", @"");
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

        public static DefaultUserConnectivitySettings Load(string xmlFile)
        {
            return Microsoft.Xml.Schema.Linq.XTypedServices.Load<DefaultUserConnectivitySettings>(xmlFile);
        }

        public static DefaultUserConnectivitySettings Parse(string xml)
        {
            return Microsoft.Xml.Schema.Linq.XTypedServices.Parse<DefaultUserConnectivitySettings>(xml);
        }

        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone()
        {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<DefaultUserConnectivitySettings>(this);
        }

        static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DefaultUserConnectivitySetting", @""), typeof(DefaultUserConnectivitySetting));
        }

        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel; 
        }
    }
}
