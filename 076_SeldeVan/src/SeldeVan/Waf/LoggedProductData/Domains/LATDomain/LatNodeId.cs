namespace SeldeVan.Waf.LoggedProductData.Domains.LATDomain
{
    /// <summary>
    /// This is a base class which hold all kind of NodeId
    /// </summary>
    public abstract class LatNodeId { }
}
