/*
 * Wraps a Companies XML element whose content is a sequence of Company children, and exposes them
 * as a list of typed Company items. The list property creates its wrapper on first use and binds
 * it to this element, so the list and the XML stay in step. The static constructor builds the
 * element dictionary and sequence content model once, and the runtime reads them through the
 * IXMetaData members. Load, Parse, Save, Clone and the explicit cast convert the whole collection
 * to and from files, text and existing elements.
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
    public class Companies : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Cached wrapper over the Company children; null until the first read, or after null is
        /// assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<Company> CompanyField;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, Type> localElementDictionary;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        public static explicit operator Companies(XElement xe)
        {
            // Casting an existing XElement, for example (Companies)xe, wraps that element instead
            // of copying it into a new tree.
            return XTypedServices.ToXTypedElement<Companies>(xe, LinqToXsdTypeManager.Instance);
        }

        static Companies()
        {
            // Must run before BuildElementDictionary, which calls Add on this dictionary.
            localElementDictionary = new System.Collections.Generic.Dictionary<XName, Type>();
            BuildElementDictionary();
            // Only one child name is declared, Company, and it is the one the list property reads.
            contentModel = new SequenceContentModelEntity(
                    new NamedContentModelEntity(XName.Get("Company", ""))
            );
        }

        public Companies()
        {
        }

        public System.Collections.Generic.IList<Company> Company
        {
            get
            {
                // Built on the first read and then reused, so repeated reads return the same list
                // object.
                if ((CompanyField == null))
                {
                    CompanyField = new XTypedList<Company>(this, LinqToXsdTypeManager.Instance, XName.Get("Company", ""));
                }
                return CompanyField;
            }
            set
            {
                // Null clears only the cached wrapper; the next read creates a fresh one over the
                // element.
                if ((value == null))
                {
                    CompanyField = null;
                }
                else
                {
                    // The first assignment goes through Initialize to create the wrapper from
                    // value; later assignments go through SetList, which keeps the existing
                    // wrapper object and replaces its contents.
                    if ((CompanyField == null))
                    {
                        CompanyField = XTypedList<Company>.Initialize(this,
                                    LinqToXsdTypeManager.Instance, value, XName.Get("Company", ""));
                    }
                    else
                    {
                        XTypedServices.SetList<Company>(CompanyField, value);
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
                // Element name in the empty namespace, the same as the Company children.
                return XName.Get("Companies", "");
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
            // Writes Untyped, the element that holds the Company children.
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

        public static Companies Load(string xmlFile)
        {
            return XTypedServices.Load<Companies>(xmlFile);
        }

        public static Companies Parse(string xml)
        {
            // Expects XML markup, not a path; Load is the variant that reads a file.
            return XTypedServices.Parse<Companies>(xml);
        }

        public override XTypedElement Clone()
        {
            // Returns XTypedElement, so the caller casts it back to Companies.
            return XTypedServices.CloneXTypedElement<Companies>(this);
        }

        private static void BuildElementDictionary()
        {
            // Maps Company to its typed class so items come back as Company objects; a repeated
            // Add of this key would throw.
            localElementDictionary.Add(XName.Get("Company", ""), typeof(Company));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
