// 080 engine label data read through its product adapter from the product service stand-in (basicHttp on 127.0.0.1):
// the engine label parameter the stand-in answers from its description file, decoded through APCI+.
using System;
using System.ServiceModel;
using System.Xml.Linq;
using Moq;
using ProductServiceStandIn;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Product;
using SeldeVan.Waf.PrintEngineLabel.Ui.Domains.UserData;
using SeldeVan.Waf.PrintEngineLabel.Ui.Proxies;
using SeldeVan.Waf.ProductService.Services;
using Xunit;

namespace Printing.Tests
{
    public class StandInEngineLabelTests : IDisposable
    {
        private const string Description = @"
<ProductDescription>
  <Adapter Id='ADP-1' IsProductConnected='true'><Device Id='1' /></Adapter>
  <Product ProductId='PRD-3' ChassisSeries='C' ChassisNumber='777001' VIN='VIN3' BusinessArea='RTC' EmissionLevel='EU6' ElectricalSystem='Tea2Plus'>
    <Node Key='EMS' IdType='Tea2Plus' Family='ECU' Type='EMS' Position='1' Architecture='Tea2Plus' />
    <Parameter Code='DIGITAL_ENGINE_LABEL' Caption='Engine label' Nodes='EMS'>
      <Member Identifier='PHYSICAL_LABEL_TEMPLATE' Kind='String' Value='T21' />
      <Member Identifier='ENGINE_NAME' Kind='String' Value='DXi11' />
      <Member Identifier='DIGITAL_LABEL_SMOKE_NUMBER' Kind='String' Value='0.8' />
    </Parameter>
  </Product>
</ProductDescription>";

        private readonly StandInHost host = new StandInHost(ProductDescription.Parse(XElement.Parse(Description)), 18797);
        private readonly ChannelFactory<IProductService> channels;

        public StandInEngineLabelTests()
        {
            host.Open();
            channels = new ChannelFactory<IProductService>(new BasicHttpBinding(), new EndpointAddress(host.Address));
        }

        public void Dispose()
        {
            channels.Abort();
            host.Dispose();
        }

        [Fact]
        public void LabelDataIsReadFromTheConnectedProduct()
        {
            var factory = new Mock<IServiceFactory>();
            factory.Setup(f => f.GetProductService()).Returns(() => Mock.Of<IService<IProductService>>(s => s.Proxy == channels.CreateChannel()));
            var user = Mock.Of<IUserDataAdapter>(u => u.CurrentUser == new User { UserId = "U1", DealerId = "D1", ClientId = "C1", Language = "en-GB" });
            var adapter = new ProductAdapter(factory.Object, user);

            var product = adapter.GetProduct();
            var parameter = adapter.GetEngineLabelParameter();

            Assert.Equal("C 777001", product.ChassisId);
            Assert.Equal(ProductBrand.Renault, product.Brand);
            Assert.Equal("T21", parameter.Id);
            Assert.Equal("DXi11", parameter.EngineName);
            Assert.Equal("0.8", parameter.SmokeNumber);
            Assert.Equal(string.Empty, parameter.EuCert);
        }
    }
}
