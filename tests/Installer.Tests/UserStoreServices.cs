using System;
using System.ServiceModel;
using System.Xml;
using SeldeVan.Baf.BrokerServices.DirectoryService.DataContracts;
using SeldeVan.Baf.BrokerServices.DirectoryService.ServiceContracts;
using SybeNia.Common.Entities;
using SybeNia.Common.Entities.DataContracts;
using SybeNia.Common.Entities.WelvolioCentral.AuthService;
using SybeNiaWcfServiceLibrary;

namespace Installer.Tests
{
    /// <summary>
    /// The local directory service as the synchronization program asks it: it lists the user authorization service.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class DirectoryServiceDouble : IDirectoryService
    {
        public const string Address = "http://127.0.0.1:18796/DirectoryService";
        public const string UserAuthorizationAddress = "http://127.0.0.1:18796/UserAuthorizationService";

        public ServicesUrlsResponse GetServicesUrls(ServicesUrlsRequest request)
        {
            return new ServicesUrlsResponse
            {
                ServicesUrls = new[]
                {
                    new ServiceUrl { Endpoint = "basicHttpEndpoint", Interface = typeof(IUserAuthorizationService).FullName, Url = UserAuthorizationAddress }
                }
            };
        }

        public ServiceUrlsResponse GetServiceUrls(ServiceUrlsRequest request)
        {
            throw new NotSupportedException();
        }

        public ServiceUrlResponse GetServiceUrl(ServiceUrlRequest request)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// The SybeNia user authorization service: records the synchronization it is asked for and answers with a fixed status.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class UserAuthorizationServiceDouble : IUserAuthorizationService
    {
        public BLStatusCode Answer { get; set; }
        public string SynchronizedUser { get; private set; }
        public string SynchronizedVersion { get; private set; }

        public BLStatusCode SynchronizeUser(SynchronizeRequest request)
        {
            return SynchronizeUser(request, null, null, null);
        }

        public BLStatusCode SynchronizeUser(SynchronizeRequest request, string version, DatabaseType[] databaseTypes, string dbVersion)
        {
            SynchronizedUser = request.UserID;
            SynchronizedVersion = version;
            return Answer;
        }

        public AuthorizationProfile GetAuthorizationProfile(AuthorizationProfileRequest request) { throw new NotSupportedException(); }
        public Applications GetApplications(ApplicationsRequest request) { throw new NotSupportedException(); }
        public XmlNode GetNavigationStructure(NavigationStructureRequest request) { throw new NotSupportedException(); }
        public ValidateUserResponse ValidateUser(ValidateUserRequest request) { throw new NotSupportedException(); }
        public ValidateClientOnlineResponse ValidateClientOnline(ValidateClientOnlineRequest request) { throw new NotSupportedException(); }
        public string GetSynchronizationInterval() { throw new NotSupportedException(); }
        public DateTime GetSynchronizationDate() { throw new NotSupportedException(); }
        public VoidResponse SetSeed(SeedRequest request) { throw new NotSupportedException(); }
        public SeedResponse GetSeed() { throw new NotSupportedException(); }
        public VoidResponse SetTechToolReleaseId(TechToolReleaseIdRequest request) { throw new NotSupportedException(); }
        public ApciPlusLoginKeyResponse GetApciPlusLoginKey(DatabaseType databaseType) { throw new NotSupportedException(); }
        public VoidResponse ClearDatabase(VoidRequest request) { throw new NotSupportedException(); }
    }
}
