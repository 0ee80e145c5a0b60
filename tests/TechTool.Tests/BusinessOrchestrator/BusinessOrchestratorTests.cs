using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using EswManagementStandIn;
using SeldeVan.Baf.BrokerServices.DirectoryService.ServiceContracts;
using SeldeVan.Baf.ReportingService.DataContracts;
using SeldeVan.Baf.ReportingService.ServiceContracts;
using SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies;
using SeldeVan.TechTool2.WafServiceHost;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.DataTasks;
using SeldeVan.Waf.ProductService.Services.SystemTasks;
using SeldeVan.Waf.ServiceContract.BusinessOrchestrator;
using SeldeVan.Waf.Services.Common;
using Xunit;
using Contract = SeldeVan.Waf.ServiceContract.BusinessOrchestrator.DataContracts;

namespace TechTool.Tests
{
    /// <summary>A product service on 127.0.0.1 with one cached product (its nodes given by the test) whose FLD group
    /// holds one parameter.</summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class ProductServiceDouble : IProductService
    {
        public List<LogicalNode> Nodes = new List<LogicalNode>();
        public Error Error;

        public SystemResponse ExecuteSystemRequest(SystemRequest request)
        {
            if (Error != null)
            {
                return new SystemResponse { Id = request.Id, Error = Error };
            }

            var task = (GetCachedProductInformationTask)request.TaskList.Single();
            var product = new Product
            {
                ProductIdentifierValues = new ProductIdentifierValues
                {
                    ProductId = task.ProductIdentifierValues.ProductId,
                    ChassisId = new ChassisId { ChassisSeries = "A", ChassisNumber = "123456" },
                    VIN = "YV2A0000000123456"
                },
                LogicalNodes = Nodes
            };
            return new SystemResponse { Id = request.Id, TaskResponseList = new List<TaskResponse> { new GetCachedProductInformationResponse { Id = task.Id, Product = product } } };
        }

        public DataResponse ExecuteDataRequest(DataRequest request)
        {
            var task = (ReadProductParametersTask)request.TaskList.Single();
            var parameters = ((GroupParameterFilter)task.ParameterFilter).Groups.Contains("FLD")
                ? new List<Parameter> { new Parameter { Code = "FLDCOUNT", ValueAsXml = "<Value>17</Value>" } }
                : new List<Parameter>();
            return new DataResponse { Id = request.Id, TaskResponseList = new List<TaskResponse> { new ReadProductParametersResponse { Id = task.Id, Parameters = parameters } } };
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class ReportingServiceDouble : IReportingService
    {
        public List<SendReportRequest> Sent = new List<SendReportRequest>();

        public SendReportResponse SendReport(SendReportRequest request)
        {
            Sent.Add(request);
            return new SendReportResponse { Id = request.Id, Result = SendReportResult.Sent };
        }

        public SendReportResponse EnqueueReport(SendReportRequest request) { throw new System.NotSupportedException(); }
        public void TrySendingQueuedReports() { throw new System.NotSupportedException(); }
        public SeldeVan.Baf.ReportingService.DataContracts.ReportStatusResponse GetAllSentItemsStatus() { throw new System.NotSupportedException(); }
        public SeldeVan.Baf.ReportingService.DataContracts.ReportStatusResponse GetAllPendingItemsStatus() { throw new System.NotSupportedException(); }
    }

    [Collection("Directory")]
    public class BusinessOrchestratorTests
    {
        // The FldReadoutService endpoint of this project's App.config, opened by the service host.
        private const string FldReadoutAddress = "http://127.0.0.1:18846/BusinessOrchestrator/FldReadoutService";

        [Fact]
        public void StartFldReadout_ThroughTheServiceHost_ReportsTheFldParametersOfAProductWithABbm()
        {
            var productService = new ProductServiceDouble();
            productService.Nodes.Add(new LogicalNode { NodeId = new Tea2PlusNodeId { NodeName = new NodeName { Family = "26", Type = "BBM", Position = "1" } } });
            var reporting = new ReportingServiceDouble();
            // The directory stand-in answers the endpoints of this project's App.config, where the product service and
            // reporting doubles are opened.
            var directory = new ServiceHost(typeof(BafServicesStandIn.DirectoryService));
            directory.AddServiceEndpoint(typeof(IDirectoryService), new BasicHttpBinding(), DirectoryDouble.Address);
            var hosts = new List<ServiceHost> { directory, new ServiceHost(productService), new ServiceHost(reporting) };
            hosts.ForEach(h => h.Open());
            CommunicationStrategyBase.ClearServiceInformationList();
            var serviceHost = new WafServiceHost();
            var factory = new ChannelFactory<IFldReadoutService>(new BasicHttpBinding(), FldReadoutAddress);
            try
            {
                var request = new Contract.StartFldReadoutRequest { Product = new Contract.Product { ProductId = "PRD-0001" } };

                Contract.StartFldReadoutResponse response = factory.CreateChannel().StartFldReadout(request);

                Assert.Null(response.Error);
                SendReportRequest report = reporting.Sent.Single();
                Assert.Equal("FLDReport", report.ReportType);
                string xml = ((StringAttachment)report.Attachments.Single()).Content;
                Assert.Contains("FLDCOUNT", xml);
                Assert.Contains("YV2A0000000123456", xml);

                // Without a TEA2+ BBM (family 26) nothing is read or reported.
                productService.Nodes[0].NodeId = new Tea2PlusNodeId { NodeName = new NodeName { Family = "11", Type = "EMS", Position = "1" } };
                Assert.Null(factory.CreateChannel().StartFldReadout(request).Error);
                Assert.Single(reporting.Sent);

                // An error the product service answers comes back in the response, not as a fault.
                productService.Error = new Error { ErrorCode = 1234, Description = "Product not available" };
                Contract.Error error = factory.CreateChannel().StartFldReadout(request).Error;
                Assert.Equal(1234, error.ErrorCode);
                Assert.Equal("Product not available", error.Description);
            }
            finally
            {
                factory.Abort();
                serviceHost.Close();
                hosts.ForEach(h => h.Close());
                CommunicationStrategyBase.ClearServiceInformationList();
            }
        }

        // The IswDownloadService endpoint of this project's App.config, opened by the service host.
        private const string IswDownloadAddress = "http://127.0.0.1:18846/BusinessOrchestrator/IswDownloadService";

        /// <summary>050's TransferFiles of a job the ESW management stand-in holds: the stand-in reads the job's files and
        /// copies them to the USB target, its progress comes back through 050's callback; an unknown job gets its error.</summary>
        [Fact]
        public void TransferFiles_ThroughTheServiceHost_CopiesTheJobsFilesThroughTheEswCallback()
        {
            string folder = Path.Combine(Path.GetTempPath(), "IswTransfer" + Guid.NewGuid().ToString("N"));
            string usb = Directory.CreateDirectory(Path.Combine(folder, "usb")).FullName;
            File.WriteAllText(Path.Combine(folder, "Esw.xml"), "<EswManagement><Product ChassisSeries='A' ChassisNumber='123456'>"
                + "<IswJob Id='ISW-1' Mid='128' Files='EMS_1.vbf' TransferType='Usb' /></Product></EswManagement>");
            File.WriteAllBytes(Path.Combine(folder, "EMS_1.vbf"), new byte[] { 1, 2, 3, 4 });
            // The directory stand-in lists the ESW stand-in's endpoints of this project's App.config, where it is opened.
            var directory = new ServiceHost(typeof(BafServicesStandIn.DirectoryService));
            directory.AddServiceEndpoint(typeof(IDirectoryService), new BasicHttpBinding(), DirectoryDouble.Address);
            var hosts = new List<ServiceHost> { directory, new ServiceHost(new StandInEswManagementService(EswData.Load(Path.Combine(folder, "Esw.xml")))) };
            hosts.ForEach(h => h.Open());
            CommunicationStrategyBase.ClearServiceInformationList();
            var serviceHost = new WafServiceHost();
            var factory = new ChannelFactory<IIswDownloadService>(new BasicHttpBinding(), IswDownloadAddress);
            try
            {
                IIswDownloadService service = factory.CreateChannel();
                Assert.Null(service.TransferFiles(new Contract.TransferFilesRequest { Id = "ISW-1", TargetPath = usb, TransferType = Contract.TransferType.Usb }).Error);
                Contract.FileTransferStatusResponse status = null;
                for (int i = 0; i < 100 && (status == null || status.TransferStatus != Contract.FileTransferStatus.Completed); i++)
                {
                    Thread.Sleep(100);
                    status = service.GetFileTransferStatus(new Contract.FileTransferStatusRequest { Id = "ISW-1" });
                }

                Assert.Equal(Contract.FileTransferStatus.Completed, status.DownloadStatus);
                Assert.Equal(Contract.FileTransferStatus.Completed, status.TransferStatus);
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, File.ReadAllBytes(Path.Combine(usb, "EMS_1.vbf")));
                Contract.Error error = service.TransferFiles(new Contract.TransferFilesRequest { Id = "ISW-404", TargetPath = usb, TransferType = Contract.TransferType.Usb }).Error;
                Assert.Equal(StandInEswManagementService.JobNotFoundCode, error.ErrorCode);
            }
            finally
            {
                factory.Abort();
                serviceHost.Close();
                hosts.ForEach(h => h.Abort());
                CommunicationStrategyBase.ClearServiceInformationList();
                Directory.Delete(folder, true);
            }
        }
    }
}
