/******************************************************************************
TEA2ParameterValue.xsd
Generated 2/10/2020 11:41:42 AM
by LinqToXsd version 8.0.4319.2

Domain-Specific File
******************************************************************************/
namespace esw.torronix.com.tea2parametervalue.Item1_0 {
	/// <summary>Encapsulates the structure of the global type 'AxisValueType'.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public class AxisValueType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::Xml.Schema.Linq.XTypedList<AxisElementLocalType> AxisElementField;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
		/// <summary>Initializes a new instance of the <see cref="AxisValueType" /> class from the given <see cref="global::System.Xml.Linq.XElement" /> instance.
		/// </summary>
		public static explicit operator AxisValueType(global::System.Xml.Linq.XElement xe) {
			return Xml.Schema.Linq.XTypedServices.ToXTypedElement<AxisValueType>(xe, (global::Xml.Schema.Linq.ILinqToXsdTypeManager)global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		static AxisValueType() {
			localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
			BuildElementDictionary();
		}
		/// <summary>Initializes a new instance of the <see cref="AxisValueType" /> class.
		/// </summary>
		public AxisValueType() {
		}
		/// <summary>Gets or sets the 'AxisElement' element.
		/// </summary>
		public global::System.Collections.Generic.IList<AxisElementLocalType> AxisElement {
			get {
				if ((object)this.AxisElementField == null) {
					this.AxisElementField = new global::Xml.Schema.Linq.XTypedList<AxisElementLocalType>(this, (global::Xml.Schema.Linq.ILinqToXsdTypeManager)global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("AxisElement", "http://esw.torronix.com/tea2parametervalue/1_0"));
				}
				return this.AxisElementField;
			}
			set {
				if ((value == null)) {
					this.AxisElementField = null;
				}
				else {
					if ((this.AxisElementField == null)) {
						this.AxisElementField = Xml.Schema.Linq.XTypedList<AxisElementLocalType>.Initialize(this, (global::Xml.Schema.Linq.ILinqToXsdTypeManager)global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("AxisElement", "http://esw.torronix.com/tea2parametervalue/1_0"));
					}
					else {
						global::Xml.Schema.Linq.XTypedServices.SetList<AxisElementLocalType>(this.AxisElementField, value);
					}
				}
			}
		}
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
			get {
				return localElementDictionary;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
			get {
				return global::System.Xml.Linq.XName.Get("AxisValueType", "http://esw.torronix.com/tea2parametervalue/1_0");
			}
		}
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
			get {
				return global::Xml.Schema.Linq.SchemaOrigin.Fragment;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
			get {
				return (global::Xml.Schema.Linq.ILinqToXsdTypeManager)global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
			}
		}
		#region Methods
		/// <summary>Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public override global::Xml.Schema.Linq.XTypedElement Clone() {
			return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
		}
		private static void BuildElementDictionary() {
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("AxisElement", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(AxisElementLocalType));
		}
		global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
			return Xml.Schema.Linq.ContentModelEntity.Default;
		}
		#endregion
		#region Nested Types
		//Encapsulates the structure of the local element.
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public class AxisElementLocalType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
			[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
			[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
			/// <summary>Initializes a new instance of the <see cref="AxisElementLocalType" /> class from the given <see cref="global::System.Xml.Linq.XElement" /> instance.
			/// </summary>
			public static explicit operator AxisElementLocalType(global::System.Xml.Linq.XElement xe) {
				return Xml.Schema.Linq.XTypedServices.ToXTypedElement<AxisElementLocalType>(xe, (global::Xml.Schema.Linq.ILinqToXsdTypeManager)global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
			}
			static AxisElementLocalType() {
				localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
				BuildElementDictionary();
				contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
						new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Scalar", "http://esw.torronix.com/tea2parametervalue/1_0"))});
			}
			/// <summary>Initializes a new instance of the <see cref="AxisElementLocalType" /> class.
			/// </summary>
			public AxisElementLocalType() {
			}
			/// <summary>Gets or sets the 'Scalar' element.
			/// </summary>
			public Scalar Scalar {
				get {
					global::System.Xml.Linq.XElement x = base.GetElement(global::System.Xml.Linq.XName.Get("Scalar", "http://esw.torronix.com/tea2parametervalue/1_0"));
					global::esw.torronix.com.tea2parametervalue.Item1_0.Scalar value = (global::esw.torronix.com.tea2parametervalue.Item1_0.Scalar)x;
					return value;
				}
				set {
					base.SetElement(global::System.Xml.Linq.XName.Get("Scalar", "http://esw.torronix.com/tea2parametervalue/1_0"), value);
				}
			}
			[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
				get {
					return localElementDictionary;
				}
			}
			[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
				get {
					return global::System.Xml.Linq.XName.Get("AxisElement", "http://esw.torronix.com/tea2parametervalue/1_0");
				}
			}
			[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
				get {
					return global::Xml.Schema.Linq.SchemaOrigin.Fragment;
				}
			}
			[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
				get {
					return (global::Xml.Schema.Linq.ILinqToXsdTypeManager)global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
				}
			}
			#region Methods
			/// <summary>Creates a new object that is a copy of the current instance.
			/// </summary>
			/// <returns>A new object that is a copy of this instance.</returns>
			public override global::Xml.Schema.Linq.XTypedElement Clone() {
				return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
			}
			private static void BuildElementDictionary() {
				localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Scalar", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(global::esw.torronix.com.tea2parametervalue.Item1_0.Scalar));
			}
			global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
				return contentModel;
			}
			#endregion
		}
		#endregion
	}
	
	/// <summary>Encapsulates the structure of the global element 'Scalar'.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public class Scalar : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::esw.torronix.com.tea2parametervalue.Item1_0.ScalarValueType ContentField;
		/// <summary>Initializes a new instance of the <see cref="Scalar" /> class from the given <see cref="global::System.Xml.Linq.XElement" /> instance.
		/// </summary>
		public static explicit operator Scalar(global::System.Xml.Linq.XElement xe) {
			return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Scalar, ScalarValueType>(xe, (global::Xml.Schema.Linq.ILinqToXsdTypeManager)global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		/// <summary>Initializes a new instance of the <see cref="Scalar" /> class. 
		/// Per the XML Schema Definition, the 'Scalar' element can only be created with the type <see cref="ScalarValueType" />.
		/// </summary>
		public Scalar() {
			this.SetInnerType(new global::esw.torronix.com.tea2parametervalue.Item1_0.ScalarValueType());
		}
		/// <summary>Initializes a new instance of the <see cref="Scalar" /> class. 
		/// Per the XML Schema Definition, the 'Scalar' element can only be created with the type <see cref="ScalarValueType" />.
		/// </summary>
		/// <param name="content">An instance of <see cref="ScalarValueType" /> to use for setting the value of this element. The given instance's location in the XML tree will be preserved.</param>
		public Scalar(global::esw.torronix.com.tea2parametervalue.Item1_0.ScalarValueType content) {
			this.SetInnerType(content);
		}
		/// <summary>Gets or sets the <see cref="global::System.Xml.Linq.XElement" /> for this instance.
		/// Setting this property will reinitialize this instance with the given <see cref="global::System.Xml.Linq.XElement" />.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(value)="null"/></exception>
		public override global::System.Xml.Linq.XElement Untyped {
			get {
				return base.Untyped;
			}
			set {
				base.Untyped = value;
				this.ContentField.Untyped = value;
			}
		}
		/// <summary>Gets the content type instance. 
		/// </summary>
		public global::esw.torronix.com.tea2parametervalue.Item1_0.ScalarValueType Content {
			get {
				return this.ContentField;
			}
		}
		/// <summary>Gets or sets the 'Value' attribute.
		/// </summary>
		public global::esw.torronix.com.tea2parametervalue.Item1_0.ScalarValueValueType Value {
			get {
				return this.ContentField.Value;
			}
			set {
				this.ContentField.Value = value;
			}
		}
		global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
			get {
				return ((global::Xml.Schema.Linq.IXMetaData)this.Content).LocalElementsDictionary;
			}
		}
		global::Xml.Schema.Linq.XTypedElement global::Xml.Schema.Linq.IXMetaData.Content {
			get {
				return this.Content;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
			get {
				return global::System.Xml.Linq.XName.Get("Scalar", "http://esw.torronix.com/tea2parametervalue/1_0");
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
				return (global::Xml.Schema.Linq.ILinqToXsdTypeManager)global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
			}
		}
		#region Methods
		/// <summary>Saves the <see cref="global::System.Xml.Linq.XElement" /> of this instance to the specified <see cref="System.String" /> file.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(xmlFile)="null"/></exception>
		public void Save(string xmlFile) {
			global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
		}
		/// <summary>Saves the <see cref="global::System.Xml.Linq.XElement" /> of this instance to the specified <see cref="global::System.IO.TextWriter" />.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(tw)="null"/></exception>
		public void Save(global::System.IO.TextWriter tw) {
			global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
		}
		/// <summary>Saves the <see cref="global::System.Xml.Linq.XElement" /> of this instance to the specified <see cref="global::System.Xml.XmlWriter" />.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(xmlWriter)="null"/></exception>
		public void Save(global::System.Xml.XmlWriter xmlWriter) {
			global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
		}
		/// <summary>Load a new instance of the <see cref="Scalar" /> class from the specified file.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(xmlFile)="null"/></exception>
		public static new global::esw.torronix.com.tea2parametervalue.Item1_0.Scalar Load(string xmlFile) {
			return Xml.Schema.Linq.XTypedServices.Load<Scalar, ScalarValueType>(xmlFile, (global::Xml.Schema.Linq.ILinqToXsdTypeManager)global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		/// <summary>Load a new instance of the <see cref="Scalar" /> class from the specified <see cref="global::System.IO.TextReader" />.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(xmlFile)="null"/></exception>
		public static new global::esw.torronix.com.tea2parametervalue.Item1_0.Scalar Load(global::System.IO.TextReader xmlFile) {
			return Xml.Schema.Linq.XTypedServices.Load<Scalar, ScalarValueType>(xmlFile, (global::Xml.Schema.Linq.ILinqToXsdTypeManager)global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		/// <summary>Parse a new instance of the <see cref="Scalar" /> class from the specified string of XML.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(xml)="null"/></exception>
		public static new global::esw.torronix.com.tea2parametervalue.Item1_0.Scalar Parse(string xml) {
			return Xml.Schema.Linq.XTypedServices.Parse<Scalar, ScalarValueType>(xml, (global::Xml.Schema.Linq.ILinqToXsdTypeManager)global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		/// <summary>Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public override global::Xml.Schema.Linq.XTypedElement Clone() {
			return new Scalar(((global::esw.torronix.com.tea2parametervalue.Item1_0.ScalarValueType)(this.Content.Clone())));
		}
		/// <summary>Updates the underlying type for this element and ensures the type is correct and writes it to the document.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(content)="null"/></exception>
		/// <exception cref="global::System.ArgumentException">ContentField must be represented by the XName element name 'http://esw.torronix.com/tea2parametervalue/1_0:Scalar'.
		/// </exception>
		private void SetInnerType(global::esw.torronix.com.tea2parametervalue.Item1_0.ScalarValueType ContentField) {
			this.ContentField = ((global::esw.torronix.com.tea2parametervalue.Item1_0.ScalarValueType)(global::Xml.Schema.Linq.XTypedServices.GetCloneIfRooted(ContentField)));
			global::Xml.Schema.Linq.XTypedServices.SetName(this, this.ContentField);
		}
		global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
			return Xml.Schema.Linq.ContentModelEntity.Default;
		}
		#endregion
	}
	
	/// <summary>Encapsulates the structure of the global element 'Array'.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public class Array : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::esw.torronix.com.tea2parametervalue.Item1_0.ArrayValueType ContentField;
		/// <summary>Initializes a new instance of the <see cref="Array" /> class from the given <see cref="global::System.Xml.Linq.XElement" /> instance.
		/// </summary>
		public static explicit operator Array(global::System.Xml.Linq.XElement xe) {
			return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Array, ArrayValueType>(xe, (global::Xml.Schema.Linq.ILinqToXsdTypeManager)global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		/// <summary>Initializes a new instance of the <see cref="Array" /> class. 
		/// Per the XML Schema Definition, the 'Array' element can only be created with the type <see cref="ArrayValueType" />.
		/// </summary>
		public Array() {
			this.SetInnerType(new global::esw.torronix.com.tea2parametervalue.Item1_0.ArrayValueType());
		}
		/// <summary>Initializes a new instance of the <see cref="Array" /> class. 
		/// Per the XML Schema Definition, the 'Array' element can only be created with the type <see cref="ArrayValueType" />.
		/// </summary>
		/// <param name="content">An instance of <see cref="ArrayValueType" /> to use for setting the value of this element. The given instance's location in the XML tree will be preserved.</param>
		public Array(global::esw.torronix.com.tea2parametervalue.Item1_0.ArrayValueType content) {
			this.SetInnerType(content);
		}
		/// <summary>Gets or sets the <see cref="global::System.Xml.Linq.XElement" /> for this instance.
		/// Setting this property will reinitialize this instance with the given <see cref="global::System.Xml.Linq.XElement" />.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(value)="null"/></exception>
		public override global::System.Xml.Linq.XElement Untyped {
			get {
				return base.Untyped;
			}
			set {
				base.Untyped = value;
				this.ContentField.Untyped = value;
			}
		}
		/// <summary>Gets the content type instance. 
		/// </summary>
		public global::esw.torronix.com.tea2parametervalue.Item1_0.ArrayValueType Content {
			get {
				return this.ContentField;
			}
		}
		/// <summary>Gets or sets the 'ArrayElement' element.
		/// </summary>
		public global::System.Collections.Generic.IList<global::esw.torronix.com.tea2parametervalue.Item1_0.ArrayValueType.ArrayElementLocalType> ArrayElement {
			get {
				return this.ContentField.ArrayElement;
			}
			set {
				this.ContentField.ArrayElement = value;
			}
		}
		global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
			get {
				return ((global::Xml.Schema.Linq.IXMetaData)this.Content).LocalElementsDictionary;
			}
		}
		global::Xml.Schema.Linq.XTypedElement global::Xml.Schema.Linq.IXMetaData.Content {
			get {
				return this.Content;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
			get {
				return global::System.Xml.Linq.XName.Get("Array", "http://esw.torronix.com/tea2parametervalue/1_0");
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
				return (global::Xml.Schema.Linq.ILinqToXsdTypeManager)global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
			}
		}
		#region Methods
		/// <summary>Saves the <see cref="global::System.Xml.Linq.XElement" /> of this instance to the specified <see cref="System.String" /> file.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(xmlFile)="null"/></exception>
		public void Save(string xmlFile) {
			global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
		}
		/// <summary>Saves the <see cref="global::System.Xml.Linq.XElement" /> of this instance to the specified <see cref="global::System.IO.TextWriter" />.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(tw)="null"/></exception>
		public void Save(global::System.IO.TextWriter tw) {
			global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
		}
		/// <summary>Saves the <see cref="global::System.Xml.Linq.XElement" /> of this instance to the specified <see cref="global::System.Xml.XmlWriter" />.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(xmlWriter)="null"/></exception>
		public void Save(global::System.Xml.XmlWriter xmlWriter) {
			global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
		}
		/// <summary>Load a new instance of the <see cref="Array" /> class from the specified file.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(xmlFile)="null"/></exception>
		public static new global::esw.torronix.com.tea2parametervalue.Item1_0.Array Load(string xmlFile) {
			return Xml.Schema.Linq.XTypedServices.Load<Array, ArrayValueType>(xmlFile, (global::Xml.Schema.Linq.ILinqToXsdTypeManager)global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		/// <summary>Load a new instance of the <see cref="Array" /> class from the specified <see cref="global::System.IO.TextReader" />.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(xmlFile)="null"/></exception>
		public static new global::esw.torronix.com.tea2parametervalue.Item1_0.Array Load(global::System.IO.TextReader xmlFile) {
			return Xml.Schema.Linq.XTypedServices.Load<Array, ArrayValueType>(xmlFile, (global::Xml.Schema.Linq.ILinqToXsdTypeManager)global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		/// <summary>Parse a new instance of the <see cref="Array" /> class from the specified string of XML.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(xml)="null"/></exception>
		public static new global::esw.torronix.com.tea2parametervalue.Item1_0.Array Parse(string xml) {
			return Xml.Schema.Linq.XTypedServices.Parse<Array, ArrayValueType>(xml, (global::Xml.Schema.Linq.ILinqToXsdTypeManager)global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		/// <summary>Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public override global::Xml.Schema.Linq.XTypedElement Clone() {
			return new Array(((global::esw.torronix.com.tea2parametervalue.Item1_0.ArrayValueType)(this.Content.Clone())));
		}
		/// <summary>Updates the underlying type for this element and ensures the type is correct and writes it to the document.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(content)="null"/></exception>
		/// <exception cref="global::System.ArgumentException">ContentField must be represented by the XName element name 'http://esw.torronix.com/tea2parametervalue/1_0:Array'.
		/// </exception>
		private void SetInnerType(global::esw.torronix.com.tea2parametervalue.Item1_0.ArrayValueType ContentField) {
			this.ContentField = ((global::esw.torronix.com.tea2parametervalue.Item1_0.ArrayValueType)(global::Xml.Schema.Linq.XTypedServices.GetCloneIfRooted(ContentField)));
			global::Xml.Schema.Linq.XTypedServices.SetName(this, this.ContentField);
		}
		global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
			return Xml.Schema.Linq.ContentModelEntity.Default;
		}
		#endregion
	}
	
	/// <summary>Encapsulates the structure of the global element 'String'.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public class String : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::esw.torronix.com.tea2parametervalue.Item1_0.StringValueType ContentField;
		/// <summary>Initializes a new instance of the <see cref="String" /> class from the given <see cref="global::System.Xml.Linq.XElement" /> instance.
		/// </summary>
		public static explicit operator String(global::System.Xml.Linq.XElement xe) {
			return Xml.Schema.Linq.XTypedServices.ToXTypedElement<String, StringValueType>(xe, (global::Xml.Schema.Linq.ILinqToXsdTypeManager)global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		/// <summary>Initializes a new instance of the <see cref="String" /> class. 
		/// Per the XML Schema Definition, the 'String' element can only be created with the type <see cref="StringValueType" />.
		/// </summary>
		public String() {
			this.SetInnerType(new global::esw.torronix.com.tea2parametervalue.Item1_0.StringValueType());
		}
		/// <summary>Initializes a new instance of the <see cref="String" /> class. 
		/// Per the XML Schema Definition, the 'String' element can only be created with the type <see cref="StringValueType" />.
		/// </summary>
		/// <param name="content">An instance of <see cref="StringValueType" /> to use for setting the value of this element. The given instance's location in the XML tree will be preserved.</param>
		public String(global::esw.torronix.com.tea2parametervalue.Item1_0.StringValueType content) {
			this.SetInnerType(content);
		}
		/// <summary>Gets or sets the <see cref="global::System.Xml.Linq.XElement" /> for this instance.
		/// Setting this property will reinitialize this instance with the given <see cref="global::System.Xml.Linq.XElement" />.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(value)="null"/></exception>
		public override global::System.Xml.Linq.XElement Untyped {
			get {
				return base.Untyped;
			}
			set {
				base.Untyped = value;
				this.ContentField.Untyped = value;
			}
		}
		/// <summary>Gets the content type instance. 
		/// </summary>
		public global::esw.torronix.com.tea2parametervalue.Item1_0.StringValueType Content {
			get {
				return this.ContentField;
			}
		}
		/// <summary>Gets or sets the 'Value' element.
		/// </summary>
		public string Value {
			get {
				return this.ContentField.Value;
			}
			set {
				this.ContentField.Value = value;
			}
		}
		global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
			get {
				return ((global::Xml.Schema.Linq.IXMetaData)this.Content).LocalElementsDictionary;
			}
		}
		global::Xml.Schema.Linq.XTypedElement global::Xml.Schema.Linq.IXMetaData.Content {
			get {
				return this.Content;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
			get {
				return global::System.Xml.Linq.XName.Get("String", "http://esw.torronix.com/tea2parametervalue/1_0");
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
				return (global::Xml.Schema.Linq.ILinqToXsdTypeManager)global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
			}
		}
		#region Methods
		/// <summary>Saves the <see cref="global::System.Xml.Linq.XElement" /> of this instance to the specified <see cref="System.String" /> file.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(xmlFile)="null"/></exception>
		public void Save(string xmlFile) {
			global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
		}
		/// <summary>Saves the <see cref="global::System.Xml.Linq.XElement" /> of this instance to the specified <see cref="global::System.IO.TextWriter" />.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(tw)="null"/></exception>
		public void Save(global::System.IO.TextWriter tw) {
			global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
		}
		/// <summary>Saves the <see cref="global::System.Xml.Linq.XElement" /> of this instance to the specified <see cref="global::System.Xml.XmlWriter" />.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(xmlWriter)="null"/></exception>
		public void Save(global::System.Xml.XmlWriter xmlWriter) {
			global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
		}
		/// <summary>Load a new instance of the <see cref="String" /> class from the specified file.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(xmlFile)="null"/></exception>
		public static new global::esw.torronix.com.tea2parametervalue.Item1_0.String Load(string xmlFile) {
			return Xml.Schema.Linq.XTypedServices.Load<String, StringValueType>(xmlFile, (global::Xml.Schema.Linq.ILinqToXsdTypeManager)global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		/// <summary>Load a new instance of the <see cref="String" /> class from the specified <see cref="global::System.IO.TextReader" />.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(xmlFile)="null"/></exception>
		public static new global::esw.torronix.com.tea2parametervalue.Item1_0.String Load(global::System.IO.TextReader xmlFile) {
			return Xml.Schema.Linq.XTypedServices.Load<String, StringValueType>(xmlFile, (global::Xml.Schema.Linq.ILinqToXsdTypeManager)global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		/// <summary>Parse a new instance of the <see cref="String" /> class from the specified string of XML.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(xml)="null"/></exception>
		public static new global::esw.torronix.com.tea2parametervalue.Item1_0.String Parse(string xml) {
			return Xml.Schema.Linq.XTypedServices.Parse<String, StringValueType>(xml, (global::Xml.Schema.Linq.ILinqToXsdTypeManager)global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		/// <summary>Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public override global::Xml.Schema.Linq.XTypedElement Clone() {
			return new String(((global::esw.torronix.com.tea2parametervalue.Item1_0.StringValueType)(this.Content.Clone())));
		}
		/// <summary>Updates the underlying type for this element and ensures the type is correct and writes it to the document.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(content)="null"/></exception>
		/// <exception cref="global::System.ArgumentException">ContentField must be represented by the XName element name 'http://esw.torronix.com/tea2parametervalue/1_0:String'.
		/// </exception>
		private void SetInnerType(global::esw.torronix.com.tea2parametervalue.Item1_0.StringValueType ContentField) {
			this.ContentField = ((global::esw.torronix.com.tea2parametervalue.Item1_0.StringValueType)(global::Xml.Schema.Linq.XTypedServices.GetCloneIfRooted(ContentField)));
			global::Xml.Schema.Linq.XTypedServices.SetName(this, this.ContentField);
		}
		global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
			return Xml.Schema.Linq.ContentModelEntity.Default;
		}
		#endregion
	}
	
	/// <summary>Encapsulates the structure of the global element 'Enum'.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public class Enum : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::esw.torronix.com.tea2parametervalue.Item1_0.EnumValueType ContentField;
		/// <summary>Initializes a new instance of the <see cref="Enum" /> class from the given <see cref="global::System.Xml.Linq.XElement" /> instance.
		/// </summary>
		public static explicit operator Enum(global::System.Xml.Linq.XElement xe) {
			return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Enum, EnumValueType>(xe, (global::Xml.Schema.Linq.ILinqToXsdTypeManager)global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		/// <summary>Initializes a new instance of the <see cref="Enum" /> class. 
		/// Per the XML Schema Definition, the 'Enum' element can only be created with the type <see cref="EnumValueType" />.
		/// </summary>
		public Enum() {
			this.SetInnerType(new global::esw.torronix.com.tea2parametervalue.Item1_0.EnumValueType());
		}
		/// <summary>Initializes a new instance of the <see cref="Enum" /> class. 
		/// Per the XML Schema Definition, the 'Enum' element can only be created with the type <see cref="EnumValueType" />.
		/// </summary>
		/// <param name="content">An instance of <see cref="EnumValueType" /> to use for setting the value of this element. The given instance's location in the XML tree will be preserved.</param>
		public Enum(global::esw.torronix.com.tea2parametervalue.Item1_0.EnumValueType content) {
			this.SetInnerType(content);
		}
		/// <summary>Gets or sets the <see cref="global::System.Xml.Linq.XElement" /> for this instance.
		/// Setting this property will reinitialize this instance with the given <see cref="global::System.Xml.Linq.XElement" />.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(value)="null"/></exception>
		public override global::System.Xml.Linq.XElement Untyped {
			get {
				return base.Untyped;
			}
			set {
				base.Untyped = value;
				this.ContentField.Untyped = value;
			}
		}
		/// <summary>Gets the content type instance. 
		/// </summary>
		public global::esw.torronix.com.tea2parametervalue.Item1_0.EnumValueType Content {
			get {
				return this.ContentField;
			}
		}
		/// <summary>Gets or sets the 'Value' element.
		/// </summary>
		public decimal Value {
			get {
				return this.ContentField.Value;
			}
			set {
				this.ContentField.Value = value;
			}
		}
		/// <summary>Gets or sets the 'Name' element.
		/// </summary>
		public global::esw.torronix.com.tea2parametervalue.Item1_0.EnumValueIdentifierType Name {
			get {
				return this.ContentField.Name;
			}
			set {
				this.ContentField.Name = value;
			}
		}
		global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
			get {
				return ((global::Xml.Schema.Linq.IXMetaData)this.Content).LocalElementsDictionary;
			}
		}
		global::Xml.Schema.Linq.XTypedElement global::Xml.Schema.Linq.IXMetaData.Content {
			get {
				return this.Content;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
			get {
				return global::System.Xml.Linq.XName.Get("Enum", "http://esw.torronix.com/tea2parametervalue/1_0");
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
				return (global::Xml.Schema.Linq.ILinqToXsdTypeManager)global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
			}
		}
		#region Methods
		/// <summary>Saves the <see cref="global::System.Xml.Linq.XElement" /> of this instance to the specified <see cref="System.String" /> file.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(xmlFile)="null"/></exception>
		public void Save(string xmlFile) {
			global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
		}
		/// <summary>Saves the <see cref="global::System.Xml.Linq.XElement" /> of this instance to the specified <see cref="global::System.IO.TextWriter" />.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(tw)="null"/></exception>
		public void Save(global::System.IO.TextWriter tw) {
			global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
		}
		/// <summary>Saves the <see cref="global::System.Xml.Linq.XElement" /> of this instance to the specified <see cref="global::System.Xml.XmlWriter" />.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(xmlWriter)="null"/></exception>
		public void Save(global::System.Xml.XmlWriter xmlWriter) {
			global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
		}
		/// <summary>Load a new instance of the <see cref="Enum" /> class from the specified file.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(xmlFile)="null"/></exception>
		public static new global::esw.torronix.com.tea2parametervalue.Item1_0.Enum Load(string xmlFile) {
			return Xml.Schema.Linq.XTypedServices.Load<Enum, EnumValueType>(xmlFile, (global::Xml.Schema.Linq.ILinqToXsdTypeManager)global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		/// <summary>Load a new instance of the <see cref="Enum" /> class from the specified <see cref="global::System.IO.TextReader" />.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(xmlFile)="null"/></exception>
		public static new global::esw.torronix.com.tea2parametervalue.Item1_0.Enum Load(global::System.IO.TextReader xmlFile) {
			return Xml.Schema.Linq.XTypedServices.Load<Enum, EnumValueType>(xmlFile, (global::Xml.Schema.Linq.ILinqToXsdTypeManager)global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		/// <summary>Parse a new instance of the <see cref="Enum" /> class from the specified string of XML.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(xml)="null"/></exception>
		public static new global::esw.torronix.com.tea2parametervalue.Item1_0.Enum Parse(string xml) {
			return Xml.Schema.Linq.XTypedServices.Parse<Enum, EnumValueType>(xml, (global::Xml.Schema.Linq.ILinqToXsdTypeManager)global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
		}
		/// <summary>Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public override global::Xml.Schema.Linq.XTypedElement Clone() {
			return new Enum(((global::esw.torronix.com.tea2parametervalue.Item1_0.EnumValueType)(this.Content.Clone())));
		}
		/// <summary>Updates the underlying type for this element and ensures the type is correct and writes it to the document.
		/// </summary>
		/// <exception cref="global::System.ArgumentNullException"><matchValue Param(content)="null"/></exception>
		/// <exception cref="global::System.ArgumentException">ContentField must be represented by the XName element name 'http://esw.torronix.com/tea2parametervalue/1_0:Enum'.
		/// </exception>
		private void SetInnerType(global::esw.torronix.com.tea2parametervalue.Item1_0.EnumValueType ContentField) {
			this.ContentField = ((global::esw.torronix.com.tea2parametervalue.Item1_0.EnumValueType)(global::Xml.Schema.Linq.XTypedServices.GetCloneIfRooted(ContentField)));
			global::Xml.Schema.Linq.XTypedServices.SetName(this, this.ContentField);
		}
		global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
			return Xml.Schema.Linq.ContentModelEntity.Default;
		}
		#endregion
	}
}
#pragma warning restore 1591
