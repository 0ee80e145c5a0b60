using System.Linq;
using System.ServiceModel;
using Moq;
using ProductServiceStandIn;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.LoggedProductData.Services;
using SeldeVan.Waf.LoggedProductData.Ui.Domains.LoggedProductDataDomain;
using SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductDomain;
using SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductDomain.Exceptions;
using SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductProfileDomain;
using SeldeVan.Waf.LoggedProductData.Ui.Domains.UserDomain;
using SeldeVan.Waf.LoggedProductData.Ui.Presenters;
using SeldeVan.Waf.ProductProfileService.Services;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Services.Common;
using SybeNiaWcfServiceLibrary;
using Xunit;

namespace LoggedProductData.Tests
{
    /// <summary>The plug-in's (077) product manager against the stand-in product service: what a selected readout offers.</summary>
    [Collection("LPD service")]
    public class PluginManagerTests
    {
        [Fact]
        public void SelectedReadout_OffersThePhysicalNodesOfTheConnectedProduct()
        {
            using (var environment = new LpdEnvironment(18779, true))
            {
                var productManager = new ProductManager(new PluginServiceFactory(environment));

                productManager.Refresh();
                var nodes = productManager.GetPhysicalNodes();

                Assert.Equal("FH4X2", productManager.SelectedProductIdentifier.ChassisId.ChassisSeries.Trim());
                var node = Assert.IsType<Tea2PlusNodeId>(Assert.Single(nodes).NodeId);
                Assert.Equal("1", node.NodeName.Family);
            }
        }

        [Fact]
        public void Refresh_ForAProductKnownOnlyByVin_ShowsItConnectedWithoutReadoutRight()
        {
            var vinOnly = LpdEnvironment.ProductDescriptionXml.Replace(" ChassisSeries='FH4X2' ChassisNumber='100200'", string.Empty);
            using (var environment = new LpdEnvironment(18785, true, vinOnly))
            {
                var factory = new PluginServiceFactory(environment);
                var presenter = new MainViewPresenter(new UserManager(factory), new ProductManager(factory), new ProductProfileManager(factory), new LoggedProductDataManager(factory));

                presenter.RefreshViewModel();

                Assert.True(presenter.IsProductConnected);
                Assert.Equal("TECH1", presenter.User.UserId);
                Assert.False(presenter.User.CanReadoutLpd);
            }
        }

        [Fact]
        public void Refresh_WhenNoProductIsConnected_ReportsTheProductNotConnected()
        {
            var service = new Mock<IProductService>();
            service.Setup(s => s.ExecuteSystemRequest(It.IsAny<SystemRequest>())).Returns(new SystemResponse { Error = Errors.NoConnectedProduct() });
            var factory = new Mock<SeldeVan.Waf.LoggedProductData.Ui.Proxies.IServiceFactory>();
            factory.Setup(f => f.CanCreateBinding()).Returns(true);
            factory.Setup(f => f.GetProductService()).Returns(new TestService<IProductService>(service.Object));
            var productManager = new ProductManager(factory.Object, Mock.Of<IUserManager>());

            Assert.Throws<ProductNotConnectedException>(() => productManager.Refresh());
        }

        [Fact]
        public void Refresh_AfterTheProductIsGone_ShowsItNotConnectedAndUnauthorized()
        {
            MainViewPresenter presenter;
            using (var environment = new LpdEnvironment(18787, true))
            {
                var factory = new PluginServiceFactory(environment);
                presenter = new MainViewPresenter(new UserManager(factory), new ProductManager(factory), new ProductProfileManager(factory), new LoggedProductDataManager(factory));
                presenter.RefreshViewModel();
                Assert.True(presenter.IsProductConnected);
                Assert.True(presenter.User.CanReadoutLpd);
            }

            using (new LpdEnvironment(18787, true, "<ProductDescription><Adapter Id='ADP-1' VendorName='Vendor' IsProductConnected='false' /></ProductDescription>"))
            {
                presenter.RefreshViewModel();

                Assert.False(presenter.IsProductConnected);
                Assert.False(presenter.User.CanReadoutLpd);
            }
        }

        /// <summary>The plug-in's service factory over the test environment (no readout service is needed here).</summary>
        private sealed class PluginServiceFactory : SeldeVan.Waf.LoggedProductData.Ui.Proxies.IServiceFactory
        {
            private readonly LpdEnvironment environment;

            public PluginServiceFactory(LpdEnvironment environment)
            {
                this.environment = environment;
            }

            public IService<IProductService> GetProductService()
            {
                return environment.Factory.GetProductService();
            }

            public IService<ISecurityService> GetSecurityService()
            {
                return environment.Factory.GetSecurityService();
            }

            public IService<IUserAuthorizationService> GetUserAuthorizationService()
            {
                return environment.Factory.GetUserAuthorizationService();
            }

            public IService<IUserDataService> GetUserDataService()
            {
                return environment.Factory.GetUserDataService();
            }

            public IService<IPartnerDataService> GetPartnerDataService()
            {
                return environment.Factory.GetPartnerDataService();
            }

            public IService<IClientService> GetClientService()
            {
                return environment.Factory.GetClientService();
            }

            public IService<IProductProfileService> GetProductProfileService()
            {
                return environment.Factory.GetProductProfileService();
            }

            public IService<ILoggedProductData> GetLoggedProductDataService()
            {
                return null;
            }

            public IService<ILoggedProductDataSubscribeProgress> GetLoggedProductDataSubscribeProgressService(InstanceContext callbackInstance)
            {
                return null;
            }

            public IService<ILoggedProductDataSubscribeStatus> GetLoggedProductDataSubscribeStatusService(InstanceContext callbackInstance)
            {
                return null;
            }

            public bool CanCreateBinding()
            {
                return true;
            }
        }
    }
}
