/*
 * Contract that reads a user's language and UserProfile, both keyed by user id.
 */
using SybeNia.Common.Entities;

namespace SeldeVan.Waf.ConcernReport.Ui.Models
{
    public interface IUser
    {
        string GetLanguage(string userId);
        UserProfile GetProfile(string userId);
    }
}
