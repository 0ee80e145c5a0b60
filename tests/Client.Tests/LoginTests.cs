using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Description;
using Microsoft.Win32;
using SeldeVan.Baf.Core.Ui;
using SeldeVan.Baf.Core.Ui.UiAction;
using SeldeVan.Waf.Login.Ui.Base;
using SeldeVan.Waf.Login.Ui.Common.Resources;
using SeldeVan.Waf.Login.Ui.Proxies;
using SeldeVan.Waf.Utility.Shared.ServiceHelpers;
using SybeNia.Data;
using SybeNiaWcfServiceLibrary;
using Xunit;

namespace Client.Tests
{
    /// <summary>
    /// The SybeNia user store services the service host opens (user authorization, user data, partner data; endpoints in
    /// App.config, where the directory stand-in lists them) over a new store, synchronizing from the Welvolio Central
    /// stand-in (its users USER1 and USER2 as the central login stand-in's workshop1 and workshop3), in an AppDomain of
    /// their own: under Mono the synchronization's SOAP client swaps its domain's configuration for System.Web's.
    /// </summary>
    public sealed class UserStoreServices : IDisposable
    {
        private static readonly List<ServiceHost> Hosts = new List<ServiceHost>();
        private static WelvolioCentralStandIn.AuthServiceStandIn central;
        private readonly AppDomain domain = AppDomain.CreateDomain("SybeNia services", null, AppDomain.CurrentDomain.SetupInformation);

        public UserStoreServices()
        {
            domain.DoCallBack(Open);
        }

        private static void Open()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\TORRONIX\SafeClient"))
            {
                key.SetValue("SAFE_CLIENT_ID", "123456");
            }

            var folder = AppDomain.CurrentDomain.BaseDirectory;
            new SyncDataAccess().ClearDatabase(true); // a new store, its settings read before the SOAP client swaps them
            File.WriteAllText(Path.Combine(folder, "ClientTestsCentral.xml"), File.ReadAllText(Path.Combine(folder, "WelvolioCentralData.xml")).Replace("USER1", "workshop1").Replace("USER2", "workshop3"));
            central = new WelvolioCentralStandIn.AuthServiceStandIn("http://127.0.0.1:28981/welvolio/Service/AuthService/", Path.Combine(folder, "ClientTestsCentral.xml"));
            central.Start();
            foreach (var service in new[] { typeof(UserAuthorizationService), typeof(UserDataService), typeof(PartnerDataService) })
            {
                var host = new ServiceHost(service);
                host.Description.Behaviors.Find<ServiceDebugBehavior>().IncludeExceptionDetailInFaults = true;
                host.Open();
                Hosts.Add(host);
            }
        }

        private static void Close()
        {
            Hosts.ForEach(host => host.Close());
            central.Dispose();
        }

        public void Dispose()
        {
            domain.DoCallBack(Close); // not unloaded: Mono's unload of a domain that served HTTP can take the process down
        }
    }

    public class LoginTests : IClassFixture<BafServices>, IClassFixture<UserStoreServices>
    {
        // 078's view model as its login window makes it; the legal messages are WPF views, here accepted.
        private sealed class LoginWindowModel : LoginViewModel
        {
            public readonly List<string> Messages = new List<string>();

            public LoginWindowModel(string userId, string password)
                : base(new ServiceFactory(), new PartnerAuthorizationWelvolio(), null)
            {
                ShowMessageBox += (object sender, MessageBoxEvent e, out bool replay) => { replay = false; Messages.Add(e.Message); };
                PrepareToLogin(Shell.LoginManager, true, true);
                CentralLoginRadioButtonIsChecked = true;
                SynchronizeLocalUserStore = true;
                VisibleUserId = userId;
                Password = password;
                OkCommand.Execute(null);
            }

            protected override bool CheckLegalMessages()
            {
                return true;
            }
        }

        private static SybeNia.Common.Entities.UserProfile StoredProfile(string userId)
        {
            return new ServiceFactory().GetUserDataService().Proxy.GetUserProfile(new UserProfileRequest { UserID = userId });
        }

        [Fact]
        public void ASynchronizingCentralLoginFillsTheUserStoreWithoutWarning()
        {
            Assert.Empty(new LoginWindowModel("workshop1", "workshop1").Messages);

            Assert.True(Shell.LoginManager.LastResponse.IsSychronized);
            Assert.Equal("Anna", StoredProfile("workshop1").FirstName);
        }

        [Fact]
        public void AUserTheCentralAuthorizationDoesNotKnowGetsTheSynchronizationWarning()
        {
            Assert.Equal(new[] { UiTexts.msgSynchronizationFailed }, new LoginWindowModel("workshop2", "workshop2").Messages);
        }

        [Fact]
        public void OfflineLoginSignsInAUserOfTheStoreAndRefusesAnother()
        {
            Assert.True(Shell.LoginManager.LoginOnline("workshop3", "workshop3", true).IsSychronized);
            var finished = new List<bool>();
            new UiActionFacade().LoginFinished += finished.Add;

            Assert.True(Shell.Login("workshop3", null));
            Assert.False(Shell.Login("nobody", null));

            Assert.Equal(new[] { true }, finished);
            Assert.Equal("workshop3", Shell.LoginManager.CurrentUserId);
        }
    }
}
