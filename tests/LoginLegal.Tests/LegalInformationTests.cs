using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Moq;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.LegalInformation.Domains.Authorization;
using SeldeVan.Waf.LegalInformation.Domains.Contracts;
using SeldeVan.Waf.LegalInformation.Domains.User;
using SeldeVan.Waf.LegalInformation.Presenters;
using SeldeVan.Waf.LegalInformation.Proxies;
using SybeNia.Common.Entities;
using SybeNiaWcfServiceLibrary;
using Xunit;

namespace LoginLegal.Tests
{
    public class LegalInformationTests
    {
        // %ProgramData%\Tech Tool\<InformationFolder>\<LegalInformationFolder>\<ContractFolder> with the default settings.
        private static readonly string ContractRoot = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Tech Tool", "Information", "LegalInformation", "Contracts");

        [Fact]
        public void PendingContractsAreTheEulaAndTheUsersBusinessAreasWithAContractFile_AnAcceptedOneIsNoLongerPending()
        {
            string userId = "LL" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var created = new List<string>();
            CreateContract("TechTool", "Normal_en.txt", created);     // the EULA (EulaFolder)
            CreateContract("LLTA", "Normal_en.txt", created);         // the main business area, only in the second language
            CreateContract("LLTB", "Normal_sv.txt", created);
            // LLTC: a business area of the user without a contract folder.
            try
            {
                IServiceFactory services = Services(userId);
                var authorization = new Mock<IAuthorizationManager>();
                authorization.Setup(a => a.ApplicableWarningType).Returns(WarningType.NoWarning);
                authorization.Setup(a => a.FilterBusinessAreasByUser(userId, It.IsAny<List<string>>())).Returns((string u, List<string> areas) => areas);

                IUserManager userManager = new UserManager(services);

                // Contract keys only (loadContracts false): opening a contract file asks WPF's DataFormats, absent under Mono.
                IViewPresenter presenter = new ViewPresenter(authorization.Object, userManager, new ContractManager(), false);

                Assert.False(presenter.IsWarningApplicable);
                Assert.Equal(new[] { "TechTool", "LLTA", "LLTB" }, presenter.AllContractKeys.Select(k => k.ContractCode));
                Assert.All(presenter.AllContractKeys, k => Assert.False(k.IsViewed));

                UserContract accepted = new UserContractFactory().CreateUserContract(userId, "LLTA", presenter.CurrentVersion);
                Assert.True(new ContractPresenter(null, userManager, accepted).SetAccepted());

                IViewPresenter next = new ViewPresenter(authorization.Object, new UserManager(services), new ContractManager(), false);
                Assert.Equal(new[] { "TechTool", "LLTB" }, next.AllContractKeys.Where(k => !k.IsViewed).Select(k => k.ContractCode));
            }
            finally
            {
                created.ForEach(d => Directory.Delete(d, true));
            }
        }

        [Fact]
        public void AContractMustBeAcceptedAgainForAHigherReleaseUpToTheVersionLevel_TheEulaForAHigherEulaVersion()
        {
            var contract = new UserContract("U1", "LLTA", "4.2.1");

            Assert.True(contract.IsAcceptanceRequired("4.3"));
            Assert.True(contract.IsAcceptanceRequired("5.0.0"));
            Assert.False(contract.IsAcceptanceRequired("4.2.9"));   // below the version level (2): same release
            Assert.False(contract.IsAcceptanceRequired("4.1.0"));
            Assert.False(contract.IsAcceptanceRequired(""));

            // The EULA is kept as a system contract; its acceptance follows the configured EULA version (1.0).
            UserContract eula = new UserContractFactory().CreateUserContract("U1", SeldeVan.Waf.Common.Utility.HostApplication, "9.9");
            Assert.IsType<SystemContract>(eula);
            Assert.True(new SystemContract("U1", "R", "0.9").IsAcceptanceRequired("0.1"));
            Assert.False(new SystemContract("U1", "R", "1.0").IsAcceptanceRequired("7.0"));
        }

        private static void CreateContract(string code, string file, List<string> created)
        {
            string folder = Path.Combine(ContractRoot, code);
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
                created.Add(folder);
            }

            File.WriteAllText(Path.Combine(folder, file), "Contract " + code);
        }

        private static IServiceFactory Services(string userId)
        {
            var security = new Mock<ISecurityService>();
            security.Setup(s => s.GetCurrentUserId(It.IsAny<UserIdRequest>())).Returns(new UserIdResponse { UserId = userId });

            var userData = new Mock<IUserDataService>();
            userData.Setup(s => s.GetUserProfile(It.IsAny<UserProfileRequest>()))
                .Returns(new UserProfile { UserID = userId, PreferredLanguageCode = "sv", PreferredLanguageCode2 = "en" });

            var areas = new BusinessAreas();
            foreach (string area in new[] { "LLTB", "LLTA", "LLTC" })
            {
                areas.Add(new BusinessArea { Area = area });
            }

            var partner = new Mock<IPartnerDataService>();
            partner.Setup(s => s.GetPartnerProfile(It.IsAny<PartnerRequest>())).Returns(new PartnerProfile { PartnerId = "P1", MainBusinessArea = "LLTA" });
            partner.Setup(s => s.GetBusinessAreas(It.IsAny<PartnerRequest>())).Returns(areas);

            var factory = new Mock<IServiceFactory>();
            factory.Setup(f => f.GetSecurityService()).Returns(() => Wrap(security.Object));
            factory.Setup(f => f.GetUserDataService()).Returns(() => Wrap(userData.Object));
            factory.Setup(f => f.GetPartnerDataService()).Returns(() => Wrap(partner.Object));
            return factory.Object;
        }

        private static IService<T> Wrap<T>(T proxy)
        {
            var service = new Mock<IService<T>>();
            service.Setup(s => s.Proxy).Returns(proxy);
            return service.Object;
        }
    }
}
