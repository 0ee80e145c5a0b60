using System;
using System.IO;
using SeldeVan.Baf.Core.Ui;
using SeldeVan.Baf.Core.Ui.Configuration;
using SeldeVan.Baf.Core.Ui.UiAction;
using Xunit;

namespace Client.Tests
{
    public class ShellTests
    {
        public ShellTests()
        {
            MonoHost.Install();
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
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                Assert.False(new UiActionFacade().OpenBusinessService("ConcernReport", false));
            }
            finally
            {
                Console.SetOut(console);
            }

            Assert.Contains("Opening ConcernReport failed: SeldeVan.Waf.ConcernReport.Ui.Main.Start", output.ToString());
            Assert.Null(Shell.OpenPlugin);
        }
    }
}
