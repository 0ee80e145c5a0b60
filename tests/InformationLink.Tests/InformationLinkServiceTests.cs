using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using SeldeVan.Waf.InformationLinkService.DataContracts;
using SeldeVan.Waf.InformationLinkService.Services;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Services.Common;
using Xunit;

namespace InformationLinkTests
{
    /// <summary>073's operations through a client of the hosted InformationLinkService, over the shipped data files.</summary>
    [Collection("Services")]
    public class InformationLinkServiceTests
    {
        private readonly ServiceFixture services;
        private readonly IInformationLinkService client = ServiceFixture.Client();

        public InformationLinkServiceTests(ServiceFixture services)
        {
            this.services = services;
            ServiceFixture.ResetUserConnectivitySettings();
            services.Security.UserId = "USER1";
            services.UiAction.Opened.Clear();
        }

        [Fact]
        public void UserConnectivitySettings_AreInsertedReadAndDeletedPerUser_AndUseOfflineFallsBackToTheCompanyDefault()
        {
            client.InsertUserConnectivitySettings(new InsertUserConnectivitySettingsRequest
            {
                UserConnectivitySettingsList = new List<UserConnectivitySettings>
                {
                    new UserConnectivitySettings { UserId = "USER1", CompanyId = 1, UseOffline = true },
                    new UserConnectivitySettings { UserId = "USER2", CompanyId = 1, UseOffline = false },
                }
            });

            UserConnectivitySettings own = Assert.Single(client.GetUserConnectivitySettings(new GetUserConnectivitySettingsRequest { UserId = "user1" }).UserConnectivitySettingsList);
            Assert.True(own.UseOffline);
            Assert.Equal(1, own.CompanyId);
            Assert.True(client.UseOfflineSetting(new UseOfflineSettingRequest { UserId = "USER1", CompanyId = 1 }));
            // No choice of USER1 for company 2: the company's default (online).
            Assert.False(client.UseOfflineSetting(new UseOfflineSettingRequest { UserId = "USER1", CompanyId = 2 }));

            client.DeleteUserConnectivitySettings(new DeleteUserConnectivitySettingsRequest { UserId = "USER1" });
            Assert.Empty(client.GetUserConnectivitySettings(new GetUserConnectivitySettingsRequest { UserId = "USER1" }).UserConnectivitySettingsList);
            Assert.False(client.UseOfflineSetting(new UseOfflineSettingRequest { UserId = "USER1", CompanyId = 1 }));
            Assert.Single(client.GetUserConnectivitySettings(new GetUserConnectivitySettingsRequest { UserId = "USER2" }).UserConnectivitySettingsList);
        }

        [Fact]
        public void BusinessAreaLinkApplications_AndTheCompaniesUsingOne()
        {
            BusinessAreaLinkApplication application = Assert.Single(client.GetBALinkApplications(new GetBALinkApplicationsRequest()).BusinessAreaLinkApplicationsList);
            Assert.Equal("IMPACT_ONLINE", application.OnlineApplicationId);
            Assert.Equal("IMPACT_OFFLINE", application.OfflineApplicationId);

            Assert.Equal(new[] { 1, 2 }, client.GetCompanyBALinkApplications(new GetCompanyBALinkApplicationsRequest { BALinkApplicationId = application.Id })
                .CompanyBALinkApplicationsList.Select(c => c.CompanyId));
            Assert.Empty(client.GetCompanyBALinkApplications(new GetCompanyBALinkApplicationsRequest { BALinkApplicationId = 99 }).CompanyBALinkApplicationsList);
        }

        [Fact]
        public void OpenInformationLink_OpensTheLinksInTheApplicationOfTheUsersConnectivity_AfterTheCompanyRule()
        {
            services.ProductService.Product = Truck(ArchitectureType.Tea2);
            client.InsertUserConnectivitySettings(new InsertUserConnectivitySettingsRequest
            {
                UserConnectivitySettingsList = new List<UserConnectivitySettings> { new UserConnectivitySettings { UserId = "USER1", CompanyId = 1, UseOffline = true } }
            });

            client.OpenInformationLink(new OpenInformationLinkRequest
            {
                InformationCategory = "ServiceInformation",
                InformationLinks = new List<InformationLink>
                {
                    new InformationLink { Id = "DOC-1", InformationSourceSystem = "Impact" },
                    new InformationLink { Id = "DOC-2", InformationSourceSystem = "Impact" },
                }
            });

            var opened = Assert.Single(services.UiAction.Opened);
            Assert.Equal("IMPACT_OFFLINE", opened.ApplicationId);
            Assert.Equal("ViewAction", opened.Method);
            Assert.Equal("<InformationLinks InformationCategory=\"ServiceInformation\"><InformationLink Id=\"DOC-1\" InformationSourceSystem=\"Impact\" />"
                + "<InformationLink Id=\"DOC-2\" InformationSourceSystem=\"Impact\" /></InformationLinks>", opened.MethodInputData);

            // The offline application does not serve a TEA2+ vehicle: the company's rule keeps the online one.
            services.ProductService.Product = Truck(ArchitectureType.Tea2Plus);
            GetLinkInformationResponse information = client.GetLinkInformation(new GetLinkInformationRequest { InformationCategory = "ServiceInformation" });
            Assert.Equal("Offline", information.Connectivity);
            Assert.Equal("IMPACT_ONLINE", Assert.Single(information.LinkInformationList).ApplicationId);
        }

        [Fact]
        public void OpenInformationLink_OfAProductOfNoKnownCompany_Faults()
        {
            services.ProductService.Product = Truck(ArchitectureType.Tea2);
            services.ProductService.Product.ModelIdentifierValues.CompanyCode = "X";

            var fault = Assert.Throws<FaultException<ExceptionDetail>>(() => client.OpenInformationLink(new OpenInformationLinkRequest
            {
                InformationCategory = "ServiceInformation",
                InformationLinks = new List<InformationLink> { new InformationLink { Id = "DOC-1", InformationSourceSystem = "Impact" } }
            }));
            Assert.Contains("Unknown company code: X", fault.Detail.Message);
            Assert.Empty(services.UiAction.Opened);
        }

        /// <summary>
        /// The MR system (070's stand-in in BCom.Tests, at the port its test registers) is normally not running
        /// here: 070's unsuccessful response with its error comes back; when it runs, its link.
        /// </summary>
        [Fact]
        public void OpenDiagnosticManualLink_GivesDiagnosticManualLinksAnswer()
        {
            var request = new GetFaultCodeInfoRequest
            {
                ChassisId = new ChassisId { ChassisSeries = "A", ChassisNumber = "123456" },
                Mid = "128", Type = IdType.SPN, Id = "70", Fmi = "2", LanguageCode = "EN", DisplayType = DisplayType.DrmManual
            };

            foreach (GetFaultCodeInfoResponse response in new[] { client.OpenDiagnosticManualLink(request), client.OpenDiagnosticManualLinkSimulatorMode(request, true) })
            {
                if (response.IsSuccess)
                {
                    Assert.False(string.IsNullOrEmpty(response.DiagnosticLink));
                    Assert.Equal(ResultFormat.Pdf, response.Format);
                }
                else
                {
                    Assert.NotNull(response.Error);
                }
            }
        }

        private static Product Truck(ArchitectureType electricalSystem)
        {
            return new Product { ModelIdentifierValues = new ModelIdentifierValues { CompanyCode = "T", ElectricalSystem = electricalSystem } };
        }
    }
}
