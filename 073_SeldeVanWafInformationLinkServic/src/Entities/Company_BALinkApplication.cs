/*
 * Wraps an unqualified Company_BALinkApplication element that pairs two integer children,
 * CompanyId and BALinkApplicationId, using the LINQ to XSD runtime. Each property reads or writes
 * its child directly in the wrapped XML tree, converting through the built-in xs:int datatype, so
 * no instance fields hold the values. The static constructor registers both child names as int and
 * sets CompanyId before BALinkApplicationId in the sequence model, and the explicit IXMetaData
 * members expose that to the runtime. Instances come from the constructor, Load, Parse or the
 * explicit XElement conversion and are written out with Save.
 */
namespace SeldeVan.Waf.InformationLinkService.Entities {
    public class Company_BALinkApplication : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public Company_BALinkApplication() {
        }
        
        /// <summary>
        /// The getter finds the CompanyId child and parses its text as xs:int, so text "42" yields
        /// 42; the setter stores the value back through SetElement with the same datatype.
        /// </summary>
        public int CompanyId {
            get {
                System.Xml.Linq.XElement temp = this.GetElement(System.Xml.Linq.XName.Get("CompanyId", ""));
                return Xml.Schema.Linq.XTypedServices.ParseValue<int>(temp, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("CompanyId", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// Same read and write pattern as CompanyId, bound to the BALinkApplicationId child.
        /// </summary>
        public int BALinkApplicationId {
            get {
                System.Xml.Linq.XElement temp = this.GetElement(System.Xml.Linq.XName.Get("BALinkApplicationId", ""));
                return Xml.Schema.Linq.XTypedServices.ParseValue<int>(temp, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("BALinkApplicationId", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The name has an empty namespace, matching the unqualified child names used throughout.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Company_BALinkApplication", "");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// The Save overloads differ only in target (path, TextWriter or XmlWriter) and all
        /// serialize the underlying Untyped element.
        /// </summary>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load reads from a file and Parse from a string; both return a typed wrapper over the
        /// resulting root element.
        /// </summary>
        public static Company_BALinkApplication Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Company_BALinkApplication>(xmlFile);
        }
        
        public static Company_BALinkApplication Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<Company_BALinkApplication>(xml);
        }
        
        /// <summary>
        /// Wraps an existing XElement instead of parsing text, passing the type manager so the
        /// runtime can resolve child types.
        /// </summary>
        public static explicit operator Company_BALinkApplication(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Company_BALinkApplication>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Clone is typed as XTypedElement, so callers cast the copy back to
        /// Company_BALinkApplication.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Company_BALinkApplication>(this);
        }
        
        /// <summary>
        /// The dictionary is created before BuildElementDictionary adds to it, and the content
        /// model lists CompanyId first, which gives the runtime the expected order of the two
        /// children.
        /// </summary>
        static Company_BALinkApplication() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("CompanyId", "")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("BALinkApplicationId", ""))});
        }
        
        /// <summary>
        /// Both children map to int, the same type the properties parse into; Add rejects
        /// duplicates, so each name appears once.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("CompanyId", ""), typeof(int));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("BALinkApplicationId", ""), typeof(int));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
