using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SeldeVan.Baf.Core.Ui;
using SeldeVan.Baf.Core.Ui.Configuration;
using SeldeVan.Baf.Core.Ui.UiAction;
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
