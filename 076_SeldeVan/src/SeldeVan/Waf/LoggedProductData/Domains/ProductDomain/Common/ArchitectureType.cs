namespace SeldeVan.Waf.LoggedProductData.Domains.ProductDomain.Common
{
    /// <summary>
    /// Software architecture used in logged product information.
    /// </summary>
    public enum ArchitectureType
    {
        Old,
        TEA,
        TEA2,
        TEA2Plus,
        Unknown
    }
}
