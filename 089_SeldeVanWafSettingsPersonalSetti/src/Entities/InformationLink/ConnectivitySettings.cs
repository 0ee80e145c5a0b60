namespace SeldeVan.Waf.Settings.PersonalSettings.Entities.InformationLink
{
    using System;
    using SeldeVan.Waf.Settings.PersonalSettings.Domains;

    /// <summary>
    /// Class representing connectivity settings.
    /// </summary>
    public class ConnectivitySettings
    {
        /// <summary>
        /// Gets the user id.
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// Gets the company id.
        /// </summary>
        public int CompanyId { get; set; }

        /// <summary>
        /// Gets whether connectivity is using offline. This will be false if the user is using online version of the application.
        /// </summary>
        public bool UseOffline { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectivitySettings" /> class.
        /// </summary>
        public ConnectivitySettings()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectivitySettings" /> class.
        /// </summary>
        /// <param name="companyId">The company id.</param>
        /// <param name="useOffline">
        /// Set value of this to true if connecting to the offline version.
        /// Set it to false if connecting to the online version of the application.
        /// </param>
        public ConnectivitySettings(int companyId, bool useOffline) : this(SecurityManager.Instance.GetCurrentUserId(), companyId, useOffline)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectivitySettings" /> class.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="companyId">The company id.</param>
        /// <param name="useOffline">
        /// Set value of this to true if connecting to the offline version.
        /// Set it to false if connecting to the online version of the application.
        /// </param>
        /// <exception cref="System.ArgumentNullException">userId is null or empty</exception>
        public ConnectivitySettings(string userId, int companyId, bool useOffline) : this()
        {
            if (string.IsNullOrEmpty(userId))
            {
                throw new ArgumentNullException("userId");
            }

            this.UserId = userId;
            this.CompanyId = companyId;
            this.UseOffline = useOffline;
        }

        /// <summary>
        /// Converts to user connectivity settings service contract.
        /// </summary>
        /// <returns>User connectivity settings.</returns>
        public InformationLinkService.DataContracts.UserConnectivitySettings ToUserConnectivitySettings()
        {
            InformationLinkService.DataContracts.UserConnectivitySettings settings = new InformationLinkService.DataContracts.UserConnectivitySettings
            {
                CompanyId = this.CompanyId,
                UseOffline = this.UseOffline,
                UserId = this.UserId
            };

            return settings;
        }
    }
}
