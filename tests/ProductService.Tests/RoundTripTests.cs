using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using ProductServiceStandIn;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.DataTasks;
using SeldeVan.Waf.ProductService.Services.SystemTasks;
using SeldeVan.Waf.Services.Common;
using Xunit;

namespace ProductService.Tests
{
    /// <summary>Requests as the jobs send them, over basicHttp to the stand-in product service on 127.0.0.1.</summary>
    public class RoundTripTests : IDisposable
    {
        private const string Description = @"
<ProductDescription>
  <Adapter Id='ADP-1' VendorName='Vendor' IsProductConnected='true' />
  <Product ProductId='PRD-1' ChassisSeries='A' ChassisNumber='100200' VIN='VIN1' ElectricalSystem='Tea2Plus'>
    <Node Key='EMS' IdType='Tea2Plus' Family='ECU' Type='EMS' Position='1' Protocol='SaeJ1939' Architecture='Tea2Plus' Caption='Engine'>
      <Software Module='1' PartNumber='111' />
      <Central LockState='Confirmed'><Software Module='1' PartNumber='112' /></Central>
    </Node>
    <Parameter Code='EH' Groups='LPD' Unit='h' Value='42.5' Nodes='EMS' />
    <Parameter Code='VSPD' Groups='MOVEMENT' Unit='km/h' Value='0' Nodes='EMS' />
  </Product>
</ProductDescription>";

        private readonly StandInHost host;
        private readonly ChannelFactory<IProductService> factory;

        public RoundTripTests()
        {
            host = new StandInHost(ProductServiceStandIn.ProductDescription.Parse(XElement.Parse(Description)), 18741);
            host.Open();
            factory = new ChannelFactory<IProductService>(new BasicHttpBinding(), new EndpointAddress(host.Address));
        }

        public void Dispose()
        {
            factory.Abort();
            host.Dispose();
        }

        [Fact]
        public void CachedProductInformationComesBackWithItsNodes()
        {
            var response = factory.CreateChannel().ExecuteSystemRequest(new SystemRequest
            {
                Id = Guid.NewGuid().ToString(),
                TaskList = new List<Task>
                {
                    new GetCachedProductInformationTask
                    {
                        ProductIdentifierValues = new ProductIdentifierValues { ChassisId = new ChassisId { ChassisSeries = "A", ChassisNumber = "100200" } },
                        RetrievePhysicalNodeInformation = true,
                        RetrieveCentralNodeInformation = true,
                    },
                },
            });

            Assert.Null(response.Error);
            var product = Assert.IsType<GetCachedProductInformationResponse>(Assert.Single(response.TaskResponseList)).Product;
            Assert.Equal("PRD-1", product.ProductIdentifierValues.ProductId);
            var node = Assert.Single(product.LogicalNodes);
            Assert.Equal("EMS", Assert.IsType<Tea2PlusNodeId>(node.NodeId).NodeName.Type);
            Assert.Equal("111", node.PhysicalNode.SoftwareComponents.Single().PartNumber);
            Assert.Equal("112", node.CentralNode.SoftwareComponents.Single().PartNumber);
            Assert.Equal(LockType.Confirmed, node.CentralNode.LockStatus.LockState);
        }

        [Fact]
        public void ReadProductParametersReturnsTheFilteredCodes()
        {
            var response = factory.CreateChannel().ExecuteDataRequest(new DataRequest
            {
                Id = Guid.NewGuid().ToString(),
                ProductId = "PRD-1",
                TaskList = new List<Task>
                {
                    new ReadProductParametersTask { ParameterFilter = new CodeParameterFilter { Codes = new List<string> { "EH" } }, RetrieveValue = true },
                },
            });

            Assert.Null(response.Error);
            Assert.False(response.ErrorInIncludedTask);
            var parameter = Assert.Single(Assert.IsType<ReadProductParametersResponse>(Assert.Single(response.TaskResponseList)).Parameters);
            Assert.Equal("EH", parameter.Code);
            Assert.Equal("42.5", XElement.Parse(parameter.ValueAsXml).Value);
            Assert.IsType<Tea2PlusNodeId>(Assert.Single(parameter.SourceNodes));
        }
    }
}
