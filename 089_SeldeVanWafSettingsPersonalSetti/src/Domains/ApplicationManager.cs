namespace SeldeVan.Waf.Settings.PersonalSettings.Domains
{
    using System.Collections.Generic;
    using System.Linq;
    using SeldeVan.Waf.Settings.PersonalSettings.Entities;
    using SeldeVan.Waf.Settings.PersonalSettings.Factories;

    /// <summary>
    /// Class representing an application manager.
    /// </summary>
    public static class ApplicationManager
    {
        /// <summary>
        /// Gets the list of applications.
        /// </summary>
        /// <returns>
        /// List of applications.
        /// </returns>
        public static IEnumerable<IApplication> GetApplications()
        {
            var businessAreaApplications = InformationLinkManager.Instance.GetBusinessAreaApplications();
            var applications = businessAreaApplications.Select(app => ApplicationFactory.CreateApplication(app)).Where(app => app.IsOfflineVersionInstalled || app.IsOnlineVersionInstalled);
            return applications;
        }
    }
}
