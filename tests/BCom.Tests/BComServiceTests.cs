using System;
using System.IO;
using System.ServiceModel;
using System.Xml.Linq;
using Microsoft.Win32;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.TechTool2.WafServiceHost;
using SeldeVan.Waf.BComService.DataContracts;
using SeldeVan.Waf.BComService.ServiceContracts;
using SybeNia.Business;
using SybeNia.Common.Entities;
using SybeNia.Data;
using Xunit;

namespace BCom.Tests
{
    /// <summary>
    /// 065 in the service host (057) beside the SybeNia services, with the directory and security stand-ins, the
    /// product service and product profile stand-ins, and a SybeNia store synchronized from Welvolio Central's
    /// stand-in; USER1 is signed in.
    /// </summary>
    public sealed class BComHostFixture : IDisposable
    {
        private readonly CentralLoginStandIn.LoginServer centralLogin;
        private readonly BafServicesStandIn.StandInHost baf;
        private readonly ProductServiceStandIn.StandInHost productService;
        private readonly ServiceHost productProfile;
        private readonly WafServiceHost host;

        public BComHostFixture()
        {
            // The store is synchronized in a domain of its own: under Mono the SOAP client of the synchronization
            // swaps the domain's configuration system for System.Web's, which knows no appSettings or host sections.
            AppDomain sync = AppDomain.CreateDomain("SybeNiaSync", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                sync.DoCallBack(SynchronizeStore);
            }
            finally
            {
                AppDomain.Unload(sync);
            }

            centralLogin = new CentralLoginStandIn.LoginServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Users.xml"), CentralLoginStandIn.Program.DefaultPrefix);
            centralLogin.Start();
            baf = new BafServicesStandIn.StandInHost();
            baf.Open();
            productService = new ProductServiceStandIn.StandInHost(ProductServiceStandIn.ProductDescription.Parse(XElement.Parse(
                "<ProductDescription><Product ProductId='PRD-0042' ChassisSeries='A' ChassisNumber='654321' VIN='YV2A0000000654321' RegNumber='XYZ987'"
                + " BusinessArea='TRUCKS' MachineType='Truck' Model='FH16' ElectricalSystem='Compact' /></ProductDescription>")), 18977);
            productService.Open();
            productProfile = ProductProfileStandIn.Program.CreateHost(
                ProductProfileStandIn.ProductProfileData.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProductProfile.xml")),
                new Uri("http://127.0.0.1:18973/"));
            productProfile.Open();
            host = new WafServiceHost();
            host.Open();

            var login = Channel<ISecurityService>("http://127.0.0.1:18971/SecurityService")
                .LoginOnline(new LoginRequest { UserID = "USER1", Password = "user1", AuthenticationMethod = AuthenticationMethod.StaticPassword });
            Assert.Equal(LoginMode.LoggedInOnline, login.LoginMode);
        }

        /// <summary>USER1's partner, users and client id from Welvolio Central's stand-in into a new store.</summary>
        private static void SynchronizeStore()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\TORRONIX\SafeClient"))
            {
                key.SetValue("SAFE_CLIENT_ID", "123456");
            }
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BComTests.db"));
            using (var central = new WelvolioCentralStandIn.AuthServiceStandIn(
                "http://127.0.0.1:18975/welvolio/Service/AuthService/", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WelvolioCentralData.xml")))
            {
                central.Start();
                new SyncDataAccess().ClearDatabase(true);
                if (new Authorization().Synchronize("USER1", null, null, null, false, true) != BLStatusCode.Success)
                {
                    throw new InvalidOperationException("The SybeNia store was not synchronized.");
                }
            }
        }

        public static T Channel<T>(string address)
        {
            return new ChannelFactory<T>(new BasicHttpBinding(), address).CreateChannel();
        }

        public void Dispose()
        {
            host.Close();
            productProfile.Close();
            productService.Dispose();
            baf.Dispose();
            centralLogin.Dispose();
        }
    }

    public class BComServiceTests : IClassFixture<BComHostFixture>
    {
        public BComServiceTests(BComHostFixture fixture)
        {
        }

        [Fact]
        public void GetCurrentVehicle_ReportsTheSelectedProduct_ForTheSignedInUser()
        {
            var service = BComHostFixture.Channel<IBComService>("http://127.0.0.1:18976/BCom/BComService");

            SelectedVehicle selected = service.GetCurrentVehicle(new GetCurrentVehicleRequestMessage()).GetCurrentVehicleResponse.Vehicle;

            Assert.Equal("USER1", selected.User);
            Vehicle vehicle = selected.Vehicle;
            Assert.Equal("PRD-0042", vehicle.VehicleId);
            Assert.Equal("A", vehicle.ChassisId.ChassisSeries);
            Assert.Equal("654321", vehicle.ChassisId.ChassisNumber);
            Assert.Equal("YV2A0000000654321", vehicle.Vin);
            Assert.Equal("XYZ987", vehicle.LicenseNumber);
            // Compact electrical system: product generation 1; the company of business area TRUCKS is the profile.
            Assert.Equal("1", vehicle.ProductGeneration);
            Assert.Equal("Truck", vehicle.ProductCategory);
            Assert.Equal("FH16", vehicle.Product);
            Assert.Equal("1", vehicle.VehicleProfile);
            Assert.Equal(654321, selected.VdaSpecifications.VehicleSpecifications.chassisNo);
            Assert.Equal("FH16", selected.VdaSpecifications.VehicleSpecifications.model);
        }

        [Fact]
        public void GetCurrentUserId_IsTheSignedInUser()
        {
            var service = BComHostFixture.Channel<IBComSecurityService>("http://127.0.0.1:18976/BCom/BComSecurityService");

            Assert.Equal("USER1", service.GetCurrentUserId(new GetCurrentUserIdRequestMessage()).UserIdResponse.UserId);
        }
    }
}
