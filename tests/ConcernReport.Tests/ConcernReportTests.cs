using System;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using SeldeVan.Baf.ReportingService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.Common.States;
using SeldeVan.Waf.ConcernReport.Ui.Infrastructure;
using SeldeVan.Waf.ConcernReport.Ui.Models;
using SeldeVan.Waf.ConcernReport.Ui.Services;
using SeldeVan.Waf.ConcernReport.Ui.ViewModels;
using Xunit;

namespace ConcernReport.Tests
{
    [Collection("Concern report services")]
    public class ConcernReportTests
    {
        private readonly ConcernReportFixture fixture;

        public ConcernReportTests(ConcernReportFixture fixture)
        {
            this.fixture = fixture;
            // The worker reports completion on the thread pool, as in a host without a UI dispatcher.
            SynchronizationContext.SetSynchronizationContext(null);
        }

        /// <summary>The form as the host's view model joins it, over the stand-ins (user store answers from the double).</summary>
        private static MainViewModel OpenForm(IProduct product = null)
        {
            var factory = new ServiceFactory();
            var userStore = new UserStoreDouble();
            return new MainViewModel(
                new LocalStateProviderFactory(),
                new Security(factory.GetSecurityService().Proxy),
                new Connectivity(factory.GetConnectivityService().Proxy),
                userStore,
                userStore,
                product ?? new SeldeVan.Waf.ConcernReport.Ui.Services.Product(factory.GetProductService().Proxy),
                userStore,
                new ProductSessionReader(factory.GetProductHistoryReaderService().Proxy),
                new ApplicationVersion(),
                new VcadsSession(factory.GetVcadsSessionService().Proxy),
                new Report(factory.GetReportingService().Proxy),
                new ReportDocument(new ReportAttachments()),
                null);
        }

        /// <summary>Choose a problem type that needs an error package, fill in the report and send it: the package
        /// (a zip holding the current session's log) is collected in the background, OK waits for it, and the report the
        /// reporting service sent carries the filled-in fields and the package.</summary>
        [Fact]
        public void ErrorPackageIsCollected_ThenSentWithTheReport()
        {
            LocalStateProviderFactory.Instance.Report(new OperationState("OP-1"));
            using (MainViewModel viewModel = OpenForm())
            {
                Assert.Equal("OP-1", viewModel.OperationNumber);
                Assert.Equal("Anna Berg", viewModel.CurrentUser.Name);
                viewModel.ProductStatusType = ProductStatusType.ScheduledWorkshopVisit;
                viewModel.Description = "The operation text does not match the vehicle";

                viewModel.ProblemType = ProblemType.InformationMissing;
                Assert.True(viewModel.ErrorPackageBeingCollected);
                for (int i = 0; i < 600 && viewModel.ErrorPackageBeingCollected; i++)
                {
                    Thread.Sleep(100);
                }
                Assert.True(viewModel.PackageCreated);
                Assert.True(viewModel.OkCommand.CanExecute(null));

                viewModel.OkCommand.Execute(null);
            }

            var reporting = new Service<IReportingService>(new BasicHttpBinding()).Proxy;
            var sent = reporting.GetAllSentItemsStatus().ReportingStatusItemList.Last(r => r.ReportType == "ConcernReport");
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConcernReportTestsReports", "Sent", sent.ReportId.ToString());
            XElement request = XDocument.Load(Directory.GetFiles(folder, "*ConcernReport.xml").Single()).Root.Element("ServiceRequest");
            Assert.Equal("Scheduled visit", request.Element("Severity").Value);
            Assert.Equal("OP-1", request.Element("OperationID").Value);
            Assert.Equal("workshop1", request.Element("ContactUserId").Value);
            Assert.Equal("C-77", request.Element("ClientId").Value);
            Assert.Contains("InformationMissing", request.Element("Description").Value);

            XElement package = request.Element("ListOfAttachment").Elements("Attachment").Single(a => a.Element("AttachmentFileNameExtension").Value == ".zip");
            using (var zip = new ZipArchive(new MemoryStream(Convert.FromBase64String(package.Element("AttachmentContent").Value))))
            {
                Assert.Contains(zip.Entries, e => e.Name == "ProductSessionLog.xml");
            }
        }

        /// <summary>When the product service fails the form has no product; OK still writes and sends the report.</summary>
        [Fact]
        public void WithoutAProduct_TheReportIsStillSent()
        {
            var reporting = new Service<IReportingService>(new BasicHttpBinding()).Proxy;
            int sentBefore = reporting.GetAllSentItemsStatus().ReportingStatusItemList.Count(r => r.ReportType == "ConcernReport");
            using (MainViewModel viewModel = OpenForm(new FailingProduct()))
            {
                Assert.Null(viewModel.Product);
                viewModel.ProductStatusType = ProductStatusType.ProductStopped;
                viewModel.Description = "No product identified";
                viewModel.ProblemType = ProblemType.Translation;

                viewModel.OkCommand.Execute(null);
            }

            Assert.Equal(sentBefore + 1, reporting.GetAllSentItemsStatus().ReportingStatusItemList.Count(r => r.ReportType == "ConcernReport"));
        }

        private sealed class FailingProduct : IProduct
        {
            public ProductIdentification GetIdentification()
            {
                throw new EndpointNotFoundException("The product service is not running.");
            }

            public string GetInterfaceSettings()
            {
                throw new EndpointNotFoundException("The product service is not running.");
            }
        }

        /// <summary>A problem type without an error package starts no collection, and OK is possible at once.</summary>
        [Fact]
        public void ProblemTypeWithoutPackage_StartsNoCollection()
        {
            using (MainViewModel viewModel = OpenForm())
            {
                viewModel.ProductStatusType = ProductStatusType.ProductStopped;
                viewModel.Description = "Wrong translation of a warning";
                viewModel.ProblemType = ProblemType.Translation;

                Assert.False(viewModel.ErrorPackageBeingCollected);
                Assert.True(viewModel.OkCommand.CanExecute(null));
            }
        }

        /// <summary>A description over 1330 characters (HTML-encoded) is cut with the truncation marker, and the full
        /// text goes into the report as the Description.txt attachment.</summary>
        [Fact]
        public void LongDescription_IsTruncated_AndAttachedInFull()
        {
            using (MainViewModel viewModel = OpenForm())
            {
                viewModel.Description = new string('x', 1500);

                string description = viewModel.BuildDescription();

                Assert.DoesNotContain(viewModel.Description, description);
                Assert.EndsWith("==The description has been truncated. See the attached file Description.txt for the full description==" + Environment.NewLine, description);

                var stream = new MemoryStream();
                new ReportDocument(new ReportAttachments()).Save(new ReportDocumentContent { Description = description }, stream);
                XElement attachment = XDocument.Parse(Encoding.UTF8.GetString(stream.ToArray()).TrimStart('\uFEFF')).Root
                    .Element("ServiceRequest").Element("ListOfAttachment").Element("Attachment");
                Assert.Equal("Description.txt", attachment.Element("AttachmentFileName").Value);
                Assert.Contains(viewModel.Description, Encoding.UTF8.GetString(Convert.FromBase64String(attachment.Element("AttachmentContent").Value)));
            }
        }

        /// <summary>Aborting a running collection (as disposing the form does) ends the work as cancelled, without an error.</summary>
        [Fact]
        public void AbortedWorker_CompletesCancelled()
        {
            var started = new ManualResetEvent(false);
            var completed = new ManualResetEvent(false);
            RunWorkerCompletedEventArgs result = null;
            var worker = new AbortableBackgroundWorker();
            worker.DoWork += (sender, args) =>
            {
                started.Set();
                Thread.Sleep(Timeout.Infinite);
            };
            worker.RunWorkerCompleted += (sender, args) =>
            {
                result = args;
                completed.Set();
            };

            worker.RunWorkerAsync();
            Assert.True(started.WaitOne(10000));
            worker.Abort();

            Assert.True(completed.WaitOne(10000));
            Assert.True(result.Cancelled);
            Assert.Null(result.Error);
        }
    }
}
