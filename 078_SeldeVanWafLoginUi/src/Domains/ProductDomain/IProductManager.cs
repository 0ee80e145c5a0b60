namespace SeldeVan.Waf.Login.Ui.Domains.ProductDomain
{
    public interface IProductManager
    {
        bool IsDatabaseLoginValid();
    }
}
