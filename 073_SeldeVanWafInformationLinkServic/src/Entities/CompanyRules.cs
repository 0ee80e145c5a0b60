/*
 * Maps an unqualified CompanyRules XML element onto a typed object through the LINQ to XSD
 * runtime. Its only content is a repeating CompanyRule child, which the CompanyRule property
 * exposes as a list bound to this element. The static constructor builds a name-to-type dictionary
 * and a sequence content model once. The explicit IXMetaData members hand that shared metadata to
 * the runtime. Load, Parse and the explicit XElement conversion produce instances, and the Save
 * overloads write the wrapped untyped element.
 */
namespace SeldeVan.Waf.InformationLinkService.Entities {
    public class CompanyRules : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<CompanyRule> CompanyRuleField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public CompanyRules() {
        }
        
        /// <summary>
        /// The getter never returns null: when the field is empty it binds a new list to this
        /// element and the CompanyRule name, so an element without such children reads as an empty
        /// list.
        /// </summary>
        public System.Collections.Generic.IList<CompanyRule> CompanyRule {
            get {
                if ((this.CompanyRuleField == null)) {
                    this.CompanyRuleField = new Xml.Schema.Linq.XTypedList<CompanyRule>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("CompanyRule", ""));
                }
                return this.CompanyRuleField;
            }
            set {
                // Null only clears the cached field, and the next read builds a fresh list over
                // the same element.
                if ((value == null)) {
                    this.CompanyRuleField = null;
                }
                else {
                    // The first non-null assignment creates the list from the given items with
                    // Initialize; later assignments keep the existing list and pass the items to
                    // SetList.
                    if ((this.CompanyRuleField == null)) {
                        this.CompanyRuleField = Xml.Schema.Linq.XTypedList<CompanyRule>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("CompanyRule", ""));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList<CompanyRule>(this.CompanyRuleField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// These explicit members are reachable only through IXMetaData, which the runtime queries
        /// for child types, element name, origin and type manager.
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
                return System.Xml.Linq.XName.Get("CompanyRules", "");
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
        /// Each Save overload serializes Untyped, the XElement this object wraps, so changes made
        /// through CompanyRule are included.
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
        
        public static CompanyRules Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<CompanyRules>(xmlFile);
        }
        
        public static CompanyRules Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<CompanyRules>(xml);
        }
        
        public static explicit operator CompanyRules(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<CompanyRules>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<CompanyRules>(this);
        }
        
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary calls Add on it; swapping these
        /// two lines would fail the type initializer and leave the class unusable.
        /// </summary>
        static CompanyRules() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("CompanyRule", ""))});
        }
        
        /// <summary>
        /// Dictionary.Add throws on a repeated key, so each child name can be registered here only
        /// once.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("CompanyRule", ""), typeof(CompanyRule));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
