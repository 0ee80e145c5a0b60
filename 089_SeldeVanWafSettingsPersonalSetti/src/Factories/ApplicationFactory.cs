namespace SeldeVan.Waf.Settings.PersonalSettings.Factories
{
    using System;
    using System.Linq;
    using SeldeVan.Waf.Settings.PersonalSettings.Domains;
    using SeldeVan.Waf.Settings.PersonalSettings.Entities;
    using SeldeVan.Waf.Settings.PersonalSettings.Entities.InformationLink;

    /// <summary>
    /// Makes the applications of the personal settings from the information link service's business area
    /// applications: a version is there when the service names an application id for it; the related companies are
    /// the companies using the application, and the offline version is used when it is the only one or when the
    /// current user's preference for the first related company is offline.
    /// </summary>
    public static class ApplicationFactory
    {
        public static IApplication CreateApplication(BusinessAreaApplication businessAreaApplication)
        {
            if (businessAreaApplication == null)
            {
                throw new ArgumentNullException("businessAreaApplication");
            }

            Application application = new Application
            {
                ApplicationId = businessAreaApplication.ApplicationId,
                ApplicationName = businessAreaApplication.ApplicationName,
                OfflineApplicationId = businessAreaApplication.OfflineApplicationId,
                OnlineApplicationId = businessAreaApplication.OnlineApplicationId,
                IsOfflineVersionInstalled = !string.IsNullOrEmpty(businessAreaApplication.OfflineApplicationId),
                IsOnlineVersionInstalled = !string.IsNullOrEmpty(businessAreaApplication.OnlineApplicationId),
                RelatedCompanyIds = InformationLinkManager.Instance.GetCompaniesUsingApplication(businessAreaApplication).ToList()
            };

            if (application.IsOfflineVersionInstalled && !application.IsOnlineVersionInstalled)
            {
                application.AlwaysUseOfflineVersion = true;
            }
            else if (application.IsConnectivitySelectionEnabled && application.RelatedCompanyIds.Any())
            {
                application.AlwaysUseOfflineVersion =
                    InformationLinkManager.Instance.GetConnectivityPreference(application.RelatedCompanyIds.First()) == ConnectivityPreference.Offline;
            }

            return application;
        }
    }
}
