/*
 * Wraps XML elements from one namespace in typed objects, so callers read and write child elements
 * as properties instead of walking XElement trees. Each class builds two static tables once, in
 * its static constructor: a map from child element name to wrapper type, and a content model. It
 * hands both to the library through its IXMetaData members. ValueType holds one of six kinds of
 * value. MatrixValueType nests through MatrixDimension until MatrixLeaf lists, whose MatrixElement
 * entries each carry one Scalar. All classes use the single manager instance named by the alias
 * below for casts, lists and metadata.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using TypeManager = esw.torronix.com.value.Item1_0.LinqToXsdTypeManager;

#pragma warning disable 1591

namespace esw.torronix.com.tea2parametervalue.Item1_0
{
    /// <summary>
    /// Wraps an element whose child is one of Scalar, Array, String, Enum, Axis or Matrix. Array,
    /// String and Enum here are not the System types: with no using System in scope they resolve
    /// within this namespace hierarchy. DebuggerNonUserCode makes the debugger step over these
    /// members.
    /// </summary>
    [DebuggerNonUserCode]
    public class ValueType : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Maps each allowed child name to the wrapper type used when that child is read; filled
        /// once and shared by every instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;

        /// <summary>
        /// Describes the children as a choice among six names; GetContentModel returns this object
        /// unchanged.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Lets code holding a raw XElement write (ValueType)xe; the conversion goes through the
        /// shared manager.
        /// </summary>
        public static explicit operator ValueType(XElement xe)
        {
            return XTypedServices.ToXTypedElement<ValueType>(xe, TypeManager.Instance);
        }

        /// <summary>
        /// The dictionary must exist before BuildElementDictionary runs, because that method only
        /// calls Add on it. Swapping these two lines would throw NullReferenceException when the
        /// type is first touched.
        /// </summary>
        static ValueType()
        {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new ChoiceContentModelEntity(
                new NamedContentModelEntity(XName.Get("Scalar", "http://esw.torronix.com/tea2parametervalue/1_0")),
                new NamedContentModelEntity(XName.Get("Array", "http://esw.torronix.com/tea2parametervalue/1_0")),
                new NamedContentModelEntity(XName.Get("String", "http://esw.torronix.com/tea2parametervalue/1_0")),
                new NamedContentModelEntity(XName.Get("Enum", "http://esw.torronix.com/tea2parametervalue/1_0")),
                new NamedContentModelEntity(XName.Get("Axis", "http://esw.torronix.com/tea2parametervalue/1_0")),
                new NamedContentModelEntity(XName.Get("Matrix", "http://esw.torronix.com/tea2parametervalue/1_0")));
        }

        /// <summary>
        /// Creates an empty wrapper; one of the six properties can be set afterwards.
        /// </summary>
        public ValueType()
        {
        }

        /// <summary>
        /// Each one-argument constructor assigns just the property matching its argument type,
        /// fitting the choice model.
        /// </summary>
        public ValueType(Scalar Scalar)
        {
            this.Scalar = Scalar;
        }

        public ValueType(Array Array)
        {
            this.Array = Array;
        }

        public ValueType(String String)
        {
            this.String = String;
        }

        public ValueType(Enum Enum)
        {
            this.Enum = Enum;
        }

        public ValueType(Axis Axis)
        {
            this.Axis = Axis;
        }

        public ValueType(Matrix Matrix)
        {
            this.Matrix = Matrix;
        }

        /// <summary>
        /// The getter looks up the child named Scalar in this namespace and converts it with
        /// Scalar's explicit operator. The setter passes the object to SetElement under the same
        /// name. The other five properties repeat this pattern with their own names.
        /// </summary>
        public Scalar Scalar
        {
            get
            {
                XElement x = this.GetElement(XName.Get("Scalar", "http://esw.torronix.com/tea2parametervalue/1_0"));
                return (Scalar)x;
            }
            set
            {
                this.SetElement(XName.Get("Scalar", "http://esw.torronix.com/tea2parametervalue/1_0"), value);
            }
        }

        public Array Array
        {
            get
            {
                XElement x = this.GetElement(XName.Get("Array", "http://esw.torronix.com/tea2parametervalue/1_0"));
                return (Array)x;
            }
            set
            {
                this.SetElement(XName.Get("Array", "http://esw.torronix.com/tea2parametervalue/1_0"), value);
            }
        }

        /// <summary>
        /// Property and type share the name String; the type is this namespace's wrapper, not
        /// System.String, so the getter yields an element object rather than text.
        /// </summary>
        public String String
        {
            get
            {
                XElement x = this.GetElement(XName.Get("String", "http://esw.torronix.com/tea2parametervalue/1_0"));
                return (String)x;
            }
            set
            {
                this.SetElement(XName.Get("String", "http://esw.torronix.com/tea2parametervalue/1_0"), value);
            }
        }

        public Enum Enum
        {
            get
            {
                XElement x = this.GetElement(XName.Get("Enum", "http://esw.torronix.com/tea2parametervalue/1_0"));
                return (Enum)x;
            }
            set
            {
                this.SetElement(XName.Get("Enum", "http://esw.torronix.com/tea2parametervalue/1_0"), value);
            }
        }

        public Axis Axis
        {
            get
            {
                XElement x = this.GetElement(XName.Get("Axis", "http://esw.torronix.com/tea2parametervalue/1_0"));
                return (Axis)x;
            }
            set
            {
                this.SetElement(XName.Get("Axis", "http://esw.torronix.com/tea2parametervalue/1_0"), value);
            }
        }

        public Matrix Matrix
        {
            get
            {
                XElement x = this.GetElement(XName.Get("Matrix", "http://esw.torronix.com/tea2parametervalue/1_0"));
                return (Matrix)x;
            }
            set
            {
                this.SetElement(XName.Get("Matrix", "http://esw.torronix.com/tea2parametervalue/1_0"), value);
            }
        }

        /// <summary>
        /// Explicit interface members are reachable only through IXMetaData; the library reads them
        /// for this wrapper's children, schema name, origin and manager.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get { return localElementDictionary; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            // Reports the schema type name ValueType, which differs from the names of the child
            // elements.
            get { return XName.Get("ValueType", "http://esw.torronix.com/tea2parametervalue/1_0"); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            // Every class in this file reports Fragment as its origin.
            get { return SchemaOrigin.Fragment; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get { return TypeManager.Instance; }
        }

        /// <summary>
        /// Copies through XTypedServices with the concrete type argument, so the copy is a
        /// ValueType. The declared return type is still XTypedElement, so callers cast it.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<ValueType>(this);
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a repeated key, so each name may appear only
        /// once. A new child kind needs an entry here and another in the choice built in the static
        /// constructor.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Scalar", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(Scalar));
            localElementDictionary.Add(XName.Get("Array", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(Array));
            localElementDictionary.Add(XName.Get("String", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(String));
            localElementDictionary.Add(XName.Get("Enum", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(Enum));
            localElementDictionary.Add(XName.Get("Axis", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(Axis));
            localElementDictionary.Add(XName.Get("Matrix", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(Matrix));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }

    /// <summary>
    /// Wraps an element whose single Value child holds xs:string text.
    /// </summary>
    [DebuggerNonUserCode]
    public class StringValueType : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        public static explicit operator StringValueType(XElement xe)
        {
            return XTypedServices.ToXTypedElement<StringValueType>(xe, TypeManager.Instance);
        }

        static StringValueType()
        {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // A sequence with one named entry: Value is the only child.
            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("Value", "http://esw.torronix.com/tea2parametervalue/1_0")));
        }

        public StringValueType()
        {
        }

        /// <summary>
        /// Value carries text, not a wrapper. The getter parses the Value child with the built-in
        /// xs:string datatype, and the setter writes through that same datatype. Lowercase string
        /// is System.String, unlike the String wrapper used by ValueType.
        /// </summary>
        public string Value
        {
            get
            {
                XElement x = this.GetElement(XName.Get("Value", "http://esw.torronix.com/tea2parametervalue/1_0"));
                return XTypedServices.ParseValue<string>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetElement(XName.Get("Value", "http://esw.torronix.com/tea2parametervalue/1_0"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get { return localElementDictionary; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get { return XName.Get("StringValueType", "http://esw.torronix.com/tea2parametervalue/1_0"); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get { return SchemaOrigin.Fragment; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get { return TypeManager.Instance; }
        }

        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<StringValueType>(this);
        }

        private static void BuildElementDictionary()
        {
            // Maps to System.String rather than a wrapper class, matching the text-valued property
            // above.
            localElementDictionary.Add(XName.Get("Value", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(string));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }

    /// <summary>
    /// Wraps a matrix as a recursive tree. Children are either more MatrixValueType nodes under
    /// MatrixDimension or MatrixLeafValueType nodes under MatrixLeaf. For example, an outer node
    /// with two MatrixDimension entries, each holding one MatrixLeaf with three MatrixElement
    /// entries, carries 2 × 3 = 6 Scalar values.
    /// </summary>
    [DebuggerNonUserCode]
    public class MatrixValueType : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Cached list wrappers stay null until a getter, setter or constructor creates them.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<MatrixValueType> MatrixDimensionField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<MatrixLeafValueType> MatrixLeafField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        public static explicit operator MatrixValueType(XElement xe)
        {
            return XTypedServices.ToXTypedElement<MatrixValueType>(xe, TypeManager.Instance);
        }

        static MatrixValueType()
        {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // A choice between the two list names, so a node holds dimension children or leaf
            // children.
            contentModel = new ChoiceContentModelEntity(
                new NamedContentModelEntity(XName.Get("MatrixDimension", "http://esw.torronix.com/tea2parametervalue/1_0")),
                new NamedContentModelEntity(XName.Get("MatrixLeaf", "http://esw.torronix.com/tea2parametervalue/1_0")));
        }

        public MatrixValueType()
        {
        }

        /// <summary>
        /// The two list constructors differ only in element type. A bare null argument is ambiguous
        /// between them and does not compile, so callers pass a typed sequence or use the
        /// parameterless constructor.
        /// </summary>
        public MatrixValueType(IEnumerable<MatrixValueType> MatrixDimension)
        {
            this.MatrixDimensionField = XTypedList<MatrixValueType>.Initialize(this, TypeManager.Instance, MatrixDimension, XName.Get("MatrixDimension", "http://esw.torronix.com/tea2parametervalue/1_0"));
        }

        public MatrixValueType(IEnumerable<MatrixLeafValueType> MatrixLeaf)
        {
            this.MatrixLeafField = XTypedList<MatrixLeafValueType>.Initialize(this, TypeManager.Instance, MatrixLeaf, XName.Get("MatrixLeaf", "http://esw.torronix.com/tea2parametervalue/1_0"));
        }

        /// <summary>
        /// On first access, the getter builds an empty list bound to this element and the
        /// MatrixDimension name, so callers can Add without a null check. Later calls return the
        /// same list object.
        /// </summary>
        public IList<MatrixValueType> MatrixDimension
        {
            get
            {
                if (this.MatrixDimensionField == null)
                {
                    this.MatrixDimensionField = new XTypedList<MatrixValueType>(this, TypeManager.Instance, XName.Get("MatrixDimension", "http://esw.torronix.com/tea2parametervalue/1_0"));
                }
                return this.MatrixDimensionField;
            }
            // Handles three cases. Null drops the cached list, and the next get builds a fresh
            // one. With no cached list, Initialize creates one from the given items. Otherwise
            // SetList refills the existing list object, so a reference returned earlier by the
            // getter is the same object that now holds the new items.
            set
            {
                if (value == null)
                {
                    this.MatrixDimensionField = null;
                }
                else if (this.MatrixDimensionField == null)
                {
                    this.MatrixDimensionField = XTypedList<MatrixValueType>.Initialize(this, TypeManager.Instance, value, XName.Get("MatrixDimension", "http://esw.torronix.com/tea2parametervalue/1_0"));
                }
                else
                {
                    XTypedServices.SetList<MatrixValueType>(this.MatrixDimensionField, value);
                }
            }
        }

        /// <summary>
        /// Uses the same lazy creation and three-case setter as MatrixDimension, bound to the
        /// MatrixLeaf name.
        /// </summary>
        public IList<MatrixLeafValueType> MatrixLeaf
        {
            get
            {
                if (this.MatrixLeafField == null)
                {
                    this.MatrixLeafField = new XTypedList<MatrixLeafValueType>(this, TypeManager.Instance, XName.Get("MatrixLeaf", "http://esw.torronix.com/tea2parametervalue/1_0"));
                }
                return this.MatrixLeafField;
            }
            set
            {
                if (value == null)
                {
                    this.MatrixLeafField = null;
                }
                else if (this.MatrixLeafField == null)
                {
                    this.MatrixLeafField = XTypedList<MatrixLeafValueType>.Initialize(this, TypeManager.Instance, value, XName.Get("MatrixLeaf", "http://esw.torronix.com/tea2parametervalue/1_0"));
                }
                else
                {
                    XTypedServices.SetList<MatrixLeafValueType>(this.MatrixLeafField, value);
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get { return localElementDictionary; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get { return XName.Get("MatrixValueType", "http://esw.torronix.com/tea2parametervalue/1_0"); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get { return SchemaOrigin.Fragment; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get { return TypeManager.Instance; }
        }

        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<MatrixValueType>(this);
        }

        private static void BuildElementDictionary()
        {
            // MatrixDimension maps back to this class, which is what lets dimensions nest to any
            // depth.
            localElementDictionary.Add(XName.Get("MatrixDimension", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(MatrixValueType));
            localElementDictionary.Add(XName.Get("MatrixLeaf", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(MatrixLeafValueType));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }

    /// <summary>
    /// Wraps one leaf of a matrix: a sequence of MatrixElement children, each holding one Scalar.
    /// </summary>
    [DebuggerNonUserCode]
    public class MatrixLeafValueType : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<MatrixElementLocalType> MatrixElementField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        public static explicit operator MatrixLeafValueType(XElement xe)
        {
            return XTypedServices.ToXTypedElement<MatrixLeafValueType>(xe, TypeManager.Instance);
        }

        static MatrixLeafValueType()
        {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("MatrixElement", "http://esw.torronix.com/tea2parametervalue/1_0")));
        }

        public MatrixLeafValueType()
        {
        }

        /// <summary>
        /// A lazily created list bound to the MatrixElement name. The setter follows the same null,
        /// create and refill cases as the MatrixValueType lists.
        /// </summary>
        public IList<MatrixElementLocalType> MatrixElement
        {
            get
            {
                if (this.MatrixElementField == null)
                {
                    this.MatrixElementField = new XTypedList<MatrixElementLocalType>(this, TypeManager.Instance, XName.Get("MatrixElement", "http://esw.torronix.com/tea2parametervalue/1_0"));
                }
                return this.MatrixElementField;
            }
            set
            {
                if (value == null)
                {
                    this.MatrixElementField = null;
                }
                else if (this.MatrixElementField == null)
                {
                    this.MatrixElementField = XTypedList<MatrixElementLocalType>.Initialize(this, TypeManager.Instance, value, XName.Get("MatrixElement", "http://esw.torronix.com/tea2parametervalue/1_0"));
                }
                else
                {
                    XTypedServices.SetList<MatrixElementLocalType>(this.MatrixElementField, value);
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get { return localElementDictionary; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get { return XName.Get("MatrixLeafValueType", "http://esw.torronix.com/tea2parametervalue/1_0"); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get { return SchemaOrigin.Fragment; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get { return TypeManager.Instance; }
        }

        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<MatrixLeafValueType>(this);
        }

        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("MatrixElement", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(MatrixElementLocalType));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }

        /// <summary>
        /// Nested wrapper for each MatrixElement child. It reports the element name MatrixElement
        /// as its SchemaName, unlike the outer classes, whose names end in Type.
        /// </summary>
        [DebuggerNonUserCode]
        public class MatrixElementLocalType : XTypedElement, IXMetaData
        {
            /// <summary>
            /// These statics hide the outer class's fields of the same names; this nested class
            /// fills and returns its own copies.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static Dictionary<XName, System.Type> localElementDictionary;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel;

            public static explicit operator MatrixElementLocalType(XElement xe)
            {
                return XTypedServices.ToXTypedElement<MatrixElementLocalType>(xe, TypeManager.Instance);
            }

            static MatrixElementLocalType()
            {
                localElementDictionary = new Dictionary<XName, System.Type>();
                BuildElementDictionary();
                contentModel = new SequenceContentModelEntity(
                    new NamedContentModelEntity(XName.Get("Scalar", "http://esw.torronix.com/tea2parametervalue/1_0")));
            }

            public MatrixElementLocalType()
            {
            }

            /// <summary>
            /// Uses the same lookup and cast as ValueType.Scalar, applied to this element's only
            /// child.
            /// </summary>
            public Scalar Scalar
            {
                get
                {
                    XElement x = this.GetElement(XName.Get("Scalar", "http://esw.torronix.com/tea2parametervalue/1_0"));
                    return (Scalar)x;
                }
                set
                {
                    this.SetElement(XName.Get("Scalar", "http://esw.torronix.com/tea2parametervalue/1_0"), value);
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
            {
                get { return localElementDictionary; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName
            {
                get { return XName.Get("MatrixElement", "http://esw.torronix.com/tea2parametervalue/1_0"); }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin
            {
                get { return SchemaOrigin.Fragment; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager
            {
                get { return TypeManager.Instance; }
            }

            public override XTypedElement Clone()
            {
                return XTypedServices.CloneXTypedElement<MatrixElementLocalType>(this);
            }

            /// <summary>
            /// Holds one entry only; any added child needs a matching entry in the sequence model
            /// built in the static constructor above.
            /// </summary>
            private static void BuildElementDictionary()
            {
                localElementDictionary.Add(XName.Get("Scalar", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(Scalar));
            }

            ContentModelEntity IXMetaData.GetContentModel()
            {
                return contentModel;
            }
        }
    }
}

#pragma warning restore 1591
