/*
 * Maps two XML types from the dtcvalue 1_2 namespace onto typed C# classes built on the
 * Xml.Schema.Linq runtime. Each class wraps an XElement, reads child elements or attributes
 * through built-in XSD datatypes, and validates writes against schema type definitions. Both
 * report their schema name, origin and content model through IXMetaData, and both resolve types
 * through the shared type manager from the value 1_0 namespace. CaptionType holds an ordered pair
 * of child elements, while SSCPartNumberType holds text content plus two attributes.
 */
namespace esw.torronix.com.dtcvalue.Item1_2
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    /// Typed view of a CaptionType element whose children form a sequence, a numeric CaptionRef
    /// followed by its Caption text.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class CaptionType : XTypedElement, IXMetaData {
        
        // Local Element Dictionary for the type
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();
        
        // ContentModel for the type
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        // Explicit conversion from XElement to CaptionType
        public static explicit operator CaptionType(XElement xe) {
            // Wraps an existing XElement rather than copying it by hand; resolution goes through
            // the value 1_0 type manager, the same one IXMetaData.TypeManager returns.
            return XTypedServices.ToXTypedElement<CaptionType>(xe, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        // Static constructor for local dictionary and the content model
        static CaptionType() {
            // The static dictionary is filled once here; Add throws on a repeated key, so each
            // child name may appear only once in BuildElementDictionary.
            BuildElementDictionary();
            // The sequence order, CaptionRef then Caption, is the content model the library
            // receives from GetContentModel for this type.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get(@"CaptionRef",@"http://esw.torronix.com/dtcvalue/1_2")),
                        new NamedContentModelEntity(XName.Get(@"Caption",@"http://esw.torronix.com/dtcvalue/1_2"))});
        }
        
        public CaptionType() { 
        }
        
        public decimal CaptionRef {
            get {
                // Child names are qualified with the dtcvalue 1_2 namespace, so an unqualified
                // CaptionRef child will not match.
                XElement xe = GetElement(XName.Get(@"CaptionRef",@"http://esw.torronix.com/dtcvalue/1_2"));
                // The nonNegativeInteger datatype is unbounded, so the value is carried as decimal
                // rather than a fixed-width integer; for example, text "12" reads as 12m.
                return XTypedServices.ParseValue<decimal>(xe,XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NonNegativeInteger).Datatype);
            }
            set {
                // The write is checked against CaptionRefType's definition before the child
                // element is set.
                SetElementWithValidation(XName.Get(@"CaptionRef",@"http://esw.torronix.com/dtcvalue/1_2"),value,@"CaptionRef",CaptionRefType.TypeDefinition);
            }
        }
        
        public string Caption {
            get {
                XElement xe = GetElement(XName.Get(@"Caption",@"http://esw.torronix.com/dtcvalue/1_2"));
                return XTypedServices.ParseValue<string>(xe,XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NormalizedString).Datatype);
            }
            set {
                // Writes are checked against CaptionTextType, while reads use the plain
                // normalizedString datatype.
                SetElementWithValidation(XName.Get(@"Caption",@"http://esw.torronix.com/dtcvalue/1_2"),value,@"Caption",CaptionTextType.TypeDefinition);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get(@"CaptionType",@"http://esw.torronix.com/dtcvalue/1_2");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<CaptionType>(this);
        }
        
        private static void BuildElementDictionary() {
            // The CLR types recorded here match the getters, decimal for CaptionRef and string for
            // Caption.
            localElementDictionary.Add(XName.Get(@"CaptionRef",@"http://esw.torronix.com/dtcvalue/1_2"), typeof(System.Decimal));
            localElementDictionary.Add(XName.Get(@"Caption",@"http://esw.torronix.com/dtcvalue/1_2"), typeof(string));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Typed view of an element whose value is its own text, a part number, with optional stage and
    /// issue attributes and no child elements.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class SSCPartNumberType : XTypedElement, IXMetaData {
        
        // Explicit conversion from XElement to SSCPartNumberType
        public static explicit operator SSCPartNumberType(XElement xe) {
            return XTypedServices.ToXTypedElement<SSCPartNumberType>(xe, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        public SSCPartNumberType() { 
        }
        
        public string TypedValue {
            get {
                // Reads the wrapped element's own text, because this type has simple content with
                // no children.
                XElement xe = this.Untyped;
                return XTypedServices.ParseValue<string>(xe,XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NormalizedString).Datatype);
            }
            set {
                // Validation uses TorronixPartNumberType's definition, so a write it rejects never
                // reaches the element.
                SetValueWithValidation(value,@"TypedValue",TorronixPartNumberType.TypeDefinition);
            }
        }
        
        public string stage {
            get {
                // Attributes use the empty namespace, so they are unqualified even though the
                // element itself is namespaced.
                XAttribute attr = Attribute(XName.Get(@"stage",@""));
                // Token is stricter than normalizedString: besides having no tabs or line breaks,
                // it has no leading, trailing or doubled spaces.
                return XTypedServices.ParseValue<string>(attr,XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token).Datatype);
            }
            set {
                SetAttribute(XName.Get(@"stage",@""),value,XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token).Datatype);
            }
        }
        
        public string issue {
            get {
                XAttribute attr = Attribute(XName.Get(@"issue",@""));
                // Unlike stage, issue uses normalizedString, so inner runs of spaces are permitted
                // by its datatype.
                return XTypedServices.ParseValue<string>(attr,XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NormalizedString).Datatype);
            }
            set {
                SetAttribute(XName.Get(@"issue",@""),value,XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NormalizedString).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get(@"SSCPartNumberType",@"http://esw.torronix.com/dtcvalue/1_2");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<SSCPartNumberType>(this);
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            // The default content model fits a type that has text and attributes but no child
            // sequence to order.
            return ContentModelEntity.Default;
        }
    }
}
