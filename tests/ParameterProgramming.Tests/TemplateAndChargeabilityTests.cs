// 079 templates (stored as XML + hash in the template folder, applied to the product's parameters through the
// template administration) and the chargeability of parameter changes (ESW management commercial part numbers).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using EswManagementStandIn;
using Moq;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.EswManagement.Services;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Authorization;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Chargeability;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Chargeability.Exceptions;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Exceptions;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Factories;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Repositories.Exceptions;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Repositories.Factories;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Value.Factories;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.User;
using SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ESWMService;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter.Factories;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Factories;
using Xunit;

namespace ParameterProgramming.Tests
{
    public class TemplateAndChargeabilityTests : IDisposable
    {
        private readonly ProductWorld world = new ProductWorld();
        private readonly string programData = Path.Combine(Path.GetTempPath(), "ParameterProgramming.Tests", Guid.NewGuid().ToString("N"));
        private readonly Mock<IUserAuthorization> user = new Mock<IUserAuthorization>();

        public TemplateAndChargeabilityTests()
        {
            // The template folder is %ProgramData%\Tech Tool\Parameter Templates.
            Environment.SetEnvironmentVariable("ProgramData", programData);
            user.SetupGet(u => u.UserId).Returns("U1");
        }

        public void Dispose()
        {
            if (Directory.Exists(programData))
            {
                Directory.Delete(programData, true);
            }
        }

        private static TemplateServiceFactory Templates(UnitSystem unitSystem)
        {
            var templateFactory = new TemplateFactory();
            return new TemplateServiceFactory(new TemplateRepositoryFactory(templateFactory), templateFactory, new TemplateValueFactory(), unitSystem);
        }

        [Fact]
        public void SavedTemplateIsAppliedToTheProductsParameters()
        {
            var service = world.CreateParameterService();
            var product = service.GetSelectedProduct();
            var speedLimit = service.GetParameterReader(product).Read(new[] { "RSL" }).Single();
            ((INumericValue)speedLimit.Value).Value = 80;

            var templates = Templates(UnitSystem.Metric).Create(user.Object, product);
            var template = templates.Create();
            template.Name = "Winter";
            template.AddTemplateItem(templates.CreateTemplateItem(speedLimit));
            templates.Save(template, "U1");

            // Next session: the product still has 89; the template is listed for its business area and applied.
            var fresh = service.GetParameterReader(product).Read(new[] { "RSL" }).Single();
            var itemFactory = new ParameterItemFactory();
            var viewModels = new Mock<IViewModelFactory>();
            var administration = new TemplateAdministrationViewModel(service, Templates(UnitSystem.Metric).Create(user.Object, product), null, user.Object, null,
                viewModels.Object, itemFactory, null, product, new ObservableCollection<IParameterItem> { itemFactory.CreateParameterItem(fresh) }, false, false);

            administration.ApplyTemplate(administration.Templates.Single(t => t.Name == "Winter"));

            Assert.Equal(80, ((INumericValue)fresh.Value).Value);
            Assert.True(fresh.IsChanged);
        }

        [Fact]
        public void ImportRefusesATemplateOfTheOtherMeasurementSystemAndAChangedFile()
        {
            var product = world.CreateParameterService().GetSelectedProduct();
            var templates = Templates(UnitSystem.Metric).Create(user.Object, product);
            var template = templates.Create();
            template.Name = "Summer";
            templates.Save(template, "U1");
            var exported = Path.Combine(programData, "Summer.template");
            templates.Export(template, exported);

            Assert.Throws<WrongMeasurementSystemException>(() => Templates(UnitSystem.US).Create(user.Object, product).Import(exported));

            // The file is base64 of the XML whose template block the stored hash covers.
            var xml = Encoding.UTF8.GetString(Convert.FromBase64String(File.ReadAllText(exported)));
            File.WriteAllText(exported, Convert.ToBase64String(Encoding.UTF8.GetBytes(xml.Replace("<Name>Summer</Name>", "<Name>Sunner</Name>"))));
            Assert.Throws<InvalidTemplateHashException>(() => templates.Import(exported));
        }

        private sealed class EswmFactory : IESWMServiceProxyFactory
        {
            private readonly IESWManagement eswManagement;

            public EswmFactory(IESWManagement eswManagement)
            {
                this.eswManagement = eswManagement;
            }

            public IESWMServiceProxy Create()
            {
                var service = new Mock<IService<IESWManagement>>();
                service.SetupGet(s => s.Proxy).Returns(eswManagement);
                return new ESWMServiceProxy(service.Object);
            }
        }

        [Fact]
        public void ChangedParametersGetTheirCommercialPartNumbers()
        {
            var service = world.CreateParameterService();
            var parameters = service.GetParameterReader(service.GetSelectedProduct()).Read(new[] { "RSL", "ODO" }).ToList();
            var esw = new StandInEswManagementService(EswData.Parse(XElement.Parse(
                "<EswManagement><Chargeability CompanyCode='V' ParameterCode='RSL' CommercialPartNumber='85001234' Chargeable='true' /></EswManagement>")));

            var chargeability = new ChargeabilityServiceFactory(new EswmFactory(esw)).Create().GetParameterChargeability(parameters, "V").ToList();

            var speedLimit = chargeability.Single(c => c.Parameter.Code == "RSL");
            Assert.True(speedLimit.IsChargeable);
            Assert.Equal("85001234", speedLimit.CommercialPartNumber);
            Assert.False(chargeability.Single(c => c.Parameter.Code == "ODO").IsChargeable);
        }

        [Fact]
        public void EswManagementErrorStopsTheChargeabilityCheck()
        {
            var service = world.CreateParameterService();
            var parameters = service.GetParameterReader(service.GetSelectedProduct()).Read(new[] { "RSL" }).ToList();
            var esw = new Mock<IESWManagement>();
            esw.Setup(e => e.GetCommercialPartNumber(It.IsAny<CommercialPartNumberRequest>()))
                .Returns(new CommercialPartNumberResponse { Error = new Error { ErrorCode = (int)ESWMServiceProxyExceptionReason.InvalidParameter, Description = "company" } });

            Assert.Throws<InvalidParameterException>(() => new ChargeabilityServiceFactory(new EswmFactory(esw.Object)).Create().GetParameterChargeability(parameters, "V").ToList());
        }
    }
}
