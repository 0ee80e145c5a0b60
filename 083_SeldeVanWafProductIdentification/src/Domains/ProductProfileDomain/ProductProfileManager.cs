/*
 * Answers UI questions about companies, product types, electrical architectures, model groups and
 * models. Some answers come from direct calls to the product profile service; the rest come from
 * walking a company tree fetched from that service. Each service call gets a proxy from the
 * injected factory and closes it in a finally block. Results are kept in static fields shared by
 * every instance: the company list filled by GetCompanies, and a single cached company tree that
 * is replaced whenever a different company is requested. Code and VIN lookups therefore find
 * companies only after GetCompanies has run, and constructing a new manager clears both caches and
 * makes that manager Current.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SeldeVan.Waf.ProductIdentification.Ui.Proxies;
using SeldeVan.Waf.ProductProfileService.Services;

using ServiceContracts = SeldeVan.Baf.Utility.ServiceContracts;
using Tracing = SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain
{
    /// <summary>
    /// Product profile manager.
    /// </summary>
    public class ProductProfileManager : IProductProfileManager
    {
        /// <summary>
        /// Source of product profile service proxies; each service-backed method takes a fresh
        /// proxy and closes it before returning.
        /// </summary>
        private IServiceFactory serviceFactory;

        /// <summary>
        /// Holds the tree of exactly one company, matched by Id in GetCompanyTree; every
        /// tree-walking query reads it, so asking about another company replaces it for all
        /// callers.
        /// </summary>
        private static CompanyTree s_CompanyTree;
        /// <summary>
        /// Companies from the last GetCompanies call; GetCompanyByCode and GetCompanyByVin search
        /// only this list.
        /// </summary>
        private static IList<Company> s_Companies;
        /// <summary>
        /// Most recently constructed manager, exposed through Current.
        /// </summary>
        private static IProductProfileManager s_ProductProfileManager;

        /// <summary>
        /// Create a new instance of <see cref="ProductProfileManager"/>.
        /// </summary>
        /// <param name="serviceFactory">Service factory.</param>
        internal ProductProfileManager(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory;
            // The fields are static, so constructing a manager discards the caches of any earlier
            // instance; the tree and the company list are loaded again on demand.
            s_CompanyTree = null;
            s_Companies = new List<Company>();
            s_ProductProfileManager = this;
        }

        /// <summary>
        /// Current product profieg manager
        /// </summary>
        public static IProductProfileManager Current
        {
            // Null until a manager has been constructed; after that, the latest one.
            get { return s_ProductProfileManager; }
        }

        /// <summary>
        /// Get a company with a given short code.
        /// </summary>
        /// <param name="code">Company code.</param>
        /// <returns>Matching company.</returns>
        public Company GetCompanyByCode(string code)
        {
            Tracing.Tracer.TraceVerboseEntered(code);
            Company company = null;

            // Linear search of the cached list, which stays empty until GetCompanies fills it. The
            // comparison ignores case, so "abc" matches a company coded "ABC", and the first match
            // wins.
            foreach (Company item in s_Companies)
            {
                if (string.Compare(item.Code, code, true) == 0)
                {
                    company = item;
                    break;
                }
            }

            Tracing.Tracer.TraceVerboseLeaving(company);
            return company;
        }

        /// <summary>
        /// Get a company with the given VDS (chars 4-6 in the vin).
        /// </summary>
        /// <param name="code">VDS code.</param>
        /// <returns>Mathing company.</returns>
        public Company GetCompanyByVin(string code)
        {
            Company company = null;

            // Only codes starting with "1M" in any case qualify. For "1M3" the third character
            // parses to 3, which lies in 1 to 4, so the Ellazo company is built; "1M0" or "1MX"
            // gives null.
            if (code.StartsWith("1M", StringComparison.CurrentCultureIgnoreCase))
            {
                int result = 0;
                if (int.TryParse(code.Substring(2, 1), out result) && result > 0 && result < 5)
                {
                    // The copy constructor reads its details from the cached company list, so
                    // before GetCompanies runs the returned company carries only its Id.
                    company = new Company(Company.CompanyType.Ellazo, s_Companies);
                }
            }

            return company;
        }

        /// <summary>
        /// Get all companies matching the given business areas.
        /// </summary>
        /// <param name="businessAreas">Business areas.</param>
        /// <returns>Matching companies.</returns>
        public IList<Company> GetCompanies(IList<string> businessAreas)
        {
            Tracing.Tracer.TraceVerboseEntered();
            List<Company> companies = new List<Company>();

            // Service-backed methods share this pattern: get a proxy, call it inside try, close it
            // in finally.
            ServiceContracts.Helpers.IService<IProductProfileService> profileService = serviceFactory.GetProductProfileService();
            try
            {
                GetCompaniesRequest request = new GetCompaniesRequest();
                // The parameter is cast to List<string>, so callers must pass a List<string> or
                // null; any other IList implementation throws InvalidCastException here.
                request.BusinessAreaFilter = (List<string>)businessAreas;

                GetCompaniesResponse response = profileService.Proxy.GetCompanies(request);
                foreach (SeldeVan.Waf.ProductProfileService.Services.Company item in response.Companies)
                {
                    // Each service company is converted through Company's service constructor, in
                    // response order.
                    companies.Add(new Company(item));
                    Tracing.Tracer.TraceVerbose("Company: " + item.BusinessArea);
                }
            }
            finally
            {
                // Closing in finally releases the proxy even when the call or a conversion throws;
                // in that case the cached list keeps its earlier contents.
                profileService.Close();
            }

            // The cache is replaced, not merged, so a later call with narrower business areas
            // shrinks what code and VIN lookups can find.
            s_Companies = companies;

            Tracing.Tracer.TraceVerboseLeaving(companies);
            return companies;
        }

        /// <summary>
        /// Get product types for company.
        /// </summary>
        /// <param name="company">Company.</param>
        /// <returns>Matching product types.</returns>
        public IList<ProductType> GetProductTypes(Company company)
        {
            Tracing.Tracer.TraceVerboseEntered(company);
            IList<ProductType> productTypes = new List<ProductType>();

            // This may fetch from the service if the cached tree belongs to another company; a
            // null tree yields an empty list.
            CompanyTree companyTree = this.GetCompanyTree(company);
            if (companyTree != null)
            {
                foreach (ProductTypeTree productTypeItem in companyTree.ProductTypes)
                {
                    // Every product type in the tree is returned, in tree order, as a new wrapper
                    // object.
                    productTypes.Add(new ProductType(productTypeItem.ProductType));
                }
            }

            Tracing.Tracer.TraceVerboseLeaving(productTypes);
            return productTypes;
        }

        /// <summary>
        /// Get product types for company.
        /// </summary>
        /// <param name="company">Company.</param>
        /// <param name="modelId">Model ID.</param>
        /// <returns>Matching product types.</returns>
        public IList<ProductType> GetProductTypes(Company company, string modelId)
        {
            Tracing.Tracer.TraceVerboseEntered(company, modelId);
            IList<ProductType> productTypes = new List<ProductType>();

            CompanyTree companyTree = this.GetCompanyTree(company);
            if (companyTree != null)
            {
                foreach (ProductTypeTree productTypeItem in companyTree.ProductTypes)
                {
                    foreach (ElectricalArchitectureTree electricalArchitectureItem in productTypeItem.ElectricalArchitectures)
                    {
                        foreach (ModelGroupTree modelGroupItem in electricalArchitectureItem.ModelGroups)
                        {
                            foreach (SeldeVan.Waf.ProductProfileService.Services.Model modelItem in modelGroupItem.Models)
                            {
                                // Model ids compare case-insensitively. The Any check keeps each
                                // product type once even if the model occurs under several of its
                                // architectures or groups.
                                if (string.Compare(modelItem.Id, modelId, true) == 0 && !productTypes.Any(p => p.Id == productTypeItem.ProductType.Id))
                                {
                                    productTypes.Add(new ProductType(productTypeItem.ProductType));
                                }
                            }
                        }
                    }
                }
            }

            Tracing.Tracer.TraceVerboseLeaving(productTypes);
            return productTypes;
        }

        /// <summary>
        /// Get electrical architectures.
        /// </summary>
        /// <param name="company">Company.</param>
        /// <param name="productType">Product Type.</param>
        /// <returns>Matching electrical architectures.</returns>
        public IList<ElectricalArchitecture> GetElectricalArchitectures(Company company, ProductType productType)
        {
            Tracing.Tracer.TraceVerboseEntered(company, productType);
            IList<ElectricalArchitecture> electricalArchitectures = new List<ElectricalArchitecture>();

            // The trees come from GetElectricalArchitectureTrees, so a null product type spans
            // architectures of all product types.
            IList<ElectricalArchitectureTree> electricalArchitectureTrees = this.GetElectricalArchitectureTrees(company, productType);
            foreach (ElectricalArchitectureTree item in electricalArchitectureTrees)
            {
                ElectricalArchitecture electricalArchitecture = new ElectricalArchitecture(item.ElectricalArchitecture);
                // Contains uses ElectricalArchitecture's equality. A new instance is built on each
                // pass, so entries merge only if that type compares by value, for example when two
                // product types list the same architecture.
                if (!electricalArchitectures.Contains(electricalArchitecture))
                {
                    electricalArchitectures.Add(electricalArchitecture);
                }
            }

            Tracing.Tracer.TraceVerboseLeaving(electricalArchitectures);
            return electricalArchitectures;
        }

        /// <summary>
        /// Get electrical architectures.
        /// </summary>
        /// <param name="company">Company.</param>
        /// <param name="productType">Product Type.</param>
        /// <param name="modelId">Model ID.</param>
        /// <returns>Mathcing electrical architectures.</returns>
        public IList<ElectricalArchitecture> GetElectricalArchitectures(Company company, ProductType productType, string modelId)
        {
            Tracing.Tracer.TraceVerboseEntered(company, productType, modelId);
            IList<ElectricalArchitecture> electricalArchitectures = new List<ElectricalArchitecture>();

            CompanyTree companyTree = this.GetCompanyTree(company);
            if (companyTree != null)
            {
                foreach (ProductTypeTree productTypeItem in companyTree.ProductTypes)
                {
                    // A null product type searches every product type in the tree.
                    if (productType == null || productType.Id == productTypeItem.ProductType.Id)
                    {
                        foreach (ElectricalArchitectureTree electricalArchitectureItem in productTypeItem.ElectricalArchitectures)
                        {
                            foreach (ModelGroupTree modelGroupItem in electricalArchitectureItem.ModelGroups)
                            {
                                foreach (SeldeVan.Waf.ProductProfileService.Services.Model modelItem in modelGroupItem.Models)
                                {
                                    if (string.Compare(modelItem.Id, modelId, true) == 0)
                                    {
                                        // One entry is added per matching model. Unlike the
                                        // two-argument overload, this one does no de-duplication.
                                        electricalArchitectures.Add(new ElectricalArchitecture(electricalArchitectureItem.ElectricalArchitecture));
                                    }
                                }
                            }
                        }
                    }
                }
            }

            Tracing.Tracer.TraceVerboseLeaving(electricalArchitectures);
            return electricalArchitectures;
        }

        /// <summary>
        /// Get product models.
        /// </summary>
        /// <param name="company">Company.</param>
        /// <param name="productType">Product Type.</param>
        /// <param name="electricalArchitecture">Electrical Architecture.</param>
        /// <returns>Matching product models.</returns>
        public IList<ProductModel> GetProductModels(Company company, ProductType productType, ElectricalArchitecture electricalArchitecture)
        {
            Tracing.Tracer.TraceVerboseEntered(company, productType, electricalArchitecture);
            IList<ProductModel> productModels = new List<ProductModel>();

            IList<ElectricalArchitectureTree> electricalArchitectureTrees = this.GetElectricalArchitectureTrees(company, productType);
            foreach (ElectricalArchitectureTree electricalArchitectureItem in electricalArchitectureTrees)
            {
                // A null architecture takes models from every tree left after the product type
                // filter.
                if (electricalArchitecture == null || electricalArchitectureItem.ElectricalArchitecture.Id == electricalArchitecture.Id)
                {
                    foreach (ModelGroupTree modelGroupItem in electricalArchitectureItem.ModelGroups)
                    {
                        foreach (SeldeVan.Waf.ProductProfileService.Services.Model modelItem in modelGroupItem.Models)
                        {
                            // Each model is paired with the group it was found under.
                            productModels.Add(new ProductModel(modelItem, modelGroupItem.ModelGroup));
                        }
                    }

                    // With both filters set, the first matching architecture tree ends the search.
                    // With a null product type the loop continues, so the same architecture id
                    // under other product types also contributes models.
                    if (electricalArchitecture != null && productType != null)
                    {
                        break;
                    }
                }
            }

            Tracing.Tracer.TraceVerboseLeaving(productModels);
            return productModels;
        }

        /// <summary>
        /// Get product models.
        /// </summary>
        /// <param name="company">Company.</param>
        /// <param name="modelId">Model ID.</param>
        /// <returns>Matching product models.</returns>
        public IList<ProductModel> GetProductModels(Company company, string modelId)
        {
            Tracing.Tracer.TraceVerboseEntered(company, modelId);
            IList<ProductModel> productModels = new List<ProductModel>();

            // A null or empty model id returns an empty list without touching the company tree or
            // the service.
            if (!string.IsNullOrEmpty(modelId))
            {
                // A null product type means architectures of every product type are searched.
                IList<ElectricalArchitectureTree> electricalArchitectureTrees = this.GetElectricalArchitectureTrees(company, null);
                foreach (ElectricalArchitectureTree electricalArchitectureItem in electricalArchitectureTrees)
                {
                    foreach (ModelGroupTree modelGroupItem in electricalArchitectureItem.ModelGroups)
                    {
                        foreach (SeldeVan.Waf.ProductProfileService.Services.Model modelItem in modelGroupItem.Models)
                        {
                            if (string.Compare(modelItem.Id, modelId, true) == 0)
                            {
                                // Every match is paired with its group, so a model listed in two
                                // groups gives two entries.
                                productModels.Add(new ProductModel(modelItem, modelGroupItem.ModelGroup));
                            }
                        }
                    }
                }
            }

            Tracing.Tracer.TraceVerboseLeaving(productModels);
            return productModels;
        }

        /// <summary>
        /// Get model groups.
        /// </summary>
        /// <param name="company">Company.</param>
        /// <param name="productType">Product type.</param>
        /// <param name="electricalArchitecture">Electrical architecture.</param>
        /// <returns>Matching model groups.</returns>
        public IList<ModelGroup> GetModelGroups(Company company, ProductType productType, ElectricalArchitecture electricalArchitecture)
        {
            Tracing.Tracer.TraceVerboseEntered(company, productType, electricalArchitecture);

            IList<ModelGroup> modelGroups = new List<ModelGroup>();
            // Groups are derived from the models, so a group holding no models never appears.
            IList<ProductModel> productModels = this.GetProductModels(company, productType, electricalArchitecture);

            foreach (ProductModel productModelItem in productModels)
            {
                // Contains applies ModelGroup's equality to keep each group once, in first-seen
                // order.
                if (!modelGroups.Contains(productModelItem.ModelGroup))
                {
                    modelGroups.Add(productModelItem.ModelGroup);
                }
            }

            Tracing.Tracer.TraceVerboseLeaving(modelGroups);
            return modelGroups;
        }

        /// <summary>
        /// Get company with the given chassis series.
        /// </summary>
        /// <param name="chassisSeries">Chassis series.</param>
        /// <returns>Matching company.</returns>
        public Company GetCompany(string chassisSeries)
        {
            Tracing.Tracer.TraceVerboseEntered(chassisSeries);
            Company company = null;

            ServiceContracts.Helpers.IService<IProductProfileService> service = serviceFactory.GetProductProfileService();
            try
            {
                GetCompanyFromChassisSeriesRequest request = new GetCompanyFromChassisSeriesRequest(chassisSeries);
                GetCompanyFromChassisSeriesResponse response = service.Proxy.GetCompanyFromChassisSeries(request);
                // A response without a company gives null rather than an empty Company.
                if (response.Company != null)
                {
                    // The result is not added to the cached company list, so code and VIN lookups
                    // do not see it.
                    company = new Company(response.Company);
                }
            }
            finally
            {
                service.Close();
            }

            Tracing.Tracer.TraceVerboseLeaving(company);
            return company;
        }

        /// <summary>
        /// Gets the product type with the given id.
        /// </summary>
        /// <param name="company">Company to search in.</param>
        /// <param name="productTypeId">Product type id.</param>
        /// <returns>Matching product type.</returns>
        public ProductType GetProductType(Company company, int productTypeId)
        {
            Tracing.Tracer.TraceVerboseEntered(company, productTypeId);
            CompanyTree companyTree = this.GetCompanyTree(company);

            if (companyTree != null)
            {
                foreach (ProductTypeTree productTypeTree in companyTree.ProductTypes)
                {
                    // The first product type with the id wins; null comes back when there is no
                    // match or no tree.
                    if (productTypeTree.ProductType.Id == productTypeId)
                    {
                        ProductType productType = new ProductType(productTypeTree.ProductType);
                        Tracing.Tracer.TraceVerboseLeaving(productType);
                        return productType;
                    }
                }
            }

            Tracing.Tracer.TraceVerboseLeaving(null);
            return null;
        }

        /// <summary>
        /// Get electrical architecture with the given type in the given company and product type.
        /// </summary>
        /// <param name="architectureType">Electrical architecture type.</param>
        /// <param name="company">Company.</param>
        /// <param name="productType">Product type.</param>
        /// <returns>Matching electrical architecture.</returns>
        public ElectricalArchitecture GetElectricalArchitecture(ElectricalArchitecture.Type? architectureType, Company company, ProductType productType)
        {
            Tracing.Tracer.TraceVerboseEntered(architectureType, company, productType);

            // Without a type there is nothing to look up, so null is returned.
            if (!architectureType.HasValue)
            {
                return null;
            }

            ElectricalArchitecture architecture = this.GetElectricalArchitecture(company, productType, architectureType.Value);

            // When the tree lacks this architecture, a fallback built from the type alone is
            // returned, so a supplied type never yields null.
            if (architecture == null)
            {
                architecture = new ElectricalArchitecture(architectureType.Value);
            }

            Tracing.Tracer.TraceVerboseLeaving(architecture);
            return architecture;
        }

        /// <summary>
        /// Get electrical architecture with the given type in the given company and product type.
        /// </summary>
        /// <param name="company">Company.</param>
        /// <param name="productType">Product type.</param>
        /// <param name="type">Architecture type.</param>
        /// <returns>Matching electrical architecture.</returns>
        public ElectricalArchitecture GetElectricalArchitecture(Company company, ProductType productType, ElectricalArchitecture.Type type)
        {
            // Maps the type to its id through ElectricalArchitecture.GetId and reuses the id-based
            // search.
            return this.GetElectricalArchitecture(company, productType, ElectricalArchitecture.GetId(type));
        }

        /// <summary>
        /// Get electrical architecture with the given id in the given company and product type.
        /// </summary>
        /// <param name="company">Company.</param>
        /// <param name="productType">Product type.</param>
        /// <param name="electricalArchitectureId">Architecture id.</param>
        /// <returns>Matching electrical architecture.</returns>
        public ElectricalArchitecture GetElectricalArchitecture(Company company, ProductType productType, int electricalArchitectureId)
        {
            Tracing.Tracer.TraceVerboseEntered(company, productType, electricalArchitectureId);
            CompanyTree companyTree = this.GetCompanyTree(company);

            if (companyTree != null)
            {
                foreach (ProductTypeTree productTypeTree in companyTree.ProductTypes)
                {
                    // A null product type returns the first architecture with the id, whichever
                    // product type it sits under.
                    if (productType == null || productTypeTree.ProductType.Id == productType.Id)
                    {
                        foreach (ElectricalArchitectureTree electricalArchitectureTree in productTypeTree.ElectricalArchitectures)
                        {
                            if (electricalArchitectureTree.ElectricalArchitecture.Id == electricalArchitectureId)
                            {
                                ElectricalArchitecture electricalArchitecture = new ElectricalArchitecture(electricalArchitectureTree.ElectricalArchitecture);
                                Tracing.Tracer.TraceVerboseLeaving(electricalArchitecture);
                                return electricalArchitecture;
                            }
                        }
                    }
                }
            }

            Tracing.Tracer.TraceVerboseLeaving(null);
            return null;
        }

        /// <summary>
        /// Indicates if authorized product models exist for the given company, product type and electrical architecture.
        /// </summary>
        /// <param name="company">Company.</param>
        /// <param name="productType">Product Type.</param>
        /// <param name="electricalArchitecture">Electrical Architecture.</param>
        /// <returns>True if authorized product models exist for the given company, product type and electrical architecture.</returns> 
        public bool ExistsAuthorizedProductModels(Company company, ProductType productType, ElectricalArchitecture electricalArchitecture)
        {
            Tracing.Tracer.TraceVerboseEntered(company, productType, electricalArchitecture);
            IList<ElectricalArchitectureTree> electricalArchitectureTrees = this.GetElectricalArchitectureTrees(company, productType);
            foreach (ElectricalArchitectureTree electricalArchitectureItem in electricalArchitectureTrees)
            {
                // Requires a non-null electricalArchitecture, since its Id is read for every tree;
                // a null product type searches all product types.
                if (electricalArchitectureItem.ElectricalArchitecture.Id == electricalArchitecture.Id)
                {
                    foreach (ModelGroupTree modelGroupItem in electricalArchitectureItem.ModelGroups)
                    {
                        foreach (SeldeVan.Waf.ProductProfileService.Services.Model modelItem in modelGroupItem.Models)
                        {
                            // Reaching the inner body means at least one model exists under the
                            // architecture, which is enough to answer true.
                            Tracing.Tracer.TraceVerboseLeaving(true);
                            return true;
                        }
                    }
                }
            }

            Tracing.Tracer.TraceVerboseLeaving(false);
            return false;
        }

        /// <summary>
        /// Gets all models for the given chassiseseries.
        /// </summary>
        /// <param name="chassisSeries">Chassiseseries.</param>
        /// <returns>Matching models.</returns>
        public List<ProductModel> GetProductModelsFromChassisSeries(string chassisSeries)
        {
            Tracing.Tracer.TraceVerboseEntered(chassisSeries);
            List<ProductModel> productModels = new List<ProductModel>();

            ServiceContracts.Helpers.IService<IProductProfileService> service = serviceFactory.GetProductProfileService();
            try
            {
                GetModelsFromChassisSeriesRequest request = new GetModelsFromChassisSeriesRequest();
                request.ChassisSeries = chassisSeries;
                // The chassis series goes to the service unchanged; the company tree is not
                // consulted.
                GetModelsFromChassisSeriesResponse response = service.Proxy.GetModelsFromChassisSeries(request);
                foreach (SeldeVan.Waf.ProductProfileService.Services.Model modelItem in response.Models)
                {
                    // The service returns models without their group, so each ProductModel gets a
                    // null model group.
                    productModels.Add(new ProductModel(modelItem, null));
                }
            }
            finally
            {
                service.Close();
            }

            Tracing.Tracer.TraceVerboseLeaving(productModels);
            return productModels;
        }

        /// <summary>
        /// Gets all chassis series for the given product model.
        /// </summary>
        /// <param name="company">Company.</param>
        /// <param name="modelId">Model Id.</param>
        /// <returns>Mathcing chassis series.</returns>
        public List<string> GetChassisSeriesFromProductModel(Company company, string modelId)
        {
            Tracing.Tracer.TraceVerboseEntered(company, modelId);
            List<string> chassisSeriesCodes = new List<string>();

            ServiceContracts.Helpers.IService<IProductProfileService> service = serviceFactory.GetProductProfileService();
            try
            {
                GetChassisSeriesFromModelRequest request = new GetChassisSeriesFromModelRequest();

                if (company != null)
                {
                    // Without a company, CompanyShortCode stays unset and the request carries only
                    // the model id.
                    request.CompanyShortCode = company.Code;
                }

                request.ModelId = modelId;
                GetChassisSeriesFromModelResponse response = service.Proxy.GetChassisSeriesFromModel(request);
                foreach (string chassisSeriesItem in response.ChassisSeries)
                {
                    chassisSeriesCodes.Add(chassisSeriesItem);
                }
            }
            finally
            {
                service.Close();
            }

            Tracing.Tracer.TraceVerboseLeaving(chassisSeriesCodes);
            return chassisSeriesCodes;
        }

        /// <summary>
        /// Refreshes the electrical architecture details.
        /// </summary>
        /// <param name="electricalArchitecture">Electrical architecture.</param>
        /// <param name="company">Company.</param>
        /// <param name="productType">Product type.</param>
        public void RefreshElectricalArchitecture(ElectricalArchitecture electricalArchitecture, Company company, ProductType productType)
        {
            // Null architectures and negative ids are skipped. The passed object is updated in
            // place rather than replaced.
            if (electricalArchitecture != null && electricalArchitecture.Id >= 0)
            {
                ElectricalArchitecture electricalArchitectureRefreshed = this.GetElectricalArchitecture(company, productType, electricalArchitecture.Id);
                if (electricalArchitectureRefreshed != null)
                {
                    // Only Caption and IsHidden are copied; if the id is missing from the tree,
                    // the object keeps its old values.
                    electricalArchitecture.Caption = electricalArchitectureRefreshed.Caption;
                    electricalArchitecture.IsHidden = electricalArchitectureRefreshed.IsHidden;
                }
            }
        }

        private CompanyTree GetCompanyTree(Company company)
        {
            Tracing.Tracer.TraceVerboseEntered(company);
            // A null company returns the cached tree unchanged, which may belong to an earlier
            // company or be null.
            if (company != null)
            {
                if (s_CompanyTree == null)
                {
                    // A null cache, including one left by an empty earlier fetch, is fetched again
                    // on every call.
                    s_CompanyTree = this.FetchCompanyTree(company);
                }
                else if (s_CompanyTree.Company.Id != company.Id)
                {
                    // One company is cached at a time, so alternating between two companies
                    // refetches on each switch.
                    s_CompanyTree = this.FetchCompanyTree(company);
                }
            }

            Tracing.Tracer.TraceVerboseLeaving(s_CompanyTree);
            return s_CompanyTree;
        }

        private CompanyTree FetchCompanyTree(Company company)
        {
            Tracing.Tracer.TraceVerboseEntered(company);
            CompanyTree companyTree = null;

            ServiceContracts.Helpers.IService<IProductProfileService> profileService = serviceFactory.GetProductProfileService();
            try
            {
                // Trees are requested for the company's business area in the current UI culture's
                // language. Captions therefore follow CurrentUICulture at fetch time, and a later
                // culture change does not refresh the cached tree.
                GetCompanyTreesRequest request = new GetCompanyTreesRequest()
                {
                    BusinessAreaFilter = new List<string>() { company.BusinessArea },
                    LanguageCode = System.Globalization.CultureInfo.CurrentUICulture.Name
                };

                GetCompanyTreesResponse response = profileService.Proxy.GetCompanyTrees(request);
                if (response.CompanyTrees.Count > 0)
                {
                    // Only the first returned tree is kept; an empty response leaves null, which
                    // callers treat as having no data.
                    companyTree = response.CompanyTrees.First();
                }
            }
            finally
            {
                profileService.Close();
            }

            Tracing.Tracer.TraceVerboseLeaving(companyTree);
            return companyTree;
        }

        private IList<ElectricalArchitectureTree> GetElectricalArchitectureTrees(Company company)
        {
            Tracing.Tracer.TraceVerboseEntered(company);
            // Passing a null product type collects architectures of every product type.
            IList<ElectricalArchitectureTree> electricalArchitectureTrees = this.GetElectricalArchitectureTrees(company, null);
            Tracing.Tracer.TraceVerboseLeaving(electricalArchitectureTrees);
            return electricalArchitectureTrees;
        }

        private IList<ElectricalArchitectureTree> GetElectricalArchitectureTrees(Company company, ProductType productType)
        {
            Tracing.Tracer.TraceVerboseEntered(company, productType);
            IList<ElectricalArchitectureTree> electricalArchitectureTrees = new List<ElectricalArchitectureTree>();

            CompanyTree companyTree = this.GetCompanyTree(company);
            if (companyTree != null)
            {
                foreach (ProductTypeTree productTypeItem in companyTree.ProductTypes)
                {
                    // Architectures are gathered across matching product types in tree order;
                    // repeats are kept.
                    if (productType == null || productTypeItem.ProductType.Id == productType.Id)
                    {
                        foreach (ElectricalArchitectureTree electricalArchitectureItem in productTypeItem.ElectricalArchitectures)
                        {
                            electricalArchitectureTrees.Add(electricalArchitectureItem);
                        }
                    }
                }
            }

            Tracing.Tracer.TraceVerboseLeaving(electricalArchitectureTrees);
            return electricalArchitectureTrees;
        }
    }
}
