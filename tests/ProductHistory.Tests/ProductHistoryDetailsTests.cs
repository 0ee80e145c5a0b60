// 082 product history: task details as their rows show them, through the part's conversions over the product service
// proxy. (No fake type here implements one of 082's interfaces: loading 082 before 046 while the tests are found turns
// Mono's WCF contract look-up into a look into 082, whose views derive from WPF types Mono lacks, and that fails.)
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Moq;
using SeldeVan.Waf.ProductHistory.Ui.Common.Util;
using SeldeVan.Waf.ProductHistory.Ui.Common.Util.UnitConverters;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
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

        [Fact]
        public void StoredParametersOfOneUnitAreConvertedEachToTheSystemOfItsArchitecture()
        {
            var items = new List<StoredParameterItem>
            {
                new StoredParameterItem { DoId = "P1", ParameterArchitecture = ArchitectureTypeEnum.Tea2, ValueRecord = new SeldeVan.Waf.Common.ValueRecord.ScalarRecord("km/h", null, 80m, 0) },
                new StoredParameterItem { DoId = "P2", ParameterArchitecture = ArchitectureTypeEnum.Tea3, ValueRecord = new SeldeVan.Waf.Common.ValueRecord.ScalarRecord("km/h", null, 90m, 0) }
            };
            var userData = new Mock<SeldeVan.Waf.ProductHistory.Ui.Repositories.IUserDataRepository>();
            userData.Setup(u => u.GetUserUnitSystem(It.IsAny<string>())).Returns("US");
            var sent = new List<ConvertUnitTask>();
            var productService = new Mock<IProductServiceProxy>();
            productService.Setup(p => p.ExecuteSystemRequest<ConvertUnitTask, ConvertUnitResponse>(It.IsAny<IEnumerable<ConvertUnitTask>>()))
                .Returns((IEnumerable<ConvertUnitTask> tasks) => { sent.AddRange(tasks); return tasks.Select(t => new ConvertUnitResponse { Id = t.Id, NewUnit = "mph", Values = t.Values.Select(v => v / 1.609344).ToArray() }).ToList(); });

            new StoredParameterUnitConverter(productService.Object, userData.Object).ConvertUnits(items);

            Assert.Equal(new[] { MeasurementSystemType.Us_Tea2WithImperial, MeasurementSystemType.Us_Tea3WithImperial }, sent.Select(t => t.TargetMeasurementSystem).ToArray());
            Assert.Equal(new[] { new[] { 80.0 }, new[] { 90.0 } }, sent.Select(t => t.Values));
            Assert.Equal(new[] { "mph", "mph" }, items.Select(i => i.Unit));
        }

        [Fact]
        public void OperationIsShownWhenItsParameterCaptionsCannotBeHad()
        {
            var sessionInfo = new Mock<SeldeVan.Waf.ProductHistory.Ui.Repositories.ISessionInfoRepository>();
            sessionInfo.Setup(r => r.GetTaskDetailsOperation(It.IsAny<System.Guid>())).Returns(new Services.Operation
            {
                OperationNumber = "OP-7", OperationStatus = "Pass",
                OperationSteps = new List<Services.OperationStep> { new Services.SoftwareDownload { Name = "SWDL", OperationStepType = Services.OperationStepTypes.SWDL, NodesBefore = new List<Services.Node>(), NodesAfter = new List<Services.Node>() } }
            });
            var productService = new Mock<IProductServiceProxy>();
            productService.Setup(p => p.ExecuteSystemRequest<GetSoftwareCaptionsTask, GetSoftwareCaptionsResponse>(It.IsAny<IEnumerable<GetSoftwareCaptionsTask>>()))
                .Returns(new List<GetSoftwareCaptionsResponse> { new GetSoftwareCaptionsResponse { SoftwareCaptions = new List<SoftwareCaption>() } });
            productService.Setup(p => p.ExecuteSystemRequest<GetParameterCaptionsTask, GetParameterCaptionsResponse>(It.IsAny<IEnumerable<GetParameterCaptionsTask>>()))
                .Returns(new List<GetParameterCaptionsResponse> { new GetParameterCaptionsResponse { Error = new Error { ErrorCode = 100, Description = "No captions" } } });
            var viewModel = new SeldeVan.Waf.ProductHistory.Ui.ViewModels.ProductOperationsViewViewModel(sessionInfo.Object,
                new Mock<SeldeVan.Waf.ProductHistory.Ui.Repositories.IUserDataRepository>().Object, null, productService.Object, new Services.TaskData(),
                Mock.Of<SeldeVan.Waf.ProductHistory.Ui.Common.IProductHistoryContext>(c => c.ProductIdentification == new ProductIdentification { ChassisId = new SeldeVan.Waf.Services.Common.ChassisId { ChassisSeries = "A", ChassisNumber = "123456" } }), new NodeCaptionLookupFactory(null), new NodeIdStringParser());

            viewModel.LoadChildren();

            Assert.Equal("OP-7", viewModel.ProductOperationInformation.OperationNumber);
            Assert.Equal("SWDL", Assert.Single(viewModel.ProductOperationInformation.OperationSteps).Name);
        }

        [Fact]
        public void FreezeFrameValuesShowTheirNumberInACommaCultureWhetherConvertedOrNot()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // Recorded values as the DTC read-out gives them: in the current culture.
                var values = new List<FreezeFrameValue>
                {
                    new FreezeFrameValue { ParameterCode = "P1", Unit = "psi", Value = 12.5m.ToString(CultureInfo.CurrentCulture), DefinedNumberOfDecimals = 1 },
                    new FreezeFrameValue { ParameterCode = "P2", Unit = "%", Value = 40.25m.ToString(CultureInfo.CurrentCulture), DefinedNumberOfDecimals = 1 }
                };
                var productService = new Mock<IProductServiceProxy>();
                productService.Setup(p => p.ExecuteSystemRequest<ConvertUnitTask, ConvertUnitResponse>(It.IsAny<IEnumerable<ConvertUnitTask>>()))
                    .Returns((IEnumerable<ConvertUnitTask> tasks) => tasks.Select(t => new ConvertUnitResponse { Id = t.Id, NewUnit = "kPa", Values = t.Values.Select(v => v * 6.894757).ToArray() }).ToList());

                new FreezeFrameUnitConverter(productService.Object, null).ConvertUnits(values, MeasurementSystemType.Si);

                Assert.Equal("kPa", values[0].Unit);
                Assert.Equal("86.2", values[0].DisplayValue);
                Assert.Equal("40.3", values[1].DisplayValue);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
