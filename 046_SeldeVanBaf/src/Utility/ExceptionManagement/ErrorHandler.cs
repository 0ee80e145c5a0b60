/*
 * Holds one process-wide ISilentErrorHandler, resolved once in the static constructor from the
 * repository name and config file given in settings. If that resolution throws, the type fails to
 * initialize and every later Instance read throws TypeInitializationException.
 */
using SeldeVan.Baf.Utility.Interfaces.ErrorHandling;
using SeldeVan.Baf.Utility.Helpers;
using SeldeVan.Baf.Utility.Properties;
using System.Reflection;

namespace SeldeVan.Baf.Utility.ExceptionManagement
{
    public static class ErrorHandler
    {
        private static readonly ISilentErrorHandler errorHandler;

        static ErrorHandler()
        {
            errorHandler = UnityResolver.InstantiateObjectFromRepository<ISilentErrorHandler>(Settings.Default.ErrorHandlerUnityRepositoryName, Assembly.GetExecutingAssembly(), Settings.Default.ErrorHandlerUnityConfigFile);
        }

        public static ISilentErrorHandler Instance
        {
            get
            {
                return errorHandler;
            }
        }
    }
}
