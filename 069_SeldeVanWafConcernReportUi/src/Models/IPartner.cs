/*
 * Contract that resolves a user's partner id and the current user's business area.
 */
namespace SeldeVan.Waf.ConcernReport.Ui.Models
{
    public interface IPartner
    {
        string GetPartnerId(string userId);
        string DetermineBusinessAreaForCurrentUser();
    }
}
