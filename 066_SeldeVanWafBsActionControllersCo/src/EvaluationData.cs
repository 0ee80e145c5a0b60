/*
 * Collects the facts that action rules test, mostly by reading process-wide singletons each time a
 * property is read, so values follow the current product, connection and login rather than their
 * state at construction. Only the user type and the OBD legislation list are worked out on first
 * read and then cached for the life of the instance. A service factory passed to a constructor is
 * pushed into all four singleton managers, so it also affects every other user of them. The
 * constructors that take a ref product compare the current selection with the caller's previous
 * one, then overwrite the caller's variable, so the next instance can detect a change.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using SeldeVan.Baf.Core.Ui.Configuration;
using SeldeVan.Baf.Utility.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.BsActionControllers.Common.Domains;
using SeldeVan.Waf.BsActionControllers.Common.Entities;
using SeldeVan.Waf.BsActionControllers.Common.Proxies;
using SeldeVan.Waf.InformationLinkService.DataContracts;
using SeldeVan.Waf.InformationLinkService.Services;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Utility.ServiceHelpers;

namespace SeldeVan.Waf.BsActionControllers.Common
{
    public class EvaluationData : IEvaluationData
    {
        /// <summary>
        /// Starts as an empty array rather than null, and becomes null when the product data is not
        /// Tea2Data.
        /// </summary>
        private string[] supportedOBDLegislations = new string[0];
        private UserType currentUserType;
        /// <summary>
        /// Needed because a UserType field has a default value before it is computed, and that
        /// value cannot be told apart from a real result.
        /// </summary>
        private bool isCurrentUserTypeDataInitialized;

        private bool supportedOBDLegislationsInitialized;
        private IServiceFactory serviceFactory;

        /// <summary>
        /// Creates a default ServiceFactory on first use when none was injected. This default is
        /// never pushed into the singleton managers.
        /// </summary>
        protected IServiceFactory ServiceFactory
        {
            get
            {
                if (serviceFactory == null)
                {
                    serviceFactory = new ServiceFactory();
                }

                return serviceFactory;
            }
            private set { serviceFactory = value; }
        }

        protected string AdditionalEngineParameterRequest { get; private set; }

        public Product SelectedProduct
        {
            get { return ProductManager.Instance.SelectedProduct; }
        }

        /// <summary>
        /// Fixed at construction, and only set by the constructors that take a ref product; the
        /// others leave it false.
        /// </summary>
        public bool NewProductIsSelected { get; private set; }

        public bool NetworkIsConnected
        {
            get { return ConnectivityManager.Instance.HasNetworkConnectivity; }
        }

        /// <summary>
        /// True only when the IMPACT rule is configured, the rule validates, and the information
        /// link service returns at least one settings entry with UseOffline set. Every read makes a
        /// service call. A missing rule, a failing rule, or a null or empty settings list all give
        /// false.
        /// </summary>
        public bool UseImpactDvd
        {
            get
            {
                if (PluginConfigurationSettings.Current.BsActionRules.ContainsKey("IMPACT"))
                {
                    if (PluginRule.RuleManager.Validate(PluginConfigurationSettings.Current.BsActionRules["IMPACT"]))
                    {
                        Tracer.TraceVerbose(string.Format("IMPACT DVD is installed"));

                        var request = new GetUserConnectivitySettingsRequest
                        {
                            UserId = CurrentUserId
                        };
                        var response = ServiceFactory.GetService<IInformationLinkService>().Proxy.GetUserConnectivitySettings(request);

                        // If several entries come back, only the first is used.
                        if (response.UserConnectivitySettingsList != null && response.UserConnectivitySettingsList.Count > 0)
                        {
                           return response.UserConnectivitySettingsList.First().UseOffline;
                        }
                    }
                    else
                    {
                        Tracer.TraceVerbose(string.Format("IMPACT DVD is not installed"));
                        return false;           
                    }
                }

                return false;
            }
        }

        public bool VcnIsConnected
        {
            get { return SecurityManager.Instance.IsConnectedToVcn; }
        }

        public bool VcnIsConnectedAndUserIsAuthenticated
        {
            get { return SecurityManager.Instance.IsConnectedToVcn && SecurityManager.Instance.IsLoggedInOnline; }
        }

        public bool ProductIsConnected
        {
            // False when no product is selected.
            get { return SelectedProduct != null && SelectedProduct.IsConnected; }
        }

        public string CurrentUserId
        {
            get { return SecurityManager.Instance.CurrentUser; }
        }

        /// <summary>
        /// Development permission is checked first and wins, so a user with both permissions gets
        /// Development. The result is cached for the user logged in at the first read, and a later
        /// login change is not seen by this instance.
        /// </summary>
        public UserType CurrentUserType
        {
            get
            {
                if (!isCurrentUserTypeDataInitialized)
                {
                    var userAuthorization = new UserAuthorizationWelvolio();

                    if (userAuthorization.DevelopmentChassisPermission(CurrentUserId))
                    {
                        currentUserType = UserType.Development;
                    }
                    else
                    {
                        if (userAuthorization.DesignChassisPermission(CurrentUserId))
                        {
                            currentUserType = UserType.Design;
                        }
                        else
                        {
                            currentUserType = UserType.Normal;
                        }
                    }

                    isCurrentUserTypeDataInitialized = true;
                }

                return currentUserType;
            }
        }

        public IEnumerable<string> PartnerBusinessAreaList
        {
            get { return PartnerDataManager.Instance.PartnerBusinessAreas; }
        }

        public StringDictionary PartnerSettingsList
        {
            get { return PartnerDataManager.Instance.PartnerSettings; }
        }

        /// <summary>
        /// Returns the names of enabled legislations only. For example, A enabled and B disabled
        /// gives ["A"]. Gives null when the product data is not Tea2Data, and an empty array when
        /// the product data or its list is null.
        /// </summary>
        public IEnumerable<string> SupportedOBDLegislations
        {
            get
            {
                if (!supportedOBDLegislationsInitialized)
                {
                    if (SelectedProduct != null)
                    {
                        Data productData = SelectedProduct.Data;
                        if (productData != null)
                        {
                            if (productData is Tea2Data)
                            {
                                var tea2Data = (Tea2Data) productData;
                                IList<OBDLegislation> obdLegislations = tea2Data.OBDLegislations;
                                if (obdLegislations != null)
                                {
                                    var enabledOBDLegislations = new List<string>();
                                    foreach (OBDLegislation obdLegislation in obdLegislations)
                                    {
                                        if (obdLegislation.Enabled)
                                        {
                                            enabledOBDLegislations.Add(obdLegislation.Name);
                                        }
                                    }
                                    supportedOBDLegislations = enabledOBDLegislations.ToArray();
                                }
                            }
                            else
                            {
                                supportedOBDLegislations = null;
                            }
                        }

                        // Marked as done only when a product is selected. With no product, the
                        // next read checks again.
                        supportedOBDLegislationsInitialized = true;
                    }
                }

                return supportedOBDLegislations;
            }
        }

        public EvaluationData()
            : this(null, null)
        {
        }

        public EvaluationData(ref Product latestSelectedProduct)
            : this(null, null, ref latestSelectedProduct)
        {
        }

        public EvaluationData(IServiceFactory serviceFactory)
            : this(serviceFactory, null)
        {
        }

        public EvaluationData(IServiceFactory serviceFactory, ref Product latestSelectedProduct)
            : this(serviceFactory, null, ref latestSelectedProduct)
        {
        }

        public EvaluationData(string additionalEngineParameterRequest)
            : this(null, additionalEngineParameterRequest)
        {
        }

        public EvaluationData(string additionalEngineParameterRequest, ref Product latestSelectedProduct)
            : this(null, additionalEngineParameterRequest, ref latestSelectedProduct)
        {
        }

        /// <summary>
        /// Chaining to the two-argument constructor first means the singletons already hold the
        /// injected factory before SelectedProduct is read. The comparison must run before the
        /// caller's variable is overwritten.
        /// </summary>
        public EvaluationData(IServiceFactory serviceFactory, string additionalEngineParameterRequest, ref Product latestSelectedProduct) : this(serviceFactory, additionalEngineParameterRequest)
        {
            NewProductIsSelected = IsNewProductSelected(latestSelectedProduct);
            latestSelectedProduct = SelectedProduct;
        }

        public EvaluationData(IServiceFactory serviceFactory, string additionalEngineParameterRequest)
        {
            // Null keeps whatever factories the singletons already have.
            if (serviceFactory != null)
            {
                ServiceFactory = serviceFactory;
                ConnectivityManager.Instance.SetServiceFactory(ServiceFactory);
                PartnerDataManager.Instance.SetServiceFactory(ServiceFactory);
                ProductManager.Instance.SetServiceFactory(ServiceFactory);
                SecurityManager.Instance.SetServiceFactory(ServiceFactory);
            }

            AdditionalEngineParameterRequest = additionalEngineParameterRequest;
        }

        /// <summary>
        /// Expands the string with StringHelper, then replaces the %UserId% placeholder. If the
        /// replacement throws, the error is traced and the expanded string is returned without the
        /// user id filled in.
        /// </summary>
        public string ExpandTechToolString(string value)
        {
            string result = value;

            result = StringHelper.ExpandString(result);

            try
            {
                result = StringHelper.Replace(result, "%UserId%", CurrentUserId);
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }

            return result;
        }

        /// <summary>
        /// No previous product with a current one gives true, and both null gives false. A previous
        /// product with none now gives true. Otherwise the ProductIds are compared, so "A" against
        /// "A" gives false.
        /// </summary>
        private bool IsNewProductSelected(Product latestSelectedProduct)
        {
            if (latestSelectedProduct == null)
            {
                return SelectedProduct != null;
            }

            return SelectedProduct == null || latestSelectedProduct.ProductIdentifierValues.ProductId != SelectedProduct.ProductIdentifierValues.ProductId;
        }
    }
}
