// 079 parameter domain against the product service stand-in (basicHttp on 127.0.0.1): the parameters it answers from
// its description file (read as the program reads them all: progressively), decoded through APCI+, with their groups,
// limits and access.
using System;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using Moq;
using ProductServiceStandIn;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Factories;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.User;
using SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ProductService;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter.Factories;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Factories;
using SeldeVan.Waf.ProductService.Services;
using Xunit;

namespace ParameterProgramming.Tests
{
    public class StandInProductTests : IProductServiceProxyFactory, IDisposable
    {
        private const string Description = @"
<ProductDescription>
  <Adapter Id='ADP-1' IsProductConnected='true'><Device Id='1' /></Adapter>
  <Product ProductId='PRD-7' ChassisSeries='B' ChassisNumber='654321' VIN='VIN7' BusinessArea='Truck' Model='FM' ElectricalSystem='Tea2Plus'>
    <Node Key='EMS' IdType='Tea2Plus' Family='ECU' Type='EMS' Position='1' Protocol='SaeJ1939' Architecture='Tea2Plus' PhysicalAddress='0'>
      <Central LockState='Unlocked' />
    </Node>
    <Node Key='VMCU' IdType='Tea2' Mid='144' Protocol='SaeJ1939' Architecture='Tea2' PhysicalAddress='188'>
      <Central LockState='Unlocked' />
    </Node>
    <ParameterGroup Id='PP' Description='Parameter programming' />
    <Parameter Code='IDLE' Groups='PP' Caption='Idle speed' Unit='rpm' Min='500' Max='800' Access='ReadWrite' Value='600' Nodes='VMCU' Type='Customer' />
    <Parameter Code='DOORS' Groups='BODY' Caption='Number of doors' Value='3' Nodes='EMS' />
  </Product>
</ProductDescription>";

        private readonly StandInHost host = new StandInHost(ProductDescription.Parse(XElement.Parse(Description)), 18796);
        private readonly ChannelFactory<IProductService> channels;

        public StandInProductTests()
        {
            host.Open();
            channels = new ChannelFactory<IProductService>(new BasicHttpBinding(), new EndpointAddress(host.Address));
        }

        public void Dispose()
        {
            channels.Abort();
            host.Dispose();
        }

        IProductServiceProxy IProductServiceProxyFactory.Create()
        {
            var wrapper = new Mock<IService<IProductService>>();
            wrapper.SetupGet(w => w.Proxy).Returns(channels.CreateChannel());
            return new ProductServiceProxy(wrapper.Object, "U1", "en-GB", "C1", "D1");
        }

        [Fact]
        public void ParametersOfTheConnectedProductAreReadWithTheirLimitsAndAChangeIsWritten()
        {
            var service = new ParameterServiceFactory(this, new UserProfile { UserId = "U1", PrimaryLanguage = "en-GB", ClientId = "C1", DealerId = "D1", UnitSystem = UnitSystem.Metric }).Create();
            var product = service.GetSelectedProduct();
            var parameters = service.GetParameterReader(product).Read(false).ToList();

            var idle = parameters.Single(p => p.Code == "IDLE");
            Assert.Equal("Idle speed", idle.Caption);
            Assert.Equal("Parameter programming", idle.Groups.Single().Description);
            Assert.Equal("BODY", parameters.Single(p => p.Code == "DOORS").Groups.Single().Description);
            Assert.True(idle.IsWritable);
            Assert.False(parameters.Single(p => p.Code == "DOORS").IsWritable);
            Assert.Equal("EMS", parameters.Single(p => p.Code == "DOORS").NodeValues.Single().Node.ShortName);
            var value = (INumericValue)idle.Value;
            Assert.Equal(600, value.Value);
            Assert.Throws<ValueValidationFailedException>(() => value.Value = 900);

            value.Value = 650;
            service.WriteParameters(product, new[] { idle });

            Assert.Equal(650, ((INumericValue)service.GetParameterReader(product).Read(new[] { "IDLE" }).Single().Value).Value);
        }

        [Fact]
        public void ReviewOfInvalidParametersListsTheOutOfRangeAndTheInconsistentOnes()
        {
            var service = new ParameterServiceFactory(this, new UserProfile { UserId = "U1", PrimaryLanguage = "en-GB", ClientId = "C1", DealerId = "D1", UnitSystem = UnitSystem.Metric }).Create();
            var parameters = service.GetParameterReader(service.GetSelectedProduct()).Read(false).ToList();
            var items = new ParameterItemFactory();
            var idle = items.CreateParameterListItem(items.CreateParameterItem(parameters.Single(p => p.Code == "IDLE")));
            var doors = items.CreateInconsistentParameter(items.CreateParameterItem(parameters.Single(p => p.Code == "DOORS")));

            var review = new InvalidParametersViewModel(new[] { doors }, new[] { idle }, new ViewModelFactory(null, null, null, null, null, null, items, null, null, null, null));

            Assert.Equal("IDLE", ((IParameterListItem)review.OutOfRangeParameterListing.Parameters.Single()).Code);
            Assert.Equal("EMS", ((IParameterNodeListItem)review.InconsistentParameterListing.Parameters.Single()).Node.ShortName);
        }

        [Fact]
        public void ProxyReadsOnlyTheParametersWhoseCodesAreAskedFor()
        {
            var proxy = (ProductServiceProxy)((IProductServiceProxyFactory)this).Create();

            Assert.Equal("DOORS", proxy.ReadParameters(new[] { "DOORS" }).Single().Code);
        }
    }
}
