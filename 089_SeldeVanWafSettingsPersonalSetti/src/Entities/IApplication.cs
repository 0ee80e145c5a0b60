namespace SeldeVan.Waf.Settings.PersonalSettings.Entities
{
    using System.Collections.Generic;

    /// <summary>
    /// Interface for application.
    /// </summary>
    public interface IApplication
    {
        /// <summary>
        /// Gets the application id.
        /// </summary>
        int ApplicationId { get; }

        /// <summary>
        /// Gets the application name.
        /// </summary>
        string ApplicationName { get; }

        /// <summary>
        /// Gets the offline application id.
        /// </summary>
        string OfflineApplicationId { get; }

        /// <summary>
        /// Gets the online application id.
        /// </summary>
        string OnlineApplicationId { get; }

        /// <summary>
        /// Gets whether offline version is installed.
        /// </summary>
        bool IsOfflineVersionInstalled { get; }

        /// <summary>
        /// Gets whether online version is installed.
        /// </summary>
        bool IsOnlineVersionInstalled { get; }

        /// <summary>
        /// Gets whether connectivity selection is enabled.
        /// </summary>
        bool IsConnectivitySelectionEnabled { get; }

        /// <summary>
        /// Gets whether we always want to use offline version.
        /// </summary>
        bool AlwaysUseOfflineVersion { get; }

        /// <summary>
        /// Gets the related company ids.
        /// </summary>
        IEnumerable<int> RelatedCompanyIds { get; }
    }
}
