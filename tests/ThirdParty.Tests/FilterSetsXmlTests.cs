using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content;
using Xunit;
using FilterSet = SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content.FilterSets.FilterSetLocalType;

namespace ThirdParty.Tests
{
	public class FilterSetsXmlTests
	{
		private const string Ns = "SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content";

		[Fact]
		public void FilterSets_LoadEditSaveReload_KeepsValuesAndSchemaOrder()
		{
			string file = Path.Combine(Path.GetTempPath(), "FilterXML-" + Guid.NewGuid().ToString("N") + ".xml");
			File.WriteAllText(file,
				"<FilterSets xmlns='" + Ns + "' versionNumber='3' versionDate='2019-05-02T10:30:00Z'>" +
				"<FilterSet businessAreaId='BA1'><Mandatory>" +
				"<Filter filterId='M1' description='emission'><Rules><Rule emission='yes'/></Rules></Filter>" +
				"</Mandatory></FilterSet></FilterSets>");
			try
			{
				FilterSets sets = FilterSets.Load(file);
				FilterSet set = sets.FilterSet.Single(s => s.businessAreaId == "BA1");
				Assert.Equal(new DateTime(2019, 5, 2, 10, 30, 0, DateTimeKind.Utc), sets.versionDate.ToUniversalTime());
				Assert.Equal("M1", set.Mandatory.Filter[0].filterId);
				Assert.Equal("yes", set.Mandatory.Filter[0].Rules.Rule[0].emission);

				// Prioritized comes first in the schema's sequence, though it is set after Mandatory exists.
				var priority = new FilterSet.PrioritizedLocalType.PriorityLocalType { priority = 2 };
				priority.Filter.Add(new Filter { filterId = "P1" });
				set.Prioritized = new FilterSet.PrioritizedLocalType { Priority = new[] { priority } };
				sets.versionNumber = "4";
				sets.Save(file);

				FilterSets reloaded = FilterSets.Load(file);
				FilterSet again = reloaded.FilterSet[0];
				Assert.Equal("4", reloaded.versionNumber);
				Assert.Equal(new[] { "Prioritized", "Mandatory" }, again.Untyped.Elements().Select(e => e.Name.LocalName));
				Assert.Equal(2, again.Prioritized.Priority[0].priority);
				Assert.Equal("P1", again.Prioritized.Priority[0].Filter[0].filterId);
				Assert.Equal("M1", again.Mandatory.Filter[0].filterId);
				Assert.Equal(XName.Get("Filter", Ns), again.Prioritized.Priority[0].Filter[0].Untyped.Name);
			}
			finally
			{
				File.Delete(file);
			}
		}
	}
}
