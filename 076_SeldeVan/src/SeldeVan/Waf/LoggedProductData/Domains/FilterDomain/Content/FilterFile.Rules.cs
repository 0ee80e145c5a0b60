/*
 * Typed wrappers for the Rules child of a Filter document and for the Rule elements inside it,
 * built on the LINQ to XSD runtime. A Rules element exposes its Rule children as a list, and each
 * Rule exposes its emission attribute as a string. Both classes answer the runtime's IXMetaData
 * queries (schema name, origin, type manager and content model) so that XTypedServices can convert
 * and clone them. RulesLocalType fills its static child-type map and content model once, in its
 * static constructor, before any instance or static member is used. Warning 1591 about missing XML
 * doc comments is suppressed for the whole file.
 */
#pragma warning disable 1591

namespace SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content {
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.Xml;
    using System.Xml.Linq;
    using System.Collections.Generic;
    using System;
    using Xml.Schema.Linq;

    public partial class Filter : XTypedElement, IXMetaData
	{

		/// <summary>
		/// Wrapper for the Rules element, whose declared content is a sequence of Rule elements in
		/// the same namespace as Filter.
		/// </summary>
		public class RulesLocalType : XTypedElement, IXMetaData
		{
            /// <summary>
            /// Wraps an existing XElement as a RulesLocalType through the shared type manager,
            /// without loading or parsing anything.
            /// </summary>
            public static explicit operator RulesLocalType(XElement xe)
            {
                return XTypedServices.ToXTypedElement<RulesLocalType>(xe, LinqToXsdTypeManager.Instance);
            }

            #region ElementInformationInternals
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            private XTypedList<RuleLocalType> RuleField;
            #endregion

            #region ElementInformationInternals
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;
            #endregion

            #region Cache
            [DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Xml.Schema.Linq.ContentModelEntity contentModel;
            #endregion

            #region Constructors
            /// <summary>
            /// The dictionary must be created before BuildElementDictionary adds to it, or the Add
            /// call would throw on a null reference; the content model is a sequence holding one
            /// named Rule entity.
            /// </summary>
            static RulesLocalType()
            {
                localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
                BuildElementDictionary();

                contentModel = new SequenceContentModelEntity(
                    new ContentModelEntity[]{
                            new NamedContentModelEntity(XName.Get("Rule", "SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content")), 
                        });
            }

            // Default constructor
            public RulesLocalType() {}
            #endregion
            #region ChildProperties
            public IList<RuleLocalType> Rule {
				get {
                    if ((object) this.RuleField == null) {
                        // First access creates a list bound to this element and the Rule name, so
                        // later reads go through the same cached list instead of a new one each
                        // time.
                        this.RuleField = new Xml.Schema.Linq.XTypedList<RuleLocalType>(
                          this, LinqToXsdTypeManager.Instance, XName.Get("Rule", "SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content"));
                    }
                    return this.RuleField;
                }
				set {
                    // A null value only resets the cached field, and no call is made on the
                    // element's children here; the next get builds a fresh list over this element.
                    if (value == null) {
                        this.RuleField = null;
                    }
                    else if ((object) this.RuleField == null) {
                        // With no cached list yet, Initialize builds one over this element from
                        // the supplied items.
                        this.RuleField = Xml.Schema.Linq.XTypedList<RuleLocalType>.Initialize(
                          this, LinqToXsdTypeManager.Instance, value, XName.Get("Rule", "SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content"));
                    }
                    else {
                        // A cached list already exists, so SetList replaces its contents with the
                        // items in value.
                        Xml.Schema.Linq.XTypedServices.SetList<RuleLocalType>(this.RuleField, value);
                    }
                }
			}

            #endregion

            #region Untyped
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }

            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName {
                get {
                    return XName.Get("Rules", "SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content");
                }
            }

            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
                get {
                    // LocalElement marks Rules as an element declared inside Filter; Filter itself
                    // reports Element.
                    return Xml.Schema.Linq.SchemaOrigin.LocalElement;
                }
            }

            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }
            #endregion

            #region Methods
            public override XTypedElement Clone()
            {
                return XTypedServices.CloneXTypedElement<RulesLocalType>(this);
            }
            #endregion
    
            #region Helper methods
            private static void BuildElementDictionary() {
                // Only one entry is added: a Rule child is wrapped as RuleLocalType.
                localElementDictionary.Add(XName.Get("Rule", "SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content"), typeof(RuleLocalType));
            }

            ContentModelEntity IXMetaData.GetContentModel() {
                return contentModel;
            }
            #endregion

			#region RuleLocalType
			/// <summary>
			/// Wrapper for one Rule element; it declares no child elements and carries only the
			/// emission attribute.
			/// </summary>
			public class RuleLocalType : XTypedElement, IXMetaData
			{
				public static explicit operator RuleLocalType(XElement xe)
				{
					return XTypedServices.ToXTypedElement<RuleLocalType>(xe, LinqToXsdTypeManager.Instance);
				}

				// Default constructor
				public RuleLocalType() { }
				#region AttributeProperties
				public string emission
				{
					get
					{
						// The attribute name has an empty namespace, so only an unqualified
						// emission attribute matches, not one qualified with the content
						// namespace.
						XAttribute xa = Attribute(XName.Get("emission", ""));
						return Xml.Schema.Linq.XTypedServices.ParseValue<string>(xa, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
					set
					{
						// Writes the value through the built-in string datatype, the same one the
						// getter uses to read it.
						SetAttribute(XName.Get("emission", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
					}
				}
				#endregion

				#region Untyped
				[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
				XName IXMetaData.SchemaName
				{
					get
					{
						return XName.Get("Rule", "SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content");
					}
				}

				[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
				Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin
				{
					get
					{
						return Xml.Schema.Linq.SchemaOrigin.LocalElement;
					}
				}

				[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
				ILinqToXsdTypeManager IXMetaData.TypeManager
				{
					get
					{
						return LinqToXsdTypeManager.Instance;
					}
				}
				#endregion

				#region Methods
				public override XTypedElement Clone()
				{
					return XTypedServices.CloneXTypedElement<RuleLocalType>(this);
				}
				#endregion

				#region Helper methods
				ContentModelEntity IXMetaData.GetContentModel()
				{
					// Rule declares no children, so the runtime's default content model is
					// returned instead of a cached sequence.
					return Xml.Schema.Linq.ContentModelEntity.Default;
				}
				#endregion

			}
			#endregion

        }

	}
}
#pragma warning restore 1591
