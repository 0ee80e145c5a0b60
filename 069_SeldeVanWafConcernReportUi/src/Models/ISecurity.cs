/*
 * Contract that gives the current user id and whether the user is online and connected.
 */
namespace SeldeVan.Waf.ConcernReport.Ui.Models
{
    public interface ISecurity
    {
        string GetCurrentUserId();
        bool IsOnlineAndConnected();
    }
}
