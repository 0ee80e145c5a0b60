// The document root of a filter XML file (FilterXML{Tea2|Tea2Plus|Mixed}.xml): its FilterSets element.
using System.Xml.Linq;
using Xml.Schema.Linq;

namespace SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content
{
    public class XRoot
    {
        private XDocument doc;

        private XTypedElement rootObject;

        private XRoot()
        {
        }

        public XRoot(FilterSets root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        public FilterSets FilterSets
        {
            get { return this.rootObject as FilterSets; }
        }

        public XDocument XDocument
        {
            get { return this.doc; }
        }

        public static XRoot Load(string xmlFile)
        {
            var root = new XRoot();
            root.doc = XDocument.Load(xmlFile);
            var tempObject = XTypedServices.ToXTypedElement(root.doc.Root, LinqToXsdTypeManager.Instance);
            if (tempObject == null)
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }

            root.rootObject = tempObject;
            return root;
        }
    }
}
