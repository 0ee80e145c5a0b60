/*
 * Wraps a BALinkAppSettings XML element whose content is a sequence of BALinkAppSetting children,
 * and exposes those children as a list of typed items. The list wrapper is created on first use
 * and is bound to this element, so changes made through it act on the underlying XML. Static setup
 * builds the element dictionary and content model once, and the LINQ to XSD runtime reads them
 * through the IXMetaData members. Load, Parse, Save and the explicit cast move the whole
 * collection between files, text and existing elements.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using Xml.Schema.Linq;

namespace SeldeVan.Waf.InformationLinkService.Entities
{
    public class BALinkAppSettings : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Cached list wrapper; it stays null until the getter first runs, and becomes null again
        /// after null is assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<BALinkAppSetting> BALinkAppSettingField;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, Type> localElementDictionary;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        public static explicit operator BALinkAppSettings(XElement xe)
        {
            return XTypedServices.ToXTypedElement<BALinkAppSettings>(xe, LinqToXsdTypeManager.Instance);
        }

        static BALinkAppSettings()
        {
            // Created before BuildElementDictionary, which adds to it and would fail on a null
            // dictionary.
            localElementDictionary = new System.Collections.Generic.Dictionary<XName, Type>();
            BuildElementDictionary();
            // The sequence names a single child, BALinkAppSetting, which is the name the list
            // property works on.
            contentModel = new SequenceContentModelEntity(
                    new NamedContentModelEntity(XName.Get("BALinkAppSetting", ""))
            );
        }

        public BALinkAppSettings()
        {
        }

        public System.Collections.Generic.IList<BALinkAppSetting> BALinkAppSetting
        {
            get
            {
                // The first read builds a wrapper over the children named BALinkAppSetting in the
                // empty namespace; later reads return that same object.
                if ((BALinkAppSettingField == null))
                {
                    BALinkAppSettingField = new XTypedList<BALinkAppSetting>(this, LinqToXsdTypeManager.Instance, XName.Get("BALinkAppSetting", ""));
                }
                return BALinkAppSettingField;
            }
            set
            {
                // Assigning null only drops the cached wrapper; the next read builds a new one.
                if ((value == null))
                {
                    BALinkAppSettingField = null;
                }
                else
                {
                    // With no wrapper yet, Initialize creates one bound to this element and fills
                    // it from value; otherwise SetList refills the existing wrapper, so a list
                    // reference handed out earlier is still the same object.
                    if ((BALinkAppSettingField == null))
                    {
                        BALinkAppSettingField = XTypedList<BALinkAppSetting>.Initialize(this,
                                    LinqToXsdTypeManager.Instance, value, XName.Get("BALinkAppSetting", ""));
                    }
                    else
                    {
                        XTypedServices.SetList<BALinkAppSetting>(BALinkAppSettingField, value);
                    }
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // Matches the empty-namespace name that the child elements also use.
                return XName.Get("BALinkAppSettings", "");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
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
            // Saves Untyped, the element the list writes its items into.
            XTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(System.IO.TextWriter tw)
        {
            XTypedServices.Save(tw, Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, Untyped);
        }

        public static BALinkAppSettings Load(string xmlFile)
        {
            return XTypedServices.Load<BALinkAppSettings>(xmlFile);
        }

        public static BALinkAppSettings Parse(string xml)
        {
            return XTypedServices.Parse<BALinkAppSettings>(xml);
        }

        public override XTypedElement Clone()
        {
            // The result is typed as XTypedElement and needs a cast back to BALinkAppSettings.
            return XTypedServices.CloneXTypedElement<BALinkAppSettings>(this);
        }

        private static void BuildElementDictionary()
        {
            // Maps the child name to BALinkAppSetting so the runtime can return typed items;
            // adding the same name a second time would throw.
            localElementDictionary.Add(XName.Get("BALinkAppSetting", ""), typeof(BALinkAppSetting));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
