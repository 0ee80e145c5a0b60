/*
 * Wraps an attribute-only XML element of the loggedproductinfo 1_4 schema type. It carries three
 * xs:integer attributes: nodeFamily, nodeType and nodePosition. Each property reads and writes its
 * attribute directly on the underlying XElement and converts through the built-in xs:integer
 * datatype to and from decimal, so no value is cached on the object. Only nodePosition has a
 * default, 0, which is used when the attribute is absent. The IXMetaData members report the schema
 * name, the Fragment origin and the shared type manager from the value 1_0 namespace.
 */
#pragma warning disable 1591

namespace esw.torronix.com.loggedproductinfo.Item1_4 {
    
    
    /// <summary>
    ///Element name: NodeNameType
    ///</summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    public class NodeNameType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static decimal nodePositionDefaultValue = global::System.Xml.XmlConvert.ToDecimal("0");

        /// <summary>
        ///Cast operator from <see cref="System.Xml.Linq.XElement"/> to type NodeNameType.
        ///Underlying xml element is not rooted.
        ///</summary>
        public static explicit operator NodeNameType( System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<NodeNameType>(xe, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        ///Creates an instance of the class (global::esw.torronix.com.loggedproductinfo.Item1_4.NodeNameType).
        ///</summary>
        public NodeNameType() {
        }
        
        /// <summary>
        ///Declared attribute wrapper for attribute nodeFamily
        ///</summary>
        public decimal nodeFamily {
            get {
                System.Xml.Linq.XAttribute xa = this.Attribute(global::System.Xml.Linq.XName.Get("nodeFamily", ""));
                // A decimal holds xs:integer values much wider than long, up to about 28 digits.
                // No default is passed here, so a missing attribute is handled by ParseValue.
                return Xml.Schema.Linq.XTypedServices.ParseValue<decimal>(xa, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Integer).Datatype);
            }
            set {
                // The attribute has no namespace, and the value is written in xs:integer form.
                this.SetAttribute(global::System.Xml.Linq.XName.Get("nodeFamily", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Integer).Datatype);
            }
        }
        
        /// <summary>
        ///Declared attribute wrapper for attribute nodeType
        ///</summary>
        public decimal nodeType {
            get {
                System.Xml.Linq.XAttribute xa = this.Attribute(global::System.Xml.Linq.XName.Get("nodeType", ""));
                return Xml.Schema.Linq.XTypedServices.ParseValue<decimal>(xa, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Integer).Datatype);
            }
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("nodeType", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Integer).Datatype);
            }
        }
        
        /// <summary>
        ///Declared attribute wrapper for attribute nodePosition
        ///</summary>
        public decimal nodePosition {
            get {
                System.Xml.Linq.XAttribute xa = this.Attribute(global::System.Xml.Linq.XName.Get("nodePosition", ""));
                // Because the default is passed, an element without nodePosition reads as 0. For
                // example, <NodeNameType nodeFamily="2" nodeType="5"/> gives nodePosition 0.
                return Xml.Schema.Linq.XTypedServices.ParseValue<decimal>(xa, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Integer).Datatype, NodeNameType.nodePositionDefaultValue);
            }
            set {
                // Setting 0 still writes the attribute explicitly; the default only changes what
                // is read back.
                this.SetAttribute(global::System.Xml.Linq.XName.Get("nodePosition", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Integer).Datatype);
            }
        }

        /// <summary>
        ///The name of defining xml schema type.
        ///Element name: NodeNameType
        ///</summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("NodeNameType", "http://esw.torronix.com/loggedproductinfo/1_4");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Fragment marks this as a named schema type, not a global element.
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }

        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }

        global::Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // The default content model is used because the type declares no child elements, only
            // attributes.
            return global::Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
#pragma warning restore 1591
