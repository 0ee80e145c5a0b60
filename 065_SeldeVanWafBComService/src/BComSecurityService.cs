/*
 * Exposes the current user id as a service operation. Each request creates a new BComManager, asks
 * it for the id and wraps the answer in a response message. If the lookup throws, the exception is
 * discarded and the response goes back with UserId unset.
 */
using System;
using SeldeVan.Waf.BComService.DataContracts;
using SeldeVan.Waf.BComService.ServiceContracts;
using System.ServiceModel;


namespace SeldeVan.Waf.BComService
{
    [ServiceBehavior(Namespace = "http://microsoft.com/webservices/")]
    public class BComSecurityService : IBComSecurityService
    {
        
        [OperationBehavior]
        public UserIdResponseMessage GetCurrentUserId(GetCurrentUserIdRequestMessage request)
        {
            UserIdResponse responseMessage = new UserIdResponse();
            BComManager manager = new BComManager();

            try
            {
                responseMessage.UserId = manager.GetCurrentUserId();
            }
            catch (Exception)
            {
            }
            return new UserIdResponseMessage(responseMessage);
        }       
    }
}
