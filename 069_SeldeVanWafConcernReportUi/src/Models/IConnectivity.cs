/*
 * Contract that reports, as one boolean, whether connectivity is available.
 */
namespace SeldeVan.Waf.ConcernReport.Ui.Models
{
    public interface IConnectivity
    {
        bool HasConnectivity();
    }
}
