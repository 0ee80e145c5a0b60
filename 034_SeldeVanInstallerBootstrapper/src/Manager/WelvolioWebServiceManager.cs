using System;
using System.Reflection;
using log4net;
using SeldeVan.Installer.Bootstrapper.net.torronix.got.baldoq;
using SeldeVan.Installer.HelperClasses.Interface;

namespace SeldeVan.Installer.Bootstrapper.Manager
{
    /// <summary>
    /// Talks to the central user web service.
    /// </summary>
    public class WelvolioWebServiceManager : ManagerBase, IWelvolioWebServiceManager
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// True when the user web service answers.
        /// </summary>
        public bool Ping()
        {
            try
            {
                using (var service = new UserWebService())
                {
                    return service.Ping();
                }
            }
            catch (Exception ex)
            {
                Log.Warn("User web service not reachable: " + ex.Message);
                return false;
            }
        }
    }
}
