/*
 * Declares three presenter contracts over Contract objects: one lists ContractKey values and
 * fetches a Contract per key, one only exposes a current Contract, and one adds a settable
 * business-area name and a bool-returning SetAccepted.
 */
using System.Collections.Generic;
using System.Windows;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using SeldeVan.Baf.Utility.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.LegalInformation.Common;
using SeldeVan.Waf.LegalInformation.Domains.Authorization;
using SeldeVan.Waf.LegalInformation.Domains.Contracts;


namespace SeldeVan.Waf.LegalInformation.Presenters
{
	/// <summary>
	/// LogCallHandler from the Policy Injection block logs calls under the application name
	/// LegalConditions when an implementation is wrapped by that block.
	/// </summary>
	[AuthorizationMethodBehaviour]
	[LogCallHandler(ApplicationName = "LegalConditions")]
	public interface IContractListPresenter
    {
        List<ContractKey> AvailableContractKeys { get; }
        Contract GetContract(ContractKey ContractKey);
    }

    [AuthorizationMethodBehaviour]
    [LogCallHandler(ApplicationName = "LegalConditions")]
    public interface IContractViewPresenter
    {
        Contract CurrentContract { get; }
    
    }

    [AuthorizationMethodBehaviour]
    [LogCallHandler(ApplicationName = "LegalConditions")]
    public interface IContractPresenter
    {
        Contract CurrentContract { get; }
        string BusinessAreaFullName { get; set; }
        bool SetAccepted();
    }
}
