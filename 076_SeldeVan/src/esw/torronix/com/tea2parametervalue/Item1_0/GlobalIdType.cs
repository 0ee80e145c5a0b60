/*
 * Holds a static validator for values of built-in xs:Name with no further facets. The private
 * constructor prevents instances.
 */
namespace esw.torronix.com.tea2parametervalue.Item1_0 {
    using System = global::System;

    [global::System.Diagnostics.DebuggerNonUserCode()]
    public sealed class GlobalIdType {
        private GlobalIdType() {
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Name), ((global::Xml.Schema.Linq.RestrictionFacets)(null)));
    }
}
