using System.Collections.Generic;
using System.IO;
using System.Linq;
using Moq;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.SystemTasks;
using SeldeVan.Waf.Utility.Common.Factory;
using SeldeVan.Waf.Utility.VersionProvider;
using SeldeVan.Waf.Utility.VersionProvider.APCI;
using Xunit;

namespace Waf.Tests
{
    public class VersionProviderTests
    {
        private static IVersionProvider CreateProvider(InstallationFlag flags, IExternalServicesFactory services)
        {
            var xml = Path.GetTempFileName();
            File.WriteAllText(xml,
                "<TechToolInstaller>" +
                "<VersionInformation Version=\"4.1.0\"><Package Version=\"0.9\" RegistryName=\"Old\" ProductCode=\"{O}\" InstallCondition=\"FULL\" /></VersionInformation>" +
                "<VersionInformation Version=\"4.2.1\">" +
                "<Package Version=\"1.0\" RegistryName=\"Core Services\" ProductCode=\"{A}\" InstallCondition=\"FULL CORE\" />" +
                "<Package Version=\"2.0\" RegistryName=\"Developer Tools\" ProductCode=\"{B}\" InstallCondition=\"FULL DEV\" />" +
                "</VersionInformation></TechToolInstaller>");
            var installation = new Mock<IInstallationTypeManager>();
            installation.Setup(m => m.InstallationTypeFlag).Returns(flags);
            return VersionProviderFactory.GetVersionProvider(installation.Object, services, xml);
        }

        [Fact]
        public void ApplicationVersionsListThePackagesOfTheInstalledTypeAndTheirState()
        {
            var versions = CreateProvider(InstallationFlag.Full, null).GetApplicationVersions().ToList();

            var package = Assert.Single(versions);
            Assert.Equal("Core Services", package.Name);
            Assert.Equal("{A}", package.Id);
            Assert.Equal("Expected version: 1.0, found version Not installed", package.ActualVersion);
        }

        [Fact]
        public void ProductDatabaseVersionsJoinApciAndApciPlusByDatabaseType()
        {
            var productService = new Mock<IProductService>();
            productService.Setup(s => s.ExecuteSystemRequest(It.IsAny<SystemRequest>())).Returns((SystemRequest request) =>
            {
                var variant = ((ApciInformationTask)request.TaskList[0]).DatabaseVariant;
                var databases = variant == DatabaseVariant.Apci
                    ? new List<DatabaseInformation> { new DatabaseInformation { Type = DatabaseType.Aftermarket, Version = "P-7" } }
                    : new List<DatabaseInformation>
                      {
                          new DatabaseInformation { Type = DatabaseType.Aftermarket, Version = "V-3\0 " },
                          new DatabaseInformation { Type = DatabaseType.Manufacture, Version = "V-9" }
                      };
                return new SystemResponse { TaskResponseList = new List<TaskResponse> { new ApciInformationResponse { InstalledDatabases = databases } } };
            });
            var service = new Mock<IService<IProductService>>();
            service.Setup(s => s.Proxy).Returns(productService.Object);
            var services = new Mock<IExternalServicesFactory>();
            services.Setup(f => f.CreateProductService()).Returns(service.Object);

            var database = Assert.Single(CreateProvider(InstallationFlag.Full, services.Object).GetProductDatabaseVersion());

            Assert.Equal(ProductDatabaseType.Aftermarket, database.DatabaseType);
            Assert.Equal("P-7", database.ApciPlusVersion);
            Assert.Equal("V-3", database.ApciVersion);
            service.Verify(s => s.Close());
        }

        [Fact]
        public void ApciApplicationVersionsListTheLibrariesAndCloseTheProductService()
        {
            var productService = new Mock<IProductService>();
            productService.Setup(s => s.ExecuteSystemRequest(It.IsAny<SystemRequest>())).Returns((SystemRequest request) =>
            {
                var variant = ((ApciInformationTask)request.TaskList[0]).DatabaseVariant;
                var library = new LibraryInformation { Name = variant == DatabaseVariant.Apci ? "Plus" : "Core", Version = "5.1" };
                return new SystemResponse { TaskResponseList = new List<TaskResponse> { new ApciInformationResponse { Libraries = new List<LibraryInformation> { library } } } };
            });
            var service = new Mock<IService<IProductService>>();
            service.Setup(s => s.Proxy).Returns(productService.Object);
            var services = new Mock<IExternalServicesFactory>();
            services.Setup(f => f.CreateProductService()).Returns(service.Object);

            var versions = CreateProvider(InstallationFlag.Full, services.Object).GetApciApplicationVersions();

            Assert.Equal(new[] { "APCI Core 5.1", "APCI+ Plus 5.1" }, versions.Select(v => v.Name + " " + v.ActualVersion));
            service.Verify(s => s.Close());
        }

        [Fact]
        public void AMalformedVersionFileIsNotLeftLocked()
        {
            var xml = Path.GetTempFileName();
            File.WriteAllText(xml, "<TechToolInstaller><VersionInformation Version=");

            VersionProviderFactory.GetVersionProvider(new Mock<IInstallationTypeManager>().Object, null, xml);

            using (new FileStream(xml, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
            }
            File.Delete(xml);
        }
    }
}
