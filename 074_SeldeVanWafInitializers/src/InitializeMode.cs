/*
 * Names the session events that an initializer's InitializeMode setting can select.
 */
namespace SeldeVan.Waf.Initializers
{
    public enum InitializeMode
    {
        OnStartup = 0,
        OnLogin = 1,
        OnLogout = 2,
        OnConnected = 3,
        OnDisconnected = 4,
        OnShutdown = 5,
        OnLoginFinished = 6,
        OnConnectedAndLoginFinished = 7
    }
}
