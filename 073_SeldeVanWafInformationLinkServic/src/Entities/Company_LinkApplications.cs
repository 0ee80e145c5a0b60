/*
 * Wraps an unqualified Company_LinkApplications element containing a repeating
 * Company_LinkApplication child, built on the LINQ to XSD runtime. The Company_LinkApplication
 * property creates, on first use, a typed list bound to this element, so list reads and
 * assignments are carried out against the underlying XML tree. A one-entry name-to-type dictionary
 * and a sequence content model are built once in the static constructor and reported through the
 * explicit IXMetaData members. Load, Parse and the explicit XElement conversion create instances;
 * the Save overloads serialize the wrapped element.
 */
namespace SeldeVan.Waf.InformationLinkService.Entities {
    public class Company_LinkApplications : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<Company_LinkApplication> Company_LinkApplicationField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public Company_LinkApplications() {
        }
        
        /// <summary>
        /// The getter always returns a list: when none is cached it creates one for this element
        /// and the child name, so zero children read as an empty list.
        /// </summary>
        public System.Collections.Generic.IList<Company_LinkApplication> Company_LinkApplication {
            get {
                if ((this.Company_LinkApplicationField == null)) {
                    this.Company_LinkApplicationField = new Xml.Schema.Linq.XTypedList<Company_LinkApplication>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Company_LinkApplication", ""));
                }
                return this.Company_LinkApplicationField;
            }
            set {
                // A null assignment drops only the cached wrapper; the next read rebuilds it.
                if ((value == null)) {
                    this.Company_LinkApplicationField = null;
                }
                else {
                    // The first non-null assignment goes through Initialize; once a list exists,
                    // the items are passed to SetList together with that list.
                    if ((this.Company_LinkApplicationField == null)) {
                        this.Company_LinkApplicationField = Xml.Schema.Linq.XTypedList<Company_LinkApplication>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Company_LinkApplication", ""));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList<Company_LinkApplication>(this.Company_LinkApplicationField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Explicit implementation keeps these metadata members out of the public API; the runtime
        /// reaches them via IXMetaData.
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
                return System.Xml.Linq.XName.Get("Company_LinkApplications", "");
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
        /// Each Save overload writes Untyped, so list changes made through the property appear in
        /// the output.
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
        /// Load accepts a file path and Parse an XML string, each returning a typed wrapper over
        /// the root element.
        /// </summary>
        public static Company_LinkApplications Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Company_LinkApplications>(xmlFile);
        }
        
        public static Company_LinkApplications Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<Company_LinkApplications>(xml);
        }
        
        /// <summary>
        /// Wraps an XElement already in memory; the type manager allows its children to be treated
        /// as Company_LinkApplication items.
        /// </summary>
        public static explicit operator Company_LinkApplications(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Company_LinkApplications>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The result is typed as XTypedElement and must be cast back to Company_LinkApplications.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Company_LinkApplications>(this);
        }
        
        /// <summary>
        /// The dictionary is created before BuildElementDictionary runs, since that method adds to
        /// it and would otherwise fail the type initializer.
        /// </summary>
        static Company_LinkApplications() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Company_LinkApplication", ""))});
        }
        
        /// <summary>
        /// Maps the single child name to Company_LinkApplication, the item type of the list
        /// property.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Company_LinkApplication", ""), typeof(Company_LinkApplication));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
