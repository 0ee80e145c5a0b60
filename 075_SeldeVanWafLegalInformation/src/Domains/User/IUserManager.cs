/*
 * Declares access to the current User and a way to record acceptance of a UserContract, with a
 * bool result.
 */
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using SeldeVan.Baf.Utility.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;

namespace SeldeVan.Waf.LegalInformation.Domains.User
{
    [AuthorizationMethodBehaviour]
    [LogCallHandler(ApplicationName = "LegalConditions")]
    public interface IUserManager
    {
        User CurrentUser { get; }

        bool AcceptContract(UserContract contract);
    }
}
