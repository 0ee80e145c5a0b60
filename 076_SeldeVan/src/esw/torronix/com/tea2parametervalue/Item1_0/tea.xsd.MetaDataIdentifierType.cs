/*
 * Specializes DataIdentifierType under its own schema name and keeps the inherited Identifier,
 * CaptionRef and Caption properties. Because the class lists IXMetaData again, it re-implements
 * the interface. SchemaName, TypeOrigin, TypeManager and GetContentModel resolve to the members
 * here. LocalElementsDictionary is not redeclared, so it maps to DataIdentifierType's explicit
 * implementation and its three-entry dictionary.
 */
namespace esw.torronix.com.tea2parametervalue.Item1_0 {
    using System.Xml.Schema;
    using System.Xml.Linq;
    using System.Xml;
    using Xml.Schema.Linq;
    
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class MetaDataIdentifierType : DataIdentifierType, IXMetaData {
        
        /// <summary>
        /// Cast from XML
        /// Namespace: http://esw.torronix.com/tea2parametervalue/1_0
        /// Element: MetaDataIdentifierType
        /// </summary>
        public static explicit operator MetaDataIdentifierType(XElement xe) {
            // Wraps an XElement as this subclass rather than as DataIdentifierType.
            return XTypedServices.ToXTypedElement<MetaDataIdentifierType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Default constructor for MetaDataIdentifierType
        /// </summary>
        public MetaDataIdentifierType() {
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName {
            get {
                // Re-implemented so instances report MetaDataIdentifierType instead of the base
                // name DataIdentifierType.
                return XName.Get("MetaDataIdentifierType", "http://esw.torronix.com/tea2parametervalue/1_0");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Clone this instance
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
            // Returns the library's default entity, not the base class's sequence of Identifier,
            // CaptionRef and Caption.
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
