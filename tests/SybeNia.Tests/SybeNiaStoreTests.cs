using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Microsoft.Win32;
using SybeNia.Business;
using SybeNia.Common.Entities;
using SybeNia.Data;
using SybeNia.Data.Factories;
using Microsoft.Practices.EnterpriseLibrary.Data;
using SybeNiaWcfServiceLibrary;
using Xunit;

namespace SybeNia.Tests
{
    /// <summary>
    /// The SybeNia WCF services in ServiceHosts on 127.0.0.1 (basicHttp),
    /// the machine's client id where the installer writes it, and a new store database.
    /// </summary>
    public class SybeNiaFixture : IDisposable
    {
        public const string ServiceBase = "http://127.0.0.1:18782/SybeNia/";
        private readonly ServiceHost[] hosts;

        public SybeNiaFixture()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\TORRONIX\SafeClient"))
            {
                key.SetValue("SAFE_CLIENT_ID", "123456");
            }
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SybeNiaTests.db"));

            hosts = new[]
            {
                Host(typeof(UserAuthorizationService), typeof(IUserAuthorizationService), "UserAuthorizationService"),
                Host(typeof(UserDataService), typeof(IUserDataService), "UserDataService"),
                Host(typeof(UpdateUserDataService), typeof(IUpdateUserDataService), "UpdateUserDataService"),
                Host(typeof(UserApplicationDataService), typeof(IUserApplicationDataService), "UserApplicationDataService"),
                Host(typeof(PartnerDataService), typeof(IPartnerDataService), "PartnerDataService"),
            };
        }

        private static ServiceHost Host(Type service, Type contract, string name)
        {
            var host = new ServiceHost(service);
            host.Description.Behaviors.Find<System.ServiceModel.Description.ServiceDebugBehavior>().IncludeExceptionDetailInFaults = true;
            host.AddServiceEndpoint(contract, new BasicHttpBinding(), ServiceBase + name);
            host.Open();
            return host;
        }

        public static T Channel<T>(string name)
        {
            return new ChannelFactory<T>(new BasicHttpBinding(), ServiceBase + name).CreateChannel();
        }

        public void Dispose()
        {
            foreach (ServiceHost host in hosts)
                host.Close();
        }
    }

    public class SybeNiaStoreTests : IClassFixture<SybeNiaFixture>, IDisposable
    {
        // Welvolio Central (stand-in on 127.0.0.1, the URL in App.config) with no synchronization acknowledged yet.
        private readonly WelvolioCentralStandIn.AuthServiceStandIn central = new WelvolioCentralStandIn.AuthServiceStandIn(
            "http://127.0.0.1:18781/welvolio/Service/AuthService/", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WelvolioCentralData.xml"));

        public SybeNiaStoreTests(SybeNiaFixture fixture)
        {
            central.Start();
            new SyncDataAccess().ClearDatabase(true);
        }

        public void Dispose()
        {
            central.Dispose();
        }

        [Fact]
        public void SynchronizedStore_IsServedByTheWcfServices()
        {
            // Partner sync from Welvolio Central (init), acknowledged: the next sync of a single user is incremental.
            Assert.Equal(BLStatusCode.Success, new Authorization().Synchronize("USER1", null, null, null, false, true));
            var auth = SybeNiaFixture.Channel<IUserAuthorizationService>("UserAuthorizationService");
            Assert.Equal(BLStatusCode.Done, auth.SynchronizeUser(new SynchronizeRequest { UserID = "USER2" }));

            Assert.True(auth.ValidateUser(new ValidateUserRequest { UserID = "USER1", ApplicationID = "DIAG" }).IsValid);
            Assert.False(auth.ValidateUser(new ValidateUserRequest { UserID = "USER2", ApplicationID = "DIAG" }).IsValid);

            AuthorizationProfile profile = auth.GetAuthorizationProfile(new AuthorizationProfileRequest { UserID = "USER1", ApplicationID = "diag" });
            Assert.Equal(new[] { "READ", "WRITE" }, profile.Authorities.Cast<Authority>().Select(a => a.ID));

            Applications applications = auth.GetApplications(new ApplicationsRequest { UserID = "USER1", MainApplication = "TECHTOOL" });
            Assert.Equal("DIAG", Assert.Single(applications.Cast<Application>()).ID);
            // Application's authorities and settings are get-only: they don't travel over XmlSerializer, so in-process.
            Application application = new Authorization().GetApplications("user1", "techtool")[0];
            Assert.Equal("TECHTOOL", application.MainApplication);
            Assert.Equal(2, application.Authorities.Count);
            Assert.Equal("true", application.ApplicationSettings[0].Value);
            Assert.Equal("60", auth.GetSynchronizationInterval());

            var users = SybeNiaFixture.Channel<IUserDataService>("UserDataService");
            UserProfile user = users.GetUserProfile(new UserProfileRequest { UserID = "USER2" });
            Assert.Equal("Bo", user.FirstName);
            user.UnitSystem = "Imperial";
            user.FirstName = "Robert";
            SybeNiaFixture.Channel<IUpdateUserDataService>("UpdateUserDataService").UpdateUserProfile(user);
            user = users.GetUserProfile(new UserProfileRequest { UserID = "USER2" });
            Assert.Equal("Imperial", user.UnitSystem);
            Assert.Equal("Bo", user.FirstName);

            ApplicationProfile appProfile = SybeNiaFixture.Channel<IUserApplicationDataService>("UserApplicationDataService")
                .GetApplicationProfile(new ApplicationProfileRequest { UserID = "USER1", ApplicationID = "DIAG" });
            Assert.Equal("ADVANCED", appProfile.AppSettings[0].ID);
            var partner = SybeNiaFixture.Channel<IPartnerDataService>("PartnerDataService");
            Assert.Equal(2, partner.GetBusinessAreas(new PartnerRequest()).Count);
            Assert.Equal("Active", partner.GetPartnerProfile(new PartnerRequest()).PartnerStatus);
        }

        [Fact]
        public void Validate_ClearsTheStore_WhenTheLastUsageDateLiesInTheFuture()
        {
            Assert.Equal(BLStatusCode.Success, new Authorization().Synchronize("USER1", null, null, null, false, true));
            Assert.True(new Authorization().Validate("USER1", "DIAG"));

            // The clock was turned back: the last usage lies ahead of now.
            Database db = DatabaseFactory.CreateDatabase();
            using (DbCommand cmd = db.GetSqlStringCommand("UPDATE SyncId SET LastUsageDate = @LastUsageDate"))
            {
                string future = DateTime.UtcNow.AddDays(2).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                db.AddInParameter(cmd, "LastUsageDate", DbType.String, new SybeNiaSecurity().EncryptString(future, new SecurityDataAccess().Get()));
                db.ExecuteNonQuery(cmd);
            }

            Assert.False(new Authorization().Validate("USER1", "DIAG"));
            Assert.True(PartnerData.IsDatabaseEmpty);
        }

        [Fact]
        public void SynchronizeUser_OfAUserThePartnerDoesNotHave_IsNotAuthorized_AndLeavesTheStore()
        {
            Assert.Equal(BLStatusCode.Success, new Authorization().Synchronize("USER1", null, null, null, false, true));
            var auth = SybeNiaFixture.Channel<IUserAuthorizationService>("UserAuthorizationService");

            Assert.Equal(BLStatusCode.NotAuthorized, auth.SynchronizeUser(new SynchronizeRequest { UserID = "NOBODY" }));
            Assert.False(auth.ValidateUser(new ValidateUserRequest { UserID = "NOBODY", ApplicationID = "DIAG" }).IsValid);
            Assert.True(auth.ValidateUser(new ValidateUserRequest { UserID = "USER1", ApplicationID = "DIAG" }).IsValid);
        }
    }
}