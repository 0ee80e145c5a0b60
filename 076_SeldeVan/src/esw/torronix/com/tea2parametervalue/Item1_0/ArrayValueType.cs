/*
 * Wraps an XML element that holds a repeated run of ArrayElement children in the
 * tea2parametervalue 1_0 namespace, each child wrapping one Scalar element. Callers cast an
 * XElement to ArrayValueType, then read or write through the ArrayElement list and each item's
 * Scalar property, which act on that XML directly. Each of the two classes fills a static
 * name-to-type dictionary once, in its static constructor. The IXMetaData members pass that
 * dictionary, the schema name, the content model and the shared type manager to the
 * Xml.Schema.Linq runtime.
 */
namespace esw.torronix.com.tea2parametervalue.Item1_0 {
    using System = global::System;

    [global::System.Diagnostics.DebuggerNonUserCode()]
    public class ArrayValueType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<ArrayElementLocalType> ArrayElementField;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();

        static ArrayValueType() {
            // Runs once per type. A second call would throw, because Dictionary.Add rejects the
            // duplicate ArrayElement key.
            BuildElementDictionary();
        }

        public static explicit operator ArrayValueType(global::System.Xml.Linq.XElement xe) {
            // Uses the value 1_0 type manager, the same one every member of both classes passes
            // on, so that typed children resolve against one set of mappings.
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<ArrayValueType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }

        public ArrayValueType() {
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public class ArrayElementLocalType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();

            static ArrayElementLocalType() {
                BuildElementDictionary();
                // The sequence names Scalar as its only member. contentModel has no initializer,
                // so this assignment is its only write.
                contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Scalar", "http://esw.torronix.com/tea2parametervalue/1_0"))});
            }

            public static explicit operator ArrayElementLocalType(global::System.Xml.Linq.XElement xe) {
                return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<ArrayElementLocalType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
            }

            public ArrayElementLocalType() {
            }

            public ScalarValueType Scalar {
                get {
                    // Scalar is found by its qualified name; an unqualified Scalar element has a
                    // different XName and would not match.
                    global::System.Xml.Linq.XElement element = this.GetElement(global::System.Xml.Linq.XName.Get("Scalar", "http://esw.torronix.com/tea2parametervalue/1_0"));
                    return ((ScalarValueType)(element));
                }
                set {
                    // This name must stay identical to the one in the getter, the dictionary and
                    // the content model, or reads and writes would address different elements.
                    this.SetElement(global::System.Xml.Linq.XName.Get("Scalar", "http://esw.torronix.com/tea2parametervalue/1_0"), value);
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
                    // Reports the element name ArrayElement, the same name under which the outer
                    // dictionary maps this class, rather than a type name.
                    return global::System.Xml.Linq.XName.Get("ArrayElement", "http://esw.torronix.com/tea2parametervalue/1_0");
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
                    return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
                }
            }

            public override global::Xml.Schema.Linq.XTypedElement Clone() {
                return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<ArrayElementLocalType>(this);
            }

            private static void BuildElementDictionary() {
                // Registers Scalar, so the runtime builds a ScalarValueType wrapper when it meets
                // that child.
                localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Scalar", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(ScalarValueType));
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private static global::Xml.Schema.Linq.ContentModelEntity contentModel;

            global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
                return contentModel;
            }
        }

        public System.Collections.Generic.IList<ArrayElementLocalType> ArrayElement {
            get {
                if ((ArrayElementField == null)) {
                    // On the first read, a new XTypedList is bound to this element and the
                    // ArrayElement name; later reads reuse it.
                    ArrayElementField = new global::Xml.Schema.Linq.XTypedList<ArrayElementLocalType>(this, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("ArrayElement", "http://esw.torronix.com/tea2parametervalue/1_0"));
                }
                return ArrayElementField;
            }
            set {
                if ((value == null)) {
                    // Only clears the cached list. Nothing here removes ArrayElement children from
                    // the XML, and the next read builds a fresh list over this element.
                    ArrayElementField = null;
                }
                else {
                    if ((ArrayElementField == null)) {
                        // With no cached list yet, Initialize builds one from the given items. The
                        // early return keeps SetList from applying the same items a second time.
                        ArrayElementField = global::Xml.Schema.Linq.XTypedList<ArrayElementLocalType>.Initialize(this, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("ArrayElement", "http://esw.torronix.com/tea2parametervalue/1_0"));
                        return;
                    }
                    // With a list already cached, SetList replaces its contents with the given
                    // items.
                    global::Xml.Schema.Linq.XTypedServices.SetList(ArrayElementField, value);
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
                return global::System.Xml.Linq.XName.Get("ArrayValueType", "http://esw.torronix.com/tea2parametervalue/1_0");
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
                return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }

        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<ArrayValueType>(this);
        }

        private static void BuildElementDictionary() {
            // ArrayElement is the outer type's only registered child name, mapped to the nested
            // wrapper.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ArrayElement", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(ArrayElementLocalType));
        }

        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Unlike the nested class, the outer class keeps no sequence model of its own and
            // returns the runtime's default entity.
            return global::Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
