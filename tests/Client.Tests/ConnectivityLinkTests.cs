using SeldeVan.Baf.Core.Ui;
using SeldeVan.Baf.Utility.Interfaces.BsAction;
using SeldeVan.Waf.BsActionControllers.ApciDbUpdate;
using Xunit;

namespace Client.Tests
{
    public class ConnectivityLinkTests : IClassFixture<BafServices>
    {
        private readonly BafServices services;

        public ConnectivityLinkTests(BafServices services)
        {
            this.services = services;
        }

        [Fact]
        public void OfflineInTheBafServicesDisablesTheApciDbUpdateLinkUntilOnlineAgain()
        {
            Assert.True(Shell.Login("workshop1", "workshop1"));
            var controller = new ApciDbUpdateController();
            Assert.Equal(LinkStatus.Enabled, controller.Invoke().LinkStatus);

            services.Host.Connectivity.SetConnectivity(false);
            try
            {
                Assert.Equal(LinkStatus.Disabled, controller.Invoke().LinkStatus);
            }
            finally
            {
                services.Host.Connectivity.SetConnectivity(true);
            }

            Assert.Equal(LinkStatus.Enabled, controller.Invoke().LinkStatus);
        }
    }
}
