/*
 * Binds an XML element with four ordered string children in the loggedproductinfo 1_4 namespace to
 * a typed object, and declares the simple-type validators that limit logged values by string
 * length, boolean form, decimal digits or a fixed word list. ParameterTEA2LegacyType wraps an
 * XElement. Its setters check each value against the TypeDefinition of one of the sealed classes
 * below before writing the child, while its getters read the child text back as a plain xs:string.
 * A static constructor builds a child-name dictionary and a sequence content model once; all
 * instances share them, and the Xml.Schema.Linq runtime reads them through IXMetaData. Every other
 * class holds only a static validator and cannot be instantiated.
 */
namespace esw.torronix.com.loggedproductinfo.Item1_4
{
    #pragma warning disable 1591
    
    /// <summary>
    /// Typed view of an element whose children must come in the order DiaObjID, DiaObjValue,
    /// DiaObjType, DiaObjUOM. Each child is stored as text and exposed as a string property.
    /// Writing a property is checked against a length limit: 50, 30000, 6 and 8 characters
    /// respectively.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ParameterTEA2LegacyType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
    {
        
        /// <summary>
        /// Maps each child element name to the CLR type of its value, here System.String for all
        /// four. It is static, so it is filled once per process, and LocalElementsDictionary hands
        /// it to the runtime for every instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Sequence model listing the four child names in schema order. The runtime obtains it
        /// through GetContentModel when it needs to know where a child element belongs among its
        /// siblings.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Turns an existing XElement into this typed wrapper. The conversion goes through the type
        /// manager that the TypeManager property also returns, so a cast and the metadata agree on
        /// the mapping in use.
        /// </summary>
        public static explicit operator ParameterTEA2LegacyType(global::System.Xml.Linq.XElement xe)
        {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<ParameterTEA2LegacyType>(xe, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once before first use of the type and sets up both pieces of static metadata. Its
        /// steps must stay in this order.
        /// </summary>
        static ParameterTEA2LegacyType()
        {
            // The dictionary has to exist before BuildElementDictionary runs, because that method
            // calls Add on this field and would hit a null reference otherwise.
            ParameterTEA2LegacyType.localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            ParameterTEA2LegacyType.BuildElementDictionary();
            // The entries keep the same order as the properties and the dictionary. Reordering
            // them changes the child order the runtime expects, for example placing DiaObjUOM
            // before DiaObjID.
            ParameterTEA2LegacyType.contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("DiaObjID", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("DiaObjValue", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("DiaObjType", "http://esw.torronix.com/loggedproductinfo/1_4")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("DiaObjUOM", "http://esw.torronix.com/loggedproductinfo/1_4"))});
        }
        
        /// <summary>
        /// Creates an instance with no children yet; each property setter adds or replaces its own
        /// child element.
        /// </summary>
        public ParameterTEA2LegacyType()
        {
        }
        
        /// <summary>
        /// Identifier text of the diagnostic object, stored in the DiaObjID child element.
        /// </summary>
        public string DiaObjID
        {
            get
            {
                // Finds the DiaObjID child by its namespace-qualified name. A child with the same
                // local name in another namespace does not match.
                global::System.Xml.Linq.XElement e = base.GetElement(global::System.Xml.Linq.XName.Get("DiaObjID", "http://esw.torronix.com/loggedproductinfo/1_4"));
                // Reads the text as a built-in xs:string, not through DiagnosticObjectIDType. A
                // 60-character value that reached the XML by another route is therefore returned
                // without a length check.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                // Validates against DiagnosticObjectIDType before the element is written. A
                // 50-character string meets its limit, and a 51-character one does not.
                base.SetElementWithValidation(global::System.Xml.Linq.XName.Get("DiaObjID", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "DiaObjID", global::esw.torronix.com.loggedproductinfo.Item1_4.DiagnosticObjectIDType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Value text of the diagnostic object. It has the widest limit in this file:
        /// DiagnosticObjectValueType allows up to 30000 characters.
        /// </summary>
        public string DiaObjValue
        {
            get
            {
                // The lookup uses the same qualified name as the setter and the content model, so
                // the three must be changed together.
                global::System.Xml.Linq.XElement e = base.GetElement(global::System.Xml.Linq.XName.Get("DiaObjValue", "http://esw.torronix.com/loggedproductinfo/1_4"));
                // As with the other getters, the text is parsed as xs:string, and the
                // 30000-character limit is applied only on write.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                // Checks against DiagnosticObjectValueType. Whitespace is preserved for that type,
                // so leading and trailing spaces count toward the 30000 characters.
                base.SetElementWithValidation(global::System.Xml.Linq.XName.Get("DiaObjValue", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "DiaObjValue", global::esw.torronix.com.loggedproductinfo.Item1_4.DiagnosticObjectValueType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Type code of the diagnostic object, limited to 6 characters when set.
        /// </summary>
        public string DiaObjType
        {
            get
            {
                // Looks up the DiaObjType child in the 1_4 namespace.
                global::System.Xml.Linq.XElement e = base.GetElement(global::System.Xml.Linq.XName.Get("DiaObjType", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                // Validates with DiagnosticObjectTypeType. For example "ABCDEF" (6 characters)
                // passes, and "ABCDEFG" (7) exceeds the limit.
                base.SetElementWithValidation(global::System.Xml.Linq.XName.Get("DiaObjType", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "DiaObjType", global::esw.torronix.com.loggedproductinfo.Item1_4.DiagnosticObjectTypeType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Unit-of-measure text of the diagnostic object, limited to 8 characters when set.
        /// </summary>
        public string DiaObjUOM
        {
            get
            {
                // Looks up the DiaObjUOM child, which is last in the content model's sequence.
                global::System.Xml.Linq.XElement e = base.GetElement(global::System.Xml.Linq.XName.Get("DiaObjUOM", "http://esw.torronix.com/loggedproductinfo/1_4"));
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                // Uses DiagnosticObjectUnitOfMeasureIDType, whose 8-character limit is the same as
                // LoggedProductReadoutUnitOfMeasureIDType below.
                base.SetElementWithValidation(global::System.Xml.Linq.XName.Get("DiaObjUOM", "http://esw.torronix.com/loggedproductinfo/1_4"), value, "DiaObjUOM", global::esw.torronix.com.loggedproductinfo.Item1_4.DiagnosticObjectUnitOfMeasureIDType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Explicit IXMetaData member that exposes the shared static dictionary. The runtime uses
        /// it to know which CLR type each child name carries.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return ParameterTEA2LegacyType.localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified schema type name that the runtime reports for this class. Local name and
        /// namespace must match the schema for lookups by name to succeed.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return global::System.Xml.Linq.XName.Get("ParameterTEA2LegacyType", "http://esw.torronix.com/loggedproductinfo/1_4");
            }
        }
        
        /// <summary>
        /// Reports that the type comes from a schema fragment rather than a standalone document
        /// element.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return global::Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// Returns the same manager instance that the explicit conversion operator passes, keeping
        /// typed conversions consistent for this class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Returns a new typed copy of this instance, built by the runtime's generic clone helper
        /// for this exact class.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone()
        {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<ParameterTEA2LegacyType>(this);
        }
        
        /// <summary>
        /// Called only from the static constructor. Dictionary.Add throws on a key that already
        /// exists, so each child name may appear only once here, and a second call would fail on
        /// the first entry.
        /// </summary>
        private static void BuildElementDictionary()
        {
            // Each of the four entries maps to System.String, which matches the string properties
            // and the xs:string parsing in the getters.
            ParameterTEA2LegacyType.localElementDictionary.Add(global::System.Xml.Linq.XName.Get("DiaObjID", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(global::System.String));
            ParameterTEA2LegacyType.localElementDictionary.Add(global::System.Xml.Linq.XName.Get("DiaObjValue", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(global::System.String));
            ParameterTEA2LegacyType.localElementDictionary.Add(global::System.Xml.Linq.XName.Get("DiaObjType", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(global::System.String));
            ParameterTEA2LegacyType.localElementDictionary.Add(global::System.Xml.Linq.XName.Get("DiaObjUOM", "http://esw.torronix.com/loggedproductinfo/1_4"), typeof(global::System.String));
        }
        
        /// <summary>
        /// Hands the runtime the sequence built in the static constructor. It is the same object on
        /// every call, for every instance.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return ParameterTEA2LegacyType.contentModel;
        }
    }
    
    /// <summary>
    /// Holder for the chassis-number validator: a string of at most 6 characters. The private
    /// constructor leaves TypeDefinition as its only usable member.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ChassisNumberType
    {
        
        /// <summary>
        /// Only the MaxLength flag is set, so the 6 in the maxLength position is the facet that
        /// applies, and the zeros and nulls in the other positions are not checked. Whitespace is
        /// preserved, so "12345 " counts as 6 characters and "123456 " as 7, which fails.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.MaxLength, null, 0, 0, null, null, 6, null, null, 0, null, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
        
        private ChassisNumberType()
        {
        }
    }
    
    /// <summary>
    /// Validator for logged pattern identifiers: a string of at most 50 characters.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class LoggedPatternIDType
    {
        
        /// <summary>
        /// The same positional facet layout as the chassis number, with 50 in the maxLength slot.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.MaxLength, null, 0, 0, null, null, 50, null, null, 0, null, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
        
        private LoggedPatternIDType()
        {
        }
    }
    
    /// <summary>
    /// Validator for chassis series text, limited to 5 characters. That is one fewer than the
    /// chassis number, so a 6-character series string is rejected even though it would pass as a
    /// chassis number.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ChassisSeriesType
    {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.MaxLength, null, 0, 0, null, null, 5, null, null, 0, null, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
        
        private ChassisSeriesType()
        {
        }
    }
    
    /// <summary>
    /// Validator for a completely-readout flag, checked as an xs:boolean with no extra facets.
    /// Standard boolean lexical forms are "true", "false", "1" and "0".
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CompletelyReadoutType
    {
        
        /// <summary>
        /// Passes null facets, so only the built-in boolean rules apply.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean), null);
        
        private CompletelyReadoutType()
        {
        }
    }
    
    /// <summary>
    /// Validator that the DiaObjID setter uses: a string of at most 50 characters.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class DiagnosticObjectIDType
    {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.MaxLength, null, 0, 0, null, null, 50, null, null, 0, null, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
        
        private DiagnosticObjectIDType()
        {
        }
    }
    
    /// <summary>
    /// Validator for a quality uncertainty string of at most 17 characters.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class DiagnosticObjectQualityUncertaintyType
    {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.MaxLength, null, 0, 0, null, null, 17, null, null, 0, null, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
        
        private DiagnosticObjectQualityUncertaintyType()
        {
        }
    }
    
    /// <summary>
    /// Validator for a quality unit-of-measure string of at most 3 characters, so "abc" passes and
    /// "abcd" fails.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class DiagnosticObjectQualityUnitOfMeasureIDType
    {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.MaxLength, null, 0, 0, null, null, 3, null, null, 0, null, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
        
        private DiagnosticObjectQualityUnitOfMeasureIDType()
        {
        }
    }
    
    /// <summary>
    /// Validator that the DiaObjType setter uses, limited to 6 characters.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class DiagnosticObjectTypeType
    {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.MaxLength, null, 0, 0, null, null, 6, null, null, 0, null, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
        
        private DiagnosticObjectTypeType()
        {
        }
    }
    
    /// <summary>
    /// Validator that the DiaObjUOM setter uses, limited to 8 characters.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class DiagnosticObjectUnitOfMeasureIDType
    {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.MaxLength, null, 0, 0, null, null, 8, null, null, 0, null, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
        
        private DiagnosticObjectUnitOfMeasureIDType()
        {
        }
    }
    
    /// <summary>
    /// Validator that the DiaObjValue setter uses, with a 30000-character limit.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class DiagnosticObjectValueType
    {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.MaxLength, null, 0, 0, null, null, 30000, null, null, 0, null, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
        
        private DiagnosticObjectValueType()
        {
        }
    }
    
    /// <summary>
    /// Validator for a diagnostic protocol standard name of at most 10 characters.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class DiagnosticProtocolStandardType
    {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.MaxLength, null, 0, 0, null, null, 10, null, null, 0, null, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
        
        private DiagnosticProtocolStandardType()
        {
        }
    }
    
    /// <summary>
    /// Validator for DTC status code text of at most 100 characters.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class DTCStatusCodeType
    {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.MaxLength, null, 0, 0, null, null, 100, null, null, 0, null, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
        
        private DTCStatusCodeType()
        {
        }
    }
    
    /// <summary>
    /// Validator for a DTC readout timestamp. The time is held as a plain xs:string with no facets,
    /// so no date format is checked here.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class DTCReadoutTimeStampType
    {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), null);
        
        private DTCReadoutTimeStampType()
        {
        }
    }
    
    /// <summary>
    /// Validator for a failure component string of at most 10 characters.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class FailureComponentType
    {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.MaxLength, null, 0, 0, null, null, 10, null, null, 0, null, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
        
        private FailureComponentType()
        {
        }
    }
    
    /// <summary>
    /// Validator for failure counts. The count is checked as a string of at most 3 characters, not
    /// as a number: "999" passes, "1000" fails, and non-digit text such as "abc" also passes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class FailureCountType
    {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.MaxLength, null, 0, 0, null, null, 3, null, null, 0, null, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
        
        private FailureCountType()
        {
        }
    }
    
    /// <summary>
    /// Validator for failure type text of at most 3 characters.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class FailureTypeType
    {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.MaxLength, null, 0, 0, null, null, 3, null, null, 0, null, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
        
        private FailureTypeType()
        {
        }
    }
    
    /// <summary>
    /// Validator for engine hours at first failure, checked as an xs:decimal with digit limits
    /// instead of a length limit.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class FirstFailureEngineHoursType
    {
        
        /// <summary>
        /// Only TotalDigits and FractionDigits are flagged. Taking 4 as the fraction-digits slot
        /// and 18 as the total-digits slot, "12345678901234.5678" (18 digits, 4 after the point)
        /// passes and "1.23456" (5 after the point) does not. Collapse whitespace trims surrounding
        /// spaces before the check.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.TotalDigits | global::Xml.Schema.Linq.RestrictionFlags.FractionDigits, null, 4, 0, null, null, 0, null, null, 0, null, 18, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Collapse));
        
        private FirstFailureEngineHoursType()
        {
        }
    }
    
    /// <summary>
    /// Validator for the first-failure timestamp. Like the other timestamp types, it is an
    /// unrestricted xs:string.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class FirstFailureTimeStampType
    {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), null);
        
        private FirstFailureTimeStampType()
        {
        }
    }
    
    /// <summary>
    /// Validator for a full-readout flag, an xs:boolean with no facets, shaped the same as
    /// CompletelyReadoutType.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class FullReadoutType
    {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean), null);
        
        private FullReadoutType()
        {
        }
    }
    
    /// <summary>
    /// Validator for readout category names. Only the seven listed strings are valid, compared as
    /// given with whitespace preserved.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ReadoutCategoryType
    {
        
        /// <summary>
        /// The Enumeration flag makes the object array the facet that applies. "Prio3" and
        /// "LogParameters" pass, while "prio3" and "Prio6" are not in the list.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.Enumeration, new object[] {
                        "Prio1",
                        "Prio2",
                        "Prio3",
                        "Prio4",
                        "Prio5",
                        "ExtraSpecifiedParameters",
                        "LogParameters"}, 0, 0, null, null, 0, null, null, 0, null, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
        
        private ReadoutCategoryType()
        {
        }
    }
    
    /// <summary>
    /// Validator for interruption types, restricted to the four listed names.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class InterruptionTypeType
    {
        
        /// <summary>
        /// Enumeration facet with whitespace preserved, so " ProductBusy" with a leading space does
        /// not match "ProductBusy".
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.Enumeration, new object[] {
                        "NotClassified",
                        "ProductDisconnected",
                        "ProductBusy",
                        "ReadoutPaused"}, 0, 0, null, null, 0, null, null, 0, null, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
        
        private InterruptionTypeType()
        {
        }
    }
    
    /// <summary>
    /// Validator for engine hours at last failure, with the same digit facets as
    /// FirstFailureEngineHoursType.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class LastFailureEngineHoursType
    {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.TotalDigits | global::Xml.Schema.Linq.RestrictionFlags.FractionDigits, null, 4, 0, null, null, 0, null, null, 0, null, 18, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Collapse));
        
        private LastFailureEngineHoursType()
        {
        }
    }
    
    /// <summary>
    /// Validator for the last-failure timestamp, an unrestricted xs:string.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class LastFailureTimeStampType
    {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), null);
        
        private LastFailureTimeStampType()
        {
        }
    }
    
    /// <summary>
    /// Validator for logged client identifiers of at most 50 characters.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class LoggedClientIDType
    {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.MaxLength, null, 0, 0, null, null, 50, null, null, 0, null, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
        
        private LoggedClientIDType()
        {
        }
    }
    
    /// <summary>
    /// Validator for a logged pattern version. It is a plain xs:string with no facets, so any text
    /// is accepted.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class LoggedPatternVersionType
    {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), null);
        
        private LoggedPatternVersionType()
        {
        }
    }
    
    /// <summary>
    /// Validator for a logged product dump type, limited to a single character: "A" passes and "AB"
    /// fails.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class LoggedProductDumpTypeType
    {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.MaxLength, null, 0, 0, null, null, 1, null, null, 0, null, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
        
        private LoggedProductDumpTypeType()
        {
        }
    }
    
    /// <summary>
    /// Validator for a readout unit of measure of at most 8 characters.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class LoggedProductReadoutUnitOfMeasureIDType
    {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.MaxLength, null, 0, 0, null, null, 8, null, null, 0, null, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
        
        private LoggedProductReadoutUnitOfMeasureIDType()
        {
        }
    }
    
    /// <summary>
    /// Validator for logged user identifiers of at most 50 characters.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class LoggedUserIDType
    {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.MaxLength, null, 0, 0, null, null, 50, null, null, 0, null, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
        
        private LoggedUserIDType()
        {
        }
    }
    
    /// <summary>
    /// Validator for logged user type text of at most 50 characters.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class LoggedUserTypeType
    {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.MaxLength, null, 0, 0, null, null, 50, null, null, 0, null, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
        
        private LoggedUserTypeType()
        {
        }
    }
    
    /// <summary>
    /// Validator for logged environment factor text of at most 600 characters.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class LoggedEnvironmentFactorType
    {
        
        /// <summary>
        /// MaxLength of 600 with whitespace preserved, so spaces and line breaks inside the text
        /// count toward the limit.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.MaxLength, null, 0, 0, null, null, 600, null, null, 0, null, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
        
        private LoggedEnvironmentFactorType()
        {
        }
    }
    #pragma warning restore 1591
}
