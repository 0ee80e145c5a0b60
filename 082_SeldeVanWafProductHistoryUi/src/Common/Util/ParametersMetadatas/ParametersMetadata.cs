/*
 * Holds the shared steps for the metadata fillers. ExecuteGetParametersMetadataTask sends one
 * code-filtered metadata request through the product service proxy. GetScalarNodeFromMetadata
 * finds the Scalar definition in the returned XML, and ParseInt reads its decimal count.
 * Subclasses call these steps in that order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SeldeVan.Waf.ProductHistory.Ui.Proxies;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.SystemTasks;

namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util.ParametersMetadatas
{
	internal class ParametersMetadata
	{
		private readonly IProductServiceProxy productServiceProxy;

		public ParametersMetadata(IProductServiceProxy productServiceProxy)
		{
			this.productServiceProxy = productServiceProxy;
		}

		protected GetParametersMetadataResponse ExecuteGetParametersMetadataTask(List<string> parameterCodeList)
		{
			var parameterFilter = new CodeParameterFilter{ Codes = parameterCodeList };
			var parameterMetadataTask = new GetParametersMetadataTask { ParameterFilter = parameterFilter, RetrieveMetadata = true };
			var taskList = new List<GetParametersMetadataTask> { parameterMetadataTask };

			// Only one task is sent, so only the first response is read. A response error becomes
			// an ApplicationException that carries the service's description.
			var response = this.productServiceProxy.ExecuteSystemRequest<GetParametersMetadataTask, GetParametersMetadataResponse>(taskList)[0];

			if (response.Error != null)
			{
				throw new ApplicationException(response.Error.Description);
			}

			return response;
		}

		protected XmlNode GetScalarNodeFromMetadata(string metadataAsXml)
		{
			var xmlDocument = new XmlDocument();
			xmlDocument.LoadXml(metadataAsXml);

			// local-name() matches each element whatever its XML namespace. If any step of the
			// path is missing the result is null, which callers treat as "no scalar metadata".
			// LoadXml throws on malformed XML.
			var scalarNode = xmlDocument.SelectSingleNode("/*[local-name() = 'Parameter']/*[local-name() = 'Metadata']/*[local-name() = 'DataDefinition']/*[local-name() = 'Scalar']");

			return scalarNode;
		}

		protected int ParseInt(string stringValue)
		{
			int value;
			if (int.TryParse(stringValue, out value))
			{
				return value;
			}

			// A non-integer attribute value stops the whole fill with this exception and is not
			// skipped.
			throw new ArgumentOutOfRangeException("stringValue");
		}

		internal bool IsTea2Parameter(string globalData, string metadata, string value)
		{
			return this.ContainsToken(globalData, "Tea2GlobalData") && this.ContainsToken(metadata, "Tea2ParameterMetadata") && this.ContainsToken(value, "Tea2ParameterValue");
		}

		internal bool ContainsToken(string value, string token)
		{
			// A null or empty value counts as containing the token. So IsTea2Parameter returns
			// true when all three XML strings are empty, and also when each holds its Tea2 marker,
			// compared without regard to case.
			return string.IsNullOrEmpty(value) || value.IndexOf(token, StringComparison.InvariantCultureIgnoreCase) >= 0;
		}
	}
}
