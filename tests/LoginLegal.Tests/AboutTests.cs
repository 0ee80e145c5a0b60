using System;
using System.Collections.Generic;
using System.ServiceModel;
using SeldeVan.Baf.BrokerServices.DirectoryService.DataContracts;
using SeldeVan.Baf.BrokerServices.DirectoryService.ServiceContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Waf.About.Domains.User;
using SeldeVan.Waf.About.Domains;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.SystemTasks;
using SybeNia.Common.Entities;
using SybeNiaWcfServiceLibrary;
using Xunit;

namespace LoginLegal.Tests
{
    // Services the About screen asks, on 127.0.0.1, listed by a local directory broker.
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class AboutDirectory : IDirectoryService
    {
        public ServicesUrlsResponse GetServicesUrls(ServicesUrlsRequest request)
        {
            return new ServicesUrlsResponse
            {
                ServicesUrls = new[]
                {
                    new ServiceUrl { Endpoint = "basicHttpEndpoint", Interface = typeof(ISecurityService).FullName, Url = "http://127.0.0.1:18862/SecurityService" },
                    new ServiceUrl { Endpoint = "basicHttpEndpoint", Interface = typeof(IUserDataService).FullName, Url = "http://127.0.0.1:18863/UserDataService" },
                    new ServiceUrl { Endpoint = "basicHttpEndpoint", Interface = typeof(IProductService).FullName, Url = "http://127.0.0.1:18864/ProductService" }
                }
            };
        }

        public ServiceUrlsResponse GetServiceUrls(ServiceUrlsRequest request) { throw new NotSupportedException(); }

        public ServiceUrlResponse GetServiceUrl(ServiceUrlRequest request) { throw new NotSupportedException(); }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class AboutSecurity : ISecurityService
    {
        public UserIdResponse GetCurrentUserId(UserIdRequest request) { return new UserIdResponse { UserId = "WSS4711" }; }
        public LoginModeResponse GetCurrentLoginMode(LoginModeRequest request) { throw new NotSupportedException(); }
        public OnlineAndConnectedResponse IsOnlineAndConnected(OnlineAndConnectedRequest request) { throw new NotSupportedException(); }
        public CookieResponse GetAuthenticationCookie(CookieRequest request) { throw new NotSupportedException(); }
        public SetCookieResponse SetAuthenticationCookie(SetCookieRequest request) { throw new NotSupportedException(); }
        public SeldeVan.Baf.NetworkServices.SecurityService.DataContracts.LoginResponse LoginOnline(LoginRequest loginRequest) { throw new NotSupportedException(); }
        public SeldeVan.Baf.NetworkServices.SecurityService.DataContracts.LoginResponse LoginOffline(LoginRequest loginRequest) { throw new NotSupportedException(); }
        public void LoginFinished(LoginFinishedResult result) { }
        public LogOffResponse DoLogOff(LogOffRequest logOffRequest) { throw new NotSupportedException(); }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class AboutUserData : IUserDataService
    {
        public UserProfile GetUserProfile(UserProfileRequest request)
        {
            return new UserProfile { UserID = request.UserID, Email = "anna@workshop.example", Authentication = "RMI" };
        }

        public string GetUserCategoryMatrix(VoidRequest request) { throw new NotSupportedException(); }

        public BLUserIdReponse GetUserId(BLUserIdRequest request) { throw new NotSupportedException(); }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class AboutProduct : IProductService
    {
        public static readonly DateTime ApciUpdate = new DateTime(2026, 3, 2, 10, 0, 0);

        public SystemResponse ExecuteSystemRequest(SystemRequest request)
        {
            var task = (ApciInformationTask)request.TaskList[0];
            var databases = task.DatabaseVariant == DatabaseVariant.Vehicle
                ? new List<DatabaseInformation>
                  {
                      new DatabaseInformation { Type = DatabaseType.Aftermarket, Version = "A-17\0", LastUpdate = ApciUpdate },
                      new DatabaseInformation { Type = DatabaseType.Manufacture, Version = "M-3", LastUpdate = ApciUpdate }
                  }
                : new List<DatabaseInformation>();
            return new SystemResponse { TaskResponseList = new List<TaskResponse> { new ApciInformationResponse { InstalledDatabases = databases } } };
        }

        public DataResponse ExecuteDataRequest(DataRequest request) { throw new NotSupportedException(); }
    }

    public class AboutTests
    {
        // AboutPresenter.ProductName fills the screen in one go, and its general block uses the shell's UiActionControl, whose
        // interface carries WPF types that Mono cannot load, so under Mono its catch ends the whole step. The information it
        // gathers is checked here through the same classes it calls: the product manager (databases per variant and type)
        // and the user manager (signed-in user, RMI user shown by e-mail), reached through the service factory and broker.
        [Fact]
        public void AboutInformationComesFromTheProductAndUserServices()
        {
            var hosts = new List<ServiceHost>
            {
                Host(new AboutDirectory(), typeof(IDirectoryService), "http://127.0.0.1:18861/DirectoryService"),
                Host(new AboutSecurity(), typeof(ISecurityService), "http://127.0.0.1:18862/SecurityService"),
                Host(new AboutUserData(), typeof(IUserDataService), "http://127.0.0.1:18863/UserDataService"),
                Host(new AboutProduct(), typeof(IProductService), "http://127.0.0.1:18864/ProductService")
            };
            try
            {
                IProductManager productManager = new ProductManager();

                IList<APCIDataInformation> apci = productManager.GetAPCIDataInformation(DBVariant.APCI);
                IList<APCIDataInformation> apciPlus = productManager.GetAPCIDataInformation(DBVariant.APCIPlus);

                Assert.Equal(2, apci.Count);
                Assert.Equal(DBType.OtA, apci[0].Type);
                Assert.Equal("A-17", apci[0].VersionValue);
                Assert.Equal(AboutProduct.ApciUpdate, apci[0].LastUpdated);
                Assert.Equal(DBType.OtD, apci[1].Type);
                Assert.Empty(apciPlus);

                AboutUser user = UserManager.Instance.CurrentUser;
                Assert.Equal("WSS4711", user.UserId);
                Assert.True(user.IsRMIUser);
                Assert.Equal("anna@workshop.example", user.UserEmail);
            }
            finally
            {
                hosts.ForEach(h => h.Close());
            }
        }

        private static ServiceHost Host(object service, Type contract, string address)
        {
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(contract, new BasicHttpBinding(), address);
            host.Open();
            return host;
        }
    }
}
