using System.Collections.Generic;
using System.Collections.ObjectModel;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain;

namespace SeldeVan.Waf.ProductIdentification.Ui.Presenters
{
    /// <summary>Interface for product profile view model.</summary>
    public interface IProductProfileViewModel
    {
        /// <summary>Initialize the view model.</summary>
        /// <param name="companies">The companies.</param>
		void InitViewModel(IList<Company> companies, IList<string> noneDLRModels);
        #region Properties
        /// <summary>Gets the companies.</summary>
        ObservableCollection<Company> Companies { get; }

        /// <summary>Gets the electrical architectures.</summary>
        ObservableCollection<ElectricalArchitecture> ElectricalArchitectures { get; }

        /// <summary>Gets the product types.</summary>
        ObservableCollection<ProductType> ProductTypes { get; }

        /// <summary>Gets the product models.</summary>
        ObservableCollection<ProductModel> ProductModels { get; }
        #endregion // Properties

        #region Methods

        /// <summary>Occurs when company has been selected.</summary>
        /// <param name="company">The company.</param>
        void CompanySelected(Company company);

        /// <summary>Occurs when product type has been selected.</summary>
        /// <param name="company">The company.</param>
        /// <param name="productType">The product type.</param>
        void ProductTypeSelected(Company company, ProductType productType);

        /// <summary>Occurs when electrical architecture has been selected.</summary>
        /// <param name="company">The company.</param>
        /// <param name="productType">The product type.</param>
        /// <param name="electricalSystem">The electrical system.</param>
        void ElectricalArchitectureSelected(Company company, ProductType productType, ElectricalArchitecture electricalSystem);

        /// <summary>Tries to select product by product model.</summary>/// 
        /// <param name="company">The Company.</param>
        /// <param name="modelId">The Model ID.</param>
        /// <returns>Boolean value representing whether something was selected.</returns>
        bool TrySelectByProductModel(Company company, string modelId);

        /// <summary>Filters the companies.</summary>
        /// <param name="possibleCompanies">The possible companies.</param>
        void FilterCompanies(List<Company> possibleCompanies);

        /// <summary>Filters the product types.</summary>
        /// <param name="possibleProductTypes">The possible product types.</param>
        void FilterProductTypes(List<ProductType> possibleProductTypes);

        /// <summary>Filters the electrical architectures.</summary>
        /// <param name="possibleElectricalArchitectures">The possible electrical architectures.</param>
        void FilterElectricalArchitectures(List<ElectricalArchitecture> possibleElectricalArchitectures);

        /// <summary>Filters the models.</summary>
        /// <param name="possibleProductModels">The possible product models.</param>
        void FilterModels(List<ProductModel> possibleProductModels);

        /// <summary>Sets the product type.</summary>
        /// <param name="productType">Type of the product.</param>
        void SetProductType(ProductType productType);

        /// <summary>Sets the electrical architecture.</summary>
        /// <param name="electricalArchitecture">The electrical architecture.</param>
        void SetElectricalArchitecture(ElectricalArchitecture electricalArchitecture);

        /// <summary>Sets the product model.</summary>
        /// <param name="productModel">The product model.</param>
        void SetProductModel(ProductModel productModel);

        /// <summary> Gets the company for a specific product model.</summary>
        /// <param name="chassisSeries">The chassis series being mapped to a company.</param>
        /// <returns>Matching company.</returns>
        Company GetCompanyFromChassisSeries(string chassisSeries);

        /// <summary>Gets list of chassis series models.</summary> 
        /// <param name="chassisSeries">Chassis series.</param>
        /// <returns>List of product models.</returns>
        List<ProductModel> GetProductModelsFromChassisSeries(string chassisSeries);

        /// <summary>Gets all chassis series for a certain company and product model.</summary>
        /// <param name="company">Company.</param>
        /// <param name="modelId">ModelID.</param>
        /// <returns>List of chassis series.</returns>
        List<string> GetChassisSeriesFromProductModel(Company company, string modelId);

        /// <summary>Gets all product types for a certain company and product models.</summary>
        /// <param name="company">Company.</param>
        /// <param name="models">List of suppoorted product models.</param>
        /// <returns>List of product types.</returns>
        List<ProductType> GetProductTypesFromProductModel(Company company, List<ProductModel> models);

        /// <summary>Gets all electrical architectures for a certain company, product type and product models.</summary>
        /// <param name="company">Company.</param>
        /// <param name="models">List of suppoorted product models.</param>
        /// <returns>List of electrical architectures.</returns>
        List<ElectricalArchitecture> GetElectricalArchitecturesFromProductModel(Company company, ProductType productType, List<ProductModel> models);

        #endregion // Methods
    }
}
