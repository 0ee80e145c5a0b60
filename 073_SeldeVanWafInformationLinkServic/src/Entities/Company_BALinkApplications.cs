/*
 * Wraps an unqualified Company_BALinkApplications element whose content is a repeating
 * Company_BALinkApplication child, using the LINQ to XSD runtime. The Company_BALinkApplication
 * property lazily binds a typed list to this element. Reads and assignments of that list therefore
 * act on the underlying XML tree rather than on a detached collection. Static metadata, a
 * one-entry name-to-type dictionary and a sequence content model, is built once per type and
 * reported through the explicit IXMetaData members. Instances are obtained by Load, Parse or the
 * explicit XElement conversion and serialized with Save.
 */
namespace SeldeVan.Waf.InformationLinkService.Entities {
    
    
    public class Company_BALinkApplications : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<Company_BALinkApplication> Company_BALinkApplicationField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public Company_BALinkApplications() {
        }
        
        /// <summary>
        /// Reading never yields null: a missing list is created on demand for this element and the
        /// child name, so an element with no children reads as an empty list.
        /// </summary>
        public System.Collections.Generic.IList<Company_BALinkApplication> Company_BALinkApplication {
            get {
                if ((this.Company_BALinkApplicationField == null)) {
                    this.Company_BALinkApplicationField = new Xml.Schema.Linq.XTypedList<Company_BALinkApplication>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Company_BALinkApplication", ""));
                }
                return this.Company_BALinkApplicationField;
            }
            set {
                // Assigning null resets only the cached wrapper; the following read constructs a
                // new one.
                if ((value == null)) {
                    this.Company_BALinkApplicationField = null;
                }
                else {
                    // With no list yet, Initialize builds one from the supplied items; otherwise
                    // SetList is given the existing list and the new items.
                    if ((this.Company_BALinkApplicationField == null)) {
                        this.Company_BALinkApplicationField = Xml.Schema.Linq.XTypedList<Company_BALinkApplication>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Company_BALinkApplication", ""));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList<Company_BALinkApplication>(this.Company_BALinkApplicationField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Implemented explicitly so the metadata stays off the public surface and is reached only
        /// through IXMetaData by the runtime.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Company_BALinkApplications", "");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each overload writes Untyped, the XElement behind this object, so items added through
        /// the list property are part of the output.
        /// </summary>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load takes a file path and Parse an XML string; both produce a typed wrapper around the
        /// parsed root.
        /// </summary>
        public static Company_BALinkApplications Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Company_BALinkApplications>(xmlFile);
        }
        
        public static Company_BALinkApplications Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<Company_BALinkApplications>(xml);
        }
        
        /// <summary>
        /// Converts an XElement already in memory; the type manager lets the runtime map its
        /// children to Company_BALinkApplication.
        /// </summary>
        public static explicit operator Company_BALinkApplications(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Company_BALinkApplications>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The copy is returned as XTypedElement and needs a cast back to
        /// Company_BALinkApplications.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Company_BALinkApplications>(this);
        }
        
        /// <summary>
        /// The dictionary is constructed before BuildElementDictionary fills it; in the other order
        /// the Add call would hit a null field and the type initializer would fail.
        /// </summary>
        static Company_BALinkApplications() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Company_BALinkApplication", ""))});
        }
        
        /// <summary>
        /// Registers the single child name against Company_BALinkApplication, the type each list
        /// item takes.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Company_BALinkApplication", ""), typeof(Company_BALinkApplication));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
