using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using SeldeVan.Baf.BrokerServices.DirectoryService.ServiceContracts;
using SeldeVan.Baf.Core.Ui;
using SeldeVan.Baf.Core.Ui.Configuration;
using SeldeVan.Baf.Core.Ui.UiAction;
using SeldeVan.Baf.Settings.Ui.Configuration;
using SeldeVan.Baf.Utility.Interfaces.Login;
using Xunit;

namespace Client.Tests
{
    /// <summary>
    /// The Baf services stand-in (directory, security, connectivity) in-process on this test's ports, and the central
    /// login stand-in its security service signs in at.
    /// </summary>
    public sealed class BafServices : IDisposable
    {
        private readonly CentralLoginStandIn.LoginServer login;
        private readonly BafServicesStandIn.StandInHost host;

        public BafServices()
        {
            MonoHost.Install();
            // Mono's WCF finds a contract named in the config by scanning the loaded assemblies: the stand-in's answers first.
            AppDomain.CurrentDomain.TypeResolve += (sender, args) => typeof(BafServicesStandIn.StandInHost).Assembly.GetType(args.Name) != null ? typeof(BafServicesStandIn.StandInHost).Assembly : null;
            // The directory's contract likewise, before 078's types, which name WPF ones Mono lacks, are scanned.
            AppDomain.CurrentDomain.TypeResolve += (sender, args) => args.Name == typeof(IDirectoryService).FullName ? typeof(IDirectoryService).Assembly : null;
            login = new CentralLoginStandIn.LoginServer(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LoginUsers.xml"), CentralLoginStandIn.Program.DefaultPrefix);
            login.Start();
            host = new BafServicesStandIn.StandInHost();
            host.Open();
        }

        public BafServicesStandIn.StandInHost Host
        {
            get { return host; }
        }

        public void Dispose()
        {
            host.Dispose();
            login.Dispose();
        }
    }

    public class ShellTests : IClassFixture<BafServices>
    {
        /// <summary>The startup initializer of App.config's &lt;initializerManager&gt;.</summary>
        public class SlowInitializer
        {
            public static bool Finished;

            public SlowInitializer()
            {
                Thread.Sleep(2000);
                Finished = true;
            }
        }

        private static string Output(Action action)
        {
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }

            return output.ToString();
        }

        [Fact]
        public void SigningInThroughTheSecurityServiceFinishesTheLogin()
        {
            var finished = new List<bool>();
            new UiActionFacade().LoginFinished += finished.Add;

            Assert.True(Shell.Login("workshop1", "workshop1"));

            Assert.Equal(new[] { true }, finished);
            Assert.Equal("workshop1", Shell.LoginManager.CurrentUserId);
        }

        [Fact]
        public void AWrongPasswordIsRefusedAsAUserNamePasswordError()
        {
            Assert.Throws<UsernamePasswordException>(() => Shell.LoginManager.LoginOnline("workshop2", "wrong", false));
        }

        [Fact]
        public void OpeningASettingsLinkCreatesTheSettingsWindowForTheGroupOfItsModules()
        {
            PluginConfigurationSettings.Current.Plugins.Add(new Plugin { Id = "Settings", Title = "Settings", SettingsModules = new[] { "ProxySettings" } });

            var output = Output(() => new UiActionFacade().OpenBusinessService("Settings", false));

            Assert.Contains("Settings: group Communication, module ProxySettings", output);
            Assert.Contains("SettingsWindow", output);
        }

        [Fact]
        public void QuitWaitsForTheStartedInitializersButNotForOtherPoolWork()
        {
            // Pool work that is no initializer, as a duplex channel's receive loop.
            ThreadPool.QueueUserWorkItem(state => Thread.Sleep(TimeSpan.FromMinutes(3)));
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Console.SetIn(new StringReader("quit\n"));
            var watch = Stopwatch.StartNew();

            Output(() => Program.Main(new string[0]));

            Assert.True(SlowInitializer.Finished);
            Assert.InRange(watch.Elapsed.TotalSeconds, 2, 30);
        }

        [Fact]
        public void EverySettingsModuleOf043IsInTheShellsFolder()
        {
            var folder = Path.GetDirectoryName(typeof(Shell).Assembly.Location);

            Assert.All(SettingsConfiguration.Instance.SettingsModules.SelectMany(group => group.Value),
                module => Assert.True(File.Exists(Path.Combine(folder, module.Path.Split('#')[0])), module.Path));
        }

        [Fact]
        public void AnUnknownApplicationIsNamed()
        {
            Assert.Equal("Unknown application NoSuchApp", Output(() => Assert.False(Shell.Open("NoSuchApp"))).Trim());
        }

        [Fact]
        public void OpeningAWpfApplicationReportsItsFailedStartAndLeavesItClosed()
        {
            PluginConfigurationSettings.Current.Plugins.Add(new Plugin
            {
                Id = "ConcernReport",
                Title = "ConcernReport",
                StartAssemblyFile = "SeldeVan.Waf.ConcernReport.Ui.dll",
                StartTypeName = "SeldeVan.Waf.ConcernReport.Ui.Main",
                StartMember = "Start"
            });
            var output = Output(() => Assert.False(new UiActionFacade().OpenBusinessService("ConcernReport", false)));

            Assert.Contains("Opening ConcernReport failed: SeldeVan.Waf.ConcernReport.Ui.Main.Start", output);
            Assert.Null(Shell.OpenPlugin);
        }
    }
}
