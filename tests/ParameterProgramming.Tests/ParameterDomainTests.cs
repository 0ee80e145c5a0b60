// 079 parameter domain: the selected product's parameters read through the product service (APCI+ metadata and
// values), validated and written back, and the errors the domain turns product service failures into.
using System.Linq;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions;
using SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ProductService;
using SeldeVan.Waf.ProductService.Services.DataTasks;
using SeldeVan.Waf.ProductService.Services.SystemTasks;
using Xunit;

namespace ParameterProgramming.Tests
{
    public class ParameterDomainTests
    {
        private readonly ProductWorld world = new ProductWorld();

        [Fact]
        public void ReadsTheParametersOfTheSelectedProductAndWritesAChangedValueBack()
        {
            var service = world.CreateParameterService();
            var product = service.GetSelectedProduct();
            var parameters = service.GetParameterReader(product).Read(new[] { "RSL", "ODO" }).ToList();

            var speedLimit = parameters.Single(p => p.Code == "RSL");
            Assert.Equal("Road speed limit", speedLimit.Caption);
            Assert.True(speedLimit.IsWritable);
            Assert.False(parameters.Single(p => p.Code == "ODO").IsWritable);
            var value = (INumericValue)speedLimit.Value;
            Assert.Equal(89, value.Value);

            value.Value = 80;
            Assert.True(speedLimit.IsChanged);
            service.WriteParameters(product, new[] { speedLimit });

            var written = world.Written.Single().Parameters.Single();
            Assert.Equal("RSL", written.Code);
            Assert.True(speedLimit.IsWritingSuccessful);
            Assert.Equal(80, ((INumericValue)service.GetParameterReader(product).Read(new[] { "RSL" }).Single().Value).Value);
        }

        [Fact]
        public void EachParameterOfATwoNodeTea2PlusProductIsReadFromItsOwnNode()
        {
            world.AddNode("TCM", "ODO");
            var service = world.CreateParameterService();
            var parameters = service.GetParameterReader(service.GetSelectedProduct()).Read(new[] { "RSL", "ODO" }).ToList();

            Assert.Equal("ECU.EMS.1", parameters.Single(p => p.Code == "RSL").NodeValues.Single().Node.Id);
            Assert.Equal("ECU.TCM.1", parameters.Single(p => p.Code == "ODO").NodeValues.Single().Node.Id);
        }

        [Fact]
        public void ValueOutsideTheLimitsAndValueOfAReadOnlyParameterAreRefused()
        {
            var service = world.CreateParameterService();
            var parameters = service.GetParameterReader(service.GetSelectedProduct()).Read(new[] { "RSL", "ODO" }).ToList();

            var speedLimit = (INumericValue)parameters.Single(p => p.Code == "RSL").Value;
            Assert.Throws<ValueValidationFailedException>(() => speedLimit.Value = 120);
            Assert.Equal(89, speedLimit.Value);
            Assert.Throws<ValueNotWritableException>(() => ((INumericValue)parameters.Single(p => p.Code == "ODO").Value).Value = 1);
        }

        [Fact]
        public void NodeNotAvailableWhileReading()
        {
            var service = world.CreateParameterService();
            var reader = service.GetParameterReader(service.GetSelectedProduct());
            world.Fail<ReadProductParametersTask>(ProductServiceProxyExceptionReason.NodeNotAvailable);

            Assert.Throws<NodeNotAvailableException>(() => reader.Read(new[] { "RSL" }).ToList());
        }

        [Fact]
        public void ProductDisconnectedDuringTheFullReadout()
        {
            var service = world.CreateParameterService();
            var reader = service.GetParameterReader(service.GetSelectedProduct());
            world.Fail<ReadProductParametersTask>(ProductServiceProxyExceptionReason.NoConnectedProduct);

            Assert.Throws<NoProductConnectedException>(() => reader.Read(false).ToList());
        }

        [Fact]
        public void NoProductSelected()
        {
            world.Fail<GetCachedProductInformationTask>(ProductServiceProxyExceptionReason.NoProductSelected);

            Assert.Throws<NoProductSelectedException>(() => world.CreateParameterService().GetSelectedProduct());
        }

        [Fact]
        public void FailedWriteIsReported()
        {
            var service = world.CreateParameterService();
            var product = service.GetSelectedProduct();
            var speedLimit = service.GetParameterReader(product).Read(new[] { "RSL" }).Single();
            ((INumericValue)speedLimit.Value).Value = 70;
            world.Fail<WriteProductParametersTask>(ProductServiceProxyExceptionReason.FailedToWriteParameter);

            Assert.Throws<FailedToWriteParametersException>(() => service.WriteParameters(product, new[] { speedLimit }));
            Assert.Contains("89", world.Parameters["RSL"][1]);
        }
    }
}
