/*
 * Wraps an XML element holding a repeated run of BitFieldElement children in the
 * tea2parametervalue 1_0 namespace. Each child pairs a Name with an EnumValue. Callers cast an
 * XElement to BitFieldValueType, then work through the BitFieldElement list and each item's Name
 * and EnumValue properties, which read and write the underlying XML. Each class builds its static
 * name-to-type dictionary once in its static constructor; the nested class also builds a
 * two-member sequence model there. The IXMetaData members hand these, the schema name and the
 * shared type manager to the Xml.Schema.Linq runtime.
 */
namespace esw.torronix.com.tea2parametervalue.Item1_0 {
    using System = global::System;

    [global::System.Diagnostics.DebuggerNonUserCode()]
    public class BitFieldValueType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<BitFieldElementLocalType> BitFieldElementField;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();

        static BitFieldValueType() {
            // Must run only once. Repeating it would throw, since the BitFieldElement key would be
            // added twice.
            BuildElementDictionary();
        }

        public static explicit operator BitFieldValueType(global::System.Xml.Linq.XElement xe) {
            // Conversion goes through the value 1_0 type manager, which every member of both
            // classes also uses.
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<BitFieldValueType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }

        public BitFieldValueType() {
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public class BitFieldElementLocalType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();

            static BitFieldElementLocalType() {
                BuildElementDictionary();
                // Lists Name first and EnumValue second; the runtime reads this order through
                // GetContentModel. contentModel has no initializer, so this is its only write.
                contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Name", "http://esw.torronix.com/tea2parametervalue/1_0")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("EnumValue", "http://esw.torronix.com/tea2parametervalue/1_0"))});
            }

            public static explicit operator BitFieldElementLocalType(global::System.Xml.Linq.XElement xe) {
                return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<BitFieldElementLocalType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
            }

            public BitFieldElementLocalType() {
            }

            public DataIdentifierType Name {
                get {
                    // Name is looked up by its qualified name in the tea2parametervalue 1_0
                    // namespace; an unqualified Name element would not match.
                    global::System.Xml.Linq.XElement element = this.GetElement(global::System.Xml.Linq.XName.Get("Name", "http://esw.torronix.com/tea2parametervalue/1_0"));
                    return ((DataIdentifierType)(element));
                }
                set {
                    // The name used here must stay the same as in the getter, the dictionary and
                    // the content model, so that all four address one element.
                    this.SetElement(global::System.Xml.Linq.XName.Get("Name", "http://esw.torronix.com/tea2parametervalue/1_0"), value);
                }
            }

            public EnumValueType EnumValue {
                get {
                    // EnumValue is read the same way as Name, by its qualified name, and then cast
                    // to EnumValueType.
                    global::System.Xml.Linq.XElement element = this.GetElement(global::System.Xml.Linq.XName.Get("EnumValue", "http://esw.torronix.com/tea2parametervalue/1_0"));
                    return ((EnumValueType)(element));
                }
                set {
                    this.SetElement(global::System.Xml.Linq.XName.Get("EnumValue", "http://esw.torronix.com/tea2parametervalue/1_0"), value);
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
                    // Reports the element name BitFieldElement, under which the outer dictionary
                    // maps this class.
                    return global::System.Xml.Linq.XName.Get("BitFieldElement", "http://esw.torronix.com/tea2parametervalue/1_0");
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
                return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<BitFieldElementLocalType>(this);
            }

            private static void BuildElementDictionary() {
                // Two entries, one for each sequence member. Adding a third child needs a new key
                // here, a matching entry in the content model and a property that uses the same
                // XName.
                localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Name", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(DataIdentifierType));
                localElementDictionary.Add(global::System.Xml.Linq.XName.Get("EnumValue", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(EnumValueType));
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private static global::Xml.Schema.Linq.ContentModelEntity contentModel;

            global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
                return contentModel;
            }
        }

        public System.Collections.Generic.IList<BitFieldElementLocalType> BitFieldElement {
            get {
                if ((BitFieldElementField == null)) {
                    // On the first read, an XTypedList is bound to this element and the
                    // BitFieldElement name; later reads return the same list.
                    BitFieldElementField = new global::Xml.Schema.Linq.XTypedList<BitFieldElementLocalType>(this, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("BitFieldElement", "http://esw.torronix.com/tea2parametervalue/1_0"));
                }
                return BitFieldElementField;
            }
            set {
                if ((value == null)) {
                    // Drops only the cached list. No child elements are removed here, and the next
                    // read wraps this element's BitFieldElement children again.
                    BitFieldElementField = null;
                }
                else {
                    if ((BitFieldElementField == null)) {
                        // With nothing cached, Initialize builds the list from the given items.
                        // The return skips SetList, so the items are not applied twice.
                        BitFieldElementField = global::Xml.Schema.Linq.XTypedList<BitFieldElementLocalType>.Initialize(this, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("BitFieldElement", "http://esw.torronix.com/tea2parametervalue/1_0"));
                        return;
                    }
                    // With a list already cached, SetList replaces its contents with the given
                    // items.
                    global::Xml.Schema.Linq.XTypedServices.SetList(BitFieldElementField, value);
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
                // The outer class reports the schema type name BitFieldValueType, while the nested
                // class reports its element name.
                return global::System.Xml.Linq.XName.Get("BitFieldValueType", "http://esw.torronix.com/tea2parametervalue/1_0");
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
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<BitFieldValueType>(this);
        }

        private static void BuildElementDictionary() {
            // BitFieldElement is the only registered child name of the outer type.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("BitFieldElement", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(BitFieldElementLocalType));
        }

        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // The outer type builds no sequence model and returns the runtime default.
            return global::Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
