#pragma warning disable 1591

namespace esw.torronix.com.loggedproductinfo.Item1_4 {
    
    
    /// <summary>
    ///Type that represents time span for Logged Product Readout.
    ///</summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    public sealed class LoggedProductReadoutTimeSpanType {
        private LoggedProductReadoutTimeSpanType() {
        }
        
        /// <summary>
        ///Static TypeValidator object for the type
        ///LoggedProductReadoutTimeSpanType.
        ///</summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Integer), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.TotalDigits, null, 0, 0, null, null, 0, null, null, 0, null, 7, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Collapse));
    }
}
#pragma warning restore 1591
