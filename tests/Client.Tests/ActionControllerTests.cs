using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using Microsoft.Win32;
using SeldeVan.Baf.Utility.Interfaces.BsAction;
using SeldeVan.Waf.BsActionControllers.Common;
using SeldeVan.Waf.BsActionControllers.Common.Common;
using SeldeVan.Waf.BsActionControllers.Common.Entities;
using SeldeVan.Waf.BsActionControllers.AdministrateSoftware;
using SeldeVan.Waf.BsActionControllers.ApciDbUpdate;
using SeldeVan.Waf.BsActionControllers.ImpactDvd;
using SeldeVan.Waf.BsActionControllers.ImpactOnline;
using SeldeVan.Waf.BsActionControllers.LoggedProductData;
using SeldeVan.Waf.BsActionControllers.ProductHistory;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Services.Common;
using SeldeVan.Waf.Utility.Shared.Helpers;
using Xunit;

namespace Client.Tests
{
    public class ActionControllerTests
    {
        private class Facts : IEvaluationData
        {
            public Product SelectedProduct { get; set; }
            public bool NewProductIsSelected { get; set; }
            public bool NetworkIsConnected { get; set; }
            public bool UseImpactDvd { get; set; }
            public bool VcnIsConnected { get; set; }
            public bool VcnIsConnectedAndUserIsAuthenticated { get; set; }
            public bool ProductIsConnected => SelectedProduct != null && SelectedProduct.IsConnected;
            public string CurrentUserId { get; set; }
            public UserType CurrentUserType { get; set; }
            public IEnumerable<string> PartnerBusinessAreaList { get; set; }
            public StringDictionary PartnerSettingsList { get; set; }
            public IEnumerable<string> SupportedOBDLegislations { get; set; }
            public string ExpandTechToolString(string value) => value.Replace("%UserId%", CurrentUserId);
        }

        private static bool Evaluate(string rule, IEvaluationData facts)
        {
            var xml = "<BooleanLogic xmlns=\"http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd\">" + rule + "</BooleanLogic>";
            using (var deserializer = new BooleanLogicDeserializer(new MemoryStream(Encoding.UTF8.GetBytes(xml))))
            {
                return deserializer.Deserialize().Evaluate(facts, EvaluatorResultLogger.Default);
            }
        }

        [Fact]
        public void Controller_answers_from_its_embedded_rules()
        {
            var response = new ImpactDvdController().Invoke();

            Assert.Equal(BsAction.NoAction, response.BsAction);
            Assert.Equal(LinkStatus.Enabled, response.LinkStatus);
            Assert.Equal(LinkVisibility.Hidden, response.LinkVisibility);
        }

        [Fact]
        public void Online_controllers_follow_sign_in_and_network()
        {
            var signedInOnline = new Facts { NetworkIsConnected = true, VcnIsConnected = true, VcnIsConnectedAndUserIsAuthenticated = true, CurrentUserId = "workshop1" };
            var offline = new Facts { CurrentUserId = "workshop1" };

            Assert.Equal(LinkStatus.Enabled, new AdministrateSoftwareController().Invoke(signedInOnline).LinkStatus);
            Assert.Equal(LinkStatus.Disabled, new AdministrateSoftwareController().Invoke(new Facts { NetworkIsConnected = true }).LinkStatus);
            Assert.Equal(LinkStatus.Enabled, new ApciDbUpdateController().Invoke(signedInOnline).LinkStatus);
            Assert.Equal(LinkStatus.Disabled, new ApciDbUpdateController().Invoke(offline).LinkStatus);
            Assert.Equal(LinkStatus.Enabled, new ImpactOnlineController().Invoke(signedInOnline).LinkStatus);
            Assert.Equal(LinkStatus.Disabled, new ImpactOnlineController().Invoke(offline).LinkStatus);
        }

        [Fact]
        public void Product_controllers_follow_the_selected_product()
        {
            var byChassis = new Product { ProductIdentifierValues = new ProductIdentifierValues { ChassisId = new ChassisId { ChassisSeries = "A", ChassisNumber = "123456" } } };
            var connected = new Product { IsConnected = true, ProductIdentifierValues = byChassis.ProductIdentifierValues };

            Assert.Equal(LinkStatus.Disabled, new ProductHistoryController().Invoke(new Facts()).LinkStatus);
            var response = new ProductHistoryController().Invoke(new Facts { SelectedProduct = byChassis });
            Assert.Equal(LinkStatus.Enabled, response.LinkStatus);
            Assert.Equal(BsAction.NoAction, response.BsAction);
            Assert.Equal(BsAction.Close, new ProductHistoryController().Invoke(new Facts { SelectedProduct = connected, NewProductIsSelected = true }).BsAction);

            Assert.Equal(LinkStatus.Disabled, new LoggedProductDataController().Invoke(new Facts { SelectedProduct = byChassis }).LinkStatus);
            Assert.Equal(LinkStatus.Enabled, new LoggedProductDataController().Invoke(new Facts { SelectedProduct = connected }).LinkStatus);
        }

        [Fact]
        public void Impact_links_follow_the_impact_dvd_setting()
        {
            Assert.Equal(LinkVisibility.Visible, new ImpactDvdController().Invoke(new Facts { UseImpactDvd = true }).LinkVisibility);
            Assert.Equal(LinkVisibility.Hidden, new ImpactOnlineController().Invoke(new Facts { UseImpactDvd = true }).LinkVisibility);
            Assert.Equal(LinkVisibility.Visible, new ImpactOnlineController().Invoke(new Facts()).LinkVisibility);
        }

        [Fact]
        public void Electrical_system_and_chassis_series_rules_match_a_tea2plus_product_of_series_b()
        {
            var product = new Product
            {
                ProductIdentifierValues = new ProductIdentifierValues { ChassisId = new ChassisId { ChassisSeries = "B", ChassisNumber = "4711" } },
                // as the product service reads its product file, ignoring case
                ModelIdentifierValues = new ModelIdentifierValues { ElectricalSystem = (ArchitectureType)System.Enum.Parse(typeof(ArchitectureType), "TEA2PLUS", true) }
            };

            Assert.True(Evaluate("<ElectricalSystemMatch ElectricalSystem=\"Tea2Plus\" Mixed=\"false\" />", new Facts { SelectedProduct = product }));
            Assert.True(Evaluate("<ChassisSeriesMatch ChassisSeries=\"B\" MatchMethod=\"Exact\" />", new Facts { SelectedProduct = product }));
            Assert.False(Evaluate("<ChassisSeriesMatch ChassisSeries=\"A\" MatchMethod=\"Exact\" />", new Facts { SelectedProduct = product }));
        }

        [Fact]
        public void Product_rules_inside_a_nested_and_match_the_selected_product()
        {
            const string rule = "<And><ProductIsSelected SelectionMode=\"Chassis\" /><ElectricalSystemMatch ElectricalSystem=\"Tea2Plus\" Mixed=\"false\" /></And>";
            var product = new Product
            {
                ProductIdentifierValues = new ProductIdentifierValues { ChassisId = new ChassisId { ChassisSeries = "A", ChassisNumber = "123456" } },
                ModelIdentifierValues = new ModelIdentifierValues { ElectricalSystem = ArchitectureType.Tea2Plus }
            };

            Assert.True(Evaluate(rule, new Facts { SelectedProduct = product }));

            product.IsConnected = true;
            Assert.False(Evaluate(rule, new Facts { SelectedProduct = product }));
            Assert.False(Evaluate(rule, new Facts()));
        }

        [Fact]
        public void User_and_network_rules_combine_through_or_and_not()
        {
            const string rule = "<Or><UserTypeMatch UserType=\"Development\" /><Not><NetworkIsConnected /></Not></Or>";

            Assert.True(Evaluate(rule, new Facts { CurrentUserType = UserType.Development, NetworkIsConnected = true }));
            Assert.True(Evaluate(rule, new Facts { CurrentUserType = UserType.Normal, NetworkIsConnected = false }));
            Assert.False(Evaluate(rule, new Facts { CurrentUserType = UserType.Normal, NetworkIsConnected = true }));
        }

        [Fact]
        public void Registry_string_rule_reads_the_value_under_the_named_hive()
        {
            using (var key = Registry.CurrentUser.CreateSubKey(@"Software\ClientTests\workshop1"))
            {
                key.SetValue("Version", "2.8.1");
            }

            const string rule = "<RegistryStringMatch Hive=\"HKEY_CURRENT_USER\" Key=\"Software\\ClientTests\\%UserId%\" ValueName=\"Version\" Value=\"^2\\.\" MatchMethod=\"RegEx\" />";

            Assert.True(Evaluate(rule, new Facts { CurrentUserId = "workshop1" }));
            Assert.False(Evaluate(rule, new Facts { CurrentUserId = "workshop2" }));
        }

        [Fact]
        public void Client_id_is_written_to_the_key_it_is_read_from()
        {
            using (var key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\TORRONIX\SafeClient"))
            {
                key.SetValue("SAFE_CLIENT_ID", "CLIENT-1");
            }

            RegistryHelper.SetClientId("CLIENT-2");

            Assert.Equal("CLIENT-2", RegistryHelper.GetClientId());
        }
    }
}
