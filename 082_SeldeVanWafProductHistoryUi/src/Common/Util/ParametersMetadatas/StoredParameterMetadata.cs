/*
 * Sets the decimal count and architecture on stored parameter items that hold scalar values. Their
 * DoIds go out as codes in one metadata request. For each returned parameter with a Scalar
 * definition, the matching item receives the decimal count and is marked Tea2 or Tea3.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SeldeVan.Waf.Common.ValueRecord;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Ui.Proxies;
using SeldeVan.Waf.ProductService.Services.SystemTasks;

namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util.ParametersMetadatas
{
	internal class StoredParameterMetadata : ParametersMetadata, IStoredParameterMetadata
	{
		public StoredParameterMetadata(IProductServiceProxy productServiceProxy) : base(productServiceProxy)
		{
		}

		public void GetParametersMetadata(IList<StoredParameterItem> storedParameterItems)
		{
			// No Distinct is applied here, so every scalar item's DoId is sent, repeats included.
			var parameterCodeList = storedParameterItems.Where(item => item.ValueRecord is ScalarRecord).Select(item => item.DoId).ToList();

			if (parameterCodeList.Count == 0)
			{
				return;
			}

			var response = this.ExecuteGetParametersMetadataTask(parameterCodeList);

			this.FillParametersMetaData(storedParameterItems, response);
		}

		private void FillParametersMetaData(IList<StoredParameterItem> storedParameterItems, GetParametersMetadataResponse response)
		{
			foreach (var parameter in response.Parameters)
			{
				XmlNode scalarNode = this.GetScalarNodeFromMetadata(parameter.MetadataAsXml);
				if (scalarNode != null && scalarNode.Attributes != null)
				{
					var numberOfDecimals = this.ParseInt(scalarNode.Attributes["numberOfDecimals"].Value);

					// Tea2 requires all three XML strings to hold their Tea2 tokens (or be empty).
					// Any other parameter is classed as Tea3.
					var parameterArchitecture = this.IsTea2Parameter(parameter.GlobalDataAsXml, parameter.MetadataAsXml, parameter.ValueAsXml) ? ArchitectureTypeEnum.Tea2 : ArchitectureTypeEnum.Tea3;

					// Single throws unless exactly one item has this DoId. So two items with the
					// same DoId, or a code returned that no item has, ends the fill with an
					// exception.
					var storedParameterItem = storedParameterItems.Single(s => s.DoId == parameter.Code);
					storedParameterItem.DefinedNumberOfDecimals = numberOfDecimals;
					storedParameterItem.ParameterArchitecture = parameterArchitecture;
				}
			}
		}
	}
}
