namespace SeldeVan.Waf.InformationLinkService.Schemas
{
    /// <summary>
    /// The service's XML data files, one per schema (DataProvider.GetPathToData gives each one's path).
    /// </summary>
    public enum Schemas
    {
        BALinkAppSettings,
        Companies,
        Company_BALinkApplications,
        Company_LinkApplications,
        ConnectivitySettings,
        DefaultUserConnectivitySettings,
        InformationCategories,
        InformationSourceSystemSettings,
        LinkApplicationSettings,
        UserConnectivitySettings,
        CompanyRules
    }
}
