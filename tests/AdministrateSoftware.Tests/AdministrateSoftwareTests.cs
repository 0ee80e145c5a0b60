// 059 administrate software: the non-WPF logic of its jobs. The ESW management stand-in, the Baf security and connectivity
// stand-ins and a directory broker are hosted in-process on 127.0.0.1; the plug-in's settings file moves its named-pipe
// services to netTcp.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using EswManagementStandIn;
using SeldeVan.Baf.BrokerServices.DirectoryService.DataContracts;
using SeldeVan.Baf.BrokerServices.DirectoryService.ServiceContracts;
using SeldeVan.Baf.NetworkServices.ConnectivityService.ServiceContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Waf.AdministrateSoftware.Ui.Adapters;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.SecurityDomain;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.ESW;
using SeldeVan.Waf.EswManagement.Services;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.SystemTasks;
using SeldeVan.Waf.Services.Common;
using Xunit;
using ChassisId = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.ChassisId;
using Product = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Product;
using Node = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Node;
using ArchitectureType = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.ArchitectureType;
using Tea2NodeId = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Tea2NodeId;
using Error = SeldeVan.Waf.EswManagement.Services.Error;
using Operation = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Operation;
using SoftwareStatusResponse = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.SoftwareStatusResponse;

namespace AdministrateSoftware.Tests
{
    /// <summary>The local directory broker: lists the stand-ins' endpoints for the contracts 059 asks for.</summary>
    public class TestDirectory : IDirectoryService
    {
        public ServicesUrlsResponse GetServicesUrls(ServicesUrlsRequest request)
        {
            return new ServicesUrlsResponse
            {
                ServicesUrls = new[]
                {
                    new ServiceUrl { Endpoint = "netTcpEndpoint", Interface = typeof(IESWManagementAdmin).FullName, Url = EswServices.AdminAddress },
                    new ServiceUrl { Endpoint = "netTcpEndpoint", Interface = typeof(IESWManagementProductUpdateExtended).FullName, Url = EswServices.ProductUpdateAddress },
                    new ServiceUrl { Endpoint = "netTcpEndpoint", Interface = typeof(ISecurityServiceExtended).FullName, Url = "net.tcp://127.0.0.1:18964/SecurityService" },
                    new ServiceUrl { Endpoint = "netTcpEndpoint", Interface = typeof(IConnectivityServiceExtended).FullName, Url = "net.tcp://127.0.0.1:18965/ConnectivityService" }
                }
            };
        }

        public ServiceUrlsResponse GetServiceUrls(ServiceUrlsRequest request)
        {
            throw new NotSupportedException();
        }

        public ServiceUrlResponse GetServiceUrl(ServiceUrlRequest request)
        {
            throw new NotSupportedException();
        }
    }

    public sealed class EswServices : IDisposable
    {
        public const string AdminAddress = "net.tcp://127.0.0.1:18961/ESWManagementAdminService";
        public const string ProductUpdateAddress = "net.tcp://127.0.0.1:18963/ProductUpdateExtendedService";

        private readonly ServiceHost directory;
        private readonly ServiceHost esw;

        /// <summary>The ESW management stand-in's data: the products' stored jobs.</summary>
        public EswData Esw { get; } = EswData.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EswManagement.xml"));

        /// <summary>The Baf services stand-in's security and connectivity services of this project's App.config.</summary>
        public BafServicesStandIn.StandInHost Baf { get; } = new BafServicesStandIn.StandInHost();

        public EswServices()
        {
            directory = new ServiceHost(typeof(TestDirectory));
            directory.AddServiceEndpoint(typeof(IDirectoryService), new BasicHttpBinding(), "http://127.0.0.1:18960/DirectoryService");
            directory.Open();
            // The stand-in as its program hosts it: the admin contract on netTcp (the binding the plug-in's settings give
            // its named-pipe services here).
            esw = Program.CreateHost(new StandInEswManagementService(Esw),
                new Uri("http://127.0.0.1:18962/"), AdminAddress, ProductUpdateAddress);
            esw.Open();
            Baf.Open();
        }

        public void Dispose()
        {
            Baf.Dispose();
            esw.Close();
            directory.Close();
        }
    }

    public class AdministrateSoftwareTests : IClassFixture<EswServices>
    {
        private readonly EswServices services;

        public AdministrateSoftwareTests(EswServices services)
        {
            this.services = services;
        }

        private static Product ProductWithOneNode(string series, string number)
        {
            return new Product
            {
                ChassisId = new ChassisId(series, number),
                CentralNodes = new ObservableCollection<Node> { new Node { NodeId = new Tea2NodeId("128"), Description = "EMS" } }
            };
        }

        /// <summary>An order of an update of the product's node, chosen.</summary>
        private static OrderSoftware UpdateOfTheNode(Product product)
        {
            product.CentralNodes[0].IsChosen = true;
            var order = new OrderSoftware { AvailableOperations = { Operation.Update }, AvailableNodes = product.CentralNodes };
            order.Operation = Operation.Update;
            return order;
        }

        [Fact]
        public void SearchProduct_ReadsTheProductsCampaignsFromEswManagement()
        {
            var product = ProductWithOneNode("A", "123456");

            using (var adapter = new EswmAdapter())
            {
                Product result = adapter.GetProductUpdates(product.ChassisId, null, product, false);

                Assert.Same(product, result);
                Campaign campaign = Assert.Single(result.Campaigns);
                Assert.Equal("SCC-0001", campaign.Id);
                Assert.Equal("KIT-01", campaign.KitNo);
                Assert.False(result.HasCampaignError || result.HasHardwareReplacementsError || result.HasLanguagesError);
            }
        }

        [Fact]
        public void OrderSoftware_GetsAJobWhoseDownloadIsReportedThroughTheCallbackUntilComplete_CancelDropsTheJob()
        {
            var product = ProductWithOneNode("A", "123456");
            var order = UpdateOfTheNode(product);
            var progress = new System.Collections.Generic.List<int>();

            using (var adapter = new EswmAdapter())
            {
                SoftwareStatusResponse status = adapter.GetSoftwareStatus(order, product);
                Assert.Equal(SoftwareStatus.RequiresDownload, status.SoftwareStatus);

                using (var done = new System.Threading.ManualResetEventSlim())
                {
                    adapter.DownloadSoftware(status.JobId, error =>
                    {
                        Assert.Null(error);
                        progress.Add(adapter.DownloadPercentage);
                        if (adapter.DownloadPercentage == 100) done.Set();
                    });
                    Assert.True(done.Wait(TimeSpan.FromSeconds(20)));
                }
                Assert.Equal(new[] { 25, 50, 75, 100 }, progress);
                Assert.Equal(2048000F, adapter.TotalFileSize);

                // The download dialog's cancel (MainViewModel.Cancel): the downloaded job is gone from the ESW stand-in.
                Assert.Contains(services.Esw.Products.SelectMany(p => p.CachedJobs), j => j.JobId == status.JobId);
                adapter.Cancel(status.JobId);
                Assert.DoesNotContain(services.Esw.Products.SelectMany(p => p.CachedJobs), j => j.JobId == status.JobId);
            }
        }

        /// <summary>A transfer status the adapter cannot process (the service's Error state without error details) ends the
        /// transfer with an error to the download dialog, as a failed one does.</summary>
        [Fact]
        public void TransferFiles_AStatusThatCannotBeProcessedIsReportedAsAnError()
        {
            var adapter = new ProductUpdateAdapter();
            using (var reported = new ManualResetEventSlim())
            {
                adapter.TransferFiles("ISW-2001", Path.GetTempPath(), false, error => { if (error != null) reported.Set(); });
                adapter.FileTransferStatus(new FileTransferStatusResponse { Id = "ISW-2001", DownloadStatus = FileTransferStatus.Error });

                Assert.True(reported.Wait(TimeSpan.FromSeconds(5)));
            }
            adapter.Dispose();
        }

        /// <summary>The chargeable items of an order (the dialog of separately charged articles) are its nodes that ESW
        /// management marks chargeable: the update of MID 128 in the stand-in's data; a free update (MID 144) has none.</summary>
        [Fact]
        public void SoftwareStatus_ChargeableItemsAreTheNodesEswMarksChargeable()
        {
            services.Esw.Products.Single(p => p.Product.ChassisId.ChassisNumber == "123456").Software.Add(
                new SoftwareEntry { Operation = SeldeVan.Waf.EswManagement.Services.Operation.Update, Mid = "144", Description = "VMCU software update", Size = 1024, Chargeable = false });
            var chargeable = ProductWithOneNode("A", "123456");
            var free = new Product { ChassisId = new ChassisId("A", "123456"), CentralNodes = new ObservableCollection<Node> { new Node { NodeId = new Tea2NodeId("144"), Description = "VMCU" } } };

            using (var adapter = new EswmAdapter())
            {
                ChargeabilityItem item = Assert.Single(adapter.GetSoftwareStatus(UpdateOfTheNode(chargeable), chargeable).ChargeabilityItems);
                Assert.Equal("85002002", item.PartNo);
                Assert.Equal("EMS", item.Ecu);
                Assert.Empty(adapter.GetSoftwareStatus(UpdateOfTheNode(free), free).ChargeabilityItems);
            }
        }

        /// <summary>The security adapter as 059's unity container builds it for the product service adapter: its callback
        /// channels, asked for with an unbounded send timeout, open over netTcp, and a connectivity change comes through.</summary>
        [Fact]
        public void SecurityAdapter_SubscribesOverNetTcp_AndFollowsTheConnectivityCallback()
        {
            ISecurityAdapter adapter = AdapterFactory.Create<ISecurityAdapter>();
            bool? connected = null;
            using (var changed = new ManualResetEventSlim())
            {
                adapter.OnConnectionChanged += c => { connected = c; changed.Set(); };
                services.Baf.Connectivity.SetConnectivity(false);

                Assert.True(changed.Wait(TimeSpan.FromSeconds(20)));
            }
            Assert.False(connected);
            Assert.False(adapter.IsConnected());
        }

        /// <summary>The product service's answers (its stand-in on its sample product) as 059 reads them for a search: the
        /// central product of a TEA2+ truck with a TEA2 node, and the captions of a package's nodes.</summary>
        [Fact]
        public void ProductServiceAnswers_AreReadWithArchitectureTemplateAndHardware()
        {
            var service = new ProductServiceStandIn.StandInProductService(ProductServiceStandIn.ProductDescription.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SampleProduct.xml")));
            Func<SeldeVan.Waf.ProductService.Services.Task, SystemResponse> ask = task =>
                service.ExecuteSystemRequest(new SystemRequest { TaskList = new System.Collections.Generic.List<SeldeVan.Waf.ProductService.Services.Task> { task } });

            Product product = Assert.Single(ask(new GetCentralProductInformationTask { ProductIdentifierValues = new ProductIdentifierValues { VIN = "YV2A0000000123456" } }).GetProducts());
            Assert.Equal(ArchitectureType.Tea2Plus, product.ArchitectureType);
            Node node = product.CentralNodes.Single(n => n.NodeId is Tea2NodeId);
            Assert.Equal("VMCU-TEA2", node.NodeTemplateId);
            Assert.Equal("Vehicle master control unit", node.Description);
            Assert.Equal("21000001", node.HardwarePartNumber.OldValue);
            Node caption = Assert.Single(ask(new GetNodeCaptionsTask { NodeIds = new System.Collections.Generic.List<SeldeVan.Waf.Services.Common.NodeId> { new SeldeVan.Waf.Services.Common.Tea2NodeId { Mid = "144" } } }).GetNodes());
            Assert.Equal("Vehicle master control unit", caption.Description);
            Assert.Equal("21000001", caption.HardwarePartNumber.OldValue);
        }

        /// <summary>ESW management's hardware replacements for a searched product: the node with a hardware part number gets
        /// its choices; a node without one (the product service named no main hardware component for it) is passed over.</summary>
        [Fact]
        public void HardwareReplacements_ReachTheNodeWithAHardwarePart_ANodeWithoutOneIsPassedOver()
        {
            var ems = new Node { NodeId = new Tea2NodeId("128"), Description = "EMS" };
            ems.HardwarePartNumber = new HardwarePartNumberItem { Node = ems, OldValue = "21000001" };
            var product = new Product
            {
                ChassisId = new ChassisId("A", "123456"),
                CentralNodes = new ObservableCollection<Node> { new Node { NodeId = new Tea2NodeId("144"), Description = "VMCU", HardwarePartNumber = null }, ems }
            };
            var updates = new UpdatesResponse
            {
                Updates = new System.Collections.Generic.List<Update>
                {
                    new HardwareReplacements { NodeId = new SeldeVan.Waf.Services.Common.Tea2NodeId { Mid = "128" }, HardwarePartNumbers = new System.Collections.Generic.List<string> { "21000002" } }
                }
            };

            product.SetHardwarePartnumbers(updates);

            Assert.Equal(new[] { string.Empty, "21000002" }, ems.HardwarePartNumber.AvailableHardwareUpdates);
        }

        [Fact]
        public void EswError_NotAuthorised_BecomesUnauthorisedException_UnknownCodeTheGenericEswException()
        {
            var notAuthorised = new UpdatesResponse { Error = new Error { ErrorCode = 3004, Description = "not authorised", Source = "ESW" } };
            var unknown = new UpdatesResponse { Error = new Error { ErrorCode = 4999, Description = "?", Source = "ESW" } };

            var unauthorised = Assert.Throws<UnauthorisedException>(() => notAuthorised.ValidateContent());
            Assert.Equal("3004", unauthorised.ErrorCode);
            Assert.Equal("not authorised", unauthorised.Message);
            Assert.IsType<ESWException>(Assert.ThrowsAny<ESWException>(() => unknown.ValidateContent()));
        }

        [Fact]
        public void DownloadStatus_AGenericEswErrorIsReportedAsADownloadFailure_AKnownOneStaysItself()
        {
            var generic = new DownloadSoftwareResponse { Error = new Error { ErrorCode = 4999, Description = "broken", Source = "ESW" } };
            var kitMissing = new DownloadSoftwareResponse { Error = new Error { ErrorCode = 2014, Description = "no kit", Source = "ESW" } };

            var failure = Assert.Throws<DownloadSoftwareException>(() => generic.ValidateContent<DownloadSoftwareException>());
            Assert.IsType<ESWException>(failure.InnerException);
            Assert.Throws<KitNotAvailableException>(() => kitMissing.ValidateContent<DownloadSoftwareException>());
        }
    }
}
