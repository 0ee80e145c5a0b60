/*
 * Holds four observable lists that a view binds to for picking a company, then a product type, an
 * electrical architecture and a product model. The lists are filled in a cascade from the profile
 * manager: choosing a company reloads product types, choosing a type reloads architectures, and
 * choosing an architecture reloads models. Each step clears every list below it.
 * TrySelectByProductModel works in the other direction and fills all three lower lists from a
 * model id. The Filter methods prune entries already loaded, and the Set methods force a list down
 * to one entry.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain;

namespace SeldeVan.Waf.ProductIdentification.Ui.Presenters
{
    public class ProductProfileViewModel : IProductProfileViewModel
    {
        /// <summary>
        /// All lookups go through this manager; the view model keeps only the lists derived from
        /// its answers.
        /// </summary>
        private IProductProfileManager productProfileManager;
        /// <summary>
        /// These collections are created once and are only cleared and refilled, never replaced, so
        /// anything bound to the properties below keeps seeing live contents.
        /// </summary>
        private ObservableCollection<Company> companies = new ObservableCollection<Company>();
        private ObservableCollection<ElectricalArchitecture> electricalArchitectures = new ObservableCollection<ElectricalArchitecture>();
        private ObservableCollection<ProductType> productTypes = new ObservableCollection<ProductType>();
        private ObservableCollection<ProductModel> productModels = new ObservableCollection<ProductModel>();
        /// <summary>
        /// Holds captions of models that must never be listed. It starts empty so that Contains
        /// works even before InitViewModel is called.
        /// </summary>
        private IList<string> noneDlrModels = new List<string>();

        public ProductProfileViewModel(IProductProfileManager productProfileManager)
        {
            this.productProfileManager = productProfileManager;
        }

        public ObservableCollection<Company> Companies
        {
            get { return this.companies; }
        }

        public ObservableCollection<ElectricalArchitecture> ElectricalArchitectures
        {
            get { return this.electricalArchitectures; }
        }

        public ObservableCollection<ProductType> ProductTypes
        {
            get { return this.productTypes; }
        }

        public ObservableCollection<ProductModel> ProductModels
        {
            get { return this.productModels; }
        }

        /// <summary>
        /// Replaces the company list with the given entries; companies must not be null or the
        /// foreach throws. A null noneDlrModels becomes an empty list, so the caption checks later
        /// need no null test.
        /// </summary>
        public void InitViewModel(IList<Company> companies, IList<string> noneDlrModels)
        {
            this.companies.Clear();  
            foreach (Company company in companies)
                this.companies.Add(company);
            this.noneDlrModels = (noneDlrModels != null) ? noneDlrModels : new List<string>();
        }

        public void CompanySelected(Company company)
        {
            // Types, architectures and models are cleared before loading, so nothing from a
            // previously chosen company survives. Hidden types are skipped, and unlike
            // TrySelectByProductModel no duplicate check is made.
            Tracer.TraceVerboseEntered(company);
            this.productTypes.Clear();
            this.electricalArchitectures.Clear();
            this.productModels.Clear();

            IList<ProductType> productTypes = this.productProfileManager.GetProductTypes(company);

            foreach (ProductType productType in productTypes)
            {
                if (!productType.IsHidden)
                {
                    this.productTypes.Add(productType);
                }
            }
            Tracer.TraceVerboseLeaving();
        }

        public void ProductTypeSelected(Company company, ProductType productType)
        {
            // The type list is kept and only the two lower lists are reset.
            Tracer.TraceVerboseEntered(company, productType);
            this.electricalArchitectures.Clear(); 
            this.productModels.Clear();

            IList<ElectricalArchitecture> electricalArchitectures = this.productProfileManager.GetElectricalArchitectures(company, productType);

            foreach (ElectricalArchitecture electricalArchitecture in electricalArchitectures)
            {
                // An architecture is shown only if it is not hidden and the manager reports
                // authorized models for this company, type and architecture. The manager is asked
                // first, so it is queried for hidden architectures as well.
                if ((this.productProfileManager.ExistsAuthorizedProductModels(company, productType, electricalArchitecture))
                    && !electricalArchitecture.IsHidden)
                {
                    this.electricalArchitectures.Add(electricalArchitecture);
                }
            }
            Tracer.TraceVerboseLeaving();
        }

        public void ElectricalArchitectureSelected(Company company, ProductType productType, ElectricalArchitecture electricalSystem)
        {
            Tracer.TraceVerboseEntered(company, productType, electricalSystem);
            this.productModels.Clear();
            IList<ProductModel> productModels = this.productProfileManager.GetProductModels(company, productType, electricalSystem);

            foreach (ProductModel productModel in productModels)
            {
                // A model is dropped if its caption is in noneDlrModels, if it is hidden, if it
                // has no model group or a hidden one, or if it is already listed. ModelGroup is
                // tested for null before IsHidden is read, so models without a group are skipped
                // rather than throwing.
                if (!this.noneDlrModels.Contains(productModel.Caption) && !productModel.IsHidden 
                    && productModel.ModelGroup != null && productModel.ModelGroup.IsHidden == false
                    && !this.productModels.Contains(productModel)) // need NOT to display hidden model group too.
                {
                    this.productModels.Add(productModel);
                }
            }
            Tracer.TraceVerboseLeaving();
        }

        public bool TrySelectByProductModel(Company company, string modelId)
        {
            Tracer.TraceVerboseEntered(company, modelId);
            // Models are fetched before the lists are cleared, but all three lists are cleared
            // whether or not anything is found.
            IList<ProductModel> productModelsData = this.productProfileManager.GetProductModels(company, modelId);
            this.electricalArchitectures.Clear();
            this.productTypes.Clear();
            this.productModels.Clear();
            // With no models found, every list stays empty and the method returns false.
            if (productModelsData.Count > 0)
            {
                foreach (ProductType productType in this.productProfileManager.GetProductTypes(company, modelId))
                {
                    if (!productType.IsHidden && !this.productTypes.Contains(productType))
                    {
                        this.productTypes.Add(productType);
                    }
                }

               
                // Architectures are looked up by model id with no product type, and duplicates
                // returned by the manager are skipped.
                foreach (ElectricalArchitecture electricalArchitecture in this.productProfileManager.GetElectricalArchitectures(company, null, modelId))
                {
                    if (!electricalArchitecture.IsHidden && !this.electricalArchitectures.Contains(electricalArchitecture))
                    {
                        this.electricalArchitectures.Add(electricalArchitecture);
                    }
                }

                foreach (ProductModel productModel in productModelsData)
                {
                    if (!this.noneDlrModels.Contains(productModel.Caption) && !productModel.IsHidden 
                        && productModel.ModelGroup != null && productModel.ModelGroup.IsHidden == false
                        && !this.productModels.Contains(productModel)) // need NOT to display hidden model group too.
                    {
                        this.productModels.Add(productModel);
                    }
                }
            }            
            // The result depends only on models that survive the filter. For example, if two
            // models come back and both are hidden, types and architectures are filled but the
            // model list is empty, so the result is false.
            bool result = this.productModels.Count > 0;
            Tracer.TraceVerboseLeaving(result);
            return result;
        }

        public void FilterCompanies(List<Company> possibleCompanies)
        {
            Tracer.TraceVerboseEntered(possibleCompanies);
            // Loops over a snapshot copy, because removing from the collection while enumerating
            // it would throw. A company stays only if some entry in possibleCompanies has the same
            // Code. An empty list removes every company, and a null one throws.
            List<Company> companies = new List<Company>(this.companies);
            foreach (Company company in companies)
            {
                if (!possibleCompanies.Exists(delegate(Company x) { return x.Code == company.Code; }))
                {
                    this.companies.Remove(company);
                }
            }
            Tracer.TraceVerboseLeaving();
        }

        public void FilterProductTypes(List<ProductType> possibleProductTypes)
        {
            Tracer.TraceVerboseEntered(possibleProductTypes);
            List<ProductType> productTypes = new List<ProductType>(this.productTypes);
            foreach (ProductType productType in productTypes)
            {
                // Same snapshot-and-remove pattern, matching on Id.
                if (!possibleProductTypes.Exists(delegate(ProductType x) { return x.Id == productType.Id; }))
                {
                    this.productTypes.Remove(productType);
                }
            }
            Tracer.TraceVerboseLeaving();
        }

        public void FilterElectricalArchitectures(List<ElectricalArchitecture> possibleElectricalArchitectures)
        {
            Tracer.TraceVerboseEntered(possibleElectricalArchitectures);
            List<ElectricalArchitecture> electricalArchitectures = new List<ElectricalArchitecture>(this.electricalArchitectures);
            foreach (ElectricalArchitecture electricalArchitecture in electricalArchitectures)
            {
                // Same pattern, matching on Architecture.
                if (!possibleElectricalArchitectures.Exists(delegate(ElectricalArchitecture x) { return x.Architecture == electricalArchitecture.Architecture; }))
                {
                    this.electricalArchitectures.Remove(electricalArchitecture);
                }
            }
            Tracer.TraceVerboseLeaving();
        }

        public void FilterModels(List<ProductModel> possibleProductModels)
        {
            Tracer.TraceVerboseEntered(possibleProductModels);
            List<ProductModel> productModels = new List<ProductModel>(this.productModels);
            foreach (ProductModel productModel in productModels)
            {
                // Same pattern, matching on Id.
                if (!possibleProductModels.Exists(delegate(ProductModel x) { return x.Id == productModel.Id; }))
                {
                    this.productModels.Remove(productModel);
                }
            }
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Forces the list to exactly this one entry, with no hidden check.
        /// </summary>
        public void SetProductType(ProductType productType)
        {
            this.productTypes.Clear();
            this.productTypes.Add(productType);
        }

        public void SetElectricalArchitecture(ElectricalArchitecture electricalArchitecture)
        {
            this.electricalArchitectures.Clear();
            this.electricalArchitectures.Add(electricalArchitecture);
        }

        public void SetProductModel(ProductModel productModel)
        {
            this.productModels.Clear();
            this.productModels.Add(productModel);
        }

        public Company GetCompanyFromChassisSeries(string chassisSeries)
        {
            Tracer.TraceVerboseEntered(chassisSeries);
            Company company = this.productProfileManager.GetCompany(chassisSeries);
            Tracer.TraceVerboseLeaving(company);
            return company;
        }

        public List<ProductModel> GetProductModelsFromChassisSeries(string chassisSeries)
        {
            Tracer.TraceVerboseEntered(chassisSeries);
            List<ProductModel> products = this.productProfileManager.GetProductModelsFromChassisSeries(chassisSeries);
            Tracer.TraceVerboseLeaving(products);
            return products;
        }

        public List<string> GetChassisSeriesFromProductModel(Company company, string modelId)
        {
            return this.productProfileManager.GetChassisSeriesFromProductModel(company, modelId);
        }

        /// <summary>
        /// Builds a new list and leaves the bound collections untouched. It unions the types found
        /// for each model, skipping hidden ones and duplicates, and keeps them in the order first
        /// seen.
        /// </summary>
        public List<ProductType> GetProductTypesFromProductModel(Company company, List<ProductModel> models)
        {
            Tracer.TraceVerboseEntered(company, models);
            List<ProductType> productTypes = new List<ProductType>();
            foreach (ProductModel model in models)
            {
                foreach (ProductType productType in this.productProfileManager.GetProductTypes(company, model.Id))
                {
                    if (!productType.IsHidden && !productTypes.Contains(productType))
                        productTypes.Add(productType);
                }
            }
            Tracer.TraceVerboseLeaving(productTypes);
            return productTypes;
        }

        /// <summary>
        /// Works like GetProductTypesFromProductModel, for architectures under the given product
        /// type.
        /// </summary>
        public List<ElectricalArchitecture> GetElectricalArchitecturesFromProductModel(Company company, ProductType productType, List<ProductModel> models)
        {
            Tracer.TraceVerboseEntered(company, productType, models);
            List<ElectricalArchitecture> electricalArchitectures = new List<ElectricalArchitecture>();
            foreach (ProductModel model in models)
            {
                foreach (ElectricalArchitecture electricalArchitecture in this.productProfileManager.GetElectricalArchitectures(company, productType, model.Id))
                {
                    if (!electricalArchitecture.IsHidden && !electricalArchitectures.Contains(electricalArchitecture))
                        electricalArchitectures.Add(electricalArchitecture);
                }
            }
            Tracer.TraceVerboseLeaving(electricalArchitectures);
            return electricalArchitectures;
        }
    }
}
