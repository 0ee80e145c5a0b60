/*
 * Contract that returns the session's Vss number as a string.
 */
namespace SeldeVan.Waf.ConcernReport.Ui.Models
{
    public interface IVcadsSession
    {
        string GetVssNumber();
    }
}
