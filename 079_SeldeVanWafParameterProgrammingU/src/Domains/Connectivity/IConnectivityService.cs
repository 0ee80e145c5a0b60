/*
 * Declares an online-and-connected check and a factory that creates it.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Connectivity
{
    internal interface IConnectivityService
    {
        bool IsOnlineAndConnected();
    }

    internal interface IConnectivityServiceFactory
    {
        IConnectivityService Create();
    }
}
