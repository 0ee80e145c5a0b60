#pragma warning disable 1591
// The global element LoggedProductInfo of schema http://esw.torronix.com/loggedproductinfo/1_4 (root of the LAT
// report) over its content type LoggedProductInfoType, and the document root that loads it.
namespace esw.torronix.com.loggedproductinfo.Item1_4 {

    [System.Diagnostics.DebuggerNonUserCode()]
    public class LoggedProductInfo : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private LoggedProductInfoType ContentField;

        public static explicit operator LoggedProductInfo(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<LoggedProductInfo, LoggedProductInfoType>(xe, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }

        public LoggedProductInfo() {
            this.ContentField = new LoggedProductInfoType();
            this.ContentField.Untyped = base.Untyped;
        }

        public override System.Xml.Linq.XElement Untyped {
            get {
                return base.Untyped;
            }
            set {
                base.Untyped = value;
                this.ContentField.Untyped = value;
            }
        }

        public LoggedProductInfoType Content {
            get {
                return this.ContentField;
            }
        }

        public LoggedParameterInfoType LoggedParameterInfo {
            get {
                return this.ContentField.LoggedParameterInfo;
            }
            set {
                this.ContentField.LoggedParameterInfo = value;
            }
        }

        public LoggedDTCInfoType LoggedDTCInfo {
            get {
                return this.ContentField.LoggedDTCInfo;
            }
            set {
                this.ContentField.LoggedDTCInfo = value;
            }
        }

        public string schemaVersion {
            get {
                return this.ContentField.schemaVersion;
            }
            set {
                this.ContentField.schemaVersion = value;
            }
        }

        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return ((Xml.Schema.Linq.IXMetaData)this.ContentField).LocalElementsDictionary;
            }
        }

        Xml.Schema.Linq.XTypedElement Xml.Schema.Linq.IXMetaData.Content {
            get {
                return this.ContentField;
            }
        }

        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("LoggedProductInfo", "http://esw.torronix.com/loggedproductinfo/1_4");
            }
        }

        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }

        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return ((Xml.Schema.Linq.IXMetaData)this.ContentField).GetContentModel();
        }

        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    public class XRootNamespace {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;

        public LoggedProductInfo LoggedProductInfo {
            get {
                return this.rootObject as LoggedProductInfo;
            }
        }

        private XRootNamespace() {
        }

        public XRootNamespace(LoggedProductInfo root) {
            this.doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public System.Xml.Linq.XDocument XDocument {
            get {
                return this.doc;
            }
        }

        public static XRootNamespace Load(string xmlFile) {
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            Xml.Schema.Linq.XTypedElement tempObject = Xml.Schema.Linq.XTypedServices.ToXTypedElement(root.doc.Root, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
            if ((tempObject == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = tempObject;
            return root;
        }

        public void Save(string fileName) {
            this.doc.Save(fileName);
        }
    }
}
#pragma warning restore 1591
