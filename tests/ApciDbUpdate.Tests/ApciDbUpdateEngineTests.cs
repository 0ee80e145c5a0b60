using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Xml.Linq;
using ProductServiceStandIn;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.TechTool2.WafServiceHost;
using SeldeVan.Waf.ApciDbUpdate.Client.Factories;
using SeldeVan.Waf.ApciDbUpdate.Client.ViewModels;
using SeldeVan.Waf.ApciDbUpdate.Core.Common.Infrastructure;
using SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus;
using SeldeVan.Waf.ApciDbUpdate.Core.Orchestration;
using SeldeVan.Waf.ApciDbUpdate.Core.Report;
using SeldeVan.Waf.ApciDbUpdate.Core.Wrappers;
using SeldeVan.Waf.ApciDbUpdate.Services;
using Xunit;
using ClientDomain = SeldeVan.Waf.ApciDbUpdate.Client.Domain;
using CoreProcessStep = SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.ProcessStep;
using DbUpdateStatus = SeldeVan.Waf.ApciDbUpdate.Services.DbUpdateStatus;
using UpdateResultType = SeldeVan.Waf.ApciDbUpdate.Services.UpdateResultType;

namespace ApciDbUpdate.Tests
{
    /// <summary>
    /// The service host with the directory stand-in and the update services (064), the product service and reporting
    /// stand-ins, and the engine's databases in a temporary folder (the engine's settings file points there).
    /// </summary>
    public sealed class UpdateHostFixture : IDisposable
    {
        private readonly StandInHost productService;
        private readonly WafServiceHost host;
        private readonly ServiceHost reportingHost;

        public UpdateHostFixture()
        {
            // Mono's WCF looks a configured contract up once in each loaded assembly; the first look into 062, whose
            // views derive from WPF types Mono lacks, fails. Done here, it fails no call of the code under test.
            try
            {
                new ChannelFactory<SeldeVan.Baf.BrokerServices.DirectoryService.ServiceContracts.IDirectoryService>("DirectoryService").Abort();
            }
            catch (System.Reflection.ReflectionTypeLoadException)
            {
            }

            Root = Path.Combine(Path.GetTempPath(), "ApciDbUpdate.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Root, "DtR"));
            Directory.CreateDirectory(Path.Combine(Root, "OtD"));
            WriteEngineSettings();

            productService = new StandInHost(ProductDescription.Parse(XElement.Parse("<ProductDescription />")), 38895);
            productService.Open();
            host = new WafServiceHost();
            Reporting = new BafServicesStandIn.ReportingService(Path.Combine(Root, "Reports"), new BafServicesStandIn.ConnectivityService(true));
            reportingHost = new ServiceHost(Reporting);
            reportingHost.Open();
        }

        public BafServicesStandIn.ReportingService Reporting { get; private set; }

        public string Root { get; private set; }

        public string ApciProduction { get { return Path.Combine(Root, "DtR", "a9apcidb.mdb"); } }

        public string ApciPatches { get { return Path.Combine(Root, "DtR", "Updates"); } }

        public string ApciPlusProduction { get { return Path.Combine(Root, "DtR", "ApciPlusData.sdf"); } }

        public void Dispose()
        {
            DependencyInjection.Resolve<IOrchestratorFacade>().GetApciOrchestrator().Stop();
            DependencyInjection.Resolve<IOrchestratorFacade>().GetApciPlusOrchestrator().Stop();
            host.Close();
            reportingHost.Close();
            productService.Dispose();
            Directory.Delete(Root, true);
        }

        /// <summary>The engine reads its settings from SeldeVan.Waf.ApciDbUpdate.Core.dll.config.</summary>
        private void WriteEngineSettings()
        {
            var settings = new XElement("SeldeVan.Waf.ApciDbUpdate.Core.Properties.Settings");
            foreach (var kind in new[] { "Production", "Master", "Intermediate", "ReadyForSwap" })
            {
                foreach (var type in new[] { "Aftermarket", "Manufacture" })
                {
                    var folder = Path.Combine(Root, type == "Aftermarket" ? "DtR" : "OtD");
                    var suffix = kind == "Production" ? string.Empty : "_" + kind;
                    settings.Add(Setting(kind + "DatabasePath_Apci_" + type, Path.Combine(folder, (type == "Aftermarket" ? "a9apcidb" : "m9apcidb") + suffix + ".mdb")));
                    settings.Add(Setting(kind + "DatabasePath_ApciPlus_" + type, Path.Combine(folder, "ApciPlusData" + suffix + ".sdf")));
                }
            }

            var configFile = typeof(DependencyInjection).Assembly.Location + ".config";
            new XDocument(new XElement("configuration", new XElement("applicationSettings", settings))).Save(configFile);
        }

        private static XElement Setting(string name, string value)
        {
            return new XElement("setting", new XAttribute("name", name), new XAttribute("serializeAs", "String"), new XElement("value", value));
        }
    }

    public class ApciDbUpdateEngineTests : IClassFixture<UpdateHostFixture>
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(60);
        private readonly UpdateHostFixture fixture;

        public ApciDbUpdateEngineTests(UpdateHostFixture fixture)
        {
            this.fixture = fixture;
            WriteFile(fixture.ApciProduction, "<ApciDatabase Identifier=\"1040\" />");
            WriteFile(fixture.ApciPlusProduction, "<ApciPlusDataSource DatabaseVersion=\"1.0\" DataUpdateVersion=\"1.0\" Revision=\"12\" PreReleaseVerification=\"false\" LastUpdate=\"2020-01-01T00:00:00\" />");
        }

        [Fact]
        public void ForcedUpdate_InstallsApciPatchesAndSwaps_ApciPlusRequestFailsWithoutCentralServices()
        {
            WriteFile(Path.Combine(fixture.ApciPatches, "0001.pat"), "<ApciPatch FromIdentifier=\"1040\" ToIdentifier=\"1041\" />");
            WriteFile(Path.Combine(fixture.ApciPatches, "0002.pat"), "<ApciPatch FromIdentifier=\"1041\" ToIdentifier=\"1042\" />");

            var run = StartForcedUpdate();

            Assert.Equal(new[] { CoreProcessStep.DownloadInProgress, CoreProcessStep.InstallInProgress, CoreProcessStep.SwapInProgress, CoreProcessStep.Idle },
                         run.ApciSteps.ToArray());
            Assert.Equal("1042", (string)XDocument.Load(fixture.ApciProduction).Root.Attribute("Identifier"));
            Assert.Empty(Directory.GetFiles(fixture.ApciPatches));

            Assert.Equal(new[] { CoreProcessStep.DownloadInProgress, CoreProcessStep.Idle }, run.ApciPlusSteps.ToArray());
            Assert.False(File.Exists(Path.Combine(fixture.Root, "DtR", "ApciPlusData_ReadyForSwap.sdf")));

            var status = run.Status;
            Assert.Equal(SeldeVan.Waf.ApciDbUpdate.Services.ProcessStep.Idle, status.ApciProcessStep);
            Assert.Equal(UpdateResultType.UpdateSuccess, status.LastApciUpdateResult.UpdateResultType);
            Assert.Equal(UpdateResultType.Failure, status.LastApciPlusUpdateResult.UpdateResultType);
        }

        [Fact]
        public void ForcedUpdate_WithoutPatches_IsAlreadyUpToDate_AndLeavesTheDatabase()
        {
            var run = StartForcedUpdate();

            Assert.Equal(new[] { CoreProcessStep.Idle }, run.ApciSteps.ToArray());
            Assert.Equal(UpdateResultType.AlreadyUpToDate, run.Status.LastApciUpdateResult.UpdateResultType);
            Assert.Equal("1040", (string)XDocument.Load(fixture.ApciProduction).Root.Attribute("Identifier"));
        }

        [Fact]
        public void ClientStart_FollowsTheUpdateItStartsToTheResultOfEachDatabase()
        {
            WriteFile(Path.Combine(fixture.ApciPatches, "0001.pat"), "<ApciPatch FromIdentifier=\"1040\" ToIdentifier=\"1041\" />");
            // As 062's Main.Start joins them, with a factory of bindings Mono has in place of named pipes.
            var propagater = new DbUpdateEventPropagater(new ClientDomain.ApciDbUpdateManager(new LocalServiceFactory()), true);
            ClientDomain.ProcessProgress apciProgress = null;
            bool apciPlusRequested = false;
            ClientDomain.UpdateResult apciResult = null, apciPlusResult = null;
            var done = new CountdownEvent(2);
            propagater.apciDbUpdateProgress += (s, e) => apciProgress = e.DbUpdateStatus.ApciInstallProgress;
            propagater.apciPlusDbDownloadProgress += (s, e) => apciPlusRequested = true;
            // A finished event before this update's own progress carries the result of an earlier one.
            propagater.apciDbUpdateFinished += (s, e) => { if (apciProgress != null && apciResult == null) { apciResult = e.DbUpdateStatus.LastApciUpdateResult; done.Signal(); } };
            propagater.apciPlusDbUpdateFinished += (s, e) => { if (apciPlusRequested && apciPlusResult == null) { apciPlusResult = e.DbUpdateStatus.LastApciPlusUpdateResult; done.Signal(); } };

            propagater.Start();

            Assert.True(done.Wait(Timeout), "The update did not finish");
            Assert.Equal(1, apciProgress.TotalPatches);
            Assert.Equal(ClientDomain.UpdateResultType.UpdateSuccess, apciResult.UpdateResultType);
            Assert.Equal(ClientDomain.UpdateResultType.Failure, apciPlusResult.UpdateResultType);
            Assert.False(propagater.OngoingDbUpdateProcess());
        }

        [Fact]
        public void UpdateReport_OnAMachineWithoutTheReportFolder_IsWrittenThereAndSent()
        {
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Tech Tool", "Reports", "ApciDbUpdate");
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }

            var report = new UpdateReport(DependencyInjection.Resolve<IXmlSerializerWrapper>()) { ClientID = "123456", UserID = "USER1", PartnerID = "P1" };
            report.UpdatePatches.Add(new UpdatePatchReport("PATCH-1", 0, "ok"));
            using (var reportServiceManager = DependencyInjection.Resolve<IReportServiceManager>())
            {
                reportServiceManager.SendApciDbUpdateReport(report);
            }

            var pending = fixture.Reporting.GetAllPendingItemsStatus().ReportingStatusItemList.Single(r => r.ReportType == "ApciDBUpdateReport");
            var sentFile = Path.Combine(fixture.Root, "Reports", "Outbox", pending.ReportId.ToString(), "ApciDbUpdate.xml");
            Assert.Contains("PATCH-1", File.ReadAllText(sentFile));
            Assert.True(Directory.Exists(folder));
            Assert.False(File.Exists(Path.Combine(folder, "ApciDbUpdate.xml")));
        }

        [Fact]
        public void UpdateState_OfAUserWithANonAsciiName_LoadsBackAsSaved()
        {
            var databasePath = Path.Combine(fixture.Root, "UpdateStateTest.sdf");
            new UpdateState(databasePath) { UserId = "J\u00d6RG", PartnerId = "P1" }.Save();

            Assert.Equal("J\u00d6RG", UpdateState.Load(databasePath).UserId);
        }

        private sealed class LocalServiceFactory : IApciDbUpdateServiceFactory
        {
            public IService<IApciDbUpdateService> CreateService()
            {
                return new Service<IApciDbUpdateService>(new BasicHttpBinding());
            }

            public IService<IApciDbUpdateCallbackService> CreateService(IApciDbUpdateCallbackClient callbackImplementation)
            {
                return new Service<IApciDbUpdateCallbackService>(new NetTcpBinding(SecurityMode.None), new InstanceContext(callbackImplementation));
            }
        }

        private sealed class Run
        {
            public List<CoreProcessStep> ApciSteps = new List<CoreProcessStep>();
            public List<CoreProcessStep> ApciPlusSteps = new List<CoreProcessStep>();
            public DbUpdateStatus Status;
        }

        /// <summary>
        /// Starts a forced update through the update service and follows both orchestrators until each is back to
        /// Idle with a result; the steps are listed as they change.
        /// </summary>
        private Run StartForcedUpdate()
        {
            var run = new Run();
            var facade = DependencyInjection.Resolve<IOrchestratorFacade>();
            var apciDone = new ManualResetEvent(false);
            var apciPlusDone = new ManualResetEvent(false);
            EventHandler<UpdateStatusEventArgs> onApci = (s, e) => Record(run.ApciSteps, e, apciDone);
            EventHandler<UpdateStatusEventArgs> onApciPlus = (s, e) => Record(run.ApciPlusSteps, e, apciPlusDone);
            facade.GetApciOrchestrator().UpdateStatus += onApci;
            facade.GetApciPlusOrchestrator().UpdateStatus += onApciPlus;

            var factory = new ChannelFactory<IApciDbUpdateService>(new BasicHttpBinding(), "http://127.0.0.1:38891/ApciDbUpdateService");
            try
            {
                var service = factory.CreateChannel();
                service.StartDbUpdate(new StartDbUpdateRequest { IsForcedUpdate = true });

                Assert.True(apciDone.WaitOne(Timeout), "APCI update did not finish: " + string.Join(",", run.ApciSteps));
                Assert.True(apciPlusDone.WaitOne(Timeout), "APCI+ update did not finish: " + string.Join(",", run.ApciPlusSteps));

                run.Status = service.GetDbUpdateStatus(new GetDbUpdateStatusRequest()).DbUpdateStatus;
            }
            finally
            {
                factory.Abort();
                facade.GetApciOrchestrator().UpdateStatus -= onApci;
                facade.GetApciPlusOrchestrator().UpdateStatus -= onApciPlus;
            }

            return run;
        }

        private static void Record(List<CoreProcessStep> steps, UpdateStatusEventArgs e, ManualResetEvent done)
        {
            lock (steps)
            {
                if (steps.Count == 0 || steps.Last() != e.ProcessStep)
                {
                    steps.Add(e.ProcessStep);
                }
            }

            if (e.ProcessStep == CoreProcessStep.Idle && e.LastUpdateResult != null)
            {
                done.Set();
            }
        }

        private static void WriteFile(string path, string content)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
        }
    }
}
