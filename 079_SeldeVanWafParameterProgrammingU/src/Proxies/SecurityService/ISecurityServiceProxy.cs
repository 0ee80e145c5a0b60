/*
 * Contract for a security service proxy that reports the current user and connectivity and can be
 * closed.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Proxies.SecurityService
{
    internal interface ISecurityServiceProxy
    {
        string GetCurrentUserId();
        bool IsOnlineAndConnected();
        void Close();
    }
}
