/*
 * Wraps a ConnectivitySettings XML element whose content is a sequence of ConnectivitySetting
 * children, exposed as a typed list. The list property creates its XTypedList wrapper lazily on
 * the first read and keeps it in an instance field, so later reads return that same wrapper, bound
 * to this element and the child name. The static map and sequence model tell the LINQ to XSD
 * runtime that children named ConnectivitySetting belong to the ConnectivitySetting class. Load,
 * Parse, Save and Clone move the whole element in and out.
 */
namespace SeldeVan.Waf.InformationLinkService.Entities
{
    using System.Xml.Serialization;

    public class ConnectivitySettings : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<ConnectivitySetting> ConnectivitySettingField;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        static ConnectivitySettings()
        {
            BuildElementDictionary();
            // A single named entry for the list items.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(
                new Xml.Schema.Linq.ContentModelEntity[]
                {
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ConnectivitySetting", @""))
                });
        }

        public static explicit operator ConnectivitySettings(System.Xml.Linq.XElement xe)
        {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<ConnectivitySettings>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public ConnectivitySettings()
        {
        }

        /// <summary>
        /// The property has the same name as the item class; in the type argument and in typeof,
        /// ConnectivitySetting resolves to the class.
        /// </summary>
        public System.Collections.Generic.IList<ConnectivitySetting> ConnectivitySetting
        {
            get
            {
                // The first read builds the wrapper over this element and the ConnectivitySetting
                // name, then caches it for later reads.
                if ((ConnectivitySettingField==null))
                {
                    ConnectivitySettingField = new Xml.Schema.Linq.XTypedList<ConnectivitySetting>(
                        this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("ConnectivitySetting", @""));
                }
                return ConnectivitySettingField;
            }
			set
			{
                // Assigning null only drops the cached wrapper. This setter removes no child
                // elements itself, and the next read builds a new wrapper.
                if ((value == null))
                {
                    ConnectivitySettingField = null;
                }
                else
                {
                    if ((ConnectivitySettingField == null))
                    {
                        // With no wrapper yet, Initialize builds one from the given items and this
                        // element.
                        ConnectivitySettingField = Xml.Schema.Linq.XTypedList<ConnectivitySetting>.Initialize(
                            this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("ConnectivitySetting", @""));
                    }
                    else
                    {
                        // With a wrapper already cached, SetList replaces its contents with the
                        // given items. The field is not reassigned, so a list obtained from an
                        // earlier read is still the cached one.
                        Xml.Schema.Linq.XTypedServices.SetList(ConnectivitySettingField, value);
                    }
                }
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
                // The root element name, in no namespace.
                return System.Xml.Linq.XName.Get("ConnectivitySettings", @"");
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
            // Each Save writes the untyped element, including its item children.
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

        public static ConnectivitySettings Load(string xmlFile)
        {
            // Load and Parse return the root typed as ConnectivitySettings; the items are reached
            // through the list property.
            return Xml.Schema.Linq.XTypedServices.Load<ConnectivitySettings>(xmlFile);
        }

        public static ConnectivitySettings Parse(string xml)
        {
            return Xml.Schema.Linq.XTypedServices.Parse<ConnectivitySettings>(xml);
        }

        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            // Returned as the base type, so it must be cast back to ConnectivitySettings.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<ConnectivitySettings>(this);
        }

        static void BuildElementDictionary()
        {
            // Names the ConnectivitySetting class as the type for each child element of that name.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ConnectivitySetting", @""), typeof(ConnectivitySetting));
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            // The same static sequence for every instance.
            return contentModel; 
        }
    }
}
