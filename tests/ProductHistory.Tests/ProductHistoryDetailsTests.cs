// 082 product history: task details as their rows show them, through the part's conversions over the product service
// proxy. (No fake type here implements one of 082's interfaces: loading 082 before 046 while the tests are found turns
// Mono's WCF contract look-up into a look into 082, whose views derive from WPF types Mono lacks, and that fails.)
using System.Collections.Generic;
using System.Linq;
using Moq;
using SeldeVan.Waf.ProductHistory.Ui.Common.Util;
using SeldeVan.Waf.ProductHistory.Ui.Domain.OperationSteps;
using SeldeVan.Waf.ProductHistory.Ui.Proxies;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.SystemTasks;
using Xunit;
using Services = SeldeVan.Waf.ProductHistory.Services;

namespace ProductHistory.Tests
{
    public class ProductHistoryDetailsTests
    {
        [Fact]
        public void SoftwareDownloadListsANodeThatOnlyTheDownloadAdded()
        {
            var step = new Services.SoftwareDownload
            {
                Name = "SWDL",
                NodesBefore = new List<Services.Node>(),
                NodesAfter = new List<Services.Node>
                {
                    new Services.Node { NodeId = new SeldeVan.Waf.Services.Common.Tea2NodeId { Mid = "144" }, HwSwModules = new List<Services.HwSwModule> { new Services.HwSwModule { ModuleType = "SW", PartNo = "2100" } } }
                }
            };
            var productService = new Mock<IProductServiceProxy>();
            productService.Setup(p => p.ExecuteSystemRequest<GetSoftwareCaptionsTask, GetSoftwareCaptionsResponse>(It.IsAny<IEnumerable<GetSoftwareCaptionsTask>>()))
                .Returns(new List<GetSoftwareCaptionsResponse> { new GetSoftwareCaptionsResponse { SoftwareCaptions = new List<SoftwareCaption> { new SoftwareCaption { PartNumber = "2100", Caption = "Gateway software" } } } });

            var information = (SoftwareDownloadOperationStepInformation)OperationStepConversions.ConvertOperationStep(
                step, "en-GB", new SeldeVan.Waf.Services.Common.ChassisId { ChassisSeries = "A", ChassisNumber = "123456" },
                productService.Object, new NodeCaptionLookupFactory(null), new NodeIdStringParser());

            var added = Assert.Single(information.AffectedNodeInformations);
            Assert.Null(added.Before);
            Assert.Equal("Gateway software", added.After.SwHwParts.Single().Description);
        }
    }
}
