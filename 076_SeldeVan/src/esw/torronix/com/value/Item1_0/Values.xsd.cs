/*
 * Wraps XML elements of a value schema as typed .NET objects through the LINQ to XSD runtime, so
 * callers read and write values as properties while the data stays in the underlying XElement
 * tree. ScalarValueType and StringValueType keep their content as element text, and
 * ScalarValueType adds two unit attributes. ValueType describes its content as a choice among
 * eight child elements, StructValueType keeps a list of StructureElementValueType children, and
 * each of those is a ValueType with an added Name element, so structures can nest. Every class
 * reports its schema type name, a Fragment origin and the shared LinqToXsdTypeManager.Instance to
 * the library, and static dictionaries tell the library which wrapper class belongs to each child
 * element name.
 */
using System.Xml.Linq;
using System.Diagnostics;
using System;
using System.Security;
using System.Xml.Serialization;
using System.Xml.Schema;
using Xml.Schema.Linq;
using System.Collections.Generic;


namespace esw.torronix.com.value.Item1_0
{
    /// <summary>
    /// Scalar value whose text content is read and written as an XSD normalizedString, with
    /// optional unit and unitGlobalDataRef attributes alongside it.
    /// </summary>
    [DebuggerNonUserCode()]
    public class ScalarValueType : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Wraps an existing XElement as this class through the shared type manager, which lets
        /// ValueType.Scalar turn a raw child element into a typed object.
        /// </summary>
        public static explicit operator ScalarValueType(XElement xe)
        {
            return XTypedServices.ToXTypedElement<esw.torronix.com.value.Item1_0.ScalarValueType>(xe, LinqToXsdTypeManager.Instance);
        }
        public ScalarValueType()
        {
        }
        /// <summary>
        /// The element's own text, parsed and stored with the XSD normalizedString datatype, which
        /// does not allow carriage returns, line feeds or tabs.
        /// </summary>
        public string TypedValue
        {
            get
            {
                XElement e = base.Untyped;
                // Untyped is the XElement behind this wrapper, so the value comes straight from
                // the live XML tree rather than from a cached field.
                return XTypedServices.ParseValue<string>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NormalizedString).Datatype);
            }
            set
            {
                base.SetValue(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NormalizedString).Datatype);
            }
        }
        /// <summary>
        /// The attribute is named with an empty namespace, so it matches an unqualified unit
        /// attribute and not one in the schema namespace.
        /// </summary>
        public string unit
        {
            get
            {
                XAttribute attr = base.Attribute(XName.Get("unit", ""));
                // Reads the attribute through the same normalizedString datatype the setter uses,
                // so a value written here reads back in the same form.
                return XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NormalizedString).Datatype);
            }
            set
            {
                base.SetAttribute(XName.Get("unit", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NormalizedString).Datatype);
            }
        }
        /// <summary>
        /// Unlike unit, this attribute uses the XSD Name datatype, so its value must be a valid XML
        /// name: no spaces, and it must not start with a digit.
        /// </summary>
        public string unitGlobalDataRef
        {
            get
            {
                XAttribute attr = base.Attribute(XName.Get("unitGlobalDataRef", ""));
                return XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Name).Datatype);
            }
            set
            {
                base.SetAttribute(XName.Get("unitGlobalDataRef", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Name).Datatype);
            }
        }
        /// <summary>
        /// Tells the runtime which schema type this wrapper stands for; the namespace must match
        /// the one used for the child element names in the other classes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("ScalarValueType", "http://esw.torronix.com/value/1_0");
            }
        }
        /// <summary>
        /// Fragment is the origin reported by every class here.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return global::Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        /// <summary>
        /// Each class returns the same singleton, so all wrappers in this namespace resolve element
        /// names to classes through one registry.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Returns a copy typed as ScalarValueType, so the caller does not have to cast the result
        /// down from XTypedElement.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<esw.torronix.com.value.Item1_0.ScalarValueType>(this);
        }

        /// <summary>
        /// No child elements are declared for this type, so the runtime gets the default content
        /// model.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
    }

    /// <summary>
    /// Container for exactly one kind of value in the schema, chosen from Scalar, Struct, Array,
    /// BitField, String, Enum, Blob or Boolean child elements. StructureElementValueType derives
    /// from it and inherits these properties.
    /// </summary>
    [DebuggerNonUserCode()]
    public class ValueType : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Maps each child element name to the wrapper class the runtime creates for it; shared by
        /// all instances and filled once by the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        /// <summary>
        /// Choice model built once in the static constructor and handed to the runtime by
        /// GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static ContentModelEntity contentModel;

        /// <summary>
        /// Turns a raw XElement into a ValueType through the shared type manager, as
        /// StructValueType does for its children when it wraps them.
        /// </summary>
        public static explicit operator ValueType(XElement xe)
        {
            return XTypedServices.ToXTypedElement<esw.torronix.com.value.Item1_0.ValueType>(xe, LinqToXsdTypeManager.Instance);
        }
        /// <summary>
        /// Runs once per type before first use. The field initializer has already created the empty
        /// dictionary, so BuildElementDictionary can add to it, and because this constructor runs
        /// only once the Add calls never see a duplicate key.
        /// </summary>
        static ValueType()
        {
            BuildElementDictionary();
            // The order of the entities follows the order of the properties and dictionary entries
            // below; for example, a Struct child matches the second named entity.
            contentModel = new ChoiceContentModelEntity(
                new ContentModelEntity[] {
                    new NamedContentModelEntity(XName.Get("Scalar", "http://esw.torronix.com/value/1_0")),
                    new NamedContentModelEntity(XName.Get("Struct", "http://esw.torronix.com/value/1_0")),
                    new NamedContentModelEntity(XName.Get("Array", "http://esw.torronix.com/value/1_0")),
                    new NamedContentModelEntity(XName.Get("BitField", "http://esw.torronix.com/value/1_0")),
                    new NamedContentModelEntity(XName.Get("String", "http://esw.torronix.com/value/1_0")),
                    new NamedContentModelEntity(XName.Get("Enum", "http://esw.torronix.com/value/1_0")),
                    new NamedContentModelEntity(XName.Get("Blob", "http://esw.torronix.com/value/1_0")),
                    new NamedContentModelEntity(XName.Get("Boolean", "http://esw.torronix.com/value/1_0"))});
        }
        /// <summary>
        /// Leaves the element empty; a caller chooses the kind of value afterwards by setting one
        /// of the properties.
        /// </summary>
        public ValueType()
        {
        }
        /// <summary>
        /// Each one-argument constructor sets a single child through its property, so new
        /// ValueType(scalar) starts with only a Scalar child.
        /// </summary>
        public ValueType(ScalarValueType Scalar)
        {
            this.Scalar = Scalar;
        }
        public ValueType(StructValueType Struct)
        {
            this.Struct = Struct;
        }
        public ValueType(ArrayValueType Array)
        {
            this.Array = Array;
        }
        public ValueType(BitFieldValueType BitField)
        {
            this.BitField = BitField;
        }
        public ValueType(StringValueType String)
        {
            this.String = String;
        }
        public ValueType(EnumValueType Enum)
        {
            this.Enum = Enum;
        }
        public ValueType(BlobValueType Blob)
        {
            this.Blob = Blob;
        }
        public ValueType(BooleanValueType Boolean)
        {
            this.Boolean = Boolean;
        }
        /// <summary>
        /// Looks up the Scalar child by qualified name in the schema namespace and wraps it as
        /// ScalarValueType; the other seven properties follow the same pattern with their own names
        /// and classes.
        /// </summary>
        public ScalarValueType Scalar
        {
            get
            {
                XElement e = base.GetElement(XName.Get("Scalar", "http://esw.torronix.com/value/1_0"));
                // The cast calls the explicit XElement operator on ScalarValueType, so the wrapper
                // is built over the live child element found above.
                return ((ScalarValueType)(e));
            }
            set
            {
                // Writes the child under the same qualified name the getter reads, so a value set
                // here is what the getter returns next.
                base.SetElement(XName.Get("Scalar", "http://esw.torronix.com/value/1_0"), value);
            }
        }
        public StructValueType Struct
        {
            get
            {
                XElement e = base.GetElement(XName.Get("Struct", "http://esw.torronix.com/value/1_0"));
                return ((StructValueType)(e));
            }
            set
            {
                base.SetElement(XName.Get("Struct", "http://esw.torronix.com/value/1_0"), value);
            }
        }
        public ArrayValueType Array
        {
            get
            {
                XElement e = base.GetElement(XName.Get("Array", "http://esw.torronix.com/value/1_0"));
                return ((ArrayValueType)(e));
            }
            set
            {
                base.SetElement(XName.Get("Array", "http://esw.torronix.com/value/1_0"), value);
            }
        }
        public BitFieldValueType BitField
        {
            get
            {
                XElement e = base.GetElement(XName.Get("BitField", "http://esw.torronix.com/value/1_0"));
                return ((BitFieldValueType)(e));
            }
            set
            {
                base.SetElement(XName.Get("BitField", "http://esw.torronix.com/value/1_0"), value);
            }
        }
        public StringValueType String
        {
            get
            {
                XElement e = base.GetElement(XName.Get("String", "http://esw.torronix.com/value/1_0"));
                return ((StringValueType)(e));
            }
            set
            {
                base.SetElement(XName.Get("String", "http://esw.torronix.com/value/1_0"), value);
            }
        }
        public EnumValueType Enum
        {
            get
            {
                XElement e = base.GetElement(XName.Get("Enum", "http://esw.torronix.com/value/1_0"));
                return ((EnumValueType)(e));
            }
            set
            {
                base.SetElement(XName.Get("Enum", "http://esw.torronix.com/value/1_0"), value);
            }
        }
        public BlobValueType Blob
        {
            get
            {
                XElement e = base.GetElement(XName.Get("Blob", "http://esw.torronix.com/value/1_0"));
                return ((BlobValueType)(e));
            }
            set
            {
                base.SetElement(XName.Get("Blob", "http://esw.torronix.com/value/1_0"), value);
            }
        }
        public BooleanValueType Boolean
        {
            get
            {
                XElement e = base.GetElement(XName.Get("Boolean", "http://esw.torronix.com/value/1_0"));
                return ((BooleanValueType)(e));
            }
            set
            {
                base.SetElement(XName.Get("Boolean", "http://esw.torronix.com/value/1_0"), value);
            }
        }
        /// <summary>
        /// Lets the runtime find the wrapper class for a child element by its name, as Scalar maps
        /// to ScalarValueType.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("ValueType", "http://esw.torronix.com/value/1_0");
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return global::Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }

        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<esw.torronix.com.value.Item1_0.ValueType>(this);
        }

        /// <summary>
        /// Eight entries, one for each choice in the content model; a new kind of value needs an
        /// entry here, a branch in the choice and a property, all using the same name.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Scalar", "http://esw.torronix.com/value/1_0"), typeof(esw.torronix.com.value.Item1_0.ScalarValueType));
            localElementDictionary.Add(XName.Get("Struct", "http://esw.torronix.com/value/1_0"), typeof(esw.torronix.com.value.Item1_0.StructValueType));
            localElementDictionary.Add(XName.Get("Array", "http://esw.torronix.com/value/1_0"), typeof(esw.torronix.com.value.Item1_0.ArrayValueType));
            localElementDictionary.Add(XName.Get("BitField", "http://esw.torronix.com/value/1_0"), typeof(esw.torronix.com.value.Item1_0.BitFieldValueType));
            localElementDictionary.Add(XName.Get("String", "http://esw.torronix.com/value/1_0"), typeof(esw.torronix.com.value.Item1_0.StringValueType));
            localElementDictionary.Add(XName.Get("Enum", "http://esw.torronix.com/value/1_0"), typeof(esw.torronix.com.value.Item1_0.EnumValueType));
            localElementDictionary.Add(XName.Get("Blob", "http://esw.torronix.com/value/1_0"), typeof(esw.torronix.com.value.Item1_0.BlobValueType));
            localElementDictionary.Add(XName.Get("Boolean", "http://esw.torronix.com/value/1_0"), typeof(esw.torronix.com.value.Item1_0.BooleanValueType));
        }

        /// <summary>
        /// Unlike the leaf types, this returns the choice model, so the runtime treats the eight
        /// children as alternatives.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }

    /// <summary>
    /// Text-only value whose content uses the XSD string datatype, so unlike ScalarValueType's
    /// text, line breaks and tabs are allowed.
    /// </summary>
    [DebuggerNonUserCode()]
    public class StringValueType : XTypedElement, IXMetaData
    {
        public static explicit operator StringValueType(XElement xe)
        {
            return XTypedServices.ToXTypedElement<esw.torronix.com.value.Item1_0.StringValueType>(xe, LinqToXsdTypeManager.Instance);
        }
        public StringValueType()
        {
        }
        /// <summary>
        /// Reads and writes the element's text directly; there are no attributes on this type.
        /// </summary>
        public string TypedValue
        {
            get
            {
                XElement e = base.Untyped;
                return XTypedServices.ParseValue<string>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetValue(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("StringValueType", "http://esw.torronix.com/value/1_0");
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return global::Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }

        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<esw.torronix.com.value.Item1_0.StringValueType>(this);
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
    }

    /// <summary>
    /// Structured value holding a repeated Element child, each a named StructureElementValueType,
    /// so a structure can contain further structures to any depth.
    /// </summary>
    [DebuggerNonUserCode()]
    public class StructValueType : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Cached list wrapper over the Element children; it is created on first access and is not
        /// itself the storage, since the list reads and writes the XML children.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<StructureElementValueType> ElementField;
        /// <summary>
        /// Only the Element name is registered here because Element is the sole child that
        /// StructValueType declares.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        public static explicit operator StructValueType(XElement xe)
        {
            return XTypedServices.ToXTypedElement<esw.torronix.com.value.Item1_0.StructValueType>(xe, LinqToXsdTypeManager.Instance);
        }
        /// <summary>
        /// Fills the dictionary once, before any instance or static member is used.
        /// </summary>
        static StructValueType()
        {
            BuildElementDictionary();
        }
        public StructValueType()
        {
        }
        /// <summary>
        /// Returns a live list of the Element children, so adding to or removing from the list
        /// changes the XML under this element.
        /// </summary>
        public IList<StructureElementValueType> Element
        {
            get
            {
                // Builds the wrapper lazily and reuses it afterwards, so repeated calls return the
                // same list object.
                if ((this.ElementField == null))
                {
                    this.ElementField = new XTypedList<esw.torronix.com.value.Item1_0.StructureElementValueType>(this, LinqToXsdTypeManager.Instance, XName.Get("Element", "http://esw.torronix.com/value/1_0"));
                }
                return this.ElementField;
            }
            set
            {
                // Setting null only drops the cached wrapper and makes no change to the XML here,
                // so the next get builds a new list over whatever Element children the element
                // still has.
                if ((value == null))
                {
                    this.ElementField = null;
                }
                else
                {
                    // With no cached list yet, Initialize builds one bound to this element and
                    // fills it from the given values.
                    if ((this.ElementField == null))
                    {
                        this.ElementField = XTypedList<esw.torronix.com.value.Item1_0.StructureElementValueType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Element", "http://esw.torronix.com/value/1_0"));
                    }
                    else
                    {
                        // With a list already in place, SetList replaces its contents with the
                        // given values, and the same list object stays cached.
                        XTypedServices.SetList(this.ElementField, value);
                    }
                }
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("StructValueType", "http://esw.torronix.com/value/1_0");
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return global::Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }

        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<esw.torronix.com.value.Item1_0.StructValueType>(this);
        }

        /// <summary>
        /// Registers the single Element child name with StructureElementValueType, which matches
        /// the list's item class.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Element", "http://esw.torronix.com/value/1_0"), typeof(esw.torronix.com.value.Item1_0.StructureElementValueType));
        }

        /// <summary>
        /// Returns the default content model; the Element children are handled through the list
        /// above.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
    }

    /// <summary>
    /// Member of a structure: inherits the eight value properties from ValueType and adds a Name
    /// child of type DataIdentifierType that labels the member.
    /// </summary>
    [DebuggerNonUserCode()]
    public class StructureElementValueType : ValueType, IXMetaData
    {
        /// <summary>
        /// Own dictionary separate from ValueType's; the explicit interface property below returns
        /// this one, so the runtime sees the inherited children plus Name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        public static explicit operator StructureElementValueType(XElement xe)
        {
            return XTypedServices.ToXTypedElement<esw.torronix.com.value.Item1_0.StructureElementValueType>(xe, LinqToXsdTypeManager.Instance);
        }
        static StructureElementValueType()
        {
            BuildElementDictionary();
        }
        public StructureElementValueType()
        {
        }
        /// <summary>
        /// Name child in the schema namespace, wrapped as DataIdentifierType through the explicit
        /// cast, and read and written like the inherited value children.
        /// </summary>
        public DataIdentifierType Name
        {
            get
            {
                XElement e = base.GetElement(XName.Get("Name", "http://esw.torronix.com/value/1_0"));
                return ((DataIdentifierType)(e));
            }
            set
            {
                base.SetElement(XName.Get("Name", "http://esw.torronix.com/value/1_0"), value);
            }
        }
        /// <summary>
        /// Reimplements the interface member, so runtime lookups through IXMetaData reach this
        /// nine-entry dictionary instead of the base class's eight entries.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("StructureElementValueType", "http://esw.torronix.com/value/1_0");
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return global::Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }

        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<esw.torronix.com.value.Item1_0.StructureElementValueType>(this);
        }

        /// <summary>
        /// Repeats the eight entries from ValueType, because this dictionary is separate from the
        /// base class's, and then adds Name.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Scalar", "http://esw.torronix.com/value/1_0"), typeof(esw.torronix.com.value.Item1_0.ScalarValueType));
            localElementDictionary.Add(XName.Get("Struct", "http://esw.torronix.com/value/1_0"), typeof(esw.torronix.com.value.Item1_0.StructValueType));
            localElementDictionary.Add(XName.Get("Array", "http://esw.torronix.com/value/1_0"), typeof(esw.torronix.com.value.Item1_0.ArrayValueType));
            localElementDictionary.Add(XName.Get("BitField", "http://esw.torronix.com/value/1_0"), typeof(esw.torronix.com.value.Item1_0.BitFieldValueType));
            localElementDictionary.Add(XName.Get("String", "http://esw.torronix.com/value/1_0"), typeof(esw.torronix.com.value.Item1_0.StringValueType));
            localElementDictionary.Add(XName.Get("Enum", "http://esw.torronix.com/value/1_0"), typeof(esw.torronix.com.value.Item1_0.EnumValueType));
            localElementDictionary.Add(XName.Get("Blob", "http://esw.torronix.com/value/1_0"), typeof(esw.torronix.com.value.Item1_0.BlobValueType));
            localElementDictionary.Add(XName.Get("Boolean", "http://esw.torronix.com/value/1_0"), typeof(esw.torronix.com.value.Item1_0.BooleanValueType));
            // Name is last in the list; without this entry the runtime would not know to wrap the
            // Name child as DataIdentifierType.
            localElementDictionary.Add(XName.Get("Name", "http://esw.torronix.com/value/1_0"), typeof(esw.torronix.com.value.Item1_0.DataIdentifierType));
        }

        /// <summary>
        /// Returns the default model, not the choice model that ValueType builds, so the runtime is
        /// not given the eight-way choice for this type.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
    }
}
#pragma warning restore 1591
