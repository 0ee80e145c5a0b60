using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using System.Xml.Linq;
using Moq;
using ProductServiceStandIn;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.ReportingService.DataContracts;
using SeldeVan.Baf.ReportingService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.LoggedProductData.Controllers;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductProfileService.Services;
using SeldeVan.Waf.ProductService.Services;
using SybeNia.Common.Entities;
using SybeNiaWcfServiceLibrary;

namespace LoggedProductData.Tests
{
    /// <summary>An IService over a given proxy or channel factory (the tests choose the binding and address).</summary>
    internal sealed class TestService<T> : IService<T> where T : class
    {
        private readonly ChannelFactory<T> factory;

        public TestService(T proxy)
        {
            Proxy = proxy;
        }

        public TestService(ChannelFactory<T> factory)
        {
            this.factory = factory;
            Proxy = factory.CreateChannel();
        }

        public event Action Faulted { add { } remove { } }

        public event EventHandler ChannelFaulted { add { } remove { } }

        public T Proxy { get; private set; }

        public ChannelFactory<T> Factory
        {
            get { return factory; }
        }

        public void Close()
        {
            if (factory != null)
            {
                factory.Abort();
            }
        }

        public void AddEndpointBehavior(IEndpointBehavior endpointBehavior)
        {
        }

        public void AddExtension(IExtension<IContextChannel> extension)
        {
        }
    }

    /// <summary>
    /// The product service's duplex side held back for a cancel: a non-blocking data request is run by the
    /// stand-in product service, and its completion is pushed to the caller's callback once the gate is open.
    /// </summary>
    internal sealed class ExtendedProductService : IProductServiceExtended
    {
        private readonly IProductService inner;
        private readonly IProductServiceClient client;
        private readonly LpdEnvironment environment;

        public ExtendedProductService(IProductService inner, IProductServiceClient client, LpdEnvironment environment)
        {
            this.inner = inner;
            this.client = client;
            this.environment = environment;
        }

        public SystemResponse ExecuteSystemRequest(SystemRequest request)
        {
            return inner.ExecuteSystemRequest(request);
        }

        public DataResponse ExecuteDataRequest(DataRequest request)
        {
            var response = inner.ExecuteDataRequest(request);
            if (request.NonBlockingExecution)
            {
                environment.DataRequestSent.Set();
                ThreadPool.QueueUserWorkItem(o =>
                {
                    environment.CompletionGate.WaitOne();
                    client.DataRequestProgress(100);
                    client.DataRequestComplete(response);
                });
            }

            return response;
        }
    }

    /// <summary>
    /// The service's world for a test: the stand-in product service on 127.0.0.1 (its duplex side on netTcp), the filter file of the
    /// business area, the central services (security, SybeNia, product profile, reporting, product history)
    /// as mocks, and the session controller wired to them.
    /// </summary>
    internal sealed class LpdEnvironment : IDisposable
    {
        public const string BusinessArea = "Truck";

        public const string ProductDescriptionXml = @"
<ProductDescription>
  <Adapter Id='ADP-1' VendorName='Vendor' IsProductConnected='true' />
  <Product ProductId='PRD-1' ChassisSeries='FH4X2' ChassisNumber='100200' VIN='VIN1' ElectricalSystem='Tea2Plus' EngineHours='42.5'>
    <Node Key='EMS' IdType='Tea2Plus' Family='1' Type='2' Position='0' Protocol='SaeJ1939' Architecture='Tea2Plus' Caption='Engine'>
      <Hardware Module='MAINHW' PartNumber='22000001' SerialNumber='SN1' Revision='P01' />
      <Software Module='MSW' PartNumber='23000001' Revision='A02' />
    </Node>
    <Parameter Code='EH' Groups='LPD' Unit='h' Value='42.5' Nodes='EMS' />
    <Parameter Code='VSPD' Groups='MOVEMENT' Unit='km/h' Value='0' Nodes='EMS' />
  </Product>
</ProductDescription>";

        private readonly StandInHost host;
        private readonly string filterFile;
        private readonly List<string> reports = new List<string>();

        public LpdEnvironment(int port, bool completeAtOnce)
            : this(port, completeAtOnce, ProductDescriptionXml)
        {
        }

        public LpdEnvironment(int port, bool completeAtOnce, string productDescriptionXml)
        {
            CompletionGate = new ManualResetEvent(completeAtOnce);
            DataRequestSent = new ManualResetEvent(false);
            ReportSent = new ManualResetEvent(false);

            host = new StandInHost(ProductDescription.Parse(XElement.Parse(productDescriptionXml)), port);
            host.Open();

            // Where FilterManager looks: CommonApplicationData\<RelativeContentPath>\FilterXMLTea2Plus.xml (a TEA2+ product).
            ContentFolder = Path.Combine(SeldeVan.Baf.Utility.Helpers.PathHelper.GetFolderFromEnumString("$CommonApplicationData"), "LoggedProductData");
            Directory.CreateDirectory(ContentFolder);
            filterFile = Path.Combine(ContentFolder, "FilterXMLTea2Plus.xml");
            File.WriteAllText(filterFile,
                "<FilterSets xmlns='SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content' versionNumber='1' versionDate='2026-01-01T00:00:00Z'>" +
                "<FilterSet businessAreaId='" + BusinessArea + "'><Include><Filter filterId='LPD' description='Logged data' /></Include></FilterSet>" +
                "</FilterSets>");

            Factory = new LpdServiceFactory(this);
            SessionController.ClearInstance();
            ((SessionController)SessionController.Instance).SetNewServiceFactory(Factory);
        }

        public string ContentFolder { get; private set; }

        public ManualResetEvent CompletionGate { get; private set; }

        public ManualResetEvent DataRequestSent { get; private set; }

        public ManualResetEvent ReportSent { get; private set; }

        public LpdServiceFactory Factory { get; private set; }

        public IList<string> Reports
        {
            get { lock (reports) { return new List<string>(reports); } }
        }

        /// <summary>A channel factory of its own for each proxy, as each service proxy of the readout has one.</summary>
        public ChannelFactory<IProductService> CreateProductServiceFactory()
        {
            return new ChannelFactory<IProductService>(new BasicHttpBinding(), new EndpointAddress(host.Address));
        }

        /// <summary>A duplex channel to the stand-in's netTcp side (the real service's named-pipe side).</summary>
        public DuplexChannelFactory<T> CreateDuplexFactory<T>(InstanceContext callback)
        {
            var address = typeof(T) == typeof(IProductServiceStatus) ? host.StatusAddress : host.ExtendedAddress;
            return new DuplexChannelFactory<T>(callback, StandInHost.CreateNetTcpBinding(), new EndpointAddress(address));
        }

        /// <summary>Drops the stored automatic session and the chassis closed today, so a priority readout may run.</summary>
        public void RemoveSessionFiles()
        {
            File.Delete(Path.Combine(ContentFolder, "LPDSession.xml"));
            File.Delete(Path.Combine(ContentFolder, "LPDClosedSessions.xml"));
        }

        /// <summary>Stops the stand-in product service (its duplex side too); Dispose then leaves it stopped.</summary>
        public void StopProductService()
        {
            host.Dispose();
        }

        public void AddReport(string path)
        {
            lock (reports)
            {
                reports.Add(path);
            }

            ReportSent.Set();
        }

        public void Dispose()
        {
            CompletionGate.Set();
            SessionController.ClearInstance();
            host.Dispose();
            File.Delete(filterFile);
            foreach (var report in Reports)
            {
                File.Delete(report);
            }
        }
    }

    /// <summary>The service factory of the readout service (076), over the test environment.</summary>
    internal sealed class LpdServiceFactory : SeldeVan.Waf.LoggedProductData.Proxies.IServiceFactory
    {
        private readonly LpdEnvironment environment;

        public LpdServiceFactory(LpdEnvironment environment)
        {
            this.environment = environment;
        }

        public IService<IProductService> GetProductService()
        {
            return new TestService<IProductService>(environment.CreateProductServiceFactory());
        }

        public IService<IProductServiceStatus> GetProductServiceStatus(InstanceContext instanceContext)
        {
            return new TestService<IProductServiceStatus>(environment.CreateDuplexFactory<IProductServiceStatus>(instanceContext));
        }

        public IService<IProductServiceExtended> GetProductServiceExtended(InstanceContext callbackInstance)
        {
            if (environment.CompletionGate.WaitOne(0))
            {
                return new TestService<IProductServiceExtended>(environment.CreateDuplexFactory<IProductServiceExtended>(callbackInstance));
            }

            return new TestService<IProductServiceExtended>(new ExtendedProductService(
                environment.CreateProductServiceFactory().CreateChannel(), (IProductServiceClient)callbackInstance.GetServiceInstance(), environment));
        }

        public IService<IProductProfileService> GetProductProfileService()
        {
            var profile = new Mock<IProductProfileService>();
            profile.Setup(p => p.GetCompanyFromChassisSeries(It.IsAny<GetCompanyFromChassisSeriesRequest>()))
                   .Returns(new GetCompanyFromChassisSeriesResponse { Company = new Company { BusinessArea = LpdEnvironment.BusinessArea, ShortCode = "T" } });
            return new TestService<IProductProfileService>(profile.Object);
        }

        public IService<ISecurityService> GetSecurityService()
        {
            var security = new Mock<ISecurityService>();
            security.Setup(s => s.GetCurrentUserId(It.IsAny<UserIdRequest>())).Returns(new UserIdResponse { UserId = "TECH1" });
            return new TestService<ISecurityService>(security.Object);
        }

        public IService<IUserDataService> GetUserDataService()
        {
            var userData = new Mock<IUserDataService>();
            userData.Setup(u => u.GetUserProfile(It.IsAny<UserProfileRequest>())).Returns(new UserProfile { PreferredLanguageCode = "en-GB" });
            return new TestService<IUserDataService>(userData.Object);
        }

        public IService<IPartnerDataService> GetPartnerDataService()
        {
            var partner = new Mock<IPartnerDataService>();
            partner.Setup(p => p.GetPartnerProfile(It.IsAny<PartnerRequest>())).Returns(new PartnerProfile { PartnerId = "DEALER1" });
            return new TestService<IPartnerDataService>(partner.Object);
        }

        public IService<IClientService> GetClientService()
        {
            var client = new Mock<IClientService>();
            client.Setup(c => c.GetClient(It.IsAny<ClientInfoRequest>())).Returns(new ClientInfoResponse { Id = "CLIENT1" });
            return new TestService<IClientService>(client.Object);
        }

        public IService<IUserAuthorizationService> GetUserAuthorizationService()
        {
            var profile = new AuthorizationProfile();
            profile.Authorities.Add(new Authority { ID = "LPDM" + LpdEnvironment.BusinessArea });
            profile.Authorities.Add(new Authority { ID = "LPDA" + LpdEnvironment.BusinessArea });
            var authorization = new Mock<IUserAuthorizationService>();
            authorization.Setup(a => a.GetAuthorizationProfile(It.IsAny<AuthorizationProfileRequest>())).Returns(profile);
            return new TestService<IUserAuthorizationService>(authorization.Object);
        }

        public IService<IReportingService> GetReportingService()
        {
            var reporting = new Mock<IReportingService>();
            reporting.Setup(r => r.EnqueueReport(It.IsAny<SendReportRequest>()))
                     .Callback<SendReportRequest>(r => environment.AddReport(((FileAttachment)r.Attachments[0]).Path))
                     .Returns(new SendReportResponse());
            return new TestService<IReportingService>(reporting.Object);
        }

        public IService<IProductHistoryWriterService> GetProductHistoryWriterService()
        {
            var history = new Mock<IProductHistoryWriterService>();
            history.Setup(h => h.UpdateProductSession(It.IsAny<UpdateSessionRequest>())).Returns(new UpdateSessionResponse());
            return new TestService<IProductHistoryWriterService>(history.Object);
        }
    }
}
