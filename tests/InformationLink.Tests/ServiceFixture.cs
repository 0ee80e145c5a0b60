using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Description;
using Microsoft.Win32;
using SeldeVan.Baf.BrokerServices.DirectoryService.DataContracts;
using SeldeVan.Baf.BrokerServices.DirectoryService.ServiceContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.UiActionService.Services;
using SeldeVan.Waf.InformationLinkService.Services;
using SeldeVan.Waf.ProductService.Services;
using SybeNia.Business;
using SybeNia.Common.Entities;
using SybeNia.Data;
using SybeNiaWcfServiceLibrary;
using Xunit;
using SystemTasks = SeldeVan.Waf.ProductService.Services.SystemTasks;

namespace InformationLinkTests
{
    /// <summary>
    /// 073's InformationLinkService in a ServiceHost on 127.0.0.1 (basicHttp) with what it and 089 call: the
    /// SybeNia services over a store synchronized from the Welvolio Central stand-in, doubles of the security,
    /// product and UI action services, and the local broker that gives their addresses.
    /// </summary>
    public class ServiceFixture : IDisposable
    {
        public const string Base = "http://127.0.0.1:18952/";

        public readonly SecurityDouble Security = new SecurityDouble();
        public readonly ProductDouble ProductService = new ProductDouble();
        public readonly UiActionDouble UiAction = new UiActionDouble();
        private readonly List<ServiceHost> hosts = new List<ServiceHost>();
        private readonly WelvolioCentralStandIn.AuthServiceStandIn central = new WelvolioCentralStandIn.AuthServiceStandIn(
            "http://127.0.0.1:18953/welvolio/Service/AuthService/", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PersonalSettingsCentralData.xml"));

        public ServiceFixture()
        {
            ResetUserConnectivitySettings();

            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\TORRONIX\SafeClient"))
            {
                key.SetValue("SAFE_CLIENT_ID", "123456");
            }
            Open(new ServiceHost(new BrokerDirectory()), typeof(IDirectoryService), "http://127.0.0.1:18951/DirectoryService");
            Open(new ServiceHost(Security), typeof(ISecurityService), Base + "SecurityService");
            Open(new ServiceHost(ProductService), typeof(IProductService), Base + "ProductService");
            Open(new ServiceHost(UiAction), typeof(IUiActionService), Base + "UiActionService");
            Open(new ServiceHost(typeof(SeldeVan.Waf.InformationLinkService.Services.InformationLinkService)), typeof(IInformationLinkService), Base + "InformationLinkService");
            Open(new ServiceHost(typeof(UserDataService)), typeof(IUserDataService), Base + "SybeNia/UserDataService");
            Open(new ServiceHost(typeof(UpdateUserDataService)), typeof(IUpdateUserDataService), Base + "SybeNia/UpdateUserDataService");
            Open(new ServiceHost(typeof(PartnerDataService)), typeof(IPartnerDataService), Base + "SybeNia/PartnerDataService");


            // Under Mono the synchronization's web service client switches its AppDomain to System.Web's
            // configuration, where this config's client endpoints and bindings are no longer found: it runs in a
            // domain of its own.
            central.Start();
            AppDomain domain = AppDomain.CreateDomain("SybeNia synchronization", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.DoCallBack(SynchronizeStore);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>A new store with the partner and USER1 from the Welvolio Central stand-in.</summary>
        private static void SynchronizeStore()
        {
            new SyncDataAccess().ClearDatabase(true);
            Assert.Equal(BLStatusCode.Success, new Authorization().Synchronize("USER1", null, null, null, false, true));
        }

        /// <summary>No user has a stored connectivity choice.</summary>
        public static void ResetUserConnectivitySettings()
        {
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InformationLinkData", "UserConnectivitySettings.xml"), "<UserConnectivitySettings />");
        }

        public static IInformationLinkService Client()
        {
            return new ChannelFactory<IInformationLinkService>(new BasicHttpBinding(), Base + "InformationLinkService").CreateChannel();
        }

        private void Open(ServiceHost host, Type contract, string address)
        {
            host.Description.Behaviors.Find<ServiceDebugBehavior>().IncludeExceptionDetailInFaults = true;
            host.AddServiceEndpoint(contract, new BasicHttpBinding(), address);
            host.Open();
            hosts.Add(host);
        }

        public void Dispose()
        {
            foreach (ServiceHost host in hosts)
                host.Close();
            central.Dispose();
        }
    }

    [CollectionDefinition("Services")]
    public class ServicesCollection : ICollectionFixture<ServiceFixture>
    {
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class BrokerDirectory : IDirectoryService
    {
        public ServicesUrlsResponse GetServicesUrls(ServicesUrlsRequest request)
        {
            var urls = new List<ServiceUrl>();
            foreach (var service in new Dictionary<Type, string>
            {
                { typeof(ISecurityService), "SecurityService" },
                { typeof(IProductService), "ProductService" },
                { typeof(IUiActionService), "UiActionService" },
                { typeof(IInformationLinkService), "InformationLinkService" },
                { typeof(IUserDataService), "SybeNia/UserDataService" },
                { typeof(IUpdateUserDataService), "SybeNia/UpdateUserDataService" },
                { typeof(IPartnerDataService), "SybeNia/PartnerDataService" },
            })
            {
                urls.Add(new ServiceUrl { Endpoint = "basicHttpEndpoint", Interface = service.Key.FullName, Url = ServiceFixture.Base + service.Value });
            }
            return new ServicesUrlsResponse { ServicesUrls = urls.ToArray() };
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

    /// <summary>The logged-in user is <see cref="UserId"/>.</summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class SecurityDouble : ISecurityService
    {
        public string UserId = "USER1";

        public UserIdResponse GetCurrentUserId(UserIdRequest request)
        {
            return new UserIdResponse { UserId = UserId };
        }

        public LoginModeResponse GetCurrentLoginMode(LoginModeRequest request) { throw new NotSupportedException(); }
        public OnlineAndConnectedResponse IsOnlineAndConnected(OnlineAndConnectedRequest request) { throw new NotSupportedException(); }
        public CookieResponse GetAuthenticationCookie(CookieRequest request) { throw new NotSupportedException(); }
        public SetCookieResponse SetAuthenticationCookie(SetCookieRequest request) { throw new NotSupportedException(); }
        public LoginResponse LoginOnline(LoginRequest loginRequest) { throw new NotSupportedException(); }
        public LoginResponse LoginOffline(LoginRequest loginRequest) { throw new NotSupportedException(); }
        public void LoginFinished(LoginFinishedResult result) { throw new NotSupportedException(); }
        public LogOffResponse DoLogOff(LogOffRequest logOffRequest) { throw new NotSupportedException(); }
    }

    /// <summary>The selected product is <see cref="Product"/>.</summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class ProductDouble : IProductService
    {
        public Product Product;

        public SystemResponse ExecuteSystemRequest(SystemRequest request)
        {
            Assert.IsType<SystemTasks.GetCachedProductInformationTask>(Assert.Single(request.TaskList));
            return new SystemResponse { TaskResponseList = new List<TaskResponse> { new SystemTasks.GetCachedProductInformationResponse { Product = Product } } };
        }

        public DataResponse ExecuteDataRequest(DataRequest request) { throw new NotSupportedException(); }
    }

    /// <summary>Keeps the business services it is asked to open.</summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class UiActionDouble : IUiActionService
    {
        public readonly List<OpenBusinessServiceRequest> Opened = new List<OpenBusinessServiceRequest>();

        public OpenBusinessServiceResponse OpenBusinessService(OpenBusinessServiceRequest openBusinessServiceRequest)
        {
            Opened.Add(openBusinessServiceRequest);
            return new OpenBusinessServiceResponse();
        }

        public ConnectCurrentUserResponse ConnectCurrentUser(ConnectCurrentUserRequest connectCurrentUserRequest) { throw new NotSupportedException(); }
        public DisconnectCurrentUserResponse DisconnectCurrentUser(DisconnectCurrentUserRequest disconnectCurrentUserRequest) { throw new NotSupportedException(); }
        public SwitchUserResponse SwitchUser(SwitchUserRequest switchUserRequest) { throw new NotSupportedException(); }
        public ExitResponse Exit(ExitRequest exitRequest) { throw new NotSupportedException(); }
        public CloseBusinessServiceResponse CloseBusinessService(CloseBusinessServiceRequest closeBusinessServiceRequest) { throw new NotSupportedException(); }
        public SetCurrentScopeMessageResponse SetCurrentScopeMessage(SetCurrentScopeMessageRequest setCurrentScopeMessageRequest) { throw new NotSupportedException(); }
    }
}
