namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
    /// <summary>
    /// The Base class for the NodeId classes.
    /// </summary>
    public abstract class NodeId
    {
    }
}
