/*
 * Contract that supplies the client identifier as a plain string.
 */
namespace SeldeVan.Waf.ConcernReport.Ui.Models
{
    public interface IClient
    {
        string GetClientId();
    }
}
