using System.Linq;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using SeldeVan.CLUP.Agent.Gateway.Contract;
using SeldeVan.CLUP.Agent.Gateway.Contract.Console;
using SeldeVan.Installer.Bootstrapper.Manager;
using SeldeVan.Installer.Bootstrapper.Policy;
using SeldeVan.Installer.HelperClasses;
using SeldeVan.Installer.HelperClasses.Enums;
using Xunit;

namespace Installer.Tests
{
    /// <summary>
    /// 034: the non-WPF logic of the bootstrapper (the views and everything typed with them need WPF; the
    /// error manager's prerequisite checks report through the WPF dispatcher, which Mono lacks).
    /// </summary>
    public class BootstrapperTests
    {
        [Fact]
        public void CancellingAnUninstallGivesUninstallCancelled()
        {
            var state = new StateManager();

            state.SetLaunchAction(LaunchAction.Uninstall);
            Assert.Equal(InstallationState.Uninstall, state.State);

            state.SetCancelled();
            Assert.Equal(InstallationState.UninstallCancelled, state.State);
        }

        [Fact]
        public void EachActivatedUpdateIsRecordedAsInstalled()
        {
            var console = new ClupConsoleManager();

            foreach (var update in new[] { new UpdateName { Id = 1, Name = "Core", TrackName = "Tech Tool" },
                                           new UpdateName { Id = 2, Name = "Content", TrackName = "Tech Tool" } })
            {
                console.DisplayActivationStarted(new DisplayActivationStartedRequest { Update = update });
                console.DisplayUpdateActivationResult(new DisplayUpdateActivationResultRequest { Update = update, Success = true });
            }

            Assert.Equal(new[] { "Core to Tech Tool", "Content to Tech Tool" }, console.UpdatesInstalled.Select(update => update.Filename));
            Assert.All(console.UpdatesInstalled, update => Assert.Equal(UpdateState.Successful, update.State));
        }

        [Fact]
        public void NormalUserSyncIsDueOnceCoreAndNormalContentAreInstalled()
        {
            var policy = new SyncPolicyContext(new SyncPolicyNormalUser());

            Assert.False(policy.ShouldSyncExecute(Constants.TechToolCorePackageId));
            Assert.True(policy.ShouldSyncExecute(Constants.NormalContentPackageID));
            Assert.False(policy.ShouldSyncExecute(Constants.NormalContentPackageID));
        }

        [Fact]
        public void RmiUserSyncIsDueOnceCoreAndRmiContentAreInstalled()
        {
            var policy = new SyncPolicyContext(new SyncPolicyRMIUser());

            Assert.False(policy.ShouldSyncExecute(Constants.TechToolCorePackageId));
            Assert.False(policy.ShouldSyncExecute(Constants.NormalContentPackageID));
            Assert.True(policy.ShouldSyncExecute(Constants.RMIContentPackageID));
        }
    }
}
