using System;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using SeldeVan.Waf.LoggedProductData.Services;
using SeldeVan.Waf.Services.Common;
using Xunit;

namespace LoggedProductData.Tests
{
    /// <summary>Readouts through the service facade (076) against the stand-in product service on 127.0.0.1.</summary>
    [Collection("LPD service")]
    public class ReadoutTests
    {
        private static DataReadoutRequest FullReadoutRequest()
        {
            return new DataReadoutRequest
            {
                ChassisId = new ChassisId { ChassisSeries = "FH4X2", ChassisNumber = "100200" },
                TypeOfReadout = ReadoutType.Full,
                ProductId = "PRD-1"
            };
        }

        [Fact]
        public void FullReadout_RunsToTheExportedLatReport()
        {
            using (var environment = new LpdEnvironment(18771, true))
            {
                var facade = new LoggedProductDataFacade();

                var response = facade.StartDataReadOut(FullReadoutRequest());

                Assert.Equal(StartReadoutStatus.Approved, response.CurrentStatus);
                Assert.True(response.requestQueued);
                Assert.True(environment.ReportSent.WaitOne(TimeSpan.FromSeconds(60)), "no LAT report was sent");

                var report = XDocument.Load(environment.Reports.Single());
                XNamespace lpi = "http://esw.torronix.com/loggedproductinfo/1_4";
                Assert.Equal(lpi + "LoggedProductInfo", report.Root.Name);
                Assert.Equal("100200", report.Descendants(lpi + "ChassisNo").Single().Value);
                Assert.Equal("1", report.Descendants(lpi + "LoggedProductDumpType").Single().Value);
                Assert.Contains(report.Descendants(), e => e.Name.LocalName == "LoggedDiagnosticObject");
                Assert.True(WaitFor(() => facade.GetReadoutStatus(new GetReadoutStatusRequest()).ReadoutStatus == ReadoutStatus.Completed, TimeSpan.FromSeconds(30)));
            }
        }

        [Fact]
        public void CancelWhileTheProductIsRead_EndsCancelled()
        {
            using (var environment = new LpdEnvironment(18774, false))
            {
                var facade = new LoggedProductDataFacade();
                facade.StartDataReadOut(FullReadoutRequest());
                Assert.True(environment.DataRequestSent.WaitOne(TimeSpan.FromSeconds(30)), "the data request was not sent");

                var cancel = facade.CancelDataReadOut(new CancelReadoutRequest());

                Assert.True(cancel.CancelationQueued);
                Assert.True(WaitFor(() => facade.GetReadoutStatus(new GetReadoutStatusRequest()).ReadoutStatus == ReadoutStatus.Cancelling, TimeSpan.FromSeconds(10)));
                environment.CompletionGate.Set();
                Assert.True(WaitFor(() => facade.GetReadoutStatus(new GetReadoutStatusRequest()).ReadoutStatus == ReadoutStatus.Cancelled, TimeSpan.FromSeconds(30)));
                Assert.Empty(environment.Reports);
            }
        }

        [Fact]
        public void Cancel_WithNoReadoutRunning_IsRefused()
        {
            using (new LpdEnvironment(18777, true))
            {
                var cancel = new LoggedProductDataFacade().CancelDataReadOut(new CancelReadoutRequest());

                Assert.False(cancel.CancelationQueued);
                Assert.NotNull(cancel.Error);
            }
        }

        [Fact]
        public void Start_ForAProductNotOnTheAdapter_ReportsOperationFailed()
        {
            using (new LpdEnvironment(18781, true))
            {
                var request = FullReadoutRequest();
                request.ChassisId.ChassisNumber = "999999";
                request.ProductId = "PRD-9";

                var response = new LoggedProductDataFacade().StartDataReadOut(request);

                Assert.Equal(StartReadoutStatus.OperationFailed, response.CurrentStatus);
                Assert.False(response.requestQueued);
            }
        }

        [Fact]
        public void Start_ForAnotherProductWhileAnAutomaticReadoutRuns_IsNotApproved()
        {
            using (var environment = new LpdEnvironment(18783, false))
            {
                environment.RemoveSessionFiles();
                var facade = new LoggedProductDataFacade();
                var priority = FullReadoutRequest();
                priority.TypeOfReadout = ReadoutType.Priority;
                Assert.Equal(StartReadoutStatus.Approved, facade.StartDataReadOut(priority).CurrentStatus);
                Assert.True(environment.DataRequestSent.WaitOne(TimeSpan.FromSeconds(30)), "the data request was not sent");

                var other = FullReadoutRequest();
                other.ChassisId.ChassisNumber = "300400";
                var response = facade.StartDataReadOut(other);

                Assert.Equal(StartReadoutStatus.NotApproved, response.CurrentStatus);
                Assert.False(response.requestQueued);
                facade.CancelDataReadOut(new CancelReadoutRequest());
                environment.CompletionGate.Set();
                Assert.True(WaitFor(() => facade.GetReadoutStatus(new GetReadoutStatusRequest()).ReadoutStatus == ReadoutStatus.Cancelled, TimeSpan.FromSeconds(30)));
                environment.RemoveSessionFiles();
            }
        }

        [Fact]
        public void ProductServiceGoneWhenTheDataArrives_PausesTheReadout()
        {
            using (var environment = new LpdEnvironment(18789, false))
            {
                var facade = new LoggedProductDataFacade();
                facade.StartDataReadOut(FullReadoutRequest());
                Assert.True(environment.DataRequestSent.WaitOne(TimeSpan.FromSeconds(30)), "the data request was not sent");

                environment.StopProductService();
                environment.CompletionGate.Set();

                Assert.True(WaitFor(() => facade.GetReadoutStatus(new GetReadoutStatusRequest()).ReadoutStatus == ReadoutStatus.Paused, TimeSpan.FromSeconds(30)));
            }
        }

        internal static bool WaitFor(Func<bool> condition, TimeSpan timeout)
        {
            var end = DateTime.UtcNow + timeout;
            while (DateTime.UtcNow < end)
            {
                if (condition())
                {
                    return true;
                }

                Thread.Sleep(100);
            }

            return condition();
        }
    }
}
