using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using SeldeVan.Baf.Settings.Ui.Configuration;
using SeldeVan.Waf.InformationLinkService.DataContracts;
using SeldeVan.Waf.Settings.PersonalSettings.Domains;
using SeldeVan.Waf.Settings.PersonalSettings.Entities;
using SeldeVan.Waf.Settings.PersonalSettings.Entities.InformationLink;
using SeldeVan.Waf.Settings.PersonalSettings.Entities.UserData;
using SeldeVan.Waf.Settings.PersonalSettings.ViewModels;
using UserProfile = SybeNia.Common.Entities.UserProfile;
using SybeNiaWcfServiceLibrary;
using Xunit;

namespace InformationLinkTests
{
    /// <summary>089's managers with their own service factory: the services at the addresses the broker gives.</summary>
    [Collection("Services")]
    public class PersonalSettingsTests
    {
        private readonly ServiceFixture services;

        public PersonalSettingsTests(ServiceFixture services)
        {
            this.services = services;
            ServiceFixture.ResetUserConnectivitySettings();
            services.Security.UserId = "USER1";
        }

        [Fact]
        public void UserPreferences_OfTheCurrentUser_AreReadAndUpdated()
        {
            UserDataManager manager = UserDataManager.Instance;
            Assert.Equal(new[] { "en-GB", "sv-SE" }, manager.Languages.Select(l => l.Code));

            UserPreferences preferences = manager.GetUserPreferences();
            Assert.Equal("USER1", preferences.UserId);
            Assert.Equal("sv-SE", preferences.PrimaryLanguage.Code);
            Assert.Equal("en-GB", preferences.SecondaryLanguage.Code);
            Assert.Equal("Metric", preferences.UnitSystem.Code);

            manager.UpdateUserProfile(new UserPreferences("USER1", manager.GetLanguage("EN-gb"), manager.GetLanguage("sv-SE"), manager.GetUnitSystem("Imperial")));
            preferences = manager.GetUserPreferences("USER1");
            Assert.Equal("en-GB", preferences.PrimaryLanguage.Code);
            Assert.Equal("sv-SE", preferences.SecondaryLanguage.Code);
            Assert.Equal("Imperial", preferences.UnitSystem.Code);
        }

        [Fact]
        public void ConnectivityPreference_IsUnknownWithoutChoices_ThenTheStoredChoice_ElseTheServicesSetting()
        {
            InformationLinkManager manager = InformationLinkManager.Instance;
            Assert.Equal(ConnectivityPreference.Unknown, manager.GetConnectivityPreference(1));

            IApplication application = Assert.Single(ApplicationManager.GetApplications());
            Assert.Equal(new[] { 1, 2 }, application.RelatedCompanyIds);
            Assert.True(application.IsConnectivitySelectionEnabled);
            Assert.False(application.AlwaysUseOfflineVersion);

            manager.InsertUserConnectivitySettings(new[] { new ConnectivitySettings("USER1", 1, true) });
            Assert.Equal(ConnectivityPreference.Offline, manager.GetConnectivityPreference(1));
            // No stored choice for company 2: the service's UseOfflineSetting (the company's default, online).
            Assert.Equal(ConnectivityPreference.Online, manager.GetConnectivityPreference(2));
            Assert.True(Assert.Single(ApplicationManager.GetApplications()).AlwaysUseOfflineVersion);

            // Storing the applications replaces the user's rows: one per related company.
            manager.InsertUserConnectivitySettings(ApplicationManager.GetApplications().Select(app => (IApplication)new Application
            {
                ApplicationId = app.ApplicationId, RelatedCompanyIds = app.RelatedCompanyIds, AlwaysUseOfflineVersion = false
            }));
            Assert.Equal(ConnectivityPreference.Online, manager.GetConnectivityPreference(1));
            Assert.Equal(ConnectivityPreference.Online, manager.GetConnectivityPreference(2));
        }

        [Fact]
        public void SettingsModule_LoadedFromItsConfigLine_ShowsTheUsersPreferences_AndSavesTheChangedOnes()
        {
            // As 043's settings window loads a module: the view model type after '?' in the path, from the module's file.
            string[] path = SettingsConfiguration.Instance.SettingsModules.Values.SelectMany(m => m).Single(m => m.Id == "PersonalSettings").Path.Split('#');
            var viewModel = (IPersonalSettingsViewModel)Activator.CreateInstanceFrom(
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path[0]), path[1].Split('?')[1]).Unwrap();
            var users = new ChannelFactory<IUserDataService>(new BasicHttpBinding(), ServiceFixture.Base + "SybeNia/UserDataService").CreateChannel();
            UserProfile stored = users.GetUserProfile(new UserProfileRequest { UserID = "USER1" });
            Assert.Equal(stored.PreferredLanguageCode, viewModel.PrimaryLanguage.Code);
            Assert.Equal(stored.UnitSystem, viewModel.UnitSystem.Code);

            viewModel.PrimaryLanguage = viewModel.LanguageCollection.First(l => l.Code != stored.PreferredLanguageCode);
            viewModel.SecondaryLanguage = viewModel.LanguageCollection.First(l => l.Code == stored.PreferredLanguageCode);
            viewModel.UnitSystem = viewModel.UnitSystemCollection.First(u => u.Code != stored.UnitSystem);
            // The view's check box sets the application's offline choice.
            ((Application)Assert.Single(viewModel.ApplicationCollection)).AlwaysUseOfflineVersion = true;
            viewModel.ApplyChangesCommand.Execute(null);

            Assert.True(viewModel.ApplyChangesSucceeded);
            UserProfile saved = users.GetUserProfile(new UserProfileRequest { UserID = "USER1" });
            Assert.Equal(new[] { viewModel.PrimaryLanguage.Code, stored.PreferredLanguageCode, viewModel.UnitSystem.Code },
                         new[] { saved.PreferredLanguageCode, saved.PreferredLanguageCode2, saved.UnitSystem });
            var choices = ServiceFixture.Client().GetUserConnectivitySettings(new GetUserConnectivitySettingsRequest { UserId = "USER1" }).UserConnectivitySettingsList;
            Assert.Equal(new[] { 1, 2 }, choices.Where(c => c.UseOffline).Select(c => c.CompanyId).OrderBy(id => id));
        }
    }
}
