// 080 engine label: the data a label is created from (engine label parameter and product identity, read through the
// product adapter) and the rules the creation rests on.
using System;
using System.Collections.Generic;
using System.Linq;
using Moq;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Product;
using SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Product.Exceptions;
using SeldeVan.Waf.PrintEngineLabel.Ui.Domains.UserData;
using SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Vcads;
using SeldeVan.Waf.PrintEngineLabel.Ui.Proxies;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.DataTasks;
using SeldeVan.Waf.ProductService.Services.SystemTasks;
using Xunit;
using PsProduct = SeldeVan.Waf.ProductService.Services.Product;
using ServicesChassisId = SeldeVan.Waf.Services.Common.ChassisId;
using Vcads = Torronix.VCADSPro.VCUIService.Contract;

namespace Printing.Tests
{
    public class EngineLabelTests
    {
        private const string Metadata =
            "<Tea2PlusParameterMetadata Code='DIGITAL_ENGINE_LABEL' Caption='Engine label' AccessMode='ReadOnly'><Struct>" +
            "<Member Identifier='PHYSICAL_LABEL_TEMPLATE'><String MaxBytes='40'/></Member>" +
            "<Member Identifier='ENGINE_NAME'><String MaxBytes='40'/></Member>" +
            "<Member Identifier='DIGITAL_LABEL_EU_CERT'><String MaxBytes='40'/></Member>" +
            "<Member Identifier='DIGITAL_LABEL_CERT_AUTHORITY'><String MaxBytes='40'/></Member>" +
            "<Member Identifier='Spare_1'><String MaxBytes='40'/></Member>" +
            "</Struct></Tea2PlusParameterMetadata>";

        private const string Value =
            "<Tea2PlusParameterValue><Struct>" +
            "<Member Identifier='PHYSICAL_LABEL_TEMPLATE'><String>T17</String></Member>" +
            "<Member Identifier='ENGINE_NAME'><String>D13K500</String></Member>" +
            "<Member Identifier='DIGITAL_LABEL_EU_CERT'><String>e11*595/2009</String></Member>" +
            "<Member Identifier='DIGITAL_LABEL_CERT_AUTHORITY'><String>RDW</String></Member>" +
            "</Struct></Tea2PlusParameterValue>";

        private readonly Mock<IProductService> productService = new Mock<IProductService>();
        private readonly Mock<IServiceFactory> serviceFactory = new Mock<IServiceFactory>();

        public EngineLabelTests()
        {
            serviceFactory.Setup(f => f.GetProductService()).Returns(() =>
            {
                var service = new Mock<IService<IProductService>>();
                service.SetupGet(s => s.Proxy).Returns(productService.Object);
                return service.Object;
            });
        }

        private ProductAdapter CreateProductAdapter()
        {
            var user = new Mock<IUserDataAdapter>();
            user.SetupGet(u => u.CurrentUser).Returns(new User { UserId = "U1", DealerId = "D1", ClientId = "C1", Language = "en-GB" });
            return new ProductAdapter(serviceFactory.Object, user.Object);
        }

        private void ConnectedProduct(string businessArea)
        {
            var product = new PsProduct
            {
                ProductIdentifierValues = new ProductIdentifierValues { VIN = "VIN1", ChassisId = new ServicesChassisId { ChassisSeries = "A", ChassisNumber = "123456" } },
                ModelIdentifierValues = new ModelIdentifierValues { BusinessArea = businessArea },
                EmissionLevel = new EmissionLevel { Code = "EURO6" }
            };
            productService.Setup(p => p.ExecuteSystemRequest(It.IsAny<SystemRequest>()))
                .Returns(new SystemResponse { TaskResponseList = new List<TaskResponse> { new GetCachedProductInformationResponse { Product = product } } });
        }

        private void EngineLabelParameter(params Parameter[] parameters)
        {
            productService.Setup(p => p.ExecuteDataRequest(It.Is<DataRequest>(r =>
                    ((CodeParameterFilter)((ReadProductParametersTask)r.TaskList[0]).ParameterFilter).Codes.Single() == "DIGITAL_ENGINE_LABEL")))
                .Returns(new DataResponse { TaskResponseList = new List<TaskResponse> { new ReadProductParametersResponse { Parameters = parameters.ToList() } } });
        }

        [Fact]
        public void LabelDataComesFromTheEngineLabelParameterAndTheConnectedProduct()
        {
            // The label entities (Tea2PlusLabel, Tea2Label) hold a WPF PrintDialog and do not load under Mono; this
            // is what Tea2PlusLabel.Save writes, read through the same product adapter.
            ConnectedProduct("mack");
            EngineLabelParameter(new Parameter { Code = "DIGITAL_ENGINE_LABEL", MetadataAsXml = Metadata, GlobalDataAsXml = "<Tea2PlusGlobalData/>", ValueAsXml = Value });
            var productAdapter = CreateProductAdapter();

            var product = productAdapter.GetProduct();
            var parameter = productAdapter.GetEngineLabelParameter();

            Assert.Equal("A 123456", product.ChassisId);
            Assert.Equal("EURO6", product.EmissionLevelCode);
            Assert.Equal(ProductBrand.Mack, product.Brand);
            Assert.Equal("T17", parameter.Id);
            Assert.Equal("D13K500", parameter.EngineName);
            Assert.Equal("e11*595/2009", parameter.EuCert);
            Assert.Equal("RDW", parameter.UnCertAuthority);
            Assert.Equal(string.Empty, parameter.CO2Values);
            Assert.Equal(string.Empty, parameter.TorqueLim);
        }

        [Theory]
        [InlineData("RTC", ProductBrand.Renault)]
        [InlineData("sdlg", ProductBrand.SDLG)]
        [InlineData("XYZ", ProductBrand.Torronix)]
        public void BusinessAreaGivesTheBrand(string businessArea, ProductBrand brand)
        {
            ConnectedProduct(businessArea);

            Assert.Equal(brand, CreateProductAdapter().GetProduct().Brand);
        }

        [Fact]
        public void NoEngineLabelParameterInTheProductIsRefused()
        {
            EngineLabelParameter();

            var ex = Assert.Throws<ParameterNotFoundException>(() => CreateProductAdapter().GetEngineLabelParameter());
            Assert.Contains("DIGITAL_ENGINE_LABEL", ex.Message);
        }

        [Fact]
        public void LabelServiceErrorOnPrintIsAnErrorAndNoImagePath()
        {
            var labelService = new Mock<Vcads.IVcadsEngineLabelService>();
            labelService.Setup(s => s.PrintEngineLabel(It.IsAny<Vcads.DataContract.PrintEngineLabelRequest>()))
                .Returns(new Vcads.DataContract.PrintEngineLabelResponse { Error = new Vcads.DataContract.Error { ErrorCode = 404, Description = "No engine label for chassis A 123456" } });
            serviceFactory.Setup(f => f.GetVcadsEngineLabelService()).Returns(Mock.Of<IService<Vcads.IVcadsEngineLabelService>>(s => s.Proxy == labelService.Object));

            Assert.Throws<SeldeVan.Waf.Utility.ExceptionManagement.WafException>(() => new VcadsAdapter(serviceFactory.Object).Print("A 123456"));
        }

        [Fact]
        public void ParameterErrorIsAProductErrorWithItsWholeChain()
        {
            EngineLabelParameter(new Parameter { Code = "DIGITAL_ENGINE_LABEL", Error = new Error { ErrorCode = 105, Source = "APCI", Description = "not read", InnerError = new Error { ErrorCode = 7, Description = "key off" } } });

            var ex = Assert.Throws<ProductException>(() => CreateProductAdapter().GetEngineLabelParameter());
            Assert.Equal(105, ex.Error.ErrorCode);
            Assert.Contains("Level 2, Code 7", ex.Message);
        }
    }
}
