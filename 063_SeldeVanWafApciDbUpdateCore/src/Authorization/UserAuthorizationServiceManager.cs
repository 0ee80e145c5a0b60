/*
 * Maps the module's own database type onto the authorization service's enum and asks the service
 * proxy for the matching login key. It also fetches a seed byte array from the same service. Both
 * calls trace entry and exit around a single proxy call.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.Authorization
{
    using System;
    using SybeNia.Common.Entities.WelvolioCentral.AuthService;
    using SybeNia.Common.Entities.DataContracts;
    using SybeNiaWcfServiceLibrary;
    using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.ApciDbUpdate.ApciPlus;
    using SeldeVan.Waf.ApciDbUpdate.Core.Common;
    using SeldeVan.Waf.Common;
    using DatabaseType = SybeNia.Common.Entities.WelvolioCentral.AuthService.DatabaseType;

    internal class UserAuthorizationServiceManager : ServiceManager<IUserAuthorizationService>,
        IUserAuthorizationServiceManager, IDisposable
    {
        public UserAuthorizationServiceManager(IServiceFactory factory)
            : base(factory)
        {
        }

        public string GetPassword(ApciPlus.DatabaseType databaseType)
        {
            Tracer.TraceVerboseEntered();

            DatabaseType type;

            // DtR maps to aftermarket and OtD to manufacturing. Any other value throws
            // ArgumentOutOfRangeException before the proxy is called.
            switch (databaseType)
            {
                case ApciPlus.DatabaseType.DtR:
                    type = DatabaseType.aftermarket;
                    break;
                case ApciPlus.DatabaseType.OtD:
                    type = DatabaseType.manufacturing;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("databaseType");
            }

            ApciPlusLoginKeyResponse response = Service.Proxy.GetApciPlusLoginKey(type);

            // If the proxy call throws, this leaving trace is skipped.
            Tracer.TraceVerboseLeaving();
            return response.LoginKey;
        }

        public byte[] GetSeed()
        {
            Tracer.TraceVerboseEntered();
            var response = Service.Proxy.GetSeed();
            Tracer.TraceVerboseLeaving();
            return response.Seed;
        }
    }
}
