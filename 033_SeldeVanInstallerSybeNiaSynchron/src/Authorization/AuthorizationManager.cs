using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml;
using SeldeVan.Baf.Utility.Interfaces.Authorization;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Installer.SybeNiaSynchronization.Properties;
using SybeNia.Common.Entities;
using SybeNiaWcfServiceLibrary;

namespace SeldeVan.Waf.Authorization
{
    /// <summary>
    /// The authorization manager of the synchronization program: asks the SybeNia user authorization service
    /// (address from the directory service, basic HTTP binding named by the settings) to synchronize the user store.
    /// Only the synchronization is used by this program; the other members are not supported here.
    /// </summary>
    public class AuthorizationManager : IAuthorizationManager
    {
        public SynchronizationStatusCode SynchronizeUserStore(string userId)
        {
            return SynchronizeUserStore(userId, null);
        }

        public SynchronizationStatusCode SynchronizeUserStore(string userId, string version)
        {
            var service = new Service<IUserAuthorizationService>(new BasicHttpBinding(Settings.Default.BasicHttpBindingConfiguration));
            try
            {
                var request = new SynchronizeRequest { UserID = userId };
                BLStatusCode status = version == null
                    ? service.Proxy.SynchronizeUser(request)
                    : service.Proxy.SynchronizeUser(request, version, null, null);
                return ToSynchronizationStatusCode(status);
            }
            finally
            {
                service.Close();
            }
        }

        /// <summary>
        /// The SybeNia status as a synchronization status: the five request results keep their names, the central
        /// service's names for them (Success, Done, NotAuthorized, NotAssigned) join them, the rest is Unknown.
        /// </summary>
        internal static SynchronizationStatusCode ToSynchronizationStatusCode(BLStatusCode status)
        {
            switch (status)
            {
                case BLStatusCode.Success:
                case BLStatusCode.RequestPerformedSync: return SynchronizationStatusCode.RequestPerformedSync;
                case BLStatusCode.RequestPerformedInit: return SynchronizationStatusCode.RequestPerformedInit;
                case BLStatusCode.NotAuthorized:
                case BLStatusCode.RequestNotPerformed: return SynchronizationStatusCode.RequestNotPerformed;
                case BLStatusCode.Done:
                case BLStatusCode.NothingToSyncronize: return SynchronizationStatusCode.NothingToSyncronize;
                case BLStatusCode.NotAssigned:
                case BLStatusCode.StopClient: return SynchronizationStatusCode.StopClient;
                default: return SynchronizationStatusCode.Unknown;
            }
        }

        public ValidationResponse ValidateUserId(string userId)
        {
            throw new NotSupportedException();
        }

        public User GetUser(string userId)
        {
            throw new NotSupportedException();
        }

        public Company GetCompany(string userId)
        {
            throw new NotSupportedException();
        }

        public BrandingInformation GetBrandingInformation()
        {
            throw new NotSupportedException();
        }

        public string GetVersion()
        {
            throw new NotSupportedException();
        }

        public XmlNode GetApplicationLinks(string userId)
        {
            throw new NotSupportedException();
        }

        public void CheckNavigationXml(XmlNode node)
        {
            throw new NotSupportedException();
        }

        public void UpdateUserProfile(string userId, string primaryLanguage, string secondaryLanguage, string unitSystem)
        {
            throw new NotSupportedException();
        }

        public AuthenticationMethod GetAuthenticationMethod(string userId)
        {
            throw new NotSupportedException();
        }

        public Dictionary<string, string> GetLinkData(string appId)
        {
            throw new NotSupportedException();
        }

        public bool IsLoginOfflineAllowed
        {
            get { throw new NotSupportedException(); }
        }

        public bool IsSwitchUserAllowed
        {
            get { throw new NotSupportedException(); }
        }
    }
}
