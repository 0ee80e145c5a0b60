/*
 * Wraps a DefaultUserConnectivitySettings XML element whose DefaultUserConnectivitySetting
 * children are exposed as a typed list of the DefaultUserConnectivitySetting class. It follows the
 * same pattern as ConnectivitySettings: a lazily created XTypedList is cached in an instance field
 * and bound to this element and the child name. A static name-to-type map and a one-entry sequence
 * model reach the LINQ to XSD runtime through IXMetaData, and Load, Parse, Save and Clone move the
 * whole element. Only the element name, the item name and the item type differ.
 */
namespace SeldeVan.Waf.InformationLinkService.Entities
{
    using System.Xml.Serialization;

    public class DefaultUserConnectivitySettings : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<DefaultUserConnectivitySetting> DefaultUserConnectivitySettingField;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        static DefaultUserConnectivitySettings()
        {
            // Filled once per type, before the content model is built; a second Add of the same
            // name would throw.
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(
                new Xml.Schema.Linq.ContentModelEntity[]
                {
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("DefaultUserConnectivitySetting", @""))
                });
        }

        /// <summary>
        /// Views an existing XElement as this type through the shared type manager.
        /// </summary>
        public static explicit operator DefaultUserConnectivitySettings(System.Xml.Linq.XElement xe)
        {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<DefaultUserConnectivitySettings>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public DefaultUserConnectivitySettings()
        {
        }

        /// <summary>
        /// Has the same name as the item class; in the type argument, the name resolves to the
        /// class.
        /// </summary>
        public System.Collections.Generic.IList<DefaultUserConnectivitySetting> DefaultUserConnectivitySetting
        {
            get
            {
                // Creates the wrapper lazily on the first read, tied to this element and the
                // DefaultUserConnectivitySetting name.
                if ((DefaultUserConnectivitySettingField==null))
                {
                    DefaultUserConnectivitySettingField = new Xml.Schema.Linq.XTypedList<DefaultUserConnectivitySetting>(
                        this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("DefaultUserConnectivitySetting", @""));
                }
                return DefaultUserConnectivitySettingField;
            }
			set
			{
                // Assigning null clears only the cached field; no child element is removed here.
                if ((value == null))
                {
                    DefaultUserConnectivitySettingField = null;
                }
                else
                {
                    if ((DefaultUserConnectivitySettingField == null))
                    {
                        // The first non-null assignment builds the wrapper from the given items.
                        DefaultUserConnectivitySettingField = Xml.Schema.Linq.XTypedList<DefaultUserConnectivitySetting>.Initialize(
                            this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("DefaultUserConnectivitySetting", @""));
                    }
                    else
                    {
                        // Later assignments replace the items inside the existing wrapper, so a
                        // list reference obtained earlier is still the cached one.
                        Xml.Schema.Linq.XTypedServices.SetList(DefaultUserConnectivitySettingField, value);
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
                // The root name, in no namespace; the items use the singular name.
                return System.Xml.Linq.XName.Get("DefaultUserConnectivitySettings", @"");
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
            // Each Save serializes the untyped element with all its item children.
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

        public static DefaultUserConnectivitySettings Load(string xmlFile)
        {
            // Load and Parse both return the root typed as DefaultUserConnectivitySettings.
            return Xml.Schema.Linq.XTypedServices.Load<DefaultUserConnectivitySettings>(xmlFile);
        }

        public static DefaultUserConnectivitySettings Parse(string xml)
        {
            return Xml.Schema.Linq.XTypedServices.Parse<DefaultUserConnectivitySettings>(xml);
        }

        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            // Needs a cast back from XTypedElement.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<DefaultUserConnectivitySettings>(this);
        }

        static void BuildElementDictionary()
        {
            // Names the DefaultUserConnectivitySetting class as the type for each child of that
            // name.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DefaultUserConnectivitySetting", @""), typeof(DefaultUserConnectivitySetting));
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            // Returns the shared sequence built in the static constructor.
            return contentModel; 
        }
    }
}
