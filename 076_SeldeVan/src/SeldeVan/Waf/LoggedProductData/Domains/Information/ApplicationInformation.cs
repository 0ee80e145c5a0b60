namespace SeldeVan.Waf.LoggedProductData.Domains.Information
{
    /// <summary>
    /// Name and version of the application reported as the LAT report's client application.
    /// </summary>
    public class ApplicationInformation
    {
        public ApplicationInformation(string applicationName, string version)
        {
            ApplicationName = applicationName;
            Version = version;
        }

        public string ApplicationName { get; private set; }

        public string Version { get; private set; }
    }
}
