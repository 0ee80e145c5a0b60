/*
 * Declares the main view presenter's read-only state: warning and contract applicability flags
 * with the WarningType, the current user id and version, whether contracts are loaded along with
 * the applicable list, all contract keys and the AuthorizedUser.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using SeldeVan.Baf.Utility.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.LegalInformation.Common;
using SeldeVan.Waf.LegalInformation.Domains.Authorization;
using SeldeVan.Waf.LegalInformation.Domains.Contracts;

namespace SeldeVan.Waf.LegalInformation.Presenters
{
    [AuthorizationMethodBehaviour]
    [LogCallHandler(ApplicationName = "LegalConditions")]
    public interface IViewPresenter
    {
        bool IsWarningApplicable { get; }
        /// <summary>
        /// Same WarningType enum that IAuthorizationManager exposes.
        /// </summary>
        WarningType ApplicableWarningType { get; }
        bool IsContractsApplicable { get; }

        String CurrentUserId { get; }
        string CurrentVersion { get; }

        bool IsContractsLoaded { get; }
        List<Contract> ApplicableContracts { get; }

        List<ContractKey> AllContractKeys { get; }
        AuthorizedUser AuthorizedUser { get; }
    }
}
