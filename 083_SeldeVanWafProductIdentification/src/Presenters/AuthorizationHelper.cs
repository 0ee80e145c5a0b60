/*
 * Decides whether a product may be worked on and by which user, signalling each refusal by
 * throwing a specific exception; only IsUserAuthorizedToEnterChassisId answers with a bool.
 * CheckPartnerAuthorization resolves product.Company from the chassis series, setting the
 * electrical architecture as well for long series, and then requires that company to be among the
 * supplied companies. CheckUserAuthorization runs its checks only when product.Company is set, in
 * a fixed order: brand, production type, independent operator, model and product type. Product
 * type restrictions are read from the user's category: each authorized action returns a
 * comma-separated list of type ids in its reason text. The three services passed to the
 * constructor are the only state kept.
 */
using System;
using System.Collections.Generic;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Common.ExtensionMethods;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.CentralConfigurationDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain.Exceptions;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.UserDomain;

using SeldeVan.Waf.Utility.ServiceHelpers;

namespace SeldeVan.Waf.ProductIdentification.Ui.Presenters
{
    public class AuthorizationHelper : IAuthorizationHelper
    {
        private readonly IProductProfileManager productProfileManager;
        private readonly ICentralConfigurationManager centralConfigurationManager;
        private readonly IUserAuthorization userAuthorization;

        /// <summary>
        /// Action id passed to IsAuthorized when asking whether the user's category may enter a
        /// chassis ID by hand.
        /// </summary>
        private const string EnterChassisIdActionId = "E_003";

        public AuthorizationHelper(IProductProfileManager productProfileManager, ICentralConfigurationManager centralConfigurationManager, IUserAuthorization userAuthorization)
        {
            this.productProfileManager = productProfileManager;
            this.centralConfigurationManager = centralConfigurationManager;
            this.userAuthorization = userAuthorization;
        }

        #region IAuthorizationHelper Members

        /// <summary>
        /// Mutates the product: it may set Company and ElectricalArchitecture, which the later user
        /// checks depend on, so it has to run before CheckUserAuthorization. It does nothing when
        /// the setting is off or the product has no chassis ID.
        /// </summary>
        public void CheckPartnerAuthorization(IEswpsProduct product, IEnumerable<Company> companies)
        {
            Tracer.TraceVerboseEntered();
            if (Properties.Settings.Default.CheckPartnerAuthorization && product.ChassisId != null)
            {
                Tracer.TraceBusinessTask("Verifying if product is supported by system");

                //Try to get company by ChassisId only if not handling RemoteSoftwareDownload
                if (product.Company == null)
                {
                    // If the chassiId is longer than 5, its a machine number, which corresponds to non-VEC companies
                    if (product.ChassisId.ChassisSeries.Length > 5)
                    {
                        product.Company = new Company(Company.CompanyType.Ellazo, companies);
                        // If the profile manager has no architecture for this company and product
                        // type, a bare Old-type architecture is used so the product never leaves
                        // this branch without one.
                        product.ElectricalArchitecture = productProfileManager.GetElectricalArchitecture(product.Company, product.ProductType, ElectricalArchitecture.Type.Old) ??
                            new ElectricalArchitecture(ElectricalArchitecture.Type.Old);
                    }
                    else
                    {
                        // The lookup can yield null for an unknown series, which leads to
                        // ChassisSeriesNotRecognizedException below.
                        product.Company = productProfileManager.GetCompany(product.ChassisId.ChassisSeries);
                    }
                }

                if (product.Company != null)
                {
                    CheckProductSupport(product, companies);
                }
                else
                {
                    Tracer.TraceBusinessTask("Product support verified - NOK");
                    Tracer.TraceWarning("Unauthorized. The chassis series does not belong to any company: '" + product.ChassisId.ChassisSeries + "'");
                    throw new ChassisSeriesNotRecognizedException();
                }
            }
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Matches on company Id only; an empty companies list always ends in
        /// PartnerNotAuthorizedException.
        /// </summary>
        private static void CheckProductSupport(IEswpsProduct product, IEnumerable<Company> companies)
        {
            Tracer.TraceBusinessTask("Product support verified - OK");

            bool found = false;
            foreach (Company c in companies)
            {
                if (product.Company.Id == c.Id)
                {
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                Tracer.TraceWarning("Unauthorized. The partner is not authorized for " + product.Company.Caption);
                throw new PartnerNotAuthorizedException();
            }
        }

        /// <summary>
        /// Without a product company it tries each company's business area in turn and stops at the
        /// first category that grants the action, so an empty list returns false. With a company,
        /// only that company's business area is asked. The denial reason is discarded.
        /// </summary>
        public bool IsUserAuthorizedToEnterChassisId(IEswpsProduct product, User user, IEnumerable<Company> companies)
        {
            bool authorized = false;
            Tracer.TraceVerboseEntered();

            string userCategory;
            string reason;
            if (product.Company == null)
            {
                foreach (var company in companies)
                {
                    userCategory = userAuthorization.GetCategory(user.UserId, company.BusinessArea);
                    // A user with no category for the business area is treated as not authorized
                    // and the loop moves on.
                    if (!string.IsNullOrEmpty(userCategory))
                    {
                        authorized = userAuthorization.IsAuthorized(userCategory, EnterChassisIdActionId, out reason);
                    }

                    if (authorized)
                    {
                        break;
                    }
                }
            }
            else
            {
                userCategory = userAuthorization.GetCategory(user.UserId, product.Company.BusinessArea);
                if (!string.IsNullOrEmpty(userCategory))
                {
                    authorized = userAuthorization.IsAuthorized(userCategory, EnterChassisIdActionId, out reason);
                }
            }

            Tracer.TraceVerboseLeaving();
            return authorized;
        }

        /// <summary>
        /// Check if user is authorized to work on this product or not.
        /// </summary> 
        public void CheckUserAuthorization(IEswpsProduct product, User user, IList<string> noneDlrModels, IEnumerable<Company> companies)
        {
            Tracer.TraceVerboseEntered();
            Tracer.TraceBusinessTask("Verifying user authorization");

            //Check if authorized only if not handling RemoteSoftwareDownload - user can handle EESWs without chassis ID.
            if (product.Company != null)
            {
                // Throws unless the product's business area appears in the companies list, so
                // later checks only run for a known brand.
                CheckUserAuthorizationForBrand(product, companies);

                //Verify if user is authorized to enter the product production type information (release state). Only applicable to non RemoteSoftwareDownload chassis.
                if (product.ChassisProductionType != ProductionType.NotApplicable)
                {
                    // The branches are tried in order and the first match throws. Example: a
                    // development user opening a DesignChassis passes the first test but fails the
                    // second; a normal user may open any production type except DesignChassis.
                    if (user.IsNormalUser && product.ChassisProductionType == ProductionType.DesignChassis)
                    {
                        Tracer.TraceWarning("Unauthorized. A normal user can not work on design chassis");
                        Tracer.TraceBusinessTask("User authorization verified - NOK");
                        throw new UserNotAuthorizedForProductTypeException();
                    }
                    else if (user.IsDevelopmentUser && product.ChassisProductionType != ProductionType.DevelopmentChassis)
                    {
                        Tracer.TraceWarning("Unauthorized. A development user is only authorized to work on development chassis");
                        Tracer.TraceBusinessTask("User authorization verified - NOK");
                        throw new UserNotAuthorizedForProductTypeException();
                    }
                    else if (user.IsDesignUser && product.ChassisProductionType != ProductionType.DesignChassis)
                    {
                        Tracer.TraceWarning("Unauthorized. A design user is only authorized to work on design chassis");
                        Tracer.TraceBusinessTask("User authorization verified - NOK");
                        throw new UserNotAuthorizedForProductTypeException();
                    }
                }

                // The remaining checks each throw on failure, so a product is accepted only if all
                // three pass in this order.
                CheckIndependentOperatorAuthorization(product, user);

                CheckUserAuthorizationForModel(product, noneDlrModels);

                CheckUserAuthorizationToProductType(user, product);
            }
            Tracer.TraceVerboseLeaving();
        }
        #endregion

        #region Check Methods
        /// <summary>
        /// Verify if the user is authorized to this brand, otherwise throw the UserNotAuthorizedForProductException exception.
        /// </summary>
        private void CheckUserAuthorizationForBrand(IEswpsProduct product, IEnumerable<Company> companies)
        {
            foreach (var c in companies)
            {
                // Business areas are compared case-insensitively, so "abc" matches "ABC". An empty
                // companies list always throws.
                if (string.Compare(product.Company.BusinessArea, c.BusinessArea, true) == 0)
                {
                    Tracer.TraceVerbose("The user is authorized for this brand. " + product.Company.Caption);
                    Tracer.TraceBusinessTask("User authorization verified - OK");
                    return;
                }
            }
            Tracer.TraceWarning("Unauthorized. The user is not authorized for this brand. " + product.Company.Caption);
            Tracer.TraceBusinessTask("User authorization verified - NOK");
            throw new UserNotAuthorizedForProductException();
        }

        /// <summary>
        /// Check if an RMI user tries to open a non RMI product or if a tech info China user tries to open a non Tech Info China product
        /// </summary>     
        private void CheckIndependentOperatorAuthorization(IEswpsProduct product, User user)
        {
            Tracer.TraceBusinessTask("Verifying user’s RMI or Tech Info China authorization - " + user.UserId);
            // Users not flagged for RMI verification pass without the central configuration being
            // consulted.
            if (user.IsRMIProductVerificationRequired)
            {
                Tracer.TraceBusinessTask("Verifying RMI or Tech Info China status");
                bool isRMIProduct = centralConfigurationManager.IsRMIProduct(product);
                Tracer.TraceBusinessTask("RMI or Tech Info China product - " + (isRMIProduct ? "Yes" : "No"));
                if (!isRMIProduct)
                {
                    Tracer.TraceBusinessTask("User RMI or Tech Info China status verified - NOK");
                    throw new UserNotAuthorizedForRMIProductException();
                }
            }
            Tracer.TraceBusinessTask("RMI or Tech Info China authorization - OK");
        }

        private void CheckUserAuthorizationForModel(IEswpsProduct product, IList<string> noneDlrModels)
        {
            Tracer.TraceVerboseEntered();
            // Models are validated only when the architecture or product type is known and the
            // product's company asks for model validation; otherwise the product passes this
            // check.
            if (product.ElectricalArchitecture != null || product.ProductType != null)
            {
                if (product.Company != null && product.Company.ValidateModel)
                {
                    var models = productProfileManager.GetProductModels(product.Company, product.ProductType, product.ElectricalArchitecture);
                    // A null model list skips validation silently, whereas an empty list means
                    // nothing is available and the user is refused.
                    if (models != null && models.Count == 0)
                    {
                        Tracer.TraceWarning("Unauthorized. There are no models available to the user for this electrical architecture " + (product.ElectricalArchitecture != null ? product.ElectricalArchitecture.Caption : string.Empty));
                        throw new UserNotAuthorizedForProductException();
                    }
                    else if (product.ProductModel != null && models != null)
                    {
                        // The helper returns false when the product's model id is not in the list,
                        // which leads to the throw below; a match that is barred as a DLR model
                        // throws inside the helper.
                        if (CheckUserAuthorizationForModels(product, noneDlrModels, models))
                        {
                            return;
                        }

                        Tracer.TraceWarning("Unauthorized. The user is not authorized for this model '" + product.ProductModel.Id + "'");
                        Tracer.TraceVerboseLeaving();
                        throw new UserNotAuthorizedForProductException();
                    }
                }
            }
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Returns true at the first model whose Id equals the product model's Id ignoring case,
        /// unless that model's Caption is in noneDlrModels. noneDlrModels is read only when a match
        /// is found, so it must be non-null by then.
        /// </summary>
        private static bool CheckUserAuthorizationForModels(IEswpsProduct product, IList<string> noneDlrModels, IList<ProductModel> models)
        {
            foreach (ProductModel model in models)
            {
                if (string.Compare(model.Id, product.ProductModel.Id, true) == 0)
                {
                    if (noneDlrModels.Contains(model.Caption))
                    {
                        Tracer.TraceWarning("Unauthorized. The user is not authorized for this DLR model '" + product.ProductModel.Id + "'");
                        Tracer.TraceVerboseLeaving();
                        throw new UserNotAuthorizedForProductException();
                    }
                    Tracer.TraceVerboseLeaving();
                    return true;
                }
            }

            return false;
        }

        public void CheckUserAuthorizationToProductType(User user, IEswpsProduct product)
        {
            Tracer.TraceVerboseEntered();
            // A product without a product type is not restricted.
            if (product.ProductType == null)
            {
                Tracer.TraceVerboseLeaving();
                return;
            }

            var restrictedProductTypes = GetRestrictedProductTypes(user, product.Company);

            // A null list means the user's category carries no restriction. Otherwise the type
            // must be listed: with reason text "3,7" a product of type 5 throws, and type 7
            // passes.
            if (restrictedProductTypes != null &&
                restrictedProductTypes.Find(x => x.Id == product.ProductType.Id) == null)
            {
                Tracer.TraceWarning("Unauthorized. The user is not authorized to access this product type ");
                Tracer.TraceVerboseLeaving();
                throw new UserNotAuthorizedForProductTypeException();
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// This method queries the Authorization Profile service for a given AOR and returns the list of restricted Product types.
        /// </summary>
        /// <param name="user"> Current user. </param>
        /// <param name="company"> AOR of the logged in user.</param>
        /// <returns> Restricted product types for a user. </returns>
        public IList<ProductType> GetRestrictedProductTypes(User user, Company company)
        {
            Tracer.TraceVerboseEntered();

            IList<ProductType> productTypesList = null;

            // The company is dereferenced here, so callers must pass a non-null company; within
            // this class it is only reached after CheckUserAuthorization has confirmed
            // product.Company.
            string category = userAuthorization.GetCategory(user.UserId, company.BusinessArea);

            if (!string.IsNullOrEmpty(category))
            {
                // Returns null when the user has no category for the business area or the query
                // returns no list, which callers read as "no restriction".
                IList<string> actions = userAuthorization.QueryActionsWithValues(category, "G_");
                if (actions != null)
                {
                    productTypesList = GetProductTypes(actions, category);
                }
            }
            Tracer.TraceVerboseLeaving();
            return productTypesList;
        }

        /// <summary>
        /// Collects the ids from every authorized action into one list, keeping duplicates; the
        /// list stays null when none is authorized, so a category whose actions are all denied is
        /// unrestricted.
        /// </summary>
        private IList<ProductType> GetProductTypes(IList<string> actions, string userCategory)
        {
            IList<ProductType> productTypesList = null;
            foreach (string item in actions)
            {
                string reason;
                bool i = userAuthorization.IsAuthorized(userCategory, item, out reason);
                if (i)
                {
                    if (productTypesList == null)
                    {
                        productTypesList = new List<ProductType>();
                    }
                    // Each comma-separated piece must parse as an integer. Surrounding spaces are
                    // accepted, as in "3, 7", but an empty piece such as in "3,,7" makes
                    // Convert.ToInt32 throw a FormatException.
                    string[] types = reason.Split(',');
                    foreach (string type in types)
                    {

                        int id = Convert.ToInt32(type);
                        productTypesList.Add(new ProductType(id));

                    }
                }
            }
            return productTypesList;
        }
        #endregion

        /// <summary>
        /// Delegates directly to the user authorization service with no tracing or checks.
        /// </summary>
        public IList<string> GetAllAuthorizationProfileBrands(string userId)
        {
            return userAuthorization.GetAllAuthorizationProfileBrands(userId);
        }
    }
}
