/*
 * Sets the number of decimals defined for each freeze-frame value. It takes the codes of values
 * that carry a unit, asks the product service for their parameter metadata in one request, and
 * then copies each parameter's Scalar numberOfDecimals onto every value with a matching
 * ParameterCode. The list is changed in place. An empty code list returns before any service call.
 */
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Ui.Proxies;
using SeldeVan.Waf.ProductService.Services.SystemTasks;

namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util.ParametersMetadatas
{
	internal class FreezeFrameMetadata : ParametersMetadata, IFreezeFrameMetadata
	{
		public FreezeFrameMetadata(IProductServiceProxy productServiceProxy) : base(productServiceProxy)
		{
		}

		public void GetParametersMetadata(IList<FreezeFrameValue> freezeFrameValues)
		{
            // Values without a unit are left out. Distinct sends each code once, even when several
            // frame values share it.
            var parameterCodeList = freezeFrameValues.Where(item => !string.IsNullOrEmpty(item.Unit)).Select(item => item.ParameterCode).Distinct().ToList();

			if (parameterCodeList.Count == 0)
			{
				return;
			}

			var response = this.ExecuteGetParametersMetadataTask(parameterCodeList);

			this.FillParametersMetadata(freezeFrameValues, response);
		}

		private void FillParametersMetadata(IList<FreezeFrameValue> freezeFrameValues, GetParametersMetadataResponse response)
		{
			foreach (var parameter in response.Parameters)
			{
				var scalarNode = this.GetScalarNodeFromMetadata(parameter.MetadataAsXml);
				if (scalarNode != null && scalarNode.Attributes != null)
				{
					var numberOfDecimals = this.ParseInt(scalarNode.Attributes["numberOfDecimals"].Value);
                    foreach (var freezeFrameValue in freezeFrameValues.Where(s => s.ParameterCode == parameter.Code))
					{
						freezeFrameValue.DefinedNumberOfDecimals = numberOfDecimals;
					}
				}
			}
		}
	}
}
