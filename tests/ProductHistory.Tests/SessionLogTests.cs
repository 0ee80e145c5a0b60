// 082 product history against the product history stand-in (in this process on 127.0.0.1): the current session
// through the session repository, a session exported to its product session log and imported back; a repository closes
// the service channel it fetched through.
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Moq;
using ProductHistoryStandIn;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.BrokerServices.DirectoryService.DataContracts;
using SeldeVan.Baf.BrokerServices.DirectoryService.ServiceContracts;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Ui.Exporting;
using ImportResult = SeldeVan.Waf.ProductHistory.Ui.Domain.ImportResult;
using SeldeVan.Waf.ProductHistory.Ui.Importing;
using SeldeVan.Waf.ProductHistory.Ui.Proxies;
using SeldeVan.Waf.ProductHistory.Ui.Repositories;
using Xunit;

namespace ProductHistory.Tests
{
    /// <summary>The local directory broker: the product history reader and writer on the test's stand-in.</summary>
    public class ProductHistoryDirectory : IDirectoryService
    {
        public const string BaseAddress = "http://127.0.0.1:18897/";

        public ServicesUrlsResponse GetServicesUrls(ServicesUrlsRequest request)
        {
            return new ServicesUrlsResponse
            {
                ServicesUrls = new[]
                {
                    new ServiceUrl { Endpoint = "basicHttpEndpoint", Interface = typeof(IProductHistoryReaderService).FullName, Url = BaseAddress + "ProductHistoryReaderService" },
                    new ServiceUrl { Endpoint = "basicHttpEndpoint", Interface = typeof(IProductHistoryWriterService).FullName, Url = BaseAddress + "ProductHistoryWriterService" }
                }
            };
        }

        public ServiceUrlsResponse GetServiceUrls(ServiceUrlsRequest request) { throw new NotSupportedException(); }

        public ServiceUrlResponse GetServiceUrl(ServiceUrlRequest request) { throw new NotSupportedException(); }
    }

    public class SessionLogTests
    {
        [Fact]
        public void CurrentSessionIsExportedToItsSessionLogAndImportedBack()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ProductHistoryTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var standIn = new StandInProductHistoryService(Path.Combine(folder, "SessionLog.xml"), Path.Combine(folder, "Export"));
            var product = new SeldeVan.Waf.ProductHistory.Services.Product { ProductId = new SeldeVan.Waf.Services.Common.ProductId { ChassisId = new SeldeVan.Waf.Services.Common.ChassisId { ChassisSeries = "A", ChassisNumber = "123456" }, Vin = "VIN1" } };
            standIn.UpdateProductSession(new UpdateWorkOrderNoRequest { Product = product, WorkOrderNo = "WO-5" });

            var broker = new ServiceHost(typeof(ProductHistoryDirectory));
            broker.AddServiceEndpoint(typeof(IDirectoryService), new BasicHttpBinding(), "http://127.0.0.1:18895/DirectoryService");
            var host = Program.CreateHost(standIn, new Uri(ProductHistoryDirectory.BaseAddress));
            broker.Open();
            host.Open();
            try
            {
                var serviceFactory = new ServiceFactory();
                var session = new ProductSessionRepository(serviceFactory).GetCurrentSession();
                Assert.Equal("WO-5", session.WorkOrderNo);

                var files = new ProductSessionLogExporter(serviceFactory).ExportProductSessionLogsFor(new[] { session, session });
                Assert.True(File.Exists(files.Single()));

                var importResult = new ImportResult();
                new ProductSessionLogImporter(serviceFactory).ImportProductSessionLogsFrom(files, importResult);
                Assert.False(importResult.HasError);
                Assert.Equal(new[] { "WO-5" }, importResult.WorkOrderNumbers);
                Assert.Equal("A", importResult.Product.ChassisId.ChassisSeries);

                var broken = new ImportResult();
                var notALog = Path.Combine(folder, "broken.psl");
                File.WriteAllText(notALog, "<not a session log");
                new ProductSessionLogImporter(serviceFactory).ImportProductSessionLogsFrom(new[] { notALog }, broken);
                Assert.True(broken.HasError);
                Assert.Equal(ErrorCategories.ServiceError, broken.ErrorCategories);
            }
            finally
            {
                host.Close();
                broker.Close();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ProductInfoIsFetchedOverAChannelThatIsClosedAfterwards()
        {
            var reader = new Mock<IProductHistoryReaderService>();
            reader.Setup(r => r.GetProductInfo(It.IsAny<GetProductInfoRequest>())).Returns(new GetProductInfoResponse { IsSuccess = true, Product = new SeldeVan.Waf.ProductHistory.Services.Product() });
            var service = new Mock<IService<IProductHistoryReaderService>>();
            service.SetupGet(s => s.Proxy).Returns(reader.Object);
            var serviceFactory = new Mock<IServiceFactory>();
            serviceFactory.Setup(f => f.GetProductHistoryReaderService()).Returns(service.Object);

            new ProductInfoRepository(serviceFactory.Object).GetProductInfo(new ProductIdentification { Vin = "VIN1" });

            service.Verify(s => s.Close(), Times.Once());
        }
    }
}
