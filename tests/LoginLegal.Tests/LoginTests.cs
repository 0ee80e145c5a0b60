using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using IndependentOperatorStandIn;
using Moq;
using SeldeVan.Baf.Utility.Interfaces.Login;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.IndependentOperator.Uservalidation;
using SeldeVan.Waf.Login.Ui.Base;
using SeldeVan.Waf.Login.Ui.Common.Resources;
using SeldeVan.Waf.Login.Ui.Proxies;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.SystemTasks;
using SeldeVan.Waf.Utility.Shared.ServiceHelpers;
using SeldeVan.Waf.Utility.VersionProvider;
using SybeNia.Common.Entities;
using SybeNiaWcfServiceLibrary;
using Xunit;

namespace LoginLegal.Tests
{
    public class LoginTests
    {
        // The legal messages are WPF views (075); here every pending one counts as accepted.
        private sealed class LoginViewModelWithoutLegalViews : LoginViewModel
        {
            public LoginViewModelWithoutLegalViews(IServiceFactory services, IPartnerAuthorization partner, IVersionProvider version)
                : base(services, partner, version)
            {
            }

            protected override bool CheckLegalMessages()
            {
                return true;
            }
        }

        private sealed class Welvolio
        {
            public readonly Dictionary<string, string> PartnerSettings = new Dictionary<string, string>();
            public DateTime SynchronizationDate = DateTime.Today.AddDays(-3);
            public bool ApciPlusPasswordValid = true;
            public bool OfflineAllowed = true;
            public readonly Mock<IUserAuthorizationService> UserAuthorization = new Mock<IUserAuthorizationService>();
            public readonly Mock<IUserDataService> UserData = new Mock<IUserDataService>();
        }

        private readonly Welvolio welvolio = new Welvolio();
        private readonly Mock<ILoginManager> loginManager = new Mock<ILoginManager>();
        private readonly List<MessageBoxEvent> messages = new List<MessageBoxEvent>();
        private readonly List<CommandEvent> commands = new List<CommandEvent>();

        private LoginViewModel PrepareToLogin()
        {
            var settings = new PartnerSettings();
            foreach (var setting in welvolio.PartnerSettings)
            {
                settings.Add(new PartnerSetting(setting.Key, setting.Value, "", "R003"));
            }

            var partnerData = new Mock<IPartnerDataService>();
            partnerData.Setup(s => s.GetPartnerSettings(It.IsAny<PartnerRequest>())).Returns(settings);
            welvolio.UserAuthorization.Setup(s => s.GetSynchronizationDate()).Returns(() => welvolio.SynchronizationDate);
            var product = new Mock<IProductService>();
            product.Setup(s => s.ExecuteSystemRequest(It.IsAny<SystemRequest>())).Returns(() => new SystemResponse
            {
                TaskResponseList = new List<TaskResponse> { new ValidateApciPlusDatabaseLoginResponse { PasswordIsValid = welvolio.ApciPlusPasswordValid } }
            });

            var services = new Mock<IServiceFactory>();
            services.Setup(f => f.GetPartnerDataService()).Returns(() => Wrap(partnerData.Object));
            services.Setup(f => f.GetUserAuthorizationService()).Returns(() => Wrap(welvolio.UserAuthorization.Object));
            services.Setup(f => f.GetUserDataService()).Returns(() => Wrap(welvolio.UserData.Object));
            services.Setup(f => f.GetProductService()).Returns(() => Wrap(product.Object));
            var partner = new Mock<IPartnerAuthorization>();
            partner.Setup(p => p.IsOfflineAllowed()).Returns(() => welvolio.OfflineAllowed);
            var version = new Mock<IVersionProvider>();
            version.Setup(v => v.GetTechToolVersion()).Returns("4.2.0");

            var viewModel = new LoginViewModelWithoutLegalViews(services.Object, partner.Object, version.Object);
            viewModel.ShowMessageBox += (object sender, MessageBoxEvent e, out bool replay) => { replay = false; messages.Add(e); };
            viewModel.ExecuteCommand += (sender, e) => commands.Add(e);

            viewModel.PrepareToLogin(loginManager.Object, true, true);
            return viewModel;
        }

        private bool? DialogResult()
        {
            CommandEvent result = commands.FindLast(c => c.Command == VMCommand.DialogResult);
            return result == null ? (bool?)null : result.BoolValue;
        }

        [Fact]
        public void CentralLoginByEmailLogsInTheMappedUserAndSynchronizesTheLocalStore()
        {
            welvolio.UserData.Setup(s => s.GetUserId(It.Is<BLUserIdRequest>(r => r.UserEmail == "anna@workshop.example")))
                .Returns(new BLUserIdReponse { UserID = "WSS4711" });
            loginManager.Setup(m => m.LoginOnline("WSS4711", "secret", true))
                .Returns(new LoginResponse { IsAuthenticated = true, IsSychronized = true, IsFoundInUserStore = true });
            LoginViewModel viewModel = PrepareToLogin();
            Assert.True(viewModel.CanOpen);

            viewModel.CentralLoginRadioButtonIsChecked = true;
            viewModel.SynchronizeLocalUserStore = true;
            viewModel.VisibleUserId = "anna@workshop.example";
            viewModel.Password = "secret";
            viewModel.OkCommand.Execute(null);

            Assert.Empty(messages);
            Assert.Equal("WSS4711", viewModel.UserId);
            Assert.True(DialogResult());
        }

        [Fact]
        public void AnEmailTheUserStoreDoesNotKnowIsMappedByTheIndependentOperatorUserService()
        {
            // 048, registered in 078's unity config, asks the user service stand-in. Mono's settings provider reads no
            // config file under the test host (it has no entry assembly), so 048's settings are set here.
            var settings = (ApplicationSettingsBase)typeof(IndependentOperatorServiceManager).Assembly
                .GetType("SeldeVan.IndependentOperator.Uservalidation.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["Url"] = "http://127.0.0.1:18862/IndependentOperator";
            settings["Uid"] = "6f1c2a9e-4b7d-4e35-9c08-2d5e7a1b3c40";
            string data = Path.GetTempFileName();
            File.WriteAllText(data, "<IndependentOperatorUsers><Application RmiId='6f1c2a9e-4b7d-4e35-9c08-2d5e7a1b3c40' />"
                + "<User Email='ole@garage.example' Id='WSS9001' /></IndependentOperatorUsers>");
            welvolio.UserData.Setup(s => s.GetUserId(It.IsAny<BLUserIdRequest>())).Returns(new BLUserIdReponse());
            loginManager.Setup(m => m.LoginOnline("WSS9001", "secret", It.IsAny<bool>()))
                .Returns(new LoginResponse { IsAuthenticated = true, IsSychronized = true, IsFoundInUserStore = true });
            LoginViewModel viewModel = PrepareToLogin();

            using (var userService = new UserService("http://127.0.0.1:18862/IndependentOperator/", data))
            {
                userService.Start();
                viewModel.CentralLoginRadioButtonIsChecked = true;
                viewModel.VisibleUserId = "Ole@garage.example";
                viewModel.Password = "secret";
                viewModel.OkCommand.Execute(null);
            }

            File.Delete(data);
            Assert.Empty(messages);
            Assert.Equal("WSS9001", viewModel.UserId);
            Assert.True(DialogResult());
        }

        [Fact]
        public void CentralLoginWithAWrongPasswordFailsAndClearsThePassword()
        {
            loginManager.Setup(m => m.LoginOnline("U1", "wrong", false)).Throws(new UsernamePasswordException("invalid credentials"));
            LoginViewModel viewModel = PrepareToLogin();

            viewModel.CentralLoginRadioButtonIsChecked = true;
            viewModel.VisibleUserId = "U1";
            viewModel.Password = "wrong";
            viewModel.OkCommand.Execute(null);

            MessageBoxEvent message = Assert.Single(messages);
            Assert.Equal(UiTexts.msgLoginFailed, message.Message);
            Assert.Contains(commands, c => c.Command == VMCommand.Reset && c.CommandItem == "PasswordTextBox");
            Assert.Null(DialogResult());
        }

        [Fact]
        public void LocalLoginChecksTheLocalUserStore()
        {
            loginManager.Setup(m => m.LoginOffline("U1")).Returns(new LoginResponse { IsAuthenticated = false, IsFoundInUserStore = false });
            loginManager.Setup(m => m.LoginOffline("U2")).Returns(new LoginResponse { IsAuthenticated = true, IsFoundInUserStore = true });
            LoginViewModel viewModel = PrepareToLogin();
            viewModel.CheckCanLoginOffline();
            viewModel.LocalLoginRadioButtonIsChecked = true;

            viewModel.VisibleUserId = "U1";
            viewModel.OkCommand.Execute(null);
            Assert.Equal(UiTexts.msgUserIdNotInLocalUserStore, Assert.Single(messages).Message);
            Assert.Null(DialogResult());

            viewModel.VisibleUserId = "U2";
            viewModel.OkCommand.Execute(null);
            Assert.True(DialogResult());
            loginManager.Verify(m => m.LoginOnline(It.IsAny<string>(), It.IsAny<string>(), It.IsAny<bool>()), Times.Never());
        }

        [Fact]
        public void LocalLoginIsRefusedWhereThePartnerAllowsOnlyCentralLogin()
        {
            welvolio.OfflineAllowed = false;
            LoginViewModel viewModel = PrepareToLogin();
            viewModel.CentralLoginRadioButtonIsEnabled = false;
            viewModel.LocalLoginRadioButtonIsChecked = true;
            viewModel.CheckCanLoginOffline();

            viewModel.VisibleUserId = "U1";
            viewModel.OkCommand.Execute(null);

            Assert.Equal(UiTexts.msgOfflineNotAllowed, Assert.Single(messages).Message);
            loginManager.Verify(m => m.LoginOffline(It.IsAny<string>()), Times.Never());
        }

        [Fact]
        public void AnExpiredLocalUserStoreAndAnInvalidApciPlusPasswordRequireACentralSynchronizingLogin()
        {
            welvolio.PartnerSettings["SYNC_INTERVAL"] = "30";
            welvolio.SynchronizationDate = DateTime.Today.AddDays(-31);
            welvolio.ApciPlusPasswordValid = false;
            LoginViewModel viewModel = PrepareToLogin();

            Assert.True(viewModel.CanOpen);
            Assert.True(viewModel.IsLocalUserStoreSynchronizationRequired);
            Assert.True(viewModel.SynchronizeLocalUserStore);
            Assert.Equal(UiTexts.msgLocalUserStoreInvalid, viewModel.MessageLabelText);
            welvolio.UserAuthorization.Verify(s => s.ClearDatabase(It.IsAny<VoidRequest>()), Times.Once());

            viewModel.LocalLoginRadioButtonIsChecked = true;
            viewModel.VisibleUserId = "U1";
            viewModel.OkCommand.Execute(null);
            Assert.Equal(UiTexts.msgLocalUserStoreInvalid, Assert.Single(messages).Message);
            loginManager.Verify(m => m.LoginOffline(It.IsAny<string>()), Times.Never());
        }

        [Fact]
        public void AStoreCloseToExpiryIsToldAndAVersionPastItsShutdownDateKeepsTheDialogClosed()
        {
            welvolio.PartnerSettings["SYNC_INTERVAL"] = "30";
            welvolio.PartnerSettings["SYNC_FIRST_WARNING"] = "10";
            welvolio.SynchronizationDate = DateTime.Today.AddDays(-25);
            welvolio.PartnerSettings["SHUTDOWN_VER_1"] = "4.2";
            welvolio.PartnerSettings["SHUTDOWN_DATE_VER_1"] = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");

            LoginViewModel viewModel = PrepareToLogin();

            Assert.False(viewModel.IsLocalUserStoreSynchronizationRequired);
            Assert.Equal(string.Format(UiTexts.msgLocalUserStoreExpires, DateTime.Today.AddDays(5)), viewModel.MessageLabelText);
            Assert.False(viewModel.CanOpen);
            Assert.Equal(UiTexts.msgVersionShutDown_Hdr, Assert.Single(messages).Header);
        }

        private static IService<T> Wrap<T>(T proxy)
        {
            var service = new Mock<IService<T>>();
            service.Setup(s => s.Proxy).Returns(proxy);
            return service.Object;
        }
    }
}
