namespace SeldeVan.Waf.LoggedProductData.Domains.ProductDomain.Common
{
    /// <summary>
    /// Priority of the data frame request
    /// </summary>
    public enum RequestPriorityType
    {
        High,
        Medium,
        Low
    }
}
