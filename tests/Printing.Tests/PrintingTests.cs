// 081 printing library: the values the print helper fills its header and footer placeholders with (user, selected
// product, work order), read through its managers over the service factory.
using System.Collections.Generic;
using Moq;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.Printing.Domains.ProductDomain;
using SeldeVan.Waf.Printing.Domains.ProductHistoryDomain;
using SeldeVan.Waf.Printing.Domains.UserDomain;
using SeldeVan.Waf.Printing.Domains.UserDomain.Entities;
using SeldeVan.Waf.Printing.Proxies;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.SystemTasks;
using SybeNiaWcfServiceLibrary;
using Xunit;
using PsProduct = SeldeVan.Waf.ProductService.Services.Product;
using ServicesChassisId = SeldeVan.Waf.Services.Common.ChassisId;

namespace Printing.Tests
{
    public class PrintingTests
    {
        private static IService<T> Wrap<T>(T proxy) where T : class
        {
            var service = new Mock<IService<T>>();
            service.SetupGet(s => s.Proxy).Returns(proxy);
            return service.Object;
        }

        private static IUserManager UserManagerWith(string userId)
        {
            var user = new Mock<IUserManager>();
            user.Setup(u => u.GetCurrentUser()).Returns(userId == null ? null : new User { UserId = userId, Language = "en-GB", DealerId = "D1", ClientId = "C1" });
            return user.Object;
        }

        private static IServiceFactory ProductServiceAnswering(SystemResponse response)
        {
            var productService = new Mock<IProductService>();
            productService.Setup(p => p.ExecuteSystemRequest(It.IsAny<SystemRequest>())).Returns(response);
            var factory = new Mock<IServiceFactory>();
            factory.Setup(f => f.GetProductService()).Returns(() => Wrap(productService.Object));
            return factory.Object;
        }

        [Fact]
        public void SelectedProductGivesTheProductPlaceholdersWithAnUnpaddedChassisId()
        {
            var product = new PsProduct
            {
                ProductIdentifierValues = new ProductIdentifierValues
                {
                    ProductId = "P-17", VIN = "YV2A4C2A0XA123456", RegNumber = "ABC123",
                    ChassisId = new ServicesChassisId { ChassisSeries = "FH    ", ChassisNumber = "001234" }
                },
                ModelIdentifierValues = new ModelIdentifierValues { Model = "FH16", CompanyCode = "VCE" }
            };
            var response = new SystemResponse { TaskResponseList = new List<TaskResponse> { new GetCachedProductInformationResponse { Product = product } } };

            var selected = new ProductManager(ProductServiceAnswering(response), UserManagerWith("U1")).GetSelectedProduct();

            Assert.Equal("P-17", selected.ProductId);
            Assert.Equal("FH 1234", SeldeVan.Waf.Printing.Common.ProductExtensions.ToUnpaddedString(selected.ChassisId));
            Assert.Equal(1234, selected.ChassisId.ChassisNumberUnpadded);
            Assert.Equal("FH16", selected.Model);
            Assert.Equal("ABC123", selected.RegNumber);
            Assert.Equal("VCE", selected.Company);
        }

        [Theory]
        [InlineData(103, true)]   // no connection to the product: thrown, then caught
        [InlineData(100, false)]  // request-level 100: traced only
        public void ProductServiceErrorsLeaveTheProductPlaceholdersEmpty(int errorCode, bool onTask)
        {
            var error = new SeldeVan.Waf.ProductService.Services.Error { ErrorCode = errorCode, Description = "no product" };
            var response = onTask
                ? new SystemResponse { TaskResponseList = new List<TaskResponse> { new GetCachedProductInformationResponse { Error = error } } }
                : new SystemResponse { Error = error };

            Assert.Null(new ProductManager(ProductServiceAnswering(response), UserManagerWith("U1")).GetSelectedProduct());
        }

        [Fact]
        public void NoSignedInUserGivesNoUserAndNoProduct()
        {
            var security = new Mock<ISecurityService>();
            security.Setup(s => s.GetCurrentUserId(It.IsAny<UserIdRequest>())).Returns(new UserIdResponse { UserId = "" });
            var factory = new Mock<IServiceFactory>();
            factory.Setup(f => f.GetSecurityService()).Returns(() => Wrap(security.Object));
            var userManager = new UserManager(factory.Object);

            Assert.Null(userManager.GetCurrentUser());
            Assert.Null(new ProductManager(factory.Object, userManager).GetSelectedProduct());
            factory.Verify(f => f.GetUserDataService(), Times.Never());
        }

        [Fact]
        public void SignedInUserGivesNameDealerAndClient()
        {
            var security = new Mock<ISecurityService>();
            security.Setup(s => s.GetCurrentUserId(It.IsAny<UserIdRequest>())).Returns(new UserIdResponse { UserId = "ab12" });
            var userData = new Mock<IUserDataService>();
            userData.Setup(s => s.GetUserProfile(It.Is<UserProfileRequest>(r => r.UserID == "AB12")))
                .Returns(new SybeNia.Common.Entities.UserProfile { UserID = "AB12", FirstName = "Anna", LastName = "Berg", PreferredLanguageCode = "sv-SE" });
            var partner = new Mock<IPartnerDataService>();
            partner.Setup(s => s.GetPartnerProfile(It.IsAny<PartnerRequest>())).Returns(new SybeNia.Common.Entities.PartnerProfile { PartnerId = "D42", PartnerName = "Dealer 42" });
            var client = new Mock<IClientService>();
            client.Setup(s => s.GetClient(It.IsAny<ClientInfoRequest>())).Returns(new ClientInfoResponse { Id = "C7" });
            var factory = new Mock<IServiceFactory>();
            factory.Setup(f => f.GetSecurityService()).Returns(() => Wrap(security.Object));
            factory.Setup(f => f.GetUserDataService()).Returns(() => Wrap(userData.Object));
            factory.Setup(f => f.GetPartnerDataService()).Returns(() => Wrap(partner.Object));
            factory.Setup(f => f.GetClientService()).Returns(() => Wrap(client.Object));

            var user = new UserManager(factory.Object).GetCurrentUser();

            Assert.Equal("AB12", user.UserId);
            Assert.Equal("Anna Berg", user.ClientName);
            Assert.Equal("D42", user.DealerId);
            Assert.Equal("Dealer 42", user.DealerName);
            Assert.Equal("C7", user.ClientId);
        }

        [Fact]
        public void SignedInUserWithoutAPartnerProfileHasNoDealerButIsStillTheUser()
        {
            var security = new Mock<ISecurityService>();
            security.Setup(s => s.GetCurrentUserId(It.IsAny<UserIdRequest>())).Returns(new UserIdResponse { UserId = "ab12" });
            var userData = new Mock<IUserDataService>();
            userData.Setup(s => s.GetUserProfile(It.IsAny<UserProfileRequest>())).Returns(new SybeNia.Common.Entities.UserProfile { UserID = "AB12", FirstName = "Anna", LastName = "Berg" });
            var partner = new Mock<IPartnerDataService>();
            partner.Setup(s => s.GetPartnerProfile(It.IsAny<PartnerRequest>())).Returns((SybeNia.Common.Entities.PartnerProfile)null);
            var client = new Mock<IClientService>();
            client.Setup(s => s.GetClient(It.IsAny<ClientInfoRequest>())).Returns(new ClientInfoResponse { Id = "C7" });
            var factory = new Mock<IServiceFactory>();
            factory.Setup(f => f.GetSecurityService()).Returns(() => Wrap(security.Object));
            factory.Setup(f => f.GetUserDataService()).Returns(() => Wrap(userData.Object));
            factory.Setup(f => f.GetPartnerDataService()).Returns(() => Wrap(partner.Object));
            factory.Setup(f => f.GetClientService()).Returns(() => Wrap(client.Object));

            var user = new UserManager(factory.Object).GetCurrentUser();

            Assert.Equal("Anna Berg", user.ClientName);
            Assert.Null(user.DealerId);
            Assert.Equal("C7", user.ClientId);
        }

        [Fact]
        public void WorkOrderNumberComesFromTheCurrentSessionAndNotFromAFailedAnswer()
        {
            var reader = new Mock<IProductHistoryReaderService>();
            var factory = new Mock<IServiceFactory>();
            factory.Setup(f => f.GetProductHistoryReaderService()).Returns(() => Wrap(reader.Object));
            var manager = new ProductHistoryManager(factory.Object);

            reader.Setup(r => r.GetCurrentSession(It.IsAny<GetCurrentSessionRequest>())).Returns(new GetCurrentSessionResponse { Session = new ProductSession { WorkOrderNo = "WO-881" } });
            Assert.Equal("WO-881", manager.GetWorkOrderNumber());

            reader.Setup(r => r.GetCurrentSession(It.IsAny<GetCurrentSessionRequest>())).Returns(new GetCurrentSessionResponse { Error = new SeldeVan.Waf.ProductHistory.Services.Error { Description = "no session" }, Session = new ProductSession { WorkOrderNo = "WO-1" } });
            Assert.Null(manager.GetWorkOrderNumber());
        }
    }
}
