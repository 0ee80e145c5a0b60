/*
 * Exposes the current user whose language and ids ProductAdapter copies into each request.
 */
namespace SeldeVan.Waf.PrintEngineLabel.Ui.Domains.UserData
{
    public interface IUserDataAdapter
    {
        User CurrentUser { get; }
    }
}
