using System.Collections.Generic;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain
{
	/// <summary>Interface for the profile. Connects the ui with the central system.</summary>
	public interface IProductProfileManager
	{
		#region Methods
		/// <summary>Get the companies. TA/VBBS only.</summary>
		/// <returns>List of companies.</returns>
		IList<Company> GetCompanies(IList<string> businessAreas);

		/// <summary>Get the product types.</summary>
		/// <param name="company">The selected company.</param>
		/// <returns>List of product types.</returns>
		IList<ProductType> GetProductTypes(Company company);

        /// <summary>Get the product types by supplying model id.</summary>
        /// <param name="company">The selected company.</param>
        /// <param name="modelId">Model ID.</param>
        /// <returns>List of product types.</returns>
        IList<ProductType> GetProductTypes(Company company, string modelId);


        /// <summary>Get the electrical architectures.</summary>
		/// <param name="company">The selected company.</param>
		/// <param name="productType">The selected product type.</param>
		/// <returns>List of electrical architectures.</returns>
		IList<ElectricalArchitecture> GetElectricalArchitectures(Company company, ProductType productType);

        /// <summary>Get the electrical architectures.</summary>
        /// <param name="company">The selected company.</param>
        /// <param name="productType">The selected product type.</param>
        /// <returns>List of electrical architectures.</returns>
        IList<ElectricalArchitecture> GetElectricalArchitectures(Company company, ProductType productType, string modelId);

        /// <summary>Get the model groups.</summary>
        /// <param name="company">The selected company.</param>
        /// <param name="productType">The selected product type.</param>
        /// <param name="electricalArchitecture">The selected electrical architecture.</param>
        /// <returns>List of model groups.</returns>
        IList<ModelGroup> GetModelGroups(Company company, ProductType productType, ElectricalArchitecture electricalArchitecture);

		/// <summary>Get the product models.</summary>
		/// <param name="company">The selected company.</param>
		/// <param name="productType">The selected product type.</param>
		/// <param name="electricalArchitecture">The selected electrical architecture.</param>
		/// <returns>List of product models.</returns>
		IList<ProductModel> GetProductModels(Company company, ProductType productType, ElectricalArchitecture electricalArchitecture);

        IList<ProductModel> GetProductModels(Company company, string modelId);

        /// <summary>Gets list of chassis series models.</summary> 
        /// <param name="chassisSeries">Chassis series.</param>
        /// <returns>List of product models.</returns>
        List<ProductModel> GetProductModelsFromChassisSeries(string chassisSeries);

        /// <summary>Get the chassis series for a specific model.</summary>
        /// <param name="company">Company.</param>
        /// <param name="modelId">Model.</param>
        /// <returns>List of chassccis series.</returns>
        List<string> GetChassisSeriesFromProductModel(Company company, string modelId);

        /// <summary>Gets the company from chassis series.</summary>
        /// <param name="chassisSeries">The Chassis series.</param>
        /// <returns>Matching company.</returns>
        Company GetCompany(string chassisSeries);

        /// <summary>Get company by code.</summary>
        /// <param name="code">The code.</param>
        /// <returns>Company or null.</returns>
        Company GetCompanyByCode(string code);

        /// <summary>Get company by vin number.</summary>
        /// <param name="code">The VIN number.</param>
        /// <returns>Company or null.</returns>
        Company GetCompanyByVin(string code);

        /// <summary>Gets the product type.</summary>
        /// <param name="company">The selected company.</param>
        /// <param name="productTypeId">The selected product type id.</param>
        /// <returns>Product type.</returns>
        ProductType GetProductType(Company company, int productTypeId);

		/// <summary>Gets the electrical architecture.</summary>
		/// <param name="company">The selected company.</param>
		/// <param name="productType">The selected product type.</param>
		/// <param name="electricalArchitectureId">The selected electrical architecture id.</param>
		/// <returns>Electrical architecture.</returns>
		ElectricalArchitecture GetElectricalArchitecture(Company company, ProductType productType, int electricalArchitectureId);

        /// <summary>Gets the electrical architecture.</summary>
        /// <param name="company">The selected company.</param>
        /// <param name="productType">The selected product type.</param>
        /// <param name="type">The selected electrical architecture type.</param>
        /// <returns>Electrical architecture.</returns> 
        ElectricalArchitecture GetElectricalArchitecture(Company company, ProductType productType, ElectricalArchitecture.Type type);

        /// <summary>Gets electrical architecture.</summary>
        /// <param name="architectureType">The electrical architecture type.</param>
        /// <param name="company">The company.</param>
        /// <param name="productType">Product type.</param>
        /// <returns>Electrical architecture.</returns>
        ElectricalArchitecture GetElectricalArchitecture(ElectricalArchitecture.Type? architectureType, Company company, ProductType productType);

        /// <summary>
        /// Refreshes the electrical architecture.
        /// </summary>
        /// <param name="electricalArchitecture">The electrical architecture being produced upon call as parameter.</param>
        /// <param name="company">The Company being passed as argument.</param>
        /// <param name="productType">The product type being passed as argument.</param>
        void RefreshElectricalArchitecture(ElectricalArchitecture electricalArchitecture, Company company, ProductType productType);
        /// <summary>Exists the authorized product models.</summary>
        /// <param name="company">The selected company.</param>
        /// <param name="productType">The selected product type.</param>
        /// <param name="electricalSystem">The selected electrical architecture.</param>
        /// <returns>Returns TRUE if the authorized product models is exits else FALSE.</returns>
        bool ExistsAuthorizedProductModels(Company company, ProductType productType, ElectricalArchitecture electricalSystem);

		#endregion // Methods
	}
}
