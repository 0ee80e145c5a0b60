/*
 * Holds a static validator that checks values as built-in xs:Name, collapses whitespace, then
 * requires the whole value to match the pattern below.
 */
namespace esw.torronix.com.tea2parametervalue.Item1_0 {
    using System = global::System;

    [global::System.Diagnostics.DebuggerNonUserCode()]
    public sealed class RestrictedNameType {
        private RestrictedNameType() {
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Name), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.Pattern, ((object[])(null)), ((int)(0)), ((int)(0)), null, null, ((int)(0)), null, null, ((int)(0)), new string[] {
                    @"[a-zA-Z_][a-zA-Z0-9_]*"}, ((int)(0)), global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Collapse));
    }
}
