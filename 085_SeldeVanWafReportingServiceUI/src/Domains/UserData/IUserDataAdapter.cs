// ReSharper disable once CheckNamespace
namespace SeldeVan.Waf.ReportingService.Ui.Domains.UserData
{
    /// <summary>
    /// Adapter for the user data of the logged in user
    /// </summary>
    public interface IUserDataAdapter
    {
        /// <summary>
        /// Tells whether the user is online
        /// </summary>
        bool IsOnline();

        /// <summary>
        /// Logs the user in
        /// </summary>
        void Login(string userId, string password);

        /// <summary>
        /// Logs the user out
        /// </summary>
        void Logout();
    }
}
