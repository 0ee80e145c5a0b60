using System.Diagnostics;
using SeldeVan.Installer.HelperClasses.Enums;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface ISybeNiaSynchronizationManager : IManager
    {
        void Start(string userName, Process process, string exeFile, string configFile, string filePathSource, string filePathDest,
                   string bafServiceName, int bafStartWaitTimeout, string serializedCookie, string cookieUrl,
                   AuthenticationMethod authenticationMethod);

        void CancelSync();
    }
}
