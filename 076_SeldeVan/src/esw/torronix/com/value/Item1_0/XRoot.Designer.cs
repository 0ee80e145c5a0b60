namespace esw.torronix.com.value.Item1_0 {
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class XRoot {
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Xml.Linq.XDocument doc;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedElement rootObject;
        
        public Value Value {
            get {
                return (rootObject as Value);
            }
        }
        
        public global::esw.torronix.com.tea2parametervalue.Item1_0.Matrix Matrix {
            get {
                return (rootObject as global::esw.torronix.com.tea2parametervalue.Item1_0.Matrix);
            }
        }
        
        public global::esw.torronix.com.tea2parametervalue.Item1_0.Value Value1 {
            get {
                return (rootObject as global::esw.torronix.com.tea2parametervalue.Item1_0.Value);
            }
        }
        
        public global::esw.torronix.com.tea2parametervalue.Item1_0.Scalar Scalar {
            get {
                return (rootObject as global::esw.torronix.com.tea2parametervalue.Item1_0.Scalar);
            }
        }
        
        public global::esw.torronix.com.tea2parametervalue.Item1_0.Array Array {
            get {
                return (rootObject as global::esw.torronix.com.tea2parametervalue.Item1_0.Array);
            }
        }
        
        public global::esw.torronix.com.tea2parametervalue.Item1_0.String String {
            get {
                return (rootObject as global::esw.torronix.com.tea2parametervalue.Item1_0.String);
            }
        }
        
        public global::esw.torronix.com.tea2parametervalue.Item1_0.Enum Enum {
            get {
                return (rootObject as global::esw.torronix.com.tea2parametervalue.Item1_0.Enum);
            }
        }
        
        public global::esw.torronix.com.tea2parametervalue.Item1_0.EnumValue EnumValue {
            get {
                return (rootObject as global::esw.torronix.com.tea2parametervalue.Item1_0.EnumValue);
            }
        }
        
        public global::esw.torronix.com.tea2parametervalue.Item1_0.Axis Axis {
            get {
                return (rootObject as global::esw.torronix.com.tea2parametervalue.Item1_0.Axis);
            }
        }
        
        public global::esw.torronix.com.tea2parametervalue.Item1_0.Parameter Parameter {
            get {
                return (rootObject as global::esw.torronix.com.tea2parametervalue.Item1_0.Parameter);
            }
        }
        
        public global::esw.torronix.com.loggedproductinfo.Item1_4.LoggedProductInfo LoggedProductInfo {
            get {
                return (rootObject as global::esw.torronix.com.loggedproductinfo.Item1_4.LoggedProductInfo);
            }
        }
        
        public global::esw.torronix.com.dtcvalue.Item1_2.DTCValue DTCValue {
            get {
                return (rootObject as global::esw.torronix.com.dtcvalue.Item1_2.DTCValue);
            }
        }
        
        public global::esw.torronix.com.parametervalue.Item2_1.Parameter Parameter1 {
            get {
                return (rootObject as global::esw.torronix.com.parametervalue.Item2_1.Parameter);
            }
        }
        
        private XRoot() {
        }
        
        public XRoot(Value root) {
            this.doc = new global::System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRoot(global::esw.torronix.com.tea2parametervalue.Item1_0.Matrix root) {
            this.doc = new global::System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRoot(global::esw.torronix.com.tea2parametervalue.Item1_0.Value root) {
            this.doc = new global::System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRoot(global::esw.torronix.com.tea2parametervalue.Item1_0.Scalar root) {
            this.doc = new global::System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRoot(global::esw.torronix.com.tea2parametervalue.Item1_0.Array root) {
            this.doc = new global::System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRoot(global::esw.torronix.com.tea2parametervalue.Item1_0.String root) {
            this.doc = new global::System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRoot(global::esw.torronix.com.tea2parametervalue.Item1_0.Enum root) {
            this.doc = new global::System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRoot(global::esw.torronix.com.tea2parametervalue.Item1_0.EnumValue root) {
            this.doc = new global::System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRoot(global::esw.torronix.com.tea2parametervalue.Item1_0.Axis root) {
            this.doc = new global::System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRoot(global::esw.torronix.com.tea2parametervalue.Item1_0.Parameter root) {
            this.doc = new global::System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRoot(global::esw.torronix.com.loggedproductinfo.Item1_4.LoggedProductInfo root) {
            this.doc = new global::System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRoot(global::esw.torronix.com.dtcvalue.Item1_2.DTCValue root) {
            this.doc = new global::System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRoot(global::esw.torronix.com.parametervalue.Item2_1.Parameter root) {
            this.doc = new global::System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public global::System.Xml.Linq.XDocument XDocument {
            get {
                return this.doc;
            }
        }
        
        public static XRoot Load(string xmlFile) {
            XRoot prop = new XRoot();
            prop.doc = global::System.Xml.Linq.XDocument.Load(xmlFile);
            global::Xml.Schema.Linq.XTypedElement root = global::Xml.Schema.Linq.XTypedServices.ToXTypedElement(prop.doc.Root, LinqToXsdTypeManager.Instance);
            if ((root == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            prop.rootObject = root;
            return prop;
        }
        
        public static XRoot Load(string xmlFile, global::System.Xml.Linq.LoadOptions options) {
            XRoot prop = new XRoot();
            prop.doc = global::System.Xml.Linq.XDocument.Load(xmlFile, options);
            global::Xml.Schema.Linq.XTypedElement root = global::Xml.Schema.Linq.XTypedServices.ToXTypedElement(prop.doc.Root, LinqToXsdTypeManager.Instance);
            if ((root == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            prop.rootObject = root;
            return prop;
        }
        
        public static XRoot Load(global::System.IO.TextReader textReader) {
            XRoot prop = new XRoot();
            prop.doc = global::System.Xml.Linq.XDocument.Load(textReader);
            global::Xml.Schema.Linq.XTypedElement root = global::Xml.Schema.Linq.XTypedServices.ToXTypedElement(prop.doc.Root, LinqToXsdTypeManager.Instance);
            if ((root == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            prop.rootObject = root;
            return prop;
        }
        
        public static XRoot Load(global::System.IO.TextReader textReader, global::System.Xml.Linq.LoadOptions options) {
            XRoot prop = new XRoot();
            prop.doc = global::System.Xml.Linq.XDocument.Load(textReader, options);
            global::Xml.Schema.Linq.XTypedElement root = global::Xml.Schema.Linq.XTypedServices.ToXTypedElement(prop.doc.Root, LinqToXsdTypeManager.Instance);
            if ((root == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            prop.rootObject = root;
            return prop;
        }
        
        public static XRoot Load(global::System.Xml.XmlReader xmlReader) {
            XRoot prop = new XRoot();
            prop.doc = global::System.Xml.Linq.XDocument.Load(xmlReader);
            global::Xml.Schema.Linq.XTypedElement root = global::Xml.Schema.Linq.XTypedServices.ToXTypedElement(prop.doc.Root, LinqToXsdTypeManager.Instance);
            if ((root == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            prop.rootObject = root;
            return prop;
        }
        
        public static XRoot Parse(string text) {
            XRoot prop = new XRoot();
            prop.doc = global::System.Xml.Linq.XDocument.Parse(text);
            global::Xml.Schema.Linq.XTypedElement root = global::Xml.Schema.Linq.XTypedServices.ToXTypedElement(prop.doc.Root, LinqToXsdTypeManager.Instance);
            if ((root == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            prop.rootObject = root;
            return prop;
        }
        
        public static XRoot Parse(string text, global::System.Xml.Linq.LoadOptions options) {
            XRoot prop = new XRoot();
            prop.doc = global::System.Xml.Linq.XDocument.Parse(text, options);
            global::Xml.Schema.Linq.XTypedElement root = global::Xml.Schema.Linq.XTypedServices.ToXTypedElement(prop.doc.Root, LinqToXsdTypeManager.Instance);
            if ((root == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            prop.rootObject = root;
            return prop;
        }
        
        public virtual void Save(string fileName) {
            this.doc.Save(fileName);
        }
        
        public virtual void Save(global::System.IO.TextWriter textWriter) {
            this.doc.Save(textWriter);
        }
        
        public virtual void Save(global::System.Xml.XmlWriter writer) {
            this.doc.Save(writer);
        }
        
        public virtual void Save(global::System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options) {
            this.doc.Save(textWriter, options);
        }

        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options) {
            this.doc.Save(fileName, options);
        }
    }
}
