namespace esw.torronix.com.parametervalue.Item2_1 {
    
    
    /// <summary>
    /// Represents the following XML Schema fragment:
    ///   &lt;xs:simpleType name="DiagnosticObjectIdType">
    ///        &lt;xs:restriction base="xs:token">
    ///          &lt;xs:pattern value="[A-Z0-9]{2,5}"/>
    ///          &lt;xs:whiteSpace value="collapse"/>
    ///        &lt;/xs:restriction>
    ///      &lt;/xs:simpleType>
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class DiagnosticObjectIdType {
        
        private DiagnosticObjectIdType() {
        }
        
        /// <summary>
        /// Gets a SimpleTypeValidator object for this type.
        ///                        </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Token), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.Pattern, null, 0, 0, null, null, 0, null, null, 0, new global::System.String[] {
                    "[A-Z0-9]{2,5}"}, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Collapse));
    }
    
    /// <summary>
    /// Represents the following XML Schema fragment:
    ///   &lt;xs:simpleType name="VersionType">
    ///        &lt;xs:restriction base="xs:token">
    ///          &lt;xs:pattern value="\d\.\d"/>
    ///          &lt;xs:whiteSpace value="collapse"/>
    ///        &lt;/xs:restriction>
    ///      &lt;/xs:simpleType>
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class VersionType {
        
        private VersionType() {
        }
        
        /// <summary>
        /// Gets a SimpleTypeValidator object for this type.
        ///                        </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Token), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.Pattern, null, 0, 0, null, null, 0, null, null, 0, new global::System.String[] {
                    "\\d\\.\\d"}, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Collapse));
    }
}
