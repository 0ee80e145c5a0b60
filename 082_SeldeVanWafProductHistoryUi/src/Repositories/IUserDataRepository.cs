/*
 * Gets the current user id first, then passes it to read that user's language code and unit
 * system.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Repositories
{
    internal interface IUserDataRepository
    {
        string GetCurrentUserId();
        string GetUserPreferredLanguageCode(string userId);
        string GetUserUnitSystem(string userId);
    }
}
