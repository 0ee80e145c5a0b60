using System.Net;
using SybeNia.Common;
using SybeNia.Common.Entities;
using SybeNia.Common.Entities.Interfaces;
using SybeNia.Common.Entities.WelvolioCentral.AuthService;

namespace SybeNia.Data
{
    /// <summary>
    /// Calls Welvolio Central's AuthService: its URL, timeout and service user come from SybeNia_ConfigSection.
    /// </summary>
    public class WelvolioCentralWrapper : IWelvolioCentralWrapper
    {
        private readonly IMachineInfo machineInfo;

        public WelvolioCentralWrapper()
            : this(new MachineInfo())
        {
        }

        public WelvolioCentralWrapper(IMachineInfo machineInfo)
        {
            this.machineInfo = machineInfo;
        }

        public AuthorizationResponse Synchronize(string clientId, string userId, string version, bool singleUser)
        {
            return Synchronize(clientId, userId, version, singleUser, null);
        }

        public AuthorizationResponse Synchronize(string clientId, string userId, string version, bool singleUser, Cookie cookie)
        {
            using (AuthService service = CreateService())
            {
                if (cookie != null)
                {
                    service.CookieContainer = new CookieContainer();
                    service.CookieContainer.Add(cookie);
                }
                SyncRequest request = new SyncRequest { ClientId = clientId, UserId = userId, ServiceUserName = ServiceUserName };
                if (string.IsNullOrEmpty(version))
                {
                    return singleUser ? service.SynchronizeUser(request) : service.Synchronize(request);
                }
                return singleUser ? service.SynchronizeUserWithVersion(request, version) : service.SynchronizeWithVersion(request, version);
            }
        }

        public string SyncNavStructure(string dealerId, string version, string number)
        {
            using (AuthService service = CreateService())
            {
                return service.SyncNavStructure(new SyncNavRequest { DealerId = dealerId, Version = version, Number = number, ServiceUserName = ServiceUserName });
            }
        }

        public void AcknowledgeSynchronization(string clientId)
        {
            using (AuthService service = CreateService())
            {
                service.AcknowledgeSynchronization(new SyncRequest { ClientId = clientId, ServiceUserName = ServiceUserName });
            }
        }

        public APCIPlusPasswordResponse GetAPCIPlusPassword(DatabaseType[] databaseType, string apciPlusDatabaseVersion, SynchronizationSettings synchronizationSettings)
        {
            using (AuthService service = CreateService())
            {
                return service.getAPCIPlusPassword(new APCIPlusPasswordRequest
                {
                    ClientId = machineInfo.ClientId,
                    DatabaseTypes = databaseType,
                    DatabaseVersion = apciPlusDatabaseVersion,
                    ReleaseId = synchronizationSettings.ReleaseId,
                    Seed = synchronizationSettings.Seed,
                    ServiceUserName = ServiceUserName
                });
            }
        }

        private static string ServiceUserName
        {
            get { return ConfigSettings.Get(ConfigSettings.Keys.ServiceUserName); }
        }

        private static AuthService CreateService()
        {
            AuthService service = new AuthService();
            string url = ConfigSettings.Get(ConfigSettings.Keys.URL_SybeNia_Data_WelvolioCentral_AuthService);
            if (!string.IsNullOrEmpty(url))
            {
                service.Url = url;
            }
            string timeout = ConfigSettings.Get(ConfigSettings.Keys.WebServiceTimeout);
            if (!string.IsNullOrEmpty(timeout))
            {
                service.Timeout = int.Parse(timeout);
            }
            return service;
        }
    }
}
