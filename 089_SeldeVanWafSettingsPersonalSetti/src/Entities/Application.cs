namespace SeldeVan.Waf.Settings.PersonalSettings.Entities
{
    using System.Collections.Generic;

    /// <summary>
    /// An information application with its online and offline version, as the personal settings show it.
    /// </summary>
    public class Application : IApplication
    {
        public int ApplicationId { get; set; }

        public string ApplicationName { get; set; }

        public string OfflineApplicationId { get; set; }

        public string OnlineApplicationId { get; set; }

        public bool IsOfflineVersionInstalled { get; set; }

        public bool IsOnlineVersionInstalled { get; set; }

        /// <summary>
        /// Gets whether the user can choose: only when both versions are there.
        /// </summary>
        public bool IsConnectivitySelectionEnabled
        {
            get { return this.IsOfflineVersionInstalled && this.IsOnlineVersionInstalled; }
        }

        public bool AlwaysUseOfflineVersion { get; set; }

        public IEnumerable<int> RelatedCompanyIds { get; set; }
    }
}
