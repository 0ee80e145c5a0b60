namespace SeldeVan.Waf.BsActionControllers.Common
{
    using System.Collections.Generic;
    using System.Collections.Specialized;

    using SeldeVan.Waf.BsActionControllers.Common.Entities;
    using SeldeVan.Waf.ProductService.Services;

    /// <summary>
    /// The facts the rule evaluators test (see <see cref="EvaluationData"/>).
    /// </summary>
    public interface IEvaluationData
    {
        Product SelectedProduct { get; }

        bool NewProductIsSelected { get; }

        bool NetworkIsConnected { get; }

        bool UseImpactDvd { get; }

        bool VcnIsConnected { get; }

        bool VcnIsConnectedAndUserIsAuthenticated { get; }

        bool ProductIsConnected { get; }

        string CurrentUserId { get; }

        UserType CurrentUserType { get; }

        IEnumerable<string> PartnerBusinessAreaList { get; }

        StringDictionary PartnerSettingsList { get; }

        IEnumerable<string> SupportedOBDLegislations { get; }

        string ExpandTechToolString(string value);
    }
}
