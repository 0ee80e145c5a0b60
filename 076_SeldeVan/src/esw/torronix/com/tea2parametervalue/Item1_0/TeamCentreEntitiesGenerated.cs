/*
 * Wraps three schema elements of the tea2parametervalue 1_0 namespace as typed LINQ to XSD
 * objects, and adds a root holder that loads or saves a whole XML document. Each element class
 * keeps one inner content object and forwards its public properties to it, so the element and its
 * content work on the same underlying XElement; the Untyped setter keeps the two in step. Load,
 * Parse and the explicit XElement casts all resolve types through the type manager of the value
 * 1_0 namespace. XRootNamespace either wraps an existing typed element in a new XDocument, or
 * parses a document and maps its root element to a typed object. That object is then reached
 * through one property per possible root type.
 */
namespace esw.torronix.com.tea2parametervalue.Item1_0 {
    
    /// <summary>
    /// There are no comments defined for the XML Element
    /// "{http://esw.torronix.com/tea2parametervalue/1_0}EnumValue".
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public class EnumValue : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Inner content object that every public property of EnumValue reads and writes. It is set
        /// only through SetInnerType, so after construction it is never null.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private EnumValueType ContentField;
        
        /// <summary>
        /// Converts an existing XElement to an EnumValue through XTypedServices, using the type
        /// manager of the value 1_0 namespace to pick the wrapper and content types. Use this to
        /// view a loaded element as typed data instead of building a new one.
        /// </summary>
        public static explicit operator EnumValue(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<EnumValue, EnumValueType>(xe, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Initializes a new instance of the EnumValue class from its
        /// constituent parts.
        /// </summary>
        public EnumValue() {
            // A fresh EnumValueType is created here, so a default-built EnumValue always has
            // content for Value and Name to forward to.
            this.SetInnerType(new EnumValueType());
        }
        
        /// <summary>
        /// Initializes a new instance of the EnumValue class from its
        /// constituent parts.
        /// </summary>
        /// <param name="content">EnumValue constructor argument.</param>
        public EnumValue(EnumValueType content) {
            // The content goes through SetInnerType rather than straight into the field. The
            // stored object is whatever GetCloneIfRooted returns, so it may not be the same
            // instance as the argument.
            this.SetInnerType(content);
        }
        
        /// <summary>
        /// The getter is unchanged. The setter is overridden so that assigning a new element
        /// updates both the wrapper and its content.
        /// </summary>
        public override global::System.Xml.Linq.XElement Untyped {
            get {
                return base.Untyped;
            }
            set {
                base.Untyped = value;
                // Without this line the content would keep its old element, and Value and Name
                // would read and write a tree other than the one Untyped returns.
                this.ContentField.Untyped = value;
            }
        }
        
        /// <summary>
        /// The XML data representing the content of this type.
        /// </summary>
        public EnumValueType Content {
            // Read-only: the content can only be replaced through a constructor, which routes it
            // through SetInnerType.
            get {
                return this.ContentField;
            }
        }
        
        /// <summary>
        /// Forwards to the content, so reading or setting the decimal here is the same as doing it
        /// on Content.Value.
        /// </summary>
        public decimal Value {
            get {
                return this.ContentField.Value;
            }
            set {
                this.ContentField.Value = value;
            }
        }
        
        /// <summary>
        /// Same forwarding as Value. The EnumValueIdentifierType object lives on the content, not
        /// on this wrapper.
        /// </summary>
        public EnumValueIdentifierType Name {
            get {
                return this.ContentField.Name;
            }
            set {
                this.ContentField.Name = value;
            }
        }
        
        /// <summary>
        /// Explicit interface member. The map of local child element names to CLR types is taken
        /// from the content object, because the wrapper adds no children of its own.
        /// </summary>
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                global::Xml.Schema.Linq.IXMetaData metaData = this.Content;
                return metaData.LocalElementsDictionary;
            }
        }
        
        /// <summary>
        /// Gives the metadata interface the inner content as a plain XTypedElement, so library code
        /// can reach it without knowing EnumValueType.
        /// </summary>
        global::Xml.Schema.Linq.XTypedElement global::Xml.Schema.Linq.IXMetaData.Content {
            get {
                return this.Content;
            }
        }
        
        /// <summary>
        /// Qualified name of the element, built from the local name EnumValue and the namespace
        /// URI. It must match the schema for the type manager to map elements to this class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("EnumValue", "http://esw.torronix.com/tea2parametervalue/1_0");
            }
        }
        
        /// <summary>
        /// Marks this class as the wrapper for a global element, not for a complex type. The
        /// content class plays the type role.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Same manager that Load, Parse and the explicit cast use. Changing one without the others
        /// would make metadata lookups and parsing disagree.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes the Untyped element, so any changes made through Value or Name
        /// appear in the output, because the content shares that element.
        /// </summary>
        public void Save(string xmlFile) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Reads a file and builds an EnumValue with EnumValueType content through the shared type
        /// manager. The TextReader overload below does the same from a stream of text.
        /// </summary>
        public static EnumValue Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<EnumValue, EnumValueType>(xmlFile, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        public static EnumValue Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<EnumValue, EnumValueType>(xmlFile, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Parses an XML string instead of reading a file. The resulting type pairing and manager
        /// are the same as for Load.
        /// </summary>
        public static EnumValue Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<EnumValue, EnumValueType>(xml, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Clones the content first and wraps the copy in a new EnumValue, so changes to the clone
        /// leave this instance alone.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return new EnumValue((EnumValueType)this.Content.Clone());
        }
        
        /// <summary>
        /// Sets the private inner content with the equivalent xml datatype
        /// and fixes the name based on XmlRootAttribute or XmlTypeAttribute.
        /// </summary>
        /// <param name="ContentField">The equivalent xml datatype object.</param>
        private void SetInnerType(EnumValueType ContentField) {
            // The field is assigned before SetName on the next line runs, so the name is set on
            // the stored instance and not on the caller's original.
            this.ContentField = ((EnumValueType)(global::Xml.Schema.Linq.XTypedServices.GetCloneIfRooted(ContentField)));
            // Called from both constructors, so every EnumValue, whether new or wrapped, goes
            // through the same naming step.
            global::Xml.Schema.Linq.XTypedServices.SetName(this, this.ContentField);
        }
        
        /// <summary>
        /// Returns the library's default content model. Child order and validation details come
        /// from the content type, not from this wrapper.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return global::Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// There are no comments defined for the XML Element
    /// "{http://esw.torronix.com/tea2parametervalue/1_0}Axis".
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public class Axis : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Holds the AxisValueType that carries the list of axis elements. Like the EnumValue
        /// field, it is only assigned in SetInnerType.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private AxisValueType ContentField;
        
        /// <summary>
        /// Typed view of an existing XElement as an Axis, resolved through the same value 1_0 type
        /// manager as the other classes here.
        /// </summary>
        public static explicit operator Axis(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<Axis, AxisValueType>(xe, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Initializes a new instance of the Axis class from its constituent
        /// parts.
        /// </summary>
        public Axis() {
            // Starts with an empty AxisValueType, so AxisElement has content to forward to from
            // the first access.
            this.SetInnerType(new AxisValueType());
        }
        
        /// <summary>
        /// Initializes a new instance of the Axis class from its constituent
        /// parts.
        /// </summary>
        /// <param name="content">Axis constructor argument.</param>
        public Axis(AxisValueType content) {
            // Wraps supplied content. What is kept is the result of GetCloneIfRooted, so callers
            // should read Content back instead of relying on their own reference.
            this.SetInnerType(content);
        }
        
        /// <summary>
        /// Same pattern as EnumValue: the setter passes the new element to the content as well.
        /// </summary>
        public override global::System.Xml.Linq.XElement Untyped {
            get {
                return base.Untyped;
            }
            set {
                base.Untyped = value;
                // Keeps the content on the same element, so the AxisElement list still reflects
                // the tree that Untyped exposes.
                this.ContentField.Untyped = value;
            }
        }
        
        /// <summary>
        /// The XML data representing the content of this type.
        /// </summary>
        public AxisValueType Content {
            get {
                return this.ContentField;
            }
        }
        
        /// <summary>
        /// Forwards the list of AxisElementLocalType items to the content. Both get and set go
        /// through ContentField, so items are stored there and not in this wrapper.
        /// </summary>
        public global::System.Collections.Generic.IList<AxisValueType.AxisElementLocalType> AxisElement {
            get {
                return this.ContentField.AxisElement;
            }
            set {
                this.ContentField.AxisElement = value;
            }
        }
        
        /// <summary>
        /// The map of child names to types comes from the content. This is what lets the library
        /// type each axis child element.
        /// </summary>
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                global::Xml.Schema.Linq.IXMetaData metaData = this.Content;
                return metaData.LocalElementsDictionary;
            }
        }
        
        global::Xml.Schema.Linq.XTypedElement global::Xml.Schema.Linq.IXMetaData.Content {
            get {
                return this.Content;
            }
        }
        
        /// <summary>
        /// Qualified name Axis in the tea2parametervalue 1_0 namespace, used to match elements to
        /// this class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("Axis", "http://esw.torronix.com/tea2parametervalue/1_0");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// All three Save overloads write Untyped, so edits made through AxisElement are included
        /// because they live on the shared element.
        /// </summary>
        public void Save(string xmlFile) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// File and TextReader loads both pair Axis with AxisValueType and use the value 1_0 type
        /// manager.
        /// </summary>
        public static Axis Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Axis, AxisValueType>(xmlFile, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        public static Axis Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Axis, AxisValueType>(xmlFile, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// String form of Load: same types and manager, input taken from memory.
        /// </summary>
        public static Axis Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<Axis, AxisValueType>(xml, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Deep copy by way of the content's Clone, wrapped in a new Axis. The copy has its own
        /// list of axis elements.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return new Axis((AxisValueType)this.Content.Clone());
        }
        
        /// <summary>
        /// Sets the private inner content with the equivalent xml datatype
        /// and fixes the name based on XmlRootAttribute or XmlTypeAttribute.
        /// </summary>
        /// <param name="ContentField">The equivalent xml datatype object.</param>
        private void SetInnerType(AxisValueType ContentField) {
            // Takes the content through GetCloneIfRooted before storing it, then names it on the
            // next line. The order matters, so the stored instance gets the name.
            this.ContentField = ((AxisValueType)(global::Xml.Schema.Linq.XTypedServices.GetCloneIfRooted(ContentField)));
            global::Xml.Schema.Linq.XTypedServices.SetName(this, this.ContentField);
        }
        
        /// <summary>
        /// Default content model, as for the other element wrappers in this namespace.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return global::Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// There are no comments defined for the XML Element
    /// "{http://esw.torronix.com/tea2parametervalue/1_0}Parameter".
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public class Parameter : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Holds the ParameterType whose Value, schemaVersion and parameterCode the public
        /// properties forward to.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ParameterType ContentField;
        
        /// <summary>
        /// Converts an XElement to a typed Parameter through the value 1_0 type manager.
        /// </summary>
        public static explicit operator Parameter(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<Parameter, ParameterType>(xe, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Initializes a new instance of the Parameter class from its
        /// constituent parts.
        /// </summary>
        public Parameter() {
            // A new Parameter starts with an empty ParameterType, so the three forwarded
            // properties have somewhere to store their data.
            this.SetInnerType(new ParameterType());
        }
        
        /// <summary>
        /// Initializes a new instance of the Parameter class from its
        /// constituent parts.
        /// </summary>
        /// <param name="content">Parameter constructor argument.</param>
        public Parameter(ParameterType content) {
            // Wraps given content through SetInnerType, with the same possible substitution of
            // instance as in the other classes.
            this.SetInnerType(content);
        }
        
        /// <summary>
        /// The setter updates the base element and then the content, keeping both on one element.
        /// </summary>
        public override global::System.Xml.Linq.XElement Untyped {
            get {
                return base.Untyped;
            }
            set {
                base.Untyped = value;
                // Needed so that Value, schemaVersion and parameterCode read from the element that
                // was just assigned.
                this.ContentField.Untyped = value;
            }
        }
        
        /// <summary>
        /// The XML data representing the content of this type.
        /// </summary>
        public ParameterType Content {
            get {
                return this.ContentField;
            }
        }
        
        /// <summary>
        /// Forwards the nested ValueType object held by the content. The getter returns what the
        /// content holds, and the setter stores the new object there.
        /// </summary>
        public ValueType Value {
            get {
                return this.ContentField.Value;
            }
            set {
                this.ContentField.Value = value;
            }
        }
        
        /// <summary>
        /// String forwarded to the content's schemaVersion, with no checks or conversion in this
        /// wrapper.
        /// </summary>
        public string schemaVersion {
            get {
                return this.ContentField.schemaVersion;
            }
            set {
                this.ContentField.schemaVersion = value;
            }
        }
        
        /// <summary>
        /// String forwarded to the content's parameterCode, handled the same way as schemaVersion.
        /// </summary>
        public string parameterCode {
            get {
                return this.ContentField.parameterCode;
            }
            set {
                this.ContentField.parameterCode = value;
            }
        }
        
        /// <summary>
        /// Takes the local element map from ParameterType, which describes the nested Value child.
        /// </summary>
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                global::Xml.Schema.Linq.IXMetaData metaData = this.Content;
                return metaData.LocalElementsDictionary;
            }
        }
        
        global::Xml.Schema.Linq.XTypedElement global::Xml.Schema.Linq.IXMetaData.Content {
            get {
                return this.Content;
            }
        }
        
        /// <summary>
        /// Qualified name Parameter in the tea2parametervalue 1_0 namespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("Parameter", "http://esw.torronix.com/tea2parametervalue/1_0");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// The Save overloads write Untyped, which holds the forwarded properties' data through the
        /// shared content element.
        /// </summary>
        public void Save(string xmlFile) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Loads from a file or TextReader as a Parameter with ParameterType content, through the
        /// value 1_0 type manager.
        /// </summary>
        public static Parameter Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Parameter, ParameterType>(xmlFile, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        public static Parameter Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Parameter, ParameterType>(xmlFile, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Parses a Parameter from an XML string, using the same pairing and manager as Load.
        /// </summary>
        public static Parameter Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<Parameter, ParameterType>(xml, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The new Parameter wraps a clone of the content, so edits to one do not reach the other.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return new Parameter((ParameterType)this.Content.Clone());
        }
        
        /// <summary>
        /// Sets the private inner content with the equivalent xml datatype
        /// and fixes the name based on XmlRootAttribute or XmlTypeAttribute.
        /// </summary>
        /// <param name="ContentField">The equivalent xml datatype object.</param>
        private void SetInnerType(ParameterType ContentField) {
            // Stores the content returned by GetCloneIfRooted, then names it, the same order as in
            // the other wrappers.
            this.ContentField = ((ParameterType)(global::Xml.Schema.Linq.XTypedServices.GetCloneIfRooted(ContentField)));
            global::Xml.Schema.Linq.XTypedServices.SetName(this, this.ContentField);
        }
        
        /// <summary>
        /// Default content model for this element wrapper.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return global::Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Root holder for a document whose top element is one of nine typed elements. It keeps the
    /// XDocument together with the typed object made from its root.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public class XRootNamespace {
        
        /// <summary>
        /// Document that the Save methods write. It is set by a public constructor or by Load and
        /// Parse, and never replaced afterwards.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Xml.Linq.XDocument doc;
        
        /// <summary>
        /// Typed object for the document root. Its runtime type decides which of the accessor
        /// properties below returns non-null.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedElement rootObject;
        
        /// <summary>
        /// Each accessor casts the root with as. For example, after parsing a document whose root
        /// is Axis, the Axis property returns the object while Matrix, Parameter and the others
        /// return null.
        /// </summary>
        public Matrix Matrix {
            get {
                return this.rootObject as Matrix;
            }
        }
        
        public Value Value {
            get {
                return this.rootObject as Value;
            }
        }
        
        public Scalar Scalar {
            get {
                return this.rootObject as Scalar;
            }
        }
        
        public Array Array {
            get {
                return this.rootObject as Array;
            }
        }
        
        public String String {
            get {
                return this.rootObject as String;
            }
        }
        
        public Enum Enum {
            get {
                return this.rootObject as Enum;
            }
        }
        
        public EnumValue EnumValue {
            get {
                return this.rootObject as EnumValue;
            }
        }
        
        public Axis Axis {
            get {
                return this.rootObject as Axis;
            }
        }
        
        /// <summary>
        /// Like the other accessors, this returns null unless the document root was typed as a
        /// Parameter.
        /// </summary>
        public Parameter Parameter {
            get {
                return this.rootObject as Parameter;
            }
        }
        
        /// <summary>
        /// Private, so the fields start empty. Load and Parse fill doc and rootObject right after
        /// construction.
        /// </summary>
        private XRootNamespace() {
        }
        
        /// <summary>
        /// Each public constructor builds a new XDocument around the root's Untyped element and
        /// stores the typed root, so the two describe the same element.
        /// </summary>
        public XRootNamespace(Matrix root) {
            this.doc = new global::System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(Value root) {
            this.doc = new global::System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(Scalar root) {
            this.doc = new global::System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(Array root) {
            this.doc = new global::System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(String root) {
            this.doc = new global::System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(Enum root) {
            this.doc = new global::System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(EnumValue root) {
            this.doc = new global::System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(Axis root) {
            this.doc = new global::System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        /// <summary>
        /// Last of the nine constructors. The parameter's compile-time type fixes which accessor
        /// will return the root.
        /// </summary>
        public XRootNamespace(Parameter root) {
            this.doc = new global::System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        /// <summary>
        /// Exposes the underlying document, for XML LINQ queries or saving with options not offered
        /// here.
        /// </summary>
        public global::System.Xml.Linq.XDocument XDocument {
            get {
                return this.doc;
            }
        }
        
        /// <summary>
        /// Reads the file into an XDocument, then asks the value 1_0 type manager to type its root
        /// element.
        /// </summary>
        public static XRootNamespace Load(string xmlFile) {
            global::esw.torronix.com.tea2parametervalue.Item1_0.XRootNamespace root1 = new global::esw.torronix.com.tea2parametervalue.Item1_0.XRootNamespace();
            // The document is assigned before typing, because the typing step reads doc.Root.
            root1.doc = global::System.Xml.Linq.XDocument.Load(xmlFile);
            // ToXTypedElement returns null when the root element's name is not known to the type
            // manager. The check below turns that case into an exception.
            global::Xml.Schema.Linq.XTypedElement typedElem = global::Xml.Schema.Linq.XTypedServices.ToXTypedElement(root1.doc.Root
                            , global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
            // An unknown root throws LinqToXsdException, so a returned XRootNamespace always has a
            // non-null rootObject.
            if ((typedElem == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            else {
                // The typed root wraps doc.Root, so changes made through it appear when doc is
                // saved.
                root1.rootObject = typedElem;
            }
            return root1;
        }
        
        /// <summary>
        /// Same steps as Load(string), with LoadOptions passed on to XDocument.Load, for example to
        /// keep whitespace or record line information.
        /// </summary>
        public static XRootNamespace Load(string xmlFile, global::System.Xml.Linq.LoadOptions options) {
            global::esw.torronix.com.tea2parametervalue.Item1_0.XRootNamespace root1 = new global::esw.torronix.com.tea2parametervalue.Item1_0.XRootNamespace();
            root1.doc = global::System.Xml.Linq.XDocument.Load(xmlFile, options);
            global::Xml.Schema.Linq.XTypedElement typedElem = global::Xml.Schema.Linq.XTypedServices.ToXTypedElement(root1.doc.Root
                            , global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
            if ((typedElem == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            else {
                root1.rootObject = typedElem;
            }
            return root1;
        }
        
        /// <summary>
        /// TextReader version: same typing and the same exception on an unknown root.
        /// </summary>
        public static XRootNamespace Load(global::System.IO.TextReader textReader) {
            global::esw.torronix.com.tea2parametervalue.Item1_0.XRootNamespace root1 = new global::esw.torronix.com.tea2parametervalue.Item1_0.XRootNamespace();
            root1.doc = global::System.Xml.Linq.XDocument.Load(textReader);
            global::Xml.Schema.Linq.XTypedElement typedElem = global::Xml.Schema.Linq.XTypedServices.ToXTypedElement(root1.doc.Root
                            , global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
            if ((typedElem == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            else {
                root1.rootObject = typedElem;
            }
            return root1;
        }
        
        public static XRootNamespace Load(global::System.IO.TextReader textReader, global::System.Xml.Linq.LoadOptions options) {
            global::esw.torronix.com.tea2parametervalue.Item1_0.XRootNamespace root1 = new global::esw.torronix.com.tea2parametervalue.Item1_0.XRootNamespace();
            root1.doc = global::System.Xml.Linq.XDocument.Load(textReader, options);
            global::Xml.Schema.Linq.XTypedElement typedElem = global::Xml.Schema.Linq.XTypedServices.ToXTypedElement(root1.doc.Root
                            , global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
            if ((typedElem == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            else {
                root1.rootObject = typedElem;
            }
            return root1;
        }
        
        /// <summary>
        /// XmlReader version: the reader's own settings apply to parsing, then the root is typed as
        /// in the other loads.
        /// </summary>
        public static XRootNamespace Load(global::System.Xml.XmlReader xmlReader) {
            global::esw.torronix.com.tea2parametervalue.Item1_0.XRootNamespace root1 = new global::esw.torronix.com.tea2parametervalue.Item1_0.XRootNamespace();
            root1.doc = global::System.Xml.Linq.XDocument.Load(xmlReader);
            global::Xml.Schema.Linq.XTypedElement typedElem = global::Xml.Schema.Linq.XTypedServices.ToXTypedElement(root1.doc.Root
                            , global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
            if ((typedElem == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            else {
                root1.rootObject = typedElem;
            }
            return root1;
        }
        
        /// <summary>
        /// Builds the document from an in-memory string instead of a file or reader, then types and
        /// checks the root the same way.
        /// </summary>
        public static XRootNamespace Parse(string text) {
            global::esw.torronix.com.tea2parametervalue.Item1_0.XRootNamespace root1 = new global::esw.torronix.com.tea2parametervalue.Item1_0.XRootNamespace();
            root1.doc = global::System.Xml.Linq.XDocument.Parse(text);
            global::Xml.Schema.Linq.XTypedElement typedElem = global::Xml.Schema.Linq.XTypedServices.ToXTypedElement(root1.doc.Root
                            , global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
            if ((typedElem == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            else {
                root1.rootObject = typedElem;
            }
            return root1;
        }
        
        /// <summary>
        /// String parse with LoadOptions passed on to XDocument.Parse. Root handling is the same as
        /// in the other loads.
        /// </summary>
        public static XRootNamespace Parse(string text, global::System.Xml.Linq.LoadOptions options) {
            global::esw.torronix.com.tea2parametervalue.Item1_0.XRootNamespace root1 = new global::esw.torronix.com.tea2parametervalue.Item1_0.XRootNamespace();
            root1.doc = global::System.Xml.Linq.XDocument.Parse(text, options);
            global::Xml.Schema.Linq.XTypedElement typedElem = global::Xml.Schema.Linq.XTypedServices.ToXTypedElement(root1.doc.Root
                            , global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
            if ((typedElem == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            else {
                root1.rootObject = typedElem;
            }
            return root1;
        }
        
        /// <summary>
        /// Saves the whole XDocument rather than only the typed root, so whatever sits around the
        /// root element in doc is written as well.
        /// </summary>
        public virtual void Save(string fileName) {
            this.doc.Save(fileName);
        }
        
        public virtual void Save(global::System.IO.TextWriter textWriter) {
            this.doc.Save(textWriter);
        }
        
        public virtual void Save(global::System.Xml.XmlWriter writer) {
            this.doc.Save(writer);
        }
        
        /// <summary>
        /// Overloads that take SaveOptions pass them on to XDocument.Save, for example to turn off
        /// indentation.
        /// </summary>
        public virtual void Save(global::System.IO.TextWriter textWriter, global::System.Xml.Linq.SaveOptions options) {
            this.doc.Save(textWriter, options);
        }
        
        public virtual void Save(string fileName, global::System.Xml.Linq.SaveOptions options) {
            this.doc.Save(fileName, options);
        }
    }
}
