/*
 * The current user service: the id of the user signed in to the workshop client.
 */
using System.ServiceModel;
using SeldeVan.Waf.BComService.DataContracts;

namespace SeldeVan.Waf.BComService.ServiceContracts
{
    [ServiceContract(Namespace = "http://microsoft.com/webservices/")]
    public interface IBComSecurityService
    {
        [OperationContract]
        UserIdResponseMessage GetCurrentUserId(GetCurrentUserIdRequestMessage request);
    }
}
