/*
 * Declares the authorization contract: which WarningType applies, development and designer flags,
 * and a method that reduces a list of business areas for a given user id.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using SeldeVan.Baf.Utility.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.LegalInformation.Common;
using SeldeVan.Waf.LegalInformation.Proxies;

namespace SeldeVan.Waf.LegalInformation.Domains.Authorization
{
    [AuthorizationMethodBehaviour]
    [LogCallHandler(ApplicationName = "LegalConditions")]
    public interface IAuthorizationManager
    {
        WarningType ApplicableWarningType { get; }
        bool IsDevelopment { get; }
        bool IsDesigner { get; }
        List<String> FilterBusinessAreasByUser(String userId, List<string> listOfBusinessAreas);
    }

    public enum WarningType
    {
        /// <summary>
        /// NAWarning is 0, so an unset WarningType field or default(WarningType) reads as
        /// NAWarning.
        /// </summary>
        NAWarning = 0, NoWarning = 1
    }
}
