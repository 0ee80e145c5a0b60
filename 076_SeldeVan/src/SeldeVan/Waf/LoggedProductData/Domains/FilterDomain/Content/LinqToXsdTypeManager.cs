// The type manager of the filter schema (namespace SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content):
// its one global element, FilterSets.
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;

namespace SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content
{
	public class LinqToXsdTypeManager : ILinqToXsdTypeManager
	{
		public static readonly LinqToXsdTypeManager Instance = new LinqToXsdTypeManager();

		private readonly Dictionary<XName, Type> elements = new Dictionary<XName, Type>
		{
			{ XName.Get("FilterSets", "SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content"), typeof(FilterSets) }
		};

		public XmlSchemaSet Schemas { get; set; }

		public Dictionary<XName, Type> GlobalTypeDictionary { get; } = new Dictionary<XName, Type>();

		public Dictionary<XName, Type> GlobalElementDictionary
		{
			get { return elements; }
		}

		public Dictionary<Type, Type> RootContentTypeMapping { get; } = new Dictionary<Type, Type>();
	}
}
