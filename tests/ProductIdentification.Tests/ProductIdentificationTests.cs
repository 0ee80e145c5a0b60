using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using Moq;
using ProductServiceStandIn;
using SeldeVan.Baf.Common.States;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.TechTool.AdapterHandler.DeviceConfiguration;
using SeldeVan.TechTool.AdapterHandler.DeviceConfiguration.Reader;
using SeldeVan.Waf.Common.States.ProductIdentificationStates;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.CentralConfigurationDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain.Exceptions;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.UserDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Entities;
using SeldeVan.Waf.ProductIdentification.Ui.Entities.Scenarios;
using SeldeVan.Waf.ProductIdentification.Ui.Presenters;
using SeldeVan.Waf.ProductIdentification.Ui.Presenters.Exceptions;
using SeldeVan.Waf.ProductIdentification.Ui.Proxies;
using SeldeVan.Waf.Utility.ServiceHelpers;
using IProductService = SeldeVan.Waf.ProductService.Services.IProductService;
using Xunit;
using Service = SeldeVan.Waf.ProductService.Services;
using Common = SeldeVan.Waf.Services.Common;
using Esw = SeldeVan.Waf.EswManagement.Services;

namespace ProductIdentification.Tests
{
    /// <summary>
    /// The identification of the connected product through 083's ProductManager against the product service stand-in
    /// on 127.0.0.1, the reading activities behind the connection status, and the component pairing.
    /// </summary>
    public class ProductIdentificationTests : IDisposable
    {
        private const string Product = @"
  <Product ProductId='PRD-1' ChassisSeries='A' ChassisNumber='100200' VIN='VIN1' ElectricalSystem='Tea2Plus'>
    <Node Key='EMS' IdType='Tea2Plus' Family='ECU' Type='EMS' Position='1' Protocol='SaeJ1939' Architecture='Tea2Plus' Caption='Engine'>
      <Software Module='1' PartNumber='111' />
      <Central><Software Module='1' PartNumber='111' /></Central>
    </Node>
  </Product>";

        private StandInHost host;
        private ChannelFactory<IProductService> channels;
        private readonly List<Mock<IService<IProductService>>> services = new List<Mock<IService<IProductService>>>();

        private ProductManager ManagerOn(string description)
        {
            host = new StandInHost(ProductDescription.Parse(XElement.Parse(description)), 18783);
            host.Open();
            channels = new ChannelFactory<IProductService>(new BasicHttpBinding(), new EndpointAddress(host.Address));

            var factory = new Mock<IServiceFactory>();
            factory.Setup(f => f.GetProductService()).Returns(() =>
            {
                var service = new Mock<IService<IProductService>>();
                service.SetupGet(s => s.Proxy).Returns(channels.CreateChannel());
                services.Add(service);
                return service.Object;
            });
            var user = new Mock<IUserManager>();
            user.SetupGet(u => u.CurrentUser).Returns(new User { UserId = "U1", Language = "en-GB", DealerId = "D1", ClientId = "C1" });
            var adapterConfigurations = new Mock<IDeviceConfigurationReader>();
            adapterConfigurations.Setup(r => r.ReadAdapterConfigurations()).Returns(new AdapterConfigurations { AdapterConfiguration = new AdapterConfigurationsAdapterConfiguration[0] });
            return new ProductManager(factory.Object, user.Object, new Mock<IProductProfileManager>().Object, adapterConfigurations.Object);
        }

        public void Dispose()
        {
            channels?.Abort();
            host?.Dispose();
        }

        [Fact]
        public void ConnectedProductIsIdentifiedOnItsAdapter()
        {
            var manager = ManagerOn("<ProductDescription><Adapter Id='ADP-1' VendorName='Vendor' IsProductConnected='true'><Device Id='1' Name='USB' /></Adapter>" + Product + "</ProductDescription>");

            IEswpsProduct product = manager.GetConnectedProduct(false);

            Assert.True(product.IsConnected);
            Assert.Equal("PRD-1", product.ProductId);
            Assert.Equal("Vendor", product.Adapter.Name);
        }

        [Fact]
        public void ReidentifyingTheConnectedProductClosesEveryServiceItOpens()
        {
            var manager = ManagerOn("<ProductDescription><Adapter Id='ADP-1' VendorName='Vendor' IsProductConnected='true'><Device Id='1' Name='USB' /></Adapter>" + Product + "</ProductDescription>");

            manager.GetConnectedProduct(true);

            Assert.All(services, s => s.Verify(x => x.Close()));
        }

        [Fact]
        public void MileageOfAProductOtherThanTheConnectedOneIsNotRead()
        {
            var manager = ManagerOn("<ProductDescription><Adapter Id='ADP-1' VendorName='Vendor' IsProductConnected='true'><Device Id='1' Name='USB' /></Adapter>" + Product + "</ProductDescription>");

            Assert.Throws<SelectedProductDifferentFromConnectedException>(() => manager.ReadMileage("PRD-2"));
        }

        [Fact]
        public void CentralDataDownloadForAListThatTheServiceFailsIsReported()
        {
            var proxy = new Mock<IProductService>();
            proxy.Setup(p => p.ExecuteSystemRequest(It.IsAny<Service.SystemRequest>())).Returns(new Service.SystemResponse { Error = new Service.CSDownloadDataFailed { Description = "Central system not reached" } });
            var service = new Mock<IService<IProductService>>();
            service.SetupGet(s => s.Proxy).Returns(proxy.Object);
            var factory = new Mock<IServiceFactory>();
            factory.Setup(f => f.GetProductService()).Returns(service.Object);
            var user = new Mock<IUserManager>();
            user.SetupGet(u => u.CurrentUser).Returns(new User { UserId = "U1" });
            var manager = new ProductManager(factory.Object, user.Object, new Mock<IProductProfileManager>().Object);

            Assert.Throws<CentralDataDownloadFailedException>(() => manager.DownloadCentralData(new List<IEswpsProduct> { new EswpsProduct { VIN = "VIN1" } }));
        }

        [Fact]
        public void NoAdapterIsReportedAsAdapterNotConnected()
        {
            var manager = ManagerOn("<ProductDescription>" + Product + "</ProductDescription>");

            Assert.Throws<AdapterNotConnectedException>(() => manager.GetConnectedProduct(false));
        }

        [Fact]
        public void ConnectedProductNotYetSelectedWithKeyOffIsTheScenarioShown()
        {
            var manager = ManagerOn("<ProductDescription><Adapter Id='ADP-1' VendorName='Vendor' IsProductConnected='true'><Device Id='1' Name='USB' /></Adapter>" + Product + "</ProductDescription>");
            IEswpsProduct connected = manager.GetConnectedProduct(false);
            connected.IsKeyOffDetected = true;
            var current = new EswpsProduct { Adapter = manager.GetSafeConnectedAdapter() };

            var scenario = new ConnectivityScenario();
            scenario.GetCurrentConnectivityScenario(connected, current, new CurrentActivities(), isCentralSystemOnline: true);

            Assert.True(scenario.IsAdapterConnected);
            Assert.True(scenario.IsProductConnected);
            Assert.False(scenario.IsProductSelected);
            Assert.False(scenario.IsConnectedSameAsSelected);
            Assert.Equal(KeyStatus.Off, scenario.KeyStatus);
        }

        [Fact]
        public void AdapterForcedToUsbWithoutConfiguredDriverIsNotFullySupported()
        {
            var manager = ManagerOn("<ProductDescription><Adapter Id='ADP-1' VendorName='Vendor' ConnectionMode='Usb' IsProductConnected='true'><Device Id='1' Name='USB' /></Adapter>" + Product + "</ProductDescription>");
            var current = new EswpsProduct { Adapter = manager.GetSafeConnectedAdapter() };

            var scenario = new ConnectivityScenario();
            scenario.GetCurrentConnectivityScenario(manager.GetConnectedProduct(false), current, new CurrentActivities(), isCentralSystemOnline: true);

            Assert.Equal(AdapterStatus.CommunicationModeNotFullySupported, scenario.AdapterStatus);
            Assert.Equal("Vendor (" + SeldeVan.Waf.ProductIdentification.Ui.Common.Resources.UiTexts.strConnectionTypeUsb + ")", current.Adapter.ToString());
        }

        [Fact]
        public void ProductTypeGrantedByAnEarlierGroupActionIsAuthorized()
        {
            var authorization = new Mock<IUserAuthorization>();
            authorization.Setup(a => a.GetCategory("U1", "BA")).Returns("CAT");
            authorization.Setup(a => a.QueryActionsWithValues("CAT", "G_")).Returns(new List<string> { "G_001", "G_002" });
            string trucks = "1,2", buses = "3";
            authorization.Setup(a => a.IsAuthorized("CAT", "G_001", out trucks)).Returns(true);
            authorization.Setup(a => a.IsAuthorized("CAT", "G_002", out buses)).Returns(true);
            var helper = new AuthorizationHelper(new Mock<IProductProfileManager>().Object, new Mock<ICentralConfigurationManager>().Object, authorization.Object);
            var product = new EswpsProduct { Company = new Company(1, "C", "BA"), ProductType = new ProductType(1) };

            helper.CheckUserAuthorizationToProductType(new User { UserId = "U1" }, product);

            Assert.Equal(new[] { 1, 2, 3 }, helper.GetRestrictedProductTypes(new User { UserId = "U1" }, product.Company).Select(t => t.Id));
        }

        [Fact]
        public void ReadingProductDataRunsFromTheFirstStartedStateToTheLastFinishedOne()
        {
            var activities = new CurrentActivities();
            int readingChanges = 0;
            activities.ReadingProductDataChanged += (s, e) => readingChanges++;

            activities.Update(new ArchitectureReadingState(ReadingStatus.Started));
            activities.Update(new ControlUnitsReadingState(ReadingStatus.Started));
            activities.Update(new ArchitectureReadingState(ReadingStatus.Finished));
            Assert.True(activities.ReadingProductData);

            activities.Update(new ControlUnitsReadingState(ReadingStatus.Finished));
            Assert.False(activities.ReadingProductData);
            Assert.True(activities.ReadingProductDataCompleted);
            Assert.Equal(2, readingChanges);
        }

        [Fact]
        public void FailedReadingIsNotCompleted()
        {
            var activities = new CurrentActivities();
            activities.Update(new ParametersReadingState(ReadingStatus.Started));
            activities.Update(new ParametersReadingState(ReadingStatus.Failed));
            activities.Update(new CentralDataReadingState(ReadingStatus.Failed, null));

            Assert.False(activities.ReadingProductDataCompleted);
            Assert.True(activities.IsReadingCentralDataFailed);
        }

        [Fact]
        public void ComponentsPairByPartNumberThenCaptionAndUnmatchedOnesStandAlone()
        {
            Func<string, string, string, SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain.HardwareComponent> hw = (module, pn, caption) =>
                new SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain.HardwareComponent(new Service.HardwareComponent { Module = module, PartNumber = pn, Caption = caption });
            var physical = new[] { hw("1", "123", "Board"), hw("1", "456", "Sensor") };
            var central = new[] { hw("1", "999", "Sensor"), hw("1", "123", "Other"), hw("2", "777", "Extra") };

            var pairs = new HardwareComponentPairer().ToPairedList(physical, central);

            Assert.Equal(3, pairs.Count);
            Assert.Equal("123", pairs.Single(p => p.Physical != null && p.Physical.PartNumber == "123").Central.PartNumber);
            Assert.Equal("999", pairs.Single(p => p.Physical != null && p.Physical.PartNumber == "456").Central.PartNumber);
            Assert.Null(pairs.Single(p => p.Central.PartNumber == "777").Physical);
        }

        [Fact]
        public void CampaignOperationShowsItsControlUnitAndOperationNumber()
        {
            var esw = new Mock<Esw.IESWManagementExtended>();
            esw.Setup(e => e.GetUpdates(It.IsAny<Esw.UpdatesRequest>())).Returns(new Esw.UpdatesResponse
            {
                Updates = new List<Esw.Update>
                {
                    new Esw.CampaignUpdate
                    {
                        SCCNo = "SCC-1", Description = "Recall", KitNumber = "KIT-1",
                        Operations = new List<Esw.CampaignOperation>
                        {
                            new Esw.CampaignOperation { NodeId = new Common.Tea2NodeId { Mid = "EMS" }, ElectricalArchitecure = Common.ArchitectureType.Tea2, OperationNumber = "OP-10", OperationDescription = "Reprogram" }
                        }
                    }
                }
            });
            var service = new Mock<IService<Esw.IESWManagementExtended>>();
            service.SetupGet(s => s.Proxy).Returns(esw.Object);
            var factory = new Mock<IServiceFactory>();
            factory.Setup(f => f.GetESWMExtended()).Returns(service.Object);

            var campaigns = new CentralConfigurationManager(factory.Object).GetCampaigns(new EswpsProduct { VIN = "VIN1" });

            Assert.Equal("EMS, OP-10", campaigns.Single().Children.Single().AffectedControlUnit);
        }
    }
}
