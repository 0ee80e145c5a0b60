namespace SeldeVan.Waf.Settings.PersonalSettings.Entities.InformationLink
{
    using System;
    using System.Resources;

    /// <summary>
    /// Class representing a business area application.
    /// </summary>
    public class BusinessAreaApplication
    {
        /// <summary>
        /// Gets the application id.
        /// </summary>
        public int ApplicationId { get; set; }

        /// <summary>
        /// Gets the application name.
        /// </summary>
        public string ApplicationName { get; set; }

        /// <summary>
        /// Gets the offline application id.
        /// </summary>
        public string OfflineApplicationId { get; set; }

        /// <summary>
        /// Gets the online application id.
        /// </summary>
        public string OnlineApplicationId { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BusinessAreaApplication" /> class.
        /// </summary>
        public BusinessAreaApplication()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BusinessAreaApplication" /> class.
        /// </summary>
        /// <param name="application">The service business area application.</param>
        /// <exception cref="System.ArgumentNullException">application is null.</exception>
        public BusinessAreaApplication(InformationLinkService.DataContracts.BusinessAreaLinkApplication application) : this()
        {
            if (application == null)
            {
                throw new ArgumentNullException("application");
            }

            this.ApplicationId = application.Id;
            this.ApplicationName = application.ApplicationName;
            this.OfflineApplicationId = application.OfflineApplicationId;
            this.OnlineApplicationId = application.OnlineApplicationId;
        }
    }
}
