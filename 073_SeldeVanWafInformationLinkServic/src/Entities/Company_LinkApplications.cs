namespace SeldeVan.Waf.InformationLinkService.Entities {
    public class Company_LinkApplications : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedList<Company_LinkApplication> Company_LinkApplicationField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public Company_LinkApplications() {
        }
        
        public System.Collections.Generic.IList<Company_LinkApplication> Company_LinkApplication {
            get {
                if ((this.Company_LinkApplicationField == null)) {
                    this.Company_LinkApplicationField = new Microsoft.Xml.Schema.Linq.XTypedList<Company_LinkApplication>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Company_LinkApplication", ""));
                }
                return this.Company_LinkApplicationField;
            }
            set {
                if ((value == null)) {
                    this.Company_LinkApplicationField = null;
                }
                else {
                    if ((this.Company_LinkApplicationField == null)) {
                        this.Company_LinkApplicationField = Microsoft.Xml.Schema.Linq.XTypedList<Company_LinkApplication>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Company_LinkApplication", ""));
                    }
                    else {
                        Microsoft.Xml.Schema.Linq.XTypedServices.SetList<Company_LinkApplication>(this.Company_LinkApplicationField, value);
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
                return System.Xml.Linq.XName.Get("Company_LinkApplications", "");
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
        
        public static Company_LinkApplications Load(string xmlFile) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.Load<Company_LinkApplications>(xmlFile);
        }
        
        public static Company_LinkApplications Parse(string xml) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.Parse<Company_LinkApplications>(xml);
        }
        
        public static explicit operator Company_LinkApplications(System.Xml.Linq.XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<Company_LinkApplications>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Company_LinkApplications>(this);
        }
        
        static Company_LinkApplications() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Company_LinkApplication", ""))});
        }
        
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Company_LinkApplication", ""), typeof(Company_LinkApplication));
        }
        
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
