namespace SeldeVan.Waf.InformationLinkService.Entities {
    
    
    public class Company_BALinkApplications : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedList<Company_BALinkApplication> Company_BALinkApplicationField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public Company_BALinkApplications() {
        }
        
        public System.Collections.Generic.IList<Company_BALinkApplication> Company_BALinkApplication {
            get {
                if ((this.Company_BALinkApplicationField == null)) {
                    this.Company_BALinkApplicationField = new Microsoft.Xml.Schema.Linq.XTypedList<Company_BALinkApplication>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Company_BALinkApplication", ""));
                }
                return this.Company_BALinkApplicationField;
            }
            set {
                if ((value == null)) {
                    this.Company_BALinkApplicationField = null;
                }
                else {
                    if ((this.Company_BALinkApplicationField == null)) {
                        this.Company_BALinkApplicationField = Microsoft.Xml.Schema.Linq.XTypedList<Company_BALinkApplication>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Company_BALinkApplication", ""));
                    }
                    else {
                        Microsoft.Xml.Schema.Linq.XTypedServices.SetList<Company_BALinkApplication>(this.Company_BALinkApplicationField, value);
                    }
                }
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Company_BALinkApplications", "");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            Microsoft.Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            Microsoft.Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Microsoft.Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static Company_BALinkApplications Load(string xmlFile) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.Load<Company_BALinkApplications>(xmlFile);
        }
        
        public static Company_BALinkApplications Parse(string xml) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.Parse<Company_BALinkApplications>(xml);
        }
        
        public static explicit operator Company_BALinkApplications(System.Xml.Linq.XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<Company_BALinkApplications>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Company_BALinkApplications>(this);
        }
        
        static Company_BALinkApplications() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Company_BALinkApplication", ""))});
        }
        
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Company_BALinkApplication", ""), typeof(Company_BALinkApplication));
        }
        
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
