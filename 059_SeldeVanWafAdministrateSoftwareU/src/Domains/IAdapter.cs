namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains
{
    /// <summary>
    /// Marks the adapters that AdapterFactory hands out (each one is mapped in the unity configuration).
    /// </summary>
    public interface IAdapter
    {
    }
}
