/*
 * Declares contract lookup: fetching one Contract by key, or finding which of several keys exist,
 * with both calls qualified by a developer flag and two language strings.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using SeldeVan.Baf.Utility.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.LegalInformation.Common;

namespace SeldeVan.Waf.LegalInformation.Domains.Contracts
{
    [AuthorizationMethodBehaviour]
    [LogCallHandler(ApplicationName = "LegalConditions")]
    public interface IContractManager
    {
        /// <summary>
        /// The key parameter is named businessArea but is typed ContractKey.
        /// </summary>
        Contract GetContract(ContractKey businessArea, bool developer, string language1, string language2);
        List<ContractKey> GetExistingContractKeys(List<ContractKey> contractKeys, bool developer, string language1, string language2);
    }
}
