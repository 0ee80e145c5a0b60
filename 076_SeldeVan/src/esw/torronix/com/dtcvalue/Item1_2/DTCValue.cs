#pragma warning disable 1591

namespace esw.torronix.com.dtcvalue.Item1_2 {
    
    
    /// <summary>
    ///Element name: DTCValue
    ///</summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    public class DTCValue : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DTCValueType ContentField;

        /// <summary>
        ///Cast operator from <see cref="System.Xml.Linq.XElement"/> to type DTCValue.
        ///Underlying xml element is not rooted.
        ///</summary>
        public static explicit operator DTCValue( System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<DTCValue, DTCValueType>(xe, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        ///Creates an instance of the class (global::esw.torronix.com.dtcvalue.Item1_2.DTCValue).
        ///</summary>
        public DTCValue() {
            SetInnerType(new DTCValueType());
        }

        /// <summary>
        ///Creates an instance of the class (global::esw.torronix.com.dtcvalue.Item1_2.DTCValue).
        ///</summary>
        ///<param name="content">of type global::esw.torronix.com.dtcvalue.Item1_2.DTCValueType</param>
        public DTCValue(DTCValueType content) {
            SetInnerType(content);
        }

        /// <summary>
        ///Gets/Sets the underlying <see cref="System.Xml.Linq.XElement"/>
        ///</summary>
        public override System.Xml.Linq.XElement Untyped {
            get {
                return base.Untyped;
            }
            set {
                base.Untyped = value;
                ContentField.Untyped = value;
            }
        }

        public DTCValueType Content {
            get {
                return this.ContentField;
            }
        }

        /// <summary>
        ///Gets/Sets value of the underlying xml attribute
        ///DiagnosticObjectID.
        ///</summary>
        public string DiagnosticObjectID {
            get {
                return this.ContentField.DiagnosticObjectID;
            }
            set {
                this.ContentField.DiagnosticObjectID = value;
            }
        }

        /// <summary>
        ///Gets/Sets instance of <see cref="global::esw.torronix.com.dtcvalue.Item1_2.DTCValueType.DtcDisplayValueLocalType"/> 
        ///class which represents the underlying xml element DtcDisplayValue.
        ///</summary>
        /// <remarks>
        ///Anonymous type from type DTCValueType's xml schema definition.
        ///</remarks>
        public global::esw.torronix.com.dtcvalue.Item1_2.DTCValueType.DtcDisplayValueLocalType DtcDisplayValue {
            get {
                return this.ContentField.DtcDisplayValue;
            }
            set {
                this.ContentField.DtcDisplayValue = value;
            }
        }

        /// <summary>
        ///Gets/Sets value of the underlying xml element
        ///FailureComponentName.
        ///</summary>
        public string FailureComponentName {
            get {
                return this.ContentField.FailureComponentName;
            }
            set {
                this.ContentField.FailureComponentName = value;
            }
        }

        /// <summary>
        ///Gets/Sets instance of <see cref="global::esw.torronix.com.dtcvalue.Item1_2.DTCValueType.FailureTypeNameLocalType"/> 
        ///class which represents the underlying xml element FailureTypeName.
        ///</summary>
        /// <remarks>
        ///Anonymous type from type DTCValueType's xml schema definition.
        ///</remarks>
        public global::esw.torronix.com.dtcvalue.Item1_2.DTCValueType.FailureTypeNameLocalType FailureTypeName {
            get {
                return this.ContentField.FailureTypeName;
            }
            set {
                this.ContentField.FailureTypeName = value;
            }
        }

        /// <summary>
        ///Gets/Sets instance of <see cref="global::esw.torronix.com.dtcvalue.Item1_2.DTCValueType.DtcStatusLocalType"/> 
        ///class which represents the underlying xml element DtcStatus.
        ///</summary>
        /// <remarks>
        ///Anonymous type from type DTCValueType's xml schema definition.
        ///</remarks>
        public global::esw.torronix.com.dtcvalue.Item1_2.DTCValueType.DtcStatusLocalType DtcStatus {
            get {
                return this.ContentField.DtcStatus;
            }
            set {
                this.ContentField.DtcStatus = value;
            }
        }

        /// <summary>
        ///Gets/Sets value of the underlying xml element
        ///EmissionsRelatedOBD.
        ///</summary>
        public System.Nullable<bool> EmissionsRelatedOBD {
            get {
                return this.ContentField.EmissionsRelatedOBD;
            }
            set {
                this.ContentField.EmissionsRelatedOBD = value;
            }
        }

        /// <summary>
        ///Gets/Sets instance of <see cref="global::esw.torronix.com.dtcvalue.Item1_2.DTCValueType.ExtendedDataLocalType"/> 
        ///class which represents the underlying xml element ExtendedData.
        ///</summary>
        /// <remarks>
        ///Anonymous type from type DTCValueType's xml schema definition.
        ///</remarks>
        public global::esw.torronix.com.dtcvalue.Item1_2.DTCValueType.ExtendedDataLocalType ExtendedData {
            get {
                return this.ContentField.ExtendedData;
            }
            set {
                this.ContentField.ExtendedData = value;
            }
        }

        /// <summary>
        ///Gets/Sets instance of <see cref="global::esw.torronix.com.dtcvalue.Item1_2.DTCValueType.SnapshotLocalType"/> 
        ///class which represents the underlying xml element Snapshot.
        ///</summary>
        /// <remarks>
        ///Anonymous type from type DTCValueType's xml schema definition.
        ///</remarks>
        public global::esw.torronix.com.dtcvalue.Item1_2.DTCValueType.SnapshotLocalType Snapshot {
            get {
                return this.ContentField.Snapshot;
            }
            set {
                this.ContentField.Snapshot = value;
            }
        }

        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                Xml.Schema.Linq.IXMetaData tempMetaData = this.Content;
                return tempMetaData.LocalElementsDictionary;
            }
        }

        Xml.Schema.Linq.XTypedElement Xml.Schema.Linq.IXMetaData.Content {
            get {
                return this.Content;
            }
        }

        /// <summary>
        ///The name of xml element of XTypedElement.
        ///Element name: DTCValue
        ///</summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("DTCValue", "http://esw.torronix.com/dtcvalue/1_2");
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
                return global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        ///Serializes the current instance to file.
        ///</summary>
        ///<param name="xmlFile">Full path to file.</param>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>
        ///Serializes the current instance to <see cref="System.IO.TextWriter"/>.
        ///Uses the encoding information, namespaces and line termination characters from the 
        ///XDocument if attached to this instance, otherwise uses default line termination 
        ///character.
        ///</summary>
        ///<param name="tw">A <see cref="System.IO.TextWriter"/> to 
        ///output the xml to.</param>
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>
        ///Serializes the current instance to <see cref="System.Xml.XmlWriter"/>.
        ///</summary>
        ///<param name="xmlWriter">
        ///A <see cref="System.Xml.XmlWriter"/> to 
        ///output the xml to.</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        ///Deserializes an instance of the class (global::esw.torronix.com.dtcvalue.Item1_2.DTCValue) from file.
        ///Use for xml documents whose root element corresponds to global::esw.torronix.com.dtcvalue.Item1_2.DTCValue.
        ///</summary>
        ///<param name="xmlFile">Full path to file to be loaded.</param>
        ///<returns>
        ///Deserialized instance of the class (global::esw.torronix.com.dtcvalue.Item1_2.DTCValue).
        ///</returns>
        public static DTCValue Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<DTCValue, global::esw.torronix.com.dtcvalue.Item1_2.DTCValueType>(xmlFile, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        ///Deserializes an instance of the class (global::esw.torronix.com.dtcvalue.Item1_2.DTCValue) from
        ///<see cref="System.IO.TextReader"/>.
        ///Use for xml documents whose root element corresponds to global::esw.torronix.com.dtcvalue.Item1_2.DTCValue.
        ///</summary>
        ///<param name="xmlFile">A <see cref="System.IO.TextReader"/> object to read from.
        ///</param>
        ///<returns>
        ///Deserialized instance of the class (global::esw.torronix.com.dtcvalue.Item1_2.DTCValue).
        ///</returns>
        public static DTCValue Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<DTCValue, global::esw.torronix.com.dtcvalue.Item1_2.DTCValueType>(xmlFile, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        ///Deserializes an instance of the class (global::esw.torronix.com.dtcvalue.Item1_2.DTCValue) from xml string.
        ///Use for xml documents whose root element corresponds to global::esw.torronix.com.dtcvalue.Item1_2.DTCValue.
        ///</summary>
        ///<param name="xml">String cotaining the xml.</param>
        ///<returns>
        ///Deserialized instance of the class (global::esw.torronix.com.dtcvalue.Item1_2.DTCValue).
        ///</returns>
        public static DTCValue Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<DTCValue, global::esw.torronix.com.dtcvalue.Item1_2.DTCValueType>(xml, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }

        public override Xml.Schema.Linq.XTypedElement Clone() {
            return new DTCValue(((DTCValueType)(this.Content.Clone())));
        }

        private void SetInnerType(DTCValueType ContentField) {
            this.ContentField = ((DTCValueType)(Xml.Schema.Linq.XTypedServices.GetCloneIfRooted(ContentField)));
            Xml.Schema.Linq.XTypedServices.SetName(this, this.ContentField);
        }

        global::Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return global::Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    ///Represents the xml document that has root element which is mapped to property or local element of
    ///XML type using LINQ to XSD.
    ///Element name: DTCValue
    ///</summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    public class XRootNamespace {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;

        public DTCValue DTCValue {
            get {
                return this.rootObject as DTCValue;
            }
        }

        private XRootNamespace() {
        }

        /// <summary>
        ///Creates an instance of <see cref="XRootNamespace"/> class using an 
        ///instance of the root object type.
        ///</summary>
        ///<param name="root">An instance of root object type.</param>
        public XRootNamespace(DTCValue root) {
            this.doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        ///<summary>
        ///Returns the xml document representation of the current instance.
        ///</summary>
        public System.Xml.Linq.XDocument XDocument {
            get {
                return this.doc;
            }
        }

        /// <summary>
        ///Creates a new instance of the <see cref="XRootNamespace"/> class from the given file.
        ///Use for xml documents whose root element corresponds to 'DTCValue'.
        ///</summary>
        ///<param name="xmlFile">Path to file that contains xml to be loaded.</param>
        ///<returns>
        ///A new instance of the <see cref="XRootNamespace"/> class.
        ///</returns>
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

        /// <summary>
        ///Creates a new instance of the <see cref="XRootNamespace"/> class from the given file
        ///with the given load options.
        ///Use for xml documents whose root element corresponds to 'DTCValue'.
        ///</summary>
        ///<param name="xmlFile">Path to file that contains xml to be loaded.</param>
        ///<param name="options">
        ///<see cref="System.Xml.Linq.LoadOptions"/> representing load options.</param>
        ///<returns>
        ///A new instance of the <see cref="XRootNamespace"/> class.
        ///</returns>
        public static XRootNamespace Load(string xmlFile, System.Xml.Linq.LoadOptions options) {
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
            Xml.Schema.Linq.XTypedElement tempObject = Xml.Schema.Linq.XTypedServices.ToXTypedElement(root.doc.Root, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
            if ((tempObject == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = tempObject;
            return root;
        }

        /// <summary>
        ///Creates a new instance of the <see cref="XRootNamespace"/> class from the given <see cref="System.IO.TextReader"/>.
        ///Use for xml documents whose root element corresponds to 'DTCValue'.
        ///</summary>
        ///<param name="textReader">A <see cref="System.IO.TextReader"/> object to read from.</param>
        ///<returns>
        ///A new instance of the <see cref="XRootNamespace"/> class.
        ///</returns>
        public static XRootNamespace Load(System.IO.TextReader textReader) {
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Load(textReader);
            Xml.Schema.Linq.XTypedElement tempObject = Xml.Schema.Linq.XTypedServices.ToXTypedElement(root.doc.Root, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
            if ((tempObject == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = tempObject;
            return root;
        }

        /// <summary>
        ///Creates a new instance of the <see cref="XRootNamespace"/> class from the given <see cref="System.IO.TextReader"/>
        ///with the given load options.
        ///Use for xml documents whose root element corresponds to 'DTCValue'.
        ///</summary>
        ///<param name="textReader">A <see cref="System.IO.TextReader"/> object to read from.</param>
        ///<param name="options">
        ///<see cref="System.Xml.Linq.LoadOptions"/> representing load options.</param>
        ///<returns>
        ///A new instance of the <see cref="XRootNamespace"/> class.
        ///</returns>
        public static XRootNamespace Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options) {
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Load(textReader, options);
            Xml.Schema.Linq.XTypedElement tempObject = Xml.Schema.Linq.XTypedServices.ToXTypedElement(root.doc.Root, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
            if ((tempObject == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = tempObject;
            return root;
        }

        /// <summary>
        ///Creates a new instance of the <see cref="XRootNamespace"/> class from the given <see cref="System.Xml.XmlReader"/>.
        ///Use for xml documents whose root element corresponds to 'DTCValue'.
        ///</summary>
        ///<param name="xmlReader">A <see cref="System.Xml.XmlReader"/> object to read from.</param>
        ///<returns>
        ///A new instance of the <see cref="XRootNamespace"/> class.
        ///</returns>
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Load(xmlReader);
            Xml.Schema.Linq.XTypedElement tempObject = Xml.Schema.Linq.XTypedServices.ToXTypedElement(root.doc.Root, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
            if ((tempObject == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = tempObject;
            return root;
        }

        /// <summary>
        ///Creates a new instance of the <see cref="XRootNamespace"/> class from the given text.
        ///Use for xml documents whose root element corresponds to 'DTCValue'.
        ///</summary>
        ///<param name="text">A string containing the xml text.</param>
        ///<returns>
        ///A new instance of the <see cref="XRootNamespace"/> class.
        ///</returns>
        public static XRootNamespace Parse(string text) {
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Parse(text);
            Xml.Schema.Linq.XTypedElement tempObject = Xml.Schema.Linq.XTypedServices.ToXTypedElement(root.doc.Root, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
            if ((tempObject == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = tempObject;
            return root;
        }

        /// <summary>
        ///Creates a new instance of the <see cref="XRootNamespace"/> class from the given text
        ///with the given load options.
        ///Use for xml documents whose root element corresponds to 'DTCValue'.
        ///</summary>
        ///<param name="text">A string containing the xml text.</param>
        ///<param name="options">
        ///<see cref="System.Xml.Linq.LoadOptions"/> representing load options.</param>
        ///<returns>
        ///A new instance of the <see cref="XRootNamespace"/> class.
        ///</returns>
        public static XRootNamespace Parse(string text, System.Xml.Linq.LoadOptions options) {
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Parse(text, options);
            Xml.Schema.Linq.XTypedElement tempObject = Xml.Schema.Linq.XTypedServices.ToXTypedElement(root.doc.Root, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
            if ((tempObject == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = tempObject;
            return root;
        }

        /// <summary>
        ///Outputs the current instance as XDocument to a file.
        ///</summary>
        ///<param name="fileName">The file to write xml to.</param>
        public virtual void Save(string fileName) {
            this.doc.Save(fileName);
        }

        /// <summary>
        ///Outputs the current instance as XDocument to a <see cref="System.IO.TextWriter"/>.
        ///</summary>
        ///<param name="textWriter">A <see cref="System.IO.TextWriter"/> to write xml to.</param>
        public virtual void Save(System.IO.TextWriter textWriter) {
            this.doc.Save(textWriter);
        }

        /// <summary>
        ///Outputs the current instance as XDocument to a <see cref="System.Xml.XmlWriter"/>.
        ///</summary>
        ///<param name="writer">A <see cref="System.Xml.XmlWriter"/> to write xml to.</param>
        public virtual void Save(System.Xml.XmlWriter writer) {
            this.doc.Save(writer);
        }

        /// <summary>
        ///Outputs the current instance as XDocument to a <see cref="System.IO.TextWriter"/>
        ///with the given save options.
        ///</summary>
        ///<param name="textWriter">A <see cref="System.IO.TextWriter"/> to write xml to.</param>
        ///<param name="options">One or more 
        ///<see cref="System.Xml.Linq.SaveOptions"/>.
        ///</param>
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options) {
            this.doc.Save(textWriter, options);
        }

        /// <summary>
        ///Outputs the current instance as XDocument to a file with the given save options.
        ///</summary>
        ///<param name="fileName">The file to write xml to.</param>
        ///<param name="options">One or more 
        ///<see cref="System.Xml.Linq.SaveOptions"/>.
        ///</param>
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options) {
            this.doc.Save(fileName, options);
        }
    }
}
#pragma warning restore 1591
