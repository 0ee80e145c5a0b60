using SeldeVan.Waf.ProductProfileService.Services;
using System.Collections.Generic;
using System.Reflection;
using SeldeVan;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public interface IProductProfileAdapter : IAdapter
	{
		/// <summary>
		/// Extracts a company based on a chassis Id.
		/// </summary>
		/// <param name="chassisId"></param>
		/// <returns></returns>
		Company GetCompanyFromChassisSeries(ChassisId chassisId);

		/// <summary>
		/// Get all company trees available.
		/// </summary>
		/// <param name="company"></param>
		/// <returns></returns>
		IList<CompanyTree> GetCompanyTrees(Company company);

		string GetProductTypeId(Company company, int productArchitectureType, string modelId);
	}
}
