/*
 * The information link service's work, over its XML data files (DataProvider) and the services it uses
 * (ServiceFactory): which link application opens a category of information for the selected product's company and
 * the user's online/offline choice, opening the links in it through the UI action service, the business area link
 * applications and the companies using them, each user's connectivity choice per company (read, stored, deleted,
 * with the company's default when the user has made none), and the diagnostic manual link of a fault code
 * (DiagnosticManualLink). Company and connectivity: the selected product's CompanyCode names the company in
 * Companies.xml; the connectivity is "Offline" when UseOfflineSetting says so, else "Online". Of the category's
 * applications of the company, the company's rules (CompanyRules.xml, RuleManager) choose the one for the
 * connectivity; a company without rules uses those of the connectivity.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using SeldeVan.Baf.UiActionService.Services;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Waf.InformationLinkService.DataContracts;
using SeldeVan.Waf.InformationLinkService.Proxies;
using SeldeVan.Waf.InformationLinkService.Services;
using SeldeVan.Waf.ProductService.Services;
using SystemTasks = SeldeVan.Waf.ProductService.Services.SystemTasks;

namespace SeldeVan.Waf.InformationLinkService
{
    public class InformationLinkManager
    {
        private const string Online = "Online";
        private const string Offline = "Offline";

        /// <summary>The method of a link application that shows the information links given in its input data.</summary>
        private const string ViewActionMethod = "ViewAction";

        /// <summary>The user connectivity settings file is read and rewritten by concurrent calls.</summary>
        private static readonly object userSettingsLock = new object();

        private readonly IDataProvider dataProvider;
        private readonly IServiceFactory serviceFactory;

        public InformationLinkManager()
        {
            dataProvider = new DataProvider();
            serviceFactory = new ServiceFactory();
        }

        #region Information links

        /// <summary>
        /// Opens the links in the link applications of their information source systems: one call to the UI action
        /// service per application, with the links as its view action data.
        /// </summary>
        public void OpenInformationLink(OpenInformationLinkRequest request)
        {
            string connectivity;
            List<Entities.LinkApplicationSetting> applications = GetLinkApplications(request.InformationCategory, out connectivity);
            Dictionary<int, string> sourceSystems = ReadSourceSystemNames();

            foreach (var links in (request.InformationLinks ?? new List<InformationLink>()).GroupBy(link => link.InformationSourceSystem, StringComparer.OrdinalIgnoreCase))
            {
                Entities.LinkApplicationSetting application = applications.FirstOrDefault(app =>
                    sourceSystems.ContainsKey(app.InformationSourceSystemId)
                    && string.Equals(sourceSystems[app.InformationSourceSystemId], links.Key, StringComparison.OrdinalIgnoreCase));
                if (application == null)
                {
                    throw new InvalidOperationException(string.Format(
                        "No {0} link application opens {1} information of {2}.", connectivity, request.InformationCategory, links.Key));
                }

                LinkApplication linkApplication = new LinkApplication
                {
                    ApplicationId = application.ApplicationId,
                    ViewActionData = CreateViewActionData(request.InformationCategory, links)
                };
                OpenLinkApplication(linkApplication);
            }
        }

        /// <summary>
        /// The link applications that would open links of the category, and the connectivity they were chosen for.
        /// </summary>
        public GetLinkInformationResponse GetLinkInformation(GetLinkInformationRequest request)
        {
            string connectivity;
            List<Entities.LinkApplicationSetting> applications = GetLinkApplications(request.InformationCategory, out connectivity);
            Dictionary<int, string> sourceSystems = ReadSourceSystemNames();

            return new GetLinkInformationResponse
            {
                Connectivity = connectivity,
                LinkInformationList = applications.Select(app => new LinkInformation
                {
                    ApplicationId = app.ApplicationId,
                    ApplicationName = app.ApplicationName,
                    InformationSourceSystem = sourceSystems.ContainsKey(app.InformationSourceSystemId) ? sourceSystems[app.InformationSourceSystemId] : null
                }).ToList()
            };
        }

        /// <summary>
        /// The link applications of the category, of the selected product's company and of the connectivity the user
        /// uses for that company, after the company's rules.
        /// </summary>
        private List<Entities.LinkApplicationSetting> GetLinkApplications(string informationCategory, out string connectivity)
        {
            Product product = GetSelectedProduct();
            Entities.Company company = GetCompany(product);
            connectivity = UseOfflineSetting(company.Id, GetCurrentUserId()) ? Offline : Online;

            Entities.InformationCategory category = Load<Entities.InformationCategories>(Schemas.Schemas.InformationCategories).InformationCategory
                .FirstOrDefault(c => string.Equals(c.InformationCategoryName, informationCategory, StringComparison.OrdinalIgnoreCase));
            if (category == null)
            {
                throw new ArgumentException("Unknown information category: " + informationCategory, "informationCategory");
            }

            string connectivityName = connectivity;
            List<int> connectivityIds = Load<Entities.ConnectivitySettings>(Schemas.Schemas.ConnectivitySettings).ConnectivitySetting
                .Where(c => string.Equals(c.Connectivity, connectivityName, StringComparison.OrdinalIgnoreCase))
                .Select(c => c.Id).ToList();
            List<int> companyApplicationIds = Load<Entities.Company_LinkApplications>(Schemas.Schemas.Company_LinkApplications).Company_LinkApplication
                .Where(c => c.CompanyId == company.Id)
                .Select(c => c.LinkApplicationId).ToList();

            List<Entities.LinkApplicationSetting> applications = Load<Entities.LinkApplicationSettings>(Schemas.Schemas.LinkApplicationSettings).LinkApplicationSetting
                .Where(app => app.InformationCategoryId == category.Id && companyApplicationIds.Contains(app.Id))
                .ToList();

            // A company with rules: the rules choose the application for the connectivity; else the applications
            // of that connectivity.
            List<Entities.CompanyRule> rules = Load<Entities.CompanyRules>(Schemas.Schemas.CompanyRules).CompanyRule
                .Where(rule => rule.CompanyId == company.Id).ToList();
            if (rules.Count > 0)
            {
                RuleManager.SelectedProduct = product;
                return RuleManager.HandleRule(applications, rules, connectivity);
            }
            return applications.Where(app => connectivityIds.Contains(app.ConnectivityId)).ToList();
        }

        private static XmlNode CreateViewActionData(string informationCategory, IEnumerable<InformationLink> links)
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("InformationLinks");
            root.SetAttribute("InformationCategory", informationCategory);
            foreach (InformationLink link in links)
            {
                XmlElement element = document.CreateElement("InformationLink");
                element.SetAttribute("Id", link.Id);
                element.SetAttribute("InformationSourceSystem", link.InformationSourceSystem);
                root.AppendChild(element);
            }
            document.AppendChild(root);
            return root;
        }

        private void OpenLinkApplication(LinkApplication linkApplication)
        {
            Tracer.TraceVerbose("Opening link application " + linkApplication.ApplicationId);
            IService<IUiActionService> uiActionService = serviceFactory.GetUiActionService();
            try
            {
                OpenBusinessServiceResponse response = uiActionService.Proxy.OpenBusinessService(new OpenBusinessServiceRequest
                {
                    ApplicationId = linkApplication.ApplicationId,
                    Method = ViewActionMethod,
                    MethodInputData = linkApplication.ViewActionData.OuterXml
                });
                if (response != null && response.Error != null)
                {
                    throw new InvalidOperationException(response.Error.Description);
                }
            }
            finally
            {
                uiActionService.Close();
            }
        }

        private Dictionary<int, string> ReadSourceSystemNames()
        {
            return Load<Entities.InformationSourceSystemSettings>(Schemas.Schemas.InformationSourceSystemSettings).InformationSourceSystemSetting
                .GroupBy(s => s.Id)
                .ToDictionary(g => g.Key, g => g.First().InformationSourceSystemName);
        }

        #endregion

        #region Business area link applications

        public List<BusinessAreaLinkApplication> GetBusinessAreaLinkApplications()
        {
            return Load<Entities.BALinkAppSettings>(Schemas.Schemas.BALinkAppSettings).BALinkAppSetting
                .Select(app => new BusinessAreaLinkApplication
                {
                    Id = app.Id,
                    ApplicationName = app.ApplicationName,
                    OnlineApplicationId = app.OnlineApplicationId,
                    OfflineApplicationId = app.OfflineApplicationId
                }).ToList();
        }

        public List<CompanyBALinkApplications> GetCompanyBALinkApplications(int baLinkApplicationId)
        {
            return Load<Entities.Company_BALinkApplications>(Schemas.Schemas.Company_BALinkApplications).Company_BALinkApplication
                .Where(c => c.BALinkApplicationId == baLinkApplicationId)
                .Select(c => new CompanyBALinkApplications { CompanyId = c.CompanyId, BALinkApplicationId = c.BALinkApplicationId })
                .ToList();
        }

        #endregion

        #region User connectivity settings

        public List<UserConnectivitySettings> GetUserConnectivitySettings(string userId)
        {
            lock (userSettingsLock)
            {
                return LoadUserSettings().UserConnectivitySetting
                    .Where(setting => IsUser(setting, userId))
                    .Select(setting => new UserConnectivitySettings { CompanyId = setting.CompanyId, UserId = setting.UserId, UseOffline = setting.UseOffline })
                    .ToList();
            }
        }

        public void InsertUserConnectivitySettings(List<UserConnectivitySettings> userConnectivitySettingsList)
        {
            lock (userSettingsLock)
            {
                Entities.UserConnectivitySettings settings = LoadUserSettings();
                foreach (UserConnectivitySettings item in userConnectivitySettingsList ?? new List<UserConnectivitySettings>())
                {
                    settings.UserConnectivitySetting.Add(new Entities.UserConnectivitySetting { CompanyId = item.CompanyId, UserId = item.UserId, UseOffline = item.UseOffline });
                }
                settings.Save(dataProvider.GetPathToData(Schemas.Schemas.UserConnectivitySettings));
            }
        }

        public void DeleteUserConnectivitySettings(string userId)
        {
            lock (userSettingsLock)
            {
                Entities.UserConnectivitySettings settings = LoadUserSettings();
                foreach (Entities.UserConnectivitySetting setting in settings.UserConnectivitySetting.Where(s => IsUser(s, userId)).ToList())
                {
                    settings.UserConnectivitySetting.Remove(setting);
                }
                settings.Save(dataProvider.GetPathToData(Schemas.Schemas.UserConnectivitySettings));
            }
        }

        /// <summary>
        /// The user's own choice for the company; without one, the company's default (the default setting whose
        /// product profile is the company); without that, online.
        /// </summary>
        public bool UseOfflineSetting(int companyId, string userId)
        {
            UserConnectivitySettings own = GetUserConnectivitySettings(userId).FirstOrDefault(setting => setting.CompanyId == companyId);
            if (own != null)
            {
                return own.UseOffline;
            }

            Entities.DefaultUserConnectivitySetting companyDefault = Load<Entities.DefaultUserConnectivitySettings>(Schemas.Schemas.DefaultUserConnectivitySettings)
                .DefaultUserConnectivitySetting.FirstOrDefault(setting => setting.ProductProfileId == companyId);
            return companyDefault != null && companyDefault.UseOffline;
        }

        /// <summary>The stored settings; an empty list when the file is not there yet (it is written on the first insert).</summary>
        private Entities.UserConnectivitySettings LoadUserSettings()
        {
            string path = dataProvider.GetPathToData(Schemas.Schemas.UserConnectivitySettings);
            return File.Exists(path) ? Entities.UserConnectivitySettings.Load(path) : new Entities.UserConnectivitySettings();
        }

        private static bool IsUser(Entities.UserConnectivitySetting setting, string userId)
        {
            return string.Equals(setting.UserId, userId, StringComparison.OrdinalIgnoreCase);
        }

        #endregion

        #region Diagnostic manual link

        public GetFaultCodeInfoResponse OpenDiagnosticManualLink(GetFaultCodeInfoRequest request)
        {
            return new DiagnosticManualLink.DiagnosticManualLink().GetDiagnosticLinkInfo(request);
        }

        public GetFaultCodeInfoResponse OpenDiagnosticManualLinkSimulate(GetFaultCodeInfoRequest request, bool simulate)
        {
            return new DiagnosticManualLink.DiagnosticManualLink().GetDiagnosticLinkInfo(request, simulate);
        }

        #endregion

        #region Services and data

        private Product GetSelectedProduct()
        {
            IService<IProductService> productService = serviceFactory.GetProductService();
            try
            {
                SystemResponse response = productService.Proxy.ExecuteSystemRequest(new SystemRequest
                {
                    TaskList = new List<Task>
                    {
                        new SystemTasks.GetCachedProductInformationTask
                        {
                            RetrievePhysicalNodeInformation = false,
                            RetrieveCentralNodeInformation = true
                        }
                    }
                });
                if (response == null || response.Error != null || response.TaskResponseList == null || response.TaskResponseList.Count == 0)
                {
                    return null;
                }
                SystemTasks.GetCachedProductInformationResponse productInformation = response.TaskResponseList[0] as SystemTasks.GetCachedProductInformationResponse;
                return productInformation == null || productInformation.Error != null ? null : productInformation.Product;
            }
            finally
            {
                productService.Close();
            }
        }

        /// <summary>The company the product's company code names.</summary>
        private Entities.Company GetCompany(Product product)
        {
            if (product == null || product.ModelIdentifierValues == null)
            {
                throw new InvalidOperationException("No product is selected: the company of the information is not known.");
            }
            string companyCode = product.ModelIdentifierValues.CompanyCode;
            Entities.Company company = Load<Entities.Companies>(Schemas.Schemas.Companies).Company
                .FirstOrDefault(c => string.Equals(c.CompanyCode, companyCode, StringComparison.OrdinalIgnoreCase));
            if (company == null)
            {
                throw new InvalidOperationException("Unknown company code: " + companyCode);
            }
            return company;
        }

        private string GetCurrentUserId()
        {
            IService<SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts.ISecurityService> securityService = serviceFactory.GetSecurityService();
            try
            {
                UserIdResponse response = securityService.Proxy.GetCurrentUserId(new UserIdRequest());
                return response == null ? null : response.UserId;
            }
            finally
            {
                securityService.Close();
            }
        }

        private T Load<T>(Schemas.Schemas schema) where T : Xml.Schema.Linq.XTypedElement, new()
        {
            return Xml.Schema.Linq.XTypedServices.Load<T>(dataProvider.GetPathToData(schema));
        }

        #endregion
    }
}
