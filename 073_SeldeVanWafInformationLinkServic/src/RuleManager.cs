using System.Collections.Generic;
using System.Linq;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.Common.ExtensionMethods;
using SeldeVan.Waf.InformationLinkService.BusinesRules;
using SeldeVan.Waf.InformationLinkService.Entities;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.InformationLinkService
{
    internal static class RuleManager
    {
        /// <summary>
        /// Gets or sets the selected product.
        /// </summary>
        /// <value>
        /// The selected product.
        /// </value>
        internal static Product SelectedProduct { private get; set; }

        /// <summary>
        /// Handles the rule.
        /// </summary>
        /// <param name="linkApplicationSetting">The link application setting.</param>
        /// <param name="Rules">The rules.</param>
        /// <param name="infoConnectivity">The info connectivity.</param>
        /// <returns></returns>
        public static List<LinkApplicationSetting> HandleRule(List<LinkApplicationSetting> linkApplicationSetting, List<CompanyRule> Rules, string infoConnectivity)
        {
            foreach (var rule in Rules)
            {
                switch (rule.Name)
                {
                    case "VehicleTea2PlusOrBridge":
                        linkApplicationSetting = VehicleTea2PlusOrBridge(rule, linkApplicationSetting, infoConnectivity);
                        break;
                }
            }
            return linkApplicationSetting;
        }

        /// <summary>
        /// Vehicles the tea2 plus or bridge.
        /// </summary>
        /// <param name="rule">The rule.</param>
        /// <param name="linkApplicationSetting">The link application setting.</param>
        /// <param name="infoConnectivity">The info connectivity.</param>
        /// <returns></returns>
        private static List<LinkApplicationSetting> VehicleTea2PlusOrBridge(CompanyRule rule, List<LinkApplicationSetting> linkApplicationSetting, string infoConnectivity)
        {
            try
            {
                Tracer.TraceVerboseEntered();

                ISpecification<Product> expression = new IsBridgeVehicleSpecification().Or(new IsTea2PlusVehicleSpecification());

                bool isSatisfied = expression.IsSatisfiedBy(SelectedProduct);

                if (isSatisfied)
                {
                    return RemoveApplicationLinks(linkApplicationSetting, infoConnectivity == "Online" ? rule.EvalTrueOnline : rule.EvalTrueOffline);
                }

                return RemoveApplicationLinks(linkApplicationSetting, infoConnectivity == "Online" ? rule.EvalFalseOnline : rule.EvalFalseOffline);
            }
            catch (System.Exception ex)
            {
                Tracer.TraceException(ex, "Rule '{0}' could not be evaluated", rule.Name);
                return linkApplicationSetting;
            }
        }

        /// <summary>
        /// Keeps only the application links with the selected id.
        /// </summary>
        /// <param name="linkApplicationSetting">The link application setting.</param>
        /// <param name="SelectedApp">The selected app.</param>
        /// <returns></returns>
        private static List<LinkApplicationSetting> RemoveApplicationLinks(List<LinkApplicationSetting> linkApplicationSetting, int SelectedApp)
        {
            Tracer.TraceVerboseEntered();
            return linkApplicationSetting.Where(setting => setting.Id == SelectedApp).ToList();
        }
    }
}
